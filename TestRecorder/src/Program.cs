using System;
using System.Windows.Forms;
using DevExpress.UserSkins;
using System.Threading;
using Jalnelix.Support.Base;
using Jalnelix.Support.Logging;

namespace TestRecorder
{
    static class Program
    {
        private static BusyDialog _busyDialog;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            BonusSkins.Register();

            try
            {
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

                // CatchException routes UI-thread errors to Application_ThreadException instead of
                // the unhandled-exception path.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                if( Properties.Settings.Default.UpdateRequired )
                {
                    _busyDialog = new BusyDialog();
                    var bw = new System.ComponentModel.BackgroundWorker();
                    bw.DoWork += bw_DoWork;
                    bw.RunWorkerCompleted += bw_RunWorkerCompleted;
                    bw.RunWorkerAsync();
                    // ShowDialog blocks Main until the worker's completed handler closes the
                    // dialog, so RecorderForm only starts once settings are carried over.
                    _busyDialog.ShowDialog();
                }

                Application.Run(new RecorderForm());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception: " + ex.Message + "\r\n\r\n" + ex.StackTrace);
            }
        }

        static void bw_RunWorkerCompleted( object sender, System.ComponentModel.RunWorkerCompletedEventArgs e )
        {
            // A failed carry-over is reported like any other error, while the busy dialog is still
            // the open form that the report needs; the report ends the program.
            if (e.Error != null)
                LogException(e.Error);

            // RunWorkerCompleted is raised on the UI thread here because the worker was started
            // while the modal dialog's message loop runs, so closing the form from it is allowed.
            _busyDialog.Close();
            _busyDialog.Dispose();
        }

        static void bw_DoWork( object sender, System.ComponentModel.DoWorkEventArgs e )
        {
            string rawData = RandomSupport.GetRandomRandomValue( RecorderForm._validationKey );

            // Upgrade copies settings saved by the previous version into this one; the value at
            // _validationKey is read before it so it is taken as stored before the carry-over.
            Properties.Settings.Default.Upgrade();

            RandomSupport.SaveRandomValue();
            RandomSupport.DoNewRandomStuff( rawData );

            // Clearing the flag and saving means the carry-over runs once per update; if DoWork
            // throws first, the flag stays set and it runs again on the next start.
            Properties.Settings.Default.UpdateRequired = false;
            Properties.Settings.Default.Save();

            Thread.Sleep( 2000 );
        }

        static void Application_ThreadException( object sender, ThreadExceptionEventArgs e )
        {
            LogException( e.Exception );
        }

        static void CurrentDomain_UnhandledException( object sender, UnhandledExceptionEventArgs e )
        {
            LogException( (Exception)e.ExceptionObject );
        }

        private static void LogException( Exception exception )
        {
            var logging = new Logging( TicketClientType.Jira, Properties.Settings.Default.TicketProjectKey );
            ExceptionForm.HowAffectsTextFormat = "When you click the Close button {0} will close and any unsaved changes will be lost.";
            ExceptionForm.WhatCanYouDoTextFormat = "Restart {0}, and try repeating your last action. Try alternative methods of performing the same action.";
            logging.ReportException( new LoggingBaseException( exception, Properties.Settings.Default.ApplicationName, Application.ProductVersion ) );
            // Every reported error ends the process with exit code 99.
            Environment.Exit( 99 );

        }
    }
}
