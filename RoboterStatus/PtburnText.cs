using System.Text;

namespace RoboterStatus
{
    /// <summary>
    /// Zeichensatz der Job- und Nachrichtendateien fuer PTBurn (ANSI, Windows-1252).
    /// </summary>
    public static class PtburnText
    {
        public static Encoding Ansi { get; } = Encoding.GetEncoding(1252);
    }
}
