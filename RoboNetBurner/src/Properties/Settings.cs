/*
 * Keeps RoboNetBurner's per-user settings as typed properties over the string-keyed store of the
 * base class, all reached through one shared Default object. Each property reads and writes the
 * entry under its own name and casts it to its declared type; when no value is stored, the text in
 * DefaultSettingValue is converted to that type. StartForm reads PTBurnPath at start and again
 * after the settings dialog closes with OK, hands TimeOut to every robot status window, and uses
 * PreGrap as the default pre-gap for the audio form.
 */
using System.Configuration;

namespace RoboNetBurner.Properties
{
    /// <summary>
    /// Einstellungen von RoboNetBurner (benutzerbezogen, damit KonfigFrm sie speichern kann).
    /// Die Vorgaben liegen in den Bereichen der Zahlenfelder von KonfigFrm.
    /// </summary>
    internal sealed class Settings : RoboterStatus.EinstellungenBasis
    {
        /// <summary>
        /// Built once, when the class is first used, and shared by every caller, so a value set in
        /// one form is seen by all the others. The cast only holds if Synchronized hands back a
        /// Settings object.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// The key given to the indexer must match the property name, because the settings system
        /// finds the entry by the property's name. Renaming one without the other breaks the
        /// lookup.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"C:\PTBurnJobs")]
        public string PTBurnPath
        {
            // The cast expects the stored value to already be a string. StartForm strips trailing
            // backslashes before using the value, so "C:\PTBurnJobs\" and "C:\PTBurnJobs" give the
            // same folder.
            get { return (string)this["PTBurnPath"]; }
            set { this["PTBurnPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string ServerPTBurn
        {
            get { return (string)this["ServerPTBurn"]; }
            set { this["ServerPTBurn"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"Z:\TD\BA-AdA")]
        public string ALSAVOPfad
        {
            get { return (string)this["ALSAVOPfad"]; }
            set { this["ALSAVOPfad"] = value; }
        }

        /// <summary>
        /// Passed unchanged to each RoboterStatusForm that StartForm opens. The unboxing cast is to
        /// int, so a stored value of any other numeric type fails here.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"2000")]
        public int TimeOut
        {
            get { return (int)this["TimeOut"]; }
            set { this["TimeOut"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"False")]
        public bool TestBurn
        {
            get { return (bool)this["TestBurn"]; }
            set { this["TestBurn"] = value; }
        }

        /// <summary>
        /// The speed and print values are decimal: the default text "48" becomes 48m. Their allowed
        /// ranges come from the number fields of KonfigFrm, and nothing in this class rejects 0 or
        /// negative values.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"48")]
        public decimal SPEED_CD
        {
            get { return (decimal)this["SPEED_CD"]; }
            set { this["SPEED_CD"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"16")]
        public decimal SPEED_AUDIO
        {
            get { return (decimal)this["SPEED_AUDIO"]; }
            set { this["SPEED_AUDIO"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"8")]
        public decimal SPEED_DVDDL
        {
            get { return (decimal)this["SPEED_DVDDL"]; }
            set { this["SPEED_DVDDL"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"16")]
        public decimal SPEED_DVD
        {
            get { return (decimal)this["SPEED_DVD"]; }
            set { this["SPEED_DVD"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"4")]
        public decimal SPEED_BDDL
        {
            get { return (decimal)this["SPEED_BDDL"]; }
            set { this["SPEED_BDDL"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"6")]
        public decimal SPEED_BD
        {
            get { return (decimal)this["SPEED_BD"]; }
            set { this["SPEED_BD"] = value; }
        }

        /// <summary>
        /// Read each time an audio-CD form is opened and set as its DefaultPreGap. A change
        /// therefore affects the next form, not one that is already open.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"2")]
        public decimal PreGrap
        {
            get { return (decimal)this["PreGrap"]; }
            set { this["PreGrap"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string VolumeName
        {
            get { return (string)this["VolumeName"]; }
            set { this["VolumeName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"True")]
        public bool CloseDisc
        {
            get { return (bool)this["CloseDisc"]; }
            set { this["CloseDisc"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"False")]
        public bool VerifyDisc
        {
            get { return (bool)this["VerifyDisc"]; }
            set { this["VerifyDisc"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"False")]
        public bool usePrinterSettings
        {
            get { return (bool)this["usePrinterSettings"]; }
            set { this["usePrinterSettings"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"4")]
        public decimal PrintQuality
        {
            get { return (decimal)this["PrintQuality"]; }
            set { this["PrintQuality"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"190")]
        public decimal PrintInnerDiam
        {
            get { return (decimal)this["PrintInnerDiam"]; }
            set { this["PrintInnerDiam"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"8")]
        public decimal PrintOuterMargin
        {
            get { return (decimal)this["PrintOuterMargin"]; }
            set { this["PrintOuterMargin"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"False")]
        public bool LoadBalancing
        {
            get { return (bool)this["LoadBalancing"]; }
            set { this["LoadBalancing"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"False")]
        public bool UseLanguageSettings
        {
            get { return (bool)this["UseLanguageSettings"]; }
            set { this["UseLanguageSettings"] = value; }
        }

        /// <summary>
        /// A culture name kept as plain text; nothing here checks that "de-DE" or any other stored
        /// value names an existing culture.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"de-DE")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"True")]
        public bool DataCDTmpOnServer
        {
            get { return (bool)this["DataCDTmpOnServer"]; }
            set { this["DataCDTmpOnServer"] = value; }
        }
    }
}
