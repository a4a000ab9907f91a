/*
 * Captures a snapshot of the host machine and its runtime environment and renders it as text. The
 * constructor reads every value once, at creation, from Environment, the Visual Basic ComputerInfo
 * class and the folders where .NET Framework is installed. Later calls to GetFullDescription
 * therefore format those stored values rather than re-querying the machine. The class is marked
 * serializable and keeps everything in settable properties, so a built instance can be copied or
 * stored as it stands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using System.IO;

namespace Jalnelix.Support.Base
{
    [Serializable]
    public class SystemDescription
    {
        public string MachineName
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public int CpuCount
        {
            get;
            set;
        }

        public string OsName
        {
            get;
            set;
        }

        public bool Is64BitProcess
        {
            get;
            set;
        }

        public List<string> DotNetFrameworks
        {
            get;
            set;
        }

        public string WindowsVersion
        {
            get;
            set;
        }

        public int InstalledMemoryMB
        {
            get;
            set;
        }

        public string InstalledMemory 
        { 
            get; 
            set; 
        }

        public int AvailableMemoryMB
        {
            get;
            set;
        }

        public string AvailableMemory
        {
            get;
            set;
        }

        public SystemDescription()
        {
            DotNetFrameworks = GetDotNetVersions();
            MachineName = Environment.MachineName;
            // Combines domain and account with a slash, for example "OFFICE/alice".
            UserName = Environment.UserDomainName + "/" + Environment.UserName;
            CpuCount = Environment.ProcessorCount;
            // Appends the operating system bitness to the version string.
            WindowsVersion = Environment.OSVersion.VersionString + (Environment.Is64BitOperatingSystem ? ", 64 bit" : " 32 bit");

            ComputerInfo info = new ComputerInfo();
            OsName = info.OSFullName;
            Is64BitProcess = Environment.Is64BitProcess;

            // Converts bytes to whole megabytes, dropping any remainder; 17,179,869,184 bytes /
            // 1,048,576 gives 16384.
            InstalledMemoryMB = (int)(info.TotalPhysicalMemory / (1024 * 1024));
            // "n0" adds group separators for the current culture with no decimals, so 16384
            // becomes "16,384 MB" under an English culture.
            InstalledMemory = InstalledMemoryMB.ToString("n0")  + " MB";

            AvailableMemoryMB = (int)(info.AvailablePhysicalMemory / (1024 * 1024));
            AvailableMemory = AvailableMemoryMB.ToString("n0") + " MB";
        }

        public string GetFullDescription()
        {

            // Each label is wrapped in asterisks and each entry starts on a new CRLF line.
            string msg = string.Format("*OS*: {0}", WindowsVersion);

            msg += "\r\n*OS Name*: " + OsName;
            msg += "\r\n*64  bit App*: " + Is64BitProcess.ToString();
            msg += "\r\n*No. CPUs*: " + CpuCount.ToString();

            msg += "\r\n*Installed Memory*: " + InstalledMemory;
            msg += "\r\n*Available Memory*: " + AvailableMemory;
            msg += "\r\n*Machine Name*: " + MachineName;
            msg += "\r\n*User Domain/Name*: " + UserName;

            // A blank line separates the machine details from the framework list, and each list
            // entry is indented by one tab.
            msg += "\r\n" + "\r\n*Installed Dot Net Frameworks*:" + "\r\n";

            foreach (var version in DotNetFrameworks)
            {
                msg += "\t" + version + "\r\n";
            }

            return msg;
        }

        /// <summary>
        /// Returns at most two entries, one per existing Framework or Framework64 folder.
        /// </summary>
        private List<string> GetDotNetVersions()
        {
            var lstVersions = new List<string>();

            // Walks up from the system folder, for example
            // C:\Windows\System32\..\Microsoft.NET\Framework.
            string pathNet32 = Environment.SystemDirectory + "\\..\\Microsoft.NET\\Framework";
            if (Directory.Exists(pathNet32))
            {
                var info = new DirectoryInfo(pathNet32);
                // The pattern matches folder names such as v4.0.30319; Substring(1) drops the
                // leading "v", yielding "32 bit - 2.0.50727 - 4.0.30319", or just "32 bit" when no
                // folder matches.
                var dirs = info.GetDirectories("v?.?.*");
                var version = "32 bit";
                foreach (var dir in dirs)
                {
                    version = version + " - " + dir.Name.Substring(1);
                }

                lstVersions.Add(version);
            }

            // Same scan for the 64-bit framework folder, labelled "64 bit".
            string path64 = Environment.SystemDirectory + "\\..\\Microsoft.NET\\Framework64";
            if (Directory.Exists(path64))
            {
                var info = new DirectoryInfo(path64);
                var dirs = info.GetDirectories("v?.?.*");
                var version = "64 bit";
                foreach (var dir in dirs)
                {
                    version = version + " - " + dir.Name.Substring(1);
                }

                lstVersions.Add(version);
            }

            return lstVersions;
        }

    }
}
