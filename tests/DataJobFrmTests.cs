/*
 * Drives the data job window from the StartForm menu. Source files are dropped onto its order
 * view, a label is chosen, and Start copies the data and writes a .jrq into a temporary PTBurn
 * folder for each robot used. The constructor lists Robo1 and Robo2 in the system file but gives
 * only Robo1 a status file. It also provides a Hochzeit template with two input fields and a
 * source tree holding a.txt and Unterordner/b.txt. Tests that need Robo2 add its status file
 * first. The preview test plays PTBurn by answering the request with an image.
 */
using RoboNetBurner.Resources;
using Xunit;
using Settings = RoboNetBurner.Properties.Settings;

namespace RoboNetBurner.Tests
{
    public class DataJobFrmTests : IDisposable
    {
        private readonly JobOrdner _Ordner = new JobOrdner();
        private readonly string _Quelle;

        public DataJobFrmTests()
        {
            Settings.Default.PTBurnPath = _Ordner.Pfad;
            Settings.Default.ServerPTBurn = "D:\\PTBurnJobs";
            Settings.Default.DataCDTmpOnServer = false;
            Settings.Default.LoadBalancing = false;
            Settings.Default.TestBurn = false;
            Settings.Default.CloseDisc = true;
            Settings.Default.usePrinterSettings = false;
            Settings.Default.VolumeName = "";
            Settings.Default.SPEED_CD = 48;
            _Ordner.Ptsetup(_Ordner.Pfad);
            _Ordner.System("", "Robo1:4", "Robo2:6");
            _Ordner.RoboterXml("Robo1", "CD", "CD", kiosk: false);
            // The template enables two input fields and leaves Feld3 to Feld6 empty. The tb_z3
            // check and the CSV with four empty columns rely on this.
            _Ordner.Datei("Labels/Labels.xml", "<Labels><Label><StdFile>Hochzeit.std</StdFile><AnzahlEingabeFelder>2</AnzahlEingabeFelder>"
                + "<Beschreibung>Hochzeit</Beschreibung><Feld1>Braut</Feld1><Feld2>Datum</Feld2><Feld3 /><Feld4 /><Feld5 /><Feld6 /></Label></Labels>");
            _Ordner.Datei("Labels/Hochzeit.std", "std");
            _Quelle = Path.Combine(_Ordner.Pfad, "Quelle");
            _Ordner.Datei("Quelle/a.txt", "aaa");
            _Ordner.Datei("Quelle/Unterordner/b.txt", "bbb");
        }

        public void Dispose() => _Ordner.Dispose();


        /// <summary>Öffnet den Datenjob über das Menü von StartForm.</summary>
        private static DataJobFrm Oeffnen(StartForm form)
        {
            Helfer.Menue(form, "&Datenjob");
            return Application.OpenForms.OfType<DataJobFrm>().Single();
        }

