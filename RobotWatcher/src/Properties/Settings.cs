/*
 * Holds RobotWatcher's user-scoped settings in one synchronized instance. Each property reads and
 * writes the settings indexer under its own name, and its default comes from its attribute. Saving
 * goes through EinstellungenBasis, which assigns every value again before writing.
 */
using System.Configuration;

namespace RobotWatcher.Properties
{
    /// <summary>
    /// Einstellungen von RobotWatcher (benutzerbezogen, damit KonfigFrm sie speichern kann).
    /// </summary>
    internal sealed class Settings : RoboterStatus.EinstellungenBasis
    {
        /// <summary>
        /// Synchronized returns a SettingsBase, so the result is cast back to Settings.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue(@"C:\PTBurnJobs")]
        public string PTBurnPath
        {
            // The indexer key must equal the property name, because the setting is defined by the
            // attributed property of that name.
            get { return (string)this["PTBurnPath"]; }
            set { this["PTBurnPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Status")]
        public string StatusDir
        {
            get { return (string)this["StatusDir"]; }
            set { this["StatusDir"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("SystemStatus.txt")]
        public string StatusIni
        {
            get { return (string)this["StatusIni"]; }
            set { this["StatusIni"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Tmp")]
        public string TmpPfad
        {
            get { return (string)this["TmpPfad"]; }
            set { this["TmpPfad"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("2000")]
        public int TimeOut
        {
            // The default of 2000 ms falls inside the 800 to 20000 range that KonfigFrm enforces
            // when it shows the value.
            get { return (int)this["TimeOut"]; }
            set { this["TimeOut"] = value; }
        }
    }
}
