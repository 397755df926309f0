namespace RoboNetBurner
{
    /// <summary>
    /// Was .NET 6+ aus den Projekteinstellungen erzeugt; unter net48 von Hand.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
