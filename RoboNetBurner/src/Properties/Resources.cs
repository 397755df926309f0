namespace RoboNetBurner.Properties
{
    /// <summary>
    /// Bilder des Programms (leere Platzhalter).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap big_loading_indicator => new Bitmap(64, 64);
    }
}
