/*
 * Stores and reads an app's update channel URI as a string value under a per-app subkey of the
 * current user's uninstall registry key, closing the key after each access.
 */
namespace Squirrel
{
    internal class RegistrySettings
    {
        /// <summary>
        /// The trailing backslash lets the app name be appended directly, so appName "Foo" gives
        /// the subkey path ending in Uninstall\Foo.
        /// </summary>
        const string RegistrySettingsSubKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\";
        const string DownloadChannelUriKey = @"UpdateChannelUri";

        public static string GetUpdateChannelUriFromRegistry(string appName)
        {
            // Yields null when either the subkey or the value is absent.
            return GetValueFromRegistry(RegistrySettingsSubKey + appName, DownloadChannelUriKey)?.ToString();
        }

        public static void SetUpdateChannelUriToRegistry(string downloadChannelUri, string appName)
        {
            SetValueToRegistry(RegistrySettingsSubKey + appName, DownloadChannelUriKey, downloadChannelUri);
        }

        static void SetValueToRegistry(string subKey, string registryName, string value)
        {
            Microsoft.Win32.RegistryKey registryKey = null;

            try
            {
                // CreateSubKey opens the key for writing and creates it first if it does not
                // exist.
                registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(subKey);
                // Passing null removes the value; the false argument suppresses the exception when
                // it is already missing.
                if (value == null)
                {
                    registryKey.DeleteValue(registryName, false);
                }
                else
                {
                    registryKey.SetValue(registryName, value);
                }
            }
            finally
            {
                registryKey?.Close();
            }
        }

        static object GetValueFromRegistry(string subKey, string registryName)
        {
            Microsoft.Win32.RegistryKey registryKey = null;

            try
            {
                // OpenSubKey opens read-only and returns null for a missing subkey, which the
                // null-conditional turns into a null result.
                registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(subKey);
                return registryKey?.GetValue(registryName);
            }
            finally
            {
                registryKey?.Close();
            }
        }
    }
}
