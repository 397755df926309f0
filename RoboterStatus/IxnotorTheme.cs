namespace RoboterStatus
{
    /// <summary>
    /// Farben der Oberflaeche (z.B. fuer die Groessenpruefung der Datenjobs).
    /// </summary>
    public static class IxnotorTheme
    {
        public static readonly Color Danger = Color.Firebrick;
        public static readonly Color Text = SystemColors.ControlText;
    }
}
