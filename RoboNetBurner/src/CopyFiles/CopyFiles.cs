/*
 * Copies files in the background while a progress form shows counts and offers cancellation.
 * CopyAsync first builds every source/target pair on the calling thread, sizes the progress bar
 * and shows the form. It then copies on a pool thread that polls the form's cancel flag before
 * each file. When the loop ends, the result is posted through the form's SynchronizationObject, or
 * the form itself. There the form is disposed, and either the cancel event with the copied files
 * fires or both completion events fire.
 */
using System.ComponentModel;

namespace CopyFiles
{
    /// <summary>Auftrags- und Bestellnummer eines Kopiervorgangs (aus dem Konstruktor).</summary>
    public class JobEventArgs : EventArgs
    {
        public JobEventArgs(string jobNummer, string orderNummer)
        {
            EJobNummer = jobNummer;
            EOrdernummer = orderNummer;
        }

        public string EJobNummer { get; }
        public string EOrdernummer { get; }
    }

    /// <summary>
    /// Kopiert eine Dateiliste (flach) oder einen Ordner (mit seinem Baum) im Hintergrund in
    /// einen Zielordner. Fortschritt und Abbruch über DIA_CopyFiles; die Ereignisse kommen über
    /// dessen SynchronizationObject auf dem Thread des Formulars an.
    /// </summary>
    public class CopyFiles
    {
        public delegate void DEL_copyComplete();
        public delegate void DEL_copyCanceled(List<ST_CopyFileDetails> filescopied);

        public event DEL_copyComplete EV_copyComplete;
        public event DEL_copyCanceled EV_copyCanceled;
        public event EventHandler<JobEventArgs> CopyCopleteMitParam;

        /// <summary>Eine kopierte Datei.</summary>
        public struct ST_CopyFileDetails
        {
            public string Quelle;
            public string Ziel;
        }

        private readonly List<string> _Dateien;
        private readonly string _QuellOrdner;
        private readonly string _Ziel;
        /// <summary>
        /// These stay empty unless the four-argument constructor is used, so list and plain folder
        /// copies report empty numbers in JobEventArgs.
        /// </summary>
        private readonly string _Ordernummer = "";
        private readonly string _Jobnummer = "";

        public CopyFiles(List<string> files, string target)
        {
            _Dateien = files;
            _Ziel = target;
        }

        public CopyFiles(string sourceDir, string target)
        {
            _QuellOrdner = sourceDir;
            _Ziel = target;
        }

        public CopyFiles(string sourceDir, string target, string orderNo, string jobNo) : this(sourceDir, target)
        {
            _Ordernummer = orderNo;
            _Jobnummer = jobNo;
        }

        /// <summary>false: Unterordner namens "Internes" werden nicht mitkopiert.</summary>
        public bool KopiereInternesImmer { get; set; } = true;

        /// <summary>Startet das Kopieren im Hintergrund und kehrt sofort zurück.</summary>
        public void CopyAsync(DIA_CopyFiles dialog)
        {
            // This runs before the task starts, so the target folder exists and the file count is
            // known when the dialog is started.
            var auftraege = Auftraege();
            dialog.Starten(auftraege.Count);
            Task.Run(() =>
            {
                var kopiert = new List<ST_CopyFileDetails>();
                foreach (ST_CopyFileDetails auftrag in auftraege)
                {
                    // Cancellation is checked only between files. A file whose copy is under way
                    // finishes and is included in the list passed to EV_copyCanceled.
                    if (dialog.Abgebrochen)
                        break;
                    Directory.CreateDirectory(Path.GetDirectoryName(auftrag.Ziel));
                    File.Copy(auftrag.Quelle, auftrag.Ziel, true);
                    kopiert.Add(auftrag);
                    dialog.Fortschritt(kopiert.Count, Path.GetFileName(auftrag.Quelle));
                }
                Melden(dialog, () =>
                {
                    // Dispose statt Close: ist gerade eine Meldung modal offen, ist der Dialog
                    // gesperrt, und Mono übergeht Close an einem gesperrten Fenster.
                    dialog.Dispose();
                    // The flag is read again here on the UI thread, so a click that comes after
                    // the last file still ends as a cancel.
                    if (dialog.Abgebrochen)
                    {
                        EV_copyCanceled?.Invoke(kopiert);
                        return;
                    }
                    EV_copyComplete?.Invoke();
                    CopyCopleteMitParam?.Invoke(this, new JobEventArgs(_Jobnummer, _Ordernummer));
                });
            });
        }

