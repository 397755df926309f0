/*
 * Drives the audio CD form from the StartForm menu. WAV files built on the fly are dropped into
 * its list, the form measures their lengths, and Start copies them and writes a .jrq job. The
 * constructor sets the shared settings to one CD robot, burn speed 16 and a pre-gap of 3. The Wav
 * helper writes files whose length in seconds is known exactly. The second test checks that
 * starting again after a copy was cancelled lists each title only once.
 */
using Xunit;
using Settings = RoboNetBurner.Properties.Settings;

namespace RoboNetBurner.Tests
{
    public class AudioBrennFormTests : IDisposable
    {
        private readonly JobOrdner _Ordner = new JobOrdner();

        public AudioBrennFormTests()
        {
            Settings.Default.PTBurnPath = _Ordner.Pfad;
            Settings.Default.ServerPTBurn = "D:\\PTBurnJobs";
            Settings.Default.LoadBalancing = false;
            Settings.Default.TestBurn = false;
            Settings.Default.SPEED_AUDIO = 16;
            Settings.Default.PreGrap = 3;
            _Ordner.Ptsetup(_Ordner.Pfad);
            _Ordner.System("", "Robo1:4");
            _Ordner.RoboterXml("Robo1", "CD", "CD", kiosk: false);
        }

        public void Dispose() => _Ordner.Dispose();

        /// <summary>Eine WAV-Datei (44,1 kHz, 16 Bit, Stereo) mit der gegebenen Länge.</summary>
        private string Wav(string name, int sekunden)
        {
            string pfad = Path.Combine(_Ordner.Pfad, "Musik", name);
            Directory.CreateDirectory(Path.GetDirectoryName(pfad));
            // 176400 bytes per second = 44100 samples × 2 channels × 2 bytes, so 3 seconds give
            // 529,200 data bytes.
            int daten = 176400 * sekunden;
            using BinaryWriter w = new BinaryWriter(File.Create(pfad));
            // The RIFF size is 36 + data: 4 bytes for "WAVE", 24 for the fmt chunk and 8 for the
            // data chunk header.
            w.Write(System.Text.Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + daten); w.Write(System.Text.Encoding.ASCII.GetBytes("WAVEfmt "));
            // The fmt chunk is 16 bytes long: format 1 (PCM), 2 channels, 44100 Hz, 176400 bytes
            // per second, block align 4 (2 channels × 2 bytes) and 16 bits.
            w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(44100); w.Write(176400); w.Write((short)4); w.Write((short)16);
            // The samples are all zero bytes; only the declared data length matters when the
            // length is measured.
            w.Write(System.Text.Encoding.ASCII.GetBytes("data")); w.Write(daten); w.Write(new byte[daten]);
            return pfad;
        }

        [Fact]
        public void Audio_CD_misst_die_Titel_ueberspringt_unlesbare_und_schreibt_AudioFile_Zeilen()
        {
            string a = Wav("a.wav", 3), b = Wav("b.wav", 2);
            // The file has a .wav name but text content, so its length cannot be measured; it must
            // be reported and skipped.
            string kaputt = _Ordner.Datei("Musik/kaputt.wav", "keine WAV-Datei");
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                Helfer.Menue(form, "A&udio-CD");
                AudioBrennForm2 job = Application.OpenForms.OfType<AudioBrennForm2>().Single();
                // Collects the dialog texts shown; exactly one, the skip message naming the broken
                // file, is expected.
                List<string> meldung = Helfer.Bediene();
                var daten = new DataObject(DataFormats.FileDrop, new[] { a, kaputt, b });
                // The drop handler is called directly with FileDrop data in the order a, kaputt,
                // b. The rows kept must keep that order without the broken file.
                Helfer.Rufe(job, "listboxOnDragDrop", job, new DragEventArgs(daten, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal("Die Länge der Datei konnte nicht ermittelt werden und die Datei wird übersprungen:" + Environment.NewLine + kaputt, meldung.Single());
                DataGridView titel = Helfer.Feld<DataGridView>(job, "tabelle_lieder");
                // Column 0 holds the path and column 1 the measured seconds: 3 for a and 2 for b.
                Assert.Equal(new[] { a + "|3", b + "|2" }, titel.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value));
                titel.Rows[1].Cells[2].Value = "2";
                string zeit = Helfer.Feld<string>(job, "ZeitDatei");
                Helfer.Feld<Button>(job, "btn_start").PerformClick();
                Helfer.Warte(() => job.IsDisposed);

                string[] zeilen = File.ReadAllLines(Path.Combine(_Ordner.Pfad, zeit + "_0.jrq"), RoboterStatus.PtburnText.Ansi);
                // a's line carries Pregap225, which equals the PreGrap of 3 seconds times 75 CD
                // frames per second. b's line has no suffix.
                Assert.Contains("AudioFile = D:\\PTBurnJobs\\" + zeit + "\\a.wav,Pregap225", zeilen);
                Assert.Contains("AudioFile = D:\\PTBurnJobs\\" + zeit + "\\b.wav", zeilen);
                Assert.Contains("BurnSpeed = 16", zeilen);
                Assert.True(File.Exists(Path.Combine(_Ordner.Pfad, zeit, "a.wav")));
            });
        }

        [Fact]
        public void Neuer_Start_nach_abgebrochener_Kopie_schreibt_jeden_Titel_einmal()
        {
            string a = Wav("a.wav", 2);
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                Helfer.Menue(form, "A&udio-CD");
                AudioBrennForm2 job = Application.OpenForms.OfType<AudioBrennForm2>().Single();
                var daten = new DataObject(DataFormats.FileDrop, new[] { a });
                Helfer.Rufe(job, "listboxOnDragDrop", job, new DragEventArgs(daten, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                string zeit = Helfer.Feld<string>(job, "ZeitDatei");
                // der erste Start wird waehrend der Kopie abgebrochen
                Helfer.Feld<Button>(job, "btn_start").PerformClick();
                // Calls the cancel handler directly, as if the copy had been cancelled. The test
                // then waits for the copy dialog to be gone before it starts again.
                Helfer.Rufe(job, "Kopierer_EV_copyCanceled", new object[] { null });
                Helfer.Warte(() => !Application.OpenForms.OfType<CopyFiles.DIA_CopyFiles>().Any());
                Helfer.Feld<Button>(job, "btn_start").PerformClick();
                Helfer.Warte(() => job.IsDisposed);
                // After one cancelled and one finished start, the job must list a.wav once, not
                // once for each start.
                Assert.Single(File.ReadAllLines(Path.Combine(_Ordner.Pfad, zeit + "_0.jrq")), z => z.StartsWith("AudioFile = "));
            });
        }
    }
}
