/*
 * Reads and writes string and boolean settings in the executable's appSettings. It also sets the
 * last-used directory from registry install locations when the stored one is empty or no longer
 * exists.
 */
using System;

namespace FoxCleaner
{
    class FcConfig
    {
        public const string LAST_DIRECTORY_KEY = "LastDirectory";
        const string ERROR = "error";

        /// <summary>
        /// A missing key yields "" and a configuration error yields the ERROR text, so callers can
        /// tell the two apart.
        /// </summary>
        public static string ReadString(string key)
        {
            try
            {
                return System.Configuration.ConfigurationManager.AppSettings[key] ?? "";
            }
            catch (System.Configuration.ConfigurationErrorsException)
            {
                return ERROR;
            }
        }

        /// <summary>
        /// Matches the "True" text that bool.ToString writes through UpdateBoolean; anything else,
        /// including a missing key, reads as false.
        /// </summary>
        public static bool ReadBoolean(string key)
        {
            if (ReadString(key) == ERROR)
            {
                return false;
            }
            return (ReadString(key) == "True");
        }

        public static void UpdateString(string key, string value)
        {
            try
            {
                var configFile = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                var settings = configFile.AppSettings.Settings;
                if (settings[key] == null)
                {
                    settings.Add(key, value);
                }
                else
                {
                    settings[key].Value = value;
                }
                // Saving and then refreshing the section lets the next ReadString see the new
                // value in this process; configuration errors are swallowed and leave the setting
                // unchanged.
                configFile.Save(System.Configuration.ConfigurationSaveMode.Modified);
                System.Configuration.ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);

            }
            catch (System.Configuration.ConfigurationErrorsException)
            {
            }
        }

        public static void UpdateBoolean(string key, bool value)
        {
            UpdateString(key, value.ToString());
        }

        public static void InitializeLastDirectory()
        {
            string last_directory_value = ReadString(FcConfig.LAST_DIRECTORY_KEY);
            if (last_directory_value == "" || !System.IO.Directory.Exists(last_directory_value))
            {
                UpdateString(FcConfig.LAST_DIRECTORY_KEY, GetInstallDirectory());
            }
        }

        /// <summary>
        /// Tries a per-user registry value first, then a machine-wide uninstall entry, and keeps
        /// the folder part of the path, so "C:\App\run.exe" becomes "C:\App". With neither value it
        /// returns "C:\".
        /// </summary>
        static string GetInstallDirectory()
        {
            string dir = "C:\\";
            object val;
            val = Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Aerofox\FoxmailPreview", "Executable", null);
            if (val == null)
            {
                val = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Foxmail", "UninstallString", null);
                if (val != null)
                {
                    dir = (string)val;
                    dir = dir.Substring(0, dir.LastIndexOf('\\'));
                }
            }
            else
            {
                dir = (string)val;
                dir = dir.Substring(0, dir.LastIndexOf('\\'));
            }
            return dir;
        }
    }
}
