namespace RoboNetBurner.Resources
{
    /// <summary>
    /// Stark typisierte Zeichenfolgen aus sprache.resx.
    /// </summary>
    internal class sprache
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new System.Resources.ResourceManager("RoboNetBurner.Resources.sprache", typeof(sprache).Assembly);

        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static string Audio_DeleteSong => ResourceManager.GetString("Audio_DeleteSong", Culture);
        internal static string Audio_LabelNotFound => ResourceManager.GetString("Audio_LabelNotFound", Culture);
        internal static string Audio_LiedName => ResourceManager.GetString("Audio_LiedName", Culture);
        internal static string Audio_NoFormText => ResourceManager.GetString("Audio_NoFormText", Culture);
        internal static string Audio_PreGap => ResourceManager.GetString("Audio_PreGap", Culture);
        internal static string Audio_Spieldauer => ResourceManager.GetString("Audio_Spieldauer", Culture);
        internal static string Data_TooBig => ResourceManager.GetString("Data_TooBig", Culture);
        internal static string File_NotWriteable => ResourceManager.GetString("File_NotWriteable", Culture);
        internal static string Formulare_AnzahlEingabeFelder => ResourceManager.GetString("Formulare_AnzahlEingabeFelder", Culture);
        internal static string Formulare_Beschreibung => ResourceManager.GetString("Formulare_Beschreibung", Culture);
        internal static string Formulare_Feld1 => ResourceManager.GetString("Formulare_Feld1", Culture);
        internal static string Formulare_Feld2 => ResourceManager.GetString("Formulare_Feld2", Culture);
        internal static string Formulare_Feld3 => ResourceManager.GetString("Formulare_Feld3", Culture);
        internal static string Formulare_Feld4 => ResourceManager.GetString("Formulare_Feld4", Culture);
        internal static string Formulare_Feld5 => ResourceManager.GetString("Formulare_Feld5", Culture);
        internal static string Formulare_Feld6 => ResourceManager.GetString("Formulare_Feld6", Culture);
        internal static string Formulare_Rename => ResourceManager.GetString("Formulare_Rename", Culture);
        internal static string Formulare_SamDir => ResourceManager.GetString("Formulare_SamDir", Culture);
        internal static string Formulare_StdFile => ResourceManager.GetString("Formulare_StdFile", Culture);
        internal static string JobAudio_JobTitle => ResourceManager.GetString("JobAudio_JobTitle", Culture);
        internal static string JobError_NoInfomation => ResourceManager.GetString("JobError_NoInfomation", Culture);
        internal static string JobFrmDragOver => ResourceManager.GetString("JobFrmDragOver", Culture);
        internal static string JobFrmTooMuch => ResourceManager.GetString("JobFrmTooMuch", Culture);
        internal static string JobFrm_AudioSplitting => ResourceManager.GetString("JobFrm_AudioSplitting", Culture);
        internal static string JobFrm_Audio_TooLong => ResourceManager.GetString("JobFrm_Audio_TooLong", Culture);
        internal static string JobFrm_DataFormatsHint => ResourceManager.GetString("JobFrm_DataFormatsHint", Culture);
        internal static string JobFrm_DataFormatsShort => ResourceManager.GetString("JobFrm_DataFormatsShort", Culture);
        internal static string JobFrm_JobTitle => ResourceManager.GetString("JobFrm_JobTitle", Culture);
        internal static string JobFrm_LoadBalancing => ResourceManager.GetString("JobFrm_LoadBalancing", Culture);
        internal static string JobFrm_NoRobotAvailable => ResourceManager.GetString("JobFrm_NoRobotAvailable", Culture);
        internal static string JobsFrm_DeleteError => ResourceManager.GetString("JobsFrm_DeleteError", Culture);
        internal static string JobsFrm_NoJobSelected => ResourceManager.GetString("JobsFrm_NoJobSelected", Culture);
        internal static string JobsFrm_NotExistsAnyMore => ResourceManager.GetString("JobsFrm_NotExistsAnyMore", Culture);
        internal static string Jobs_don => ResourceManager.GetString("Jobs_don", Culture);
        internal static string Jobs_err => ResourceManager.GetString("Jobs_err", Culture);
        internal static string Jobs_inp => ResourceManager.GetString("Jobs_inp", Culture);
        internal static string Jobs_jrq => ResourceManager.GetString("Jobs_jrq", Culture);
        internal static string Jobs_qrj => ResourceManager.GetString("Jobs_qrj", Culture);
        internal static string Konfig_DirError => ResourceManager.GetString("Konfig_DirError", Culture);
        internal static string Konfig_Rechte => ResourceManager.GetString("Konfig_Rechte", Culture);
        internal static string MsgBox_CreateDir => ResourceManager.GetString("MsgBox_CreateDir", Culture);
        internal static string MsgBox_FileExists => ResourceManager.GetString("MsgBox_FileExists", Culture);
        internal static string MsgBox_Warnung => ResourceManager.GetString("MsgBox_Warnung", Culture);
        internal static string PrintFrm_NewTitle => ResourceManager.GetString("PrintFrm_NewTitle", Culture);
        internal static string PrintPreviewError => ResourceManager.GetString("PrintPreviewError", Culture);
        internal static string dataJob_explorer => ResourceManager.GetString("dataJob_explorer", Culture);
        internal static string dataJob_explorer_title => ResourceManager.GetString("dataJob_explorer_title", Culture);
    }
}
