/*
 * Writers must construct it, write lines, call Commit, and then let the using block dispose it.
 * Commit calls Close, and StreamWriter.Close runs Dispose(true), so the rename happens inside
 * Commit. The later Dispose from using only forwards to the base class, because _erledigt is
 * already set.
 */
using System;
using System.IO;
using System.Text;
using RoboterStatus;

/* ===================================================================
 * Erzeugt Jrq/Inp-Auftragsdateien atomar: Es wird in eine
 * temporäre Datei (Pfad + ".tmp") geschrieben und erst beim
 * Commit per File.Move an den endgültigen Pfad verschoben.
 * Der PTBurn-Message-Eater wertet die Datei erst danach aus –
 * so wird nie ein halb geschriebener Auftrag gelesen.
 *
 * Bei Dispose vor Commit (Exception im using-Block) wird die
 * temporäre Datei gelöscht, der Zielpfad bleibt unberührt.
 * ===================================================================
 */

namespace RoboNetBurner
{
    /// <summary>
    /// Schreibt eine Auftragsdatei atomar (erst .tmp, dann umbenennen).
    /// </summary>
    public sealed class JrqDatei : StreamWriter
    {
        private readonly string _ziel;
        private readonly string _tmp;
        /// <summary>
        /// Set only by Commit; without it, Dispose deletes the .tmp file instead of moving it.
        /// </summary>
        private bool _commit;
        /// <summary>
        /// Makes the close-and-move run once, even though both Commit and the using block dispose.
        /// </summary>
        private bool _erledigt;

        /// <summary>
        /// Öffnet die temporäre Datei (Pfad + ".tmp") zum Schreiben.
        /// </summary>
        /// <param name="zielPfad">Endgültiger Pfad der Auftragsdatei.</param>
        /// <param name="encoding">Zeichensatz; null = PtburnText.Ansi.</param>
        public JrqDatei(string zielPfad, Encoding encoding)
            : base(
                zielPfad + ".tmp",
                false,
                encoding ?? PtburnText.Ansi)
        {
            // The base opens the .tmp path with append false, so a leftover .tmp from an earlier
            // attempt is overwritten.
            _ziel = zielPfad;
            _tmp = zielPfad + ".tmp";
        }

        /// <summary>
        /// Schließt die Datei und verschiebt die temporäre Datei an den
        /// endgültigen Pfad. Muss vor Verlassen des using-Blocks
        /// aufgerufen werden – sonst löscht das Dispose die .tmp-Datei.
        /// </summary>
        public void Commit()
        {
            _commit = true;
            Close(); // Flush + Handle freigeben, damit File.Move klappt
        }

        protected override void Dispose(bool disposing)
        {
            // The finalizer path and any second call only release the base stream.
            if (!disposing || _erledigt)
            {
                base.Dispose(disposing);
                return;
            }
            _erledigt = true;

            bool abgeschlossen = false;
            try
            {
                base.Dispose(true); // schließt/flusht die Datei
                if (_commit)
                {
                    if (File.Exists(_ziel))
                    {
                        // File.Move does not overwrite, so an existing target is removed first;
                        // between the delete and the move, the target is briefly absent.
                        File.Delete(_ziel);
                    }
                    // If Move throws, the exception leaves Dispose, and so Commit, after the
                    // finally block has removed the .tmp file.
                    File.Move(_tmp, _ziel);
                    abgeschlossen = true;
                }
            }
            finally
            {
                // Hängt die .tmp-Datei noch (kein Commit, Fehler beim Move),
                // wird sie weggeräumt – sonst bleibt sie ewig liegen.
                if (!abgeschlossen)
                {
                    try
                    {
                        if (File.Exists(_tmp))
                        {
                            File.Delete(_tmp);
                        }
                    }
                    catch
                    {
                        // Aufräumen ist best effort
                    }
                }
            }
        }
    }
}
