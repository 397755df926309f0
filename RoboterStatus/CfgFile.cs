namespace RoboterStatus
{
    /// <summary>
    /// Liest Werte aus einer Ini-Datei ("[Sektion]" und "Schluessel = Wert").
    /// Fehlt die Datei, die Sektion oder der Schluessel, ist das Ergebnis "".
    /// Die Datei wird bei jedem Aufruf neu gelesen, da PTBurn sie laufend neu schreibt.
    /// </summary>
    public class CfgFile
    {
        private readonly string _Pfad;

        public CfgFile(string pfad)
        {
            _Pfad = pfad;
        }

        /// <param name="grossKleinBeachten">true: Sektion und Schluessel muessen genau so geschrieben sein.</param>
        public string getValue(string sektion, string schluessel, bool grossKleinBeachten = false)
        {
            StringComparison vergleich = grossKleinBeachten ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            string[] zeilen;
            try
            {
                using FileStream fs = new FileStream(_Pfad, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
                using StreamReader sr = new StreamReader(fs, PtburnText.Ansi);
                zeilen = sr.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                return "";
            }

            bool inSektion = false;
            foreach (string roh in zeilen)
            {
                string zeile = roh.Trim();
                if (zeile.StartsWith("[") && zeile.EndsWith("]"))
                {
                    inSektion = string.Equals(zeile.Substring(1, zeile.Length - 2).Trim(), sektion, vergleich);
                    continue;
                }
                int gleich = zeile.IndexOf('=');
                if (inSektion && gleich > 0 && string.Equals(zeile.Substring(0, gleich).Trim(), schluessel, vergleich))
                    return zeile.Substring(gleich + 1).Trim();
            }
            return "";
        }
    }
}
