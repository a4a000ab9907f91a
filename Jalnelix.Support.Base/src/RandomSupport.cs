using Microsoft.Win32;

namespace Jalnelix.Support.Base
{
    /// <summary>
    /// Keeps the licence value of a product for this user, under the product's key, as it is given.
    /// </summary>
    public static class RandomSupport
    {
        private const string StorePath = @"Software\Jalnelix";

        private static string _key;

        /// <summary>
        /// The value held, as read or given last.
        /// </summary>
        public static string CurrentRandomValue { get; private set; }

        /// <summary>
        /// The address of the licence service.
        /// </summary>
        public static string ServiceUrl
        {
            get { return Properties.Settings.Default.LicenseServiceUrl; }
        }

        /// <summary>
        /// Reads the value stored under the key, empty when there is none, and holds it.
        /// </summary>
        public static string GetRandomRandomValue(string key)
        {
            _key = key;
            using (RegistryKey store = Registry.CurrentUser.CreateSubKey(StorePath))
            {
                CurrentRandomValue = (string)store.GetValue(key, "");
            }
            return CurrentRandomValue;
        }

        /// <summary>
        /// Stores the value held under the key read last.
        /// </summary>
        public static void SaveRandomValue()
        {
            using (RegistryKey store = Registry.CurrentUser.CreateSubKey(StorePath))
            {
                store.SetValue(_key, CurrentRandomValue ?? "");
            }
        }

        /// <summary>
        /// Holds the value given and stores it.
        /// </summary>
        public static void DoNewRandomStuff(string rawData)
        {
            CurrentRandomValue = rawData;
            SaveRandomValue();
        }
    }
}