        /// <summary>
        /// Simulates a drop by passing FileDrop data straight to the order view's handler, so no
        /// real drag is needed.
        /// </summary>
        private static void Ziehen(DataJobFrm job, params string[] pfade)
        {
            var daten = new DataObject(DataFormats.FileDrop, pfade);
            Helfer.Feld<AuftragsOrdnerView>(job, "auftragsOrdnerView1").HandleDragDrop(new DragEventArgs(daten, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// Sorted so that the index order follows the job file names.
        /// </summary>
        private string[] Jobdateien() => Directory.GetFiles(_Ordner.Pfad, "*.jrq").OrderBy(d => d).ToArray();

        [Fact]
        public void Datenjob_mit_Vorlage_und_einem_Roboter_schreibt_einen_Job()
        {
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                DataJobFrm job = Oeffnen(form);
                Ziehen(job, Path.Combine(_Quelle, "a.txt"), Path.Combine(_Quelle, "Unterordner"));
                // Start becomes enabled only once the dropped data has been taken in, so the label
                // and copies are set after that.
                Helfer.Warte(() => Helfer.Feld<Button>(job, "btn_start").Enabled);
                Helfer.Feld<RadioButton>(job, "rb_print_form").Checked = true;
                Helfer.Feld<ComboBox>(job, "cb_printfile").SelectedItem = "Hochzeit";
                // With two input fields in the template, tb_z2 is enabled and tb_z3 is not.
                Assert.True(Helfer.Feld<TextBox>(job, "tb_z2").Enabled);
                Assert.False(Helfer.Feld<TextBox>(job, "tb_z3").Enabled);
                Helfer.Feld<TextBox>(job, "tb_z1").Text = "Anna";
                Helfer.Feld<TextBox>(job, "tb_z2").Text = "Jörg";
                Helfer.Feld<NumericUpDown>(job, "num_copies").Value = 2;
                string zeit = Helfer.Feld<string>(job, "ZeitDatei");
                Helfer.Feld<Button>(job, "btn_start").PerformClick();
                Helfer.Warte(() => job.IsDisposed);

                // Only Robo1 has a status file, so exactly one job, <zeit>_0, is written.
                Assert.Equal(new[] { Path.Combine(_Ordner.Pfad, zeit + "_0.jrq") }, Jobdateien());
                // The copies come from num_copies and the speed from SPEED_CD, the client is this
                // machine, and there is one MergeField for each enabled field. Jörg comes back
                // intact because the file is read with the same single-byte encoding.
                Assert.Equal(new[]
                {
                    "JobID = " + zeit + "_0", "Copies = 2", "Deletefiles = YES", "RobotName = Robo1",
                    "Data = D:\\PTBurnJobs\\" + zeit, "BurnSpeed = 48", "ClientID = " + Environment.MachineName, "CloseDisc = YES",
                    "PrintLabel = D:\\PTBurnJobs\\Labels\\Hochzeit.std", "MergeField = Anna", "MergeField = Jörg"
                }, File.ReadAllLines(Jobdateien()[0], RoboterStatus.PtburnText.Ansi));
                // The dropped file lands at the top of the data folder; the dropped folder keeps
                // its name and contents.
                Assert.Equal("aaa", File.ReadAllText(Path.Combine(_Ordner.Pfad, zeit, "a.txt")));
                Assert.Equal("bbb", File.ReadAllText(Path.Combine(_Ordner.Pfad, zeit, "Unterordner", "b.txt")));
            });
        }

        [Fact]
        public void Eigenes_Etikett_auf_zwei_Roboter_verteilt_gibt_zwei_Jobs_mit_Etikett()
        {
            // A second robot with a status file makes two robots available. The form then
            // preselects load balancing, even though the LoadBalancing setting is false.
            _Ordner.RoboterXml("Robo2", "CD", "DVD", kiosk: false);
            string etikett = _Ordner.Datei("Quelle/etikett.png", "png");
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                DataJobFrm job = Oeffnen(form);
                Ziehen(job, Path.Combine(_Quelle, "a.txt"), Path.Combine(_Quelle, "Unterordner"));
                Helfer.Warte(() => Helfer.Feld<Button>(job, "btn_start").Enabled);
                Assert.True(Helfer.Feld<RadioButton>(job, "radio_LoadBalancing").Checked);
                Helfer.Feld<RadioButton>(job, "rb_print_self").Checked = true;
                Helfer.Feld<TextBox>(job, "tb_Druckdatei").Text = etikett;
                Helfer.Feld<NumericUpDown>(job, "num_copies").Value = 3;
                string zeit = Helfer.Feld<string>(job, "ZeitDatei");
                Helfer.Feld<Button>(job, "btn_start").PerformClick();
                Helfer.Warte(() => job.IsDisposed);

                string[] jobs = Jobdateien();
                Assert.Equal(2, jobs.Length);
                string[] robo1 = File.ReadAllLines(jobs[0]), robo2 = File.ReadAllLines(jobs[1]);
                // Three copies split over two robots give 2 for Robo1 and 1 for Robo2; both jobs
                // say Deletefiles NO.
                Assert.Equal(new[] { "Deletefiles = NO", "Copies = 2", "RobotName = Robo1" }, robo1.Skip(1).Take(3));
                Assert.Equal(new[] { "Deletefiles = NO", "Copies = 1", "RobotName = Robo2" }, robo2.Skip(1).Take(3));
                // The label is copied once to the root as <zeit>.png, and both jobs point at that
                // one file.
                Assert.Equal("PrintLabel = D:\\PTBurnJobs\\" + zeit + ".png", robo1.Last());
                Assert.Equal("PrintLabel = D:\\PTBurnJobs\\" + zeit + ".png", robo2.Last());
                Assert.Equal("png", File.ReadAllText(Path.Combine(_Ordner.Pfad, zeit + ".png")));
            });
        }

