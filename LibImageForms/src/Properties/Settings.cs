/*
 * Keeps one user-scoped string through ApplicationSettingsBase; Default is one synchronized
 * instance shared by the program.
 */
using System.Configuration;

namespace LibImageForms.Properties
{
    /// <summary>User settings: the camera last used in dlgCapturaCamera (its moniker string).</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        /// <summary>
        /// Empty until assigned; persisting needs Save on Default.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string CurrentCamera
        {
            get { return (string)this["CurrentCamera"]; }
            set { this["CurrentCamera"] = value; }
        }
    }
}