        private static void Melden(DIA_CopyFiles dialog, Action aktion)
        {
            // Without a SynchronizationObject, the dialog's own thread receives the callbacks.
            // BeginInvoke does not wait, so the worker ends right after queuing the action.
            ISynchronizeInvoke sync = dialog.SynchronizationObject ?? dialog;
            sync.BeginInvoke(aktion, null);
        }

        /// <summary>Alle Dateien mit ihrem Ziel: eine Liste landet flach, ein Ordner mit seinem Baum.</summary>
        private List<ST_CopyFileDetails> Auftraege()
        {
            Directory.CreateDirectory(_Ziel);
            if (_Dateien != null)
                return _Dateien.Select(d => new ST_CopyFileDetails { Quelle = d, Ziel = Path.Combine(_Ziel, Path.GetFileName(d)) }).ToList();
            // Example: with source C:\a\src, the file C:\a\src\x\f.txt gives the relative path
            // x\f.txt, which is kept under the target. When KopiereInternesImmer is false, a file
            // is dropped if any folder segment of that path equals Internes, ignoring case. A file
            // directly in the source has an empty folder part and is kept.
            string quelle = Path.GetFullPath(_QuellOrdner).TrimEnd(Path.DirectorySeparatorChar);
            return Directory.GetFiles(quelle, "*", SearchOption.AllDirectories)
                .Select(d => d.Substring(quelle.Length + 1))
                .Where(r => KopiereInternesImmer || !Path.GetDirectoryName(r).Split(Path.DirectorySeparatorChar)
                    .Any(o => o.Equals("Internes", StringComparison.OrdinalIgnoreCase)))
                .Select(r => new ST_CopyFileDetails { Quelle = Path.Combine(quelle, r), Ziel = Path.Combine(_Ziel, r) })
                .ToList();
        }
    }

    /// <summary>Fortschrittsfenster eines Kopiervorgangs mit Abbrechen-Knopf.</summary>
    public class DIA_CopyFiles : Form
    {
        private readonly ProgressBar pg_fortschritt = new ProgressBar();
        private readonly Label lb_datei = new Label();
        private readonly Button btn_abbrechen = new Button();
        /// <summary>
        /// The button writes this on the UI thread and the copy task reads it, hence volatile.
        /// </summary>
        private volatile bool _Abgebrochen;

        public DIA_CopyFiles()
        {
            Text = "Kopieren";
            ClientSize = new Size(400, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // With no control box, the cancel button is the only way to stop. It only sets the
            // flag, and the form stays open until the copy loop ends.
            ControlBox = false;
            ShowInTaskbar = false;
            lb_datei.SetBounds(12, 10, 376, 20);
            pg_fortschritt.SetBounds(12, 34, 376, 20);
            btn_abbrechen.SetBounds(298, 64, 90, 26);
            btn_abbrechen.Text = "Abbrechen";
            btn_abbrechen.Click += (s, e) => { _Abgebrochen = true; btn_abbrechen.Enabled = false; };
            Controls.AddRange(new Control[] { lb_datei, pg_fortschritt, btn_abbrechen });
        }

        /// <summary>Das Formular, auf dessen Thread die Ereignisse des Kopierens ankommen.</summary>
        public ISynchronizeInvoke SynchronizationObject { get; set; }

        internal bool Abgebrochen => _Abgebrochen;

        internal void Starten(int anzahl)
        {
            // The maximum is at least 1, so an empty job still has a valid range. Show and
            // CreateControl give the form a handle, which the worker thread's BeginInvoke in
            // Fortschritt needs.
            pg_fortschritt.Maximum = Math.Max(1, anzahl);
            Show();
            CreateControl();
        }

        internal void Fortschritt(int kopiert, string datei)
        {
            BeginInvoke(new Action(() =>
            {
                // The value is clamped so it never exceeds the bar's range.
                pg_fortschritt.Value = Math.Min(kopiert, pg_fortschritt.Maximum);
                lb_datei.Text = datei;
            }));
        }
    }
}