        [Fact]
        public void Zu_viele_Daten_fuer_das_Medium_sperren_Start()
        {
            // Robo2 takes DVDs, so DVD can be chosen as the medium.
            _Ordner.RoboterXml("Robo2", "DVD", "DVD", kiosk: false);
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                DataJobFrm job = Oeffnen(form);
                Helfer.Feld<ComboBox>(job, "cb_medientypen").SelectedItem = "DVD";
                // Puts a 700,000,000-byte file into the job's TmpDir. The backslashes become
                // slashes so that the path can be created where "/" is the separator.
                using (FileStream gross = File.Create(Path.Combine(Helfer.Feld<string>(job, "TmpDir").Replace('\\', '/'), "gross.iso")))
                    gross.SetLength(700L * 1000 * 1000);
                List<string> meldung = Helfer.Bediene();
                Ziehen(job, Path.Combine(_Quelle, "a.txt"));
                // Dropping a.txt starts the size count; on DVD the 700 MB fit, so Start is
                // enabled.
                Helfer.Warte(() => Helfer.Feld<Button>(job, "btn_start").Enabled);
                // 700 MB passen auf die DVD, aber nicht mehr auf die CD (690 MB)
                Helfer.Feld<ComboBox>(job, "cb_medientypen").SelectedItem = "CD";
                Helfer.Warte(() => Helfer.Feld<Label>(job, "lb_tooMuch").Text.Length > 0);
                // Switching to CD must raise exactly one message, the too-big text.
                Assert.Equal(new[] { sprache.Data_TooBig }, meldung);
                Assert.False(Helfer.Feld<Button>(job, "btn_start").Enabled);
                // 700 MB of data against the 690 MB CD limit leaves 10 MB too much; the 3 bytes of
                // a.txt do not change the whole megabytes.
                Assert.Equal("10MB" + sprache.JobFrmTooMuch, Helfer.Feld<Label>(job, "lb_tooMuch").Text);
                job.Close();
            });
        }

        [Fact]
        public void Vorlagenvorschau_schreibt_PTM_und_CSV_und_zeigt_das_Bild()
        {
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                DataJobFrm job = Oeffnen(form);
                Helfer.Feld<RadioButton>(job, "rb_print_form").Checked = true;
                Helfer.Feld<ComboBox>(job, "cb_printfile").SelectedItem = "Hochzeit";
                Helfer.Feld<TextBox>(job, "tb_z1").Text = "Anna Maier";
                Helfer.Feld<TextBox>(job, "tb_z2").Text = "1. Mai";
                // The Leave handler is called directly, because setting Text does not move the
                // focus. Leaving the field starts the preview.
                Helfer.Rufe(job, "tb_z1_Leave", null, EventArgs.Empty);

                // PTBurn (hier der Test) beantwortet die Anfrage mit dem Bild
                string ptm = Path.Combine(_Ordner.Pfad, "Hochzeit.PTM");
                Helfer.Warte(() => File.Exists(ptm));
                // The request names the template with an upper-case .STD, a Tmp-prefixed image in
                // Labels and 200 DPI. Its paths use the local PTBurnPath, not the server root.
                Assert.Equal(new[]
                {
                    "Message = GENERATE_PREVIEW",
                    "PathFrom = " + _Ordner.Pfad + "\\Labels\\Hochzeit.STD",
                    "PathTo = " + _Ordner.Pfad + "\\Labels\\TmpHochzeit.jpg",
                    "DPI = 200"
                }, File.ReadAllLines(ptm));
                // Six fields, two filled: the CSV line is the two values followed by four empty
                // columns, five semicolons in all.
                Assert.Equal("Anna Maier;1. Mai;;;;", File.ReadAllText(Path.Combine(_Ordner.Pfad, "Labels", "Hochzeit.CSV")).TrimEnd());
                // das Bild entsteht unter dem Namen, den PathTo nennt
                string bild = File.ReadAllLines(ptm)[2].Substring("PathTo = ".Length).Replace('\\', '/');
                using (Bitmap jpg = new Bitmap(90, 60))
                    jpg.Save(bild, System.Drawing.Imaging.ImageFormat.Jpeg);
                PictureBox vorschau = Helfer.Feld<PictureBox>(job, "pictureBox1");
                // The preview counts as loaded once the picture box has a location and an image of
                // the 90 × 60 size that was written.
                Helfer.Warte(() => vorschau.ImageLocation != null && vorschau.Image?.Size == new Size(90, 60));
                Assert.True(vorschau.Visible);
                job.Close();
            });
        }
    }
}
