namespace RoboNetBurner
{
    /// <summary>
    /// Bilder der Jobformulare (leere Platzhalter).
    /// </summary>
    internal static class Bilder
    {
        internal static Bitmap progressbar => new Bitmap(200, 16);
    }
}
