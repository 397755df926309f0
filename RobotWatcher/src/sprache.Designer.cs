namespace RobotWatcher
{
    /// <summary>
    /// Stark typisierte Zeichenfolgen aus sprache.resx.
    /// </summary>
    internal class sprache
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new System.Resources.ResourceManager("RobotWatcher.sprache", typeof(sprache).Assembly);

        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static string banner_ad1 => ResourceManager.GetString("banner_ad1", Culture);
        internal static string error_status => ResourceManager.GetString("error_status", Culture);
        internal static string form1_msg_ptburnInfoTitle => ResourceManager.GetString("form1_msg_ptburnInfoTitle", Culture);
        internal static string form1_msg_ptburnNotFound => ResourceManager.GetString("form1_msg_ptburnNotFound", Culture);
        internal static string form1_msg_rights => ResourceManager.GetString("form1_msg_rights", Culture);
    }
}
