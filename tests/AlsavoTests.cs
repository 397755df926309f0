/*
 * Drives the ALSAVO job windows through the StartForm menu against a temporary job folder and
 * checks the .jrq files and copied data they leave behind. The constructor points the shared
 * Settings.Default at that folder. It also writes a PTBurn setup with one CD robot, Robo1, an
 * ALSAVO label and two order folders, each with data and an Internes subfolder. Every test runs
 * its form code inside Helfer.ImThread and uses Helfer.Warte to wait for a form to close or change
 * state. xUnit creates a new instance for each test, so the static settings are set again before
 * every test and Dispose releases the JobOrdner.
 */
using Xunit;
using Settings = RoboNetBurner.Properties.Settings;

namespace RoboNetBurner.Tests
{
    public class AlsavoTests : IDisposable
    {
        private readonly JobOrdner _Ordner = new JobOrdner();

        public AlsavoTests()
        {
            Settings.Default.PTBurnPath = _Ordner.Pfad;
            // Paths written into a job use this server root, while the files themselves are
            // checked under PTBurnPath. That is why the assertions expect D:\PTBurnJobs but look
            // for data under _Ordner.Pfad.
            Settings.Default.ServerPTBurn = "D:\\PTBurnJobs";
            Settings.Default.LoadBalancing = false;
            Settings.Default.TestBurn = false;
            Settings.Default.CloseDisc = true;
            Settings.Default.usePrinterSettings = false;
            Settings.Default.VolumeName = "";
            _Ordner.Ptsetup(_Ordner.Pfad);
            _Ordner.System("", "Robo1:4");
            _Ordner.RoboterXml("Robo1", "CD", "CD", kiosk: false);
            _Ordner.Datei("Labels/ALSAVO.std", "std");
            // The two orders give the batch test two folders. The Internes file in each lets the
            // tests check that this subfolder is left out of the copy.
            foreach (string auftrag in new[] { "Auftrag 4711", "Auftrag 4712" })
            {
                _Ordner.Datei("Auftraege/" + auftrag + "/daten.txt", auftrag);
                _Ordner.Datei("Auftraege/" + auftrag + "/Internes/notiz.txt", "intern");
            }
        }

        public void Dispose() => _Ordner.Dispose();


        /// <summary>
        /// Sorted by name so a test with several jobs reads them in a fixed order.
        /// </summary>
        private string[] Jobdateien() => Directory.GetFiles(_Ordner.Pfad, "*.jrq").OrderBy(d => d).ToArray();

        [Fact]
        public void ALSAVO_Auftrag_nimmt_die_Nummer_aus_dem_Ordner_und_laesst_Internes_weg()
        {
            // Points ALSAVO at one order folder; the job must take the number 4711 from the folder
            // name "Auftrag 4711".
            Settings.Default.ALSAVOPfad = Path.Combine(_Ordner.Pfad, "Auftraege", "Auftrag 4711");
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                Helfer.Menue(form, "&ALSAVO-Job");
                DataJobFrmALSAVO job = Application.OpenForms.OfType<DataJobFrmALSAVO>().Single();
                // Registered before btn_selectFiles so that the OK click is ready when the
                // selection shows its dialog.
                Helfer.Bediene(d => { Helfer.Alle<Button>(d).Single(b => b.Text == "OK").PerformClick(); return false; });
                Helfer.Feld<Button>(job, "btn_selectFiles").PerformClick();
                Assert.Equal("4711", Helfer.Feld<TextBox>(job, "tb_z1").Text);
                // The merge field can be overwritten after selection; the job must use the edited
                // value while VolumeName keeps the folder number.
                Helfer.Feld<TextBox>(job, "tb_z1").Text = "4711-A";
                Helfer.Warte(() => Helfer.Feld<Button>(job, "btn_start").Enabled);
                // Read before Start because it names both the job and its data folder, e.g. JobID
                // <zeit>_0 and Data D:\PTBurnJobs\<zeit>.
                string zeit = Helfer.Feld<string>(job, "ZeitDatei");
                Helfer.Feld<Button>(job, "btn_start").PerformClick();
                Helfer.Warte(() => job.IsDisposed);

                // Single() also requires that exactly one job file was written; the single-byte
                // PTBurn encoding is used for reading.
                string[] zeilen = File.ReadAllLines(Jobdateien().Single(), RoboterStatus.PtburnText.Ansi);
                Assert.Equal(new[] { "JobID = " + zeit + "_0", "Copies = 1", "Deletefiles = YES", "RobotName = Robo1", "Data = D:\\PTBurnJobs\\" + zeit }, zeilen.Take(5));
                Assert.Contains("VolumeName = 4711", zeilen);
                Assert.Contains("PrintLabel = D:\\PTBurnJobs\\Labels\\ALSAVO.std", zeilen);
                // The edited value is the second-to-last merge field. The last one carries a date,
                // so only the current year is checked in it.
                Assert.Equal("MergeField = 4711-A", zeilen[zeilen.Length - 2]);
                Assert.StartsWith("MergeField = ", zeilen.Last());
                Assert.Contains(DateTime.Now.Year.ToString(), zeilen.Last());
                // Data is copied under the local root into the folder named by zeit; the Internes
                // subfolder must not exist there.
                Assert.True(File.Exists(Path.Combine(_Ordner.Pfad, zeit, "daten.txt")));
                Assert.False(Directory.Exists(Path.Combine(_Ordner.Pfad, zeit, "Internes")));
            });
        }

        [Fact]
        public void ALSAVO_Ordner_ueber_690_MB_sperrt_Start()
        {
            // 700 * 1000 * 1000 = 700,000,000 bytes, more than the 690 MB allowed for a CD, so the
            // folder size check must refuse this order.
            using (FileStream gross = File.Create(Path.Combine(_Ordner.Pfad, "Auftraege", "Auftrag 4712", "gross.iso")))
                gross.SetLength(700L * 1000 * 1000);
            Settings.Default.ALSAVOPfad = Path.Combine(_Ordner.Pfad, "Auftraege", "Auftrag 4712");
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                Helfer.Menue(form, "&ALSAVO-Job");
                DataJobFrmALSAVO job = Application.OpenForms.OfType<DataJobFrmALSAVO>().Single();
                List<string> gesehen = null;
                // gesehen is declared with null first so that the lambda can capture it. The
                // lambda reads it only when a dialog appears, which is after Bediene has returned
                // and the list is assigned. It returns true while fewer than two texts have been
                // seen.
                gesehen = Helfer.Bediene(d => { Helfer.Alle<Button>(d).Single(b => b.Text == "OK").PerformClick(); return gesehen.Count < 2; });
                Helfer.Feld<Button>(job, "btn_selectFiles").PerformClick();
                // Also waits for backgroundWorkerDirSize, so that the Start button shows the
                // outcome of the finished size count and not a state from before it.
                Helfer.Warte(() => gesehen.Count == 2 && !Helfer.Feld<System.ComponentModel.BackgroundWorker>(job, "backgroundWorkerDirSize").IsBusy);
                // The too-big message must be the second text recorded; the first belongs to the
                // dialog answered with OK.
                Assert.Equal(RoboNetBurner.Resources.sprache.Data_TooBig, gesehen[1]);
                Assert.False(Helfer.Feld<Button>(job, "btn_start").Enabled);
                job.Close();
            });
        }

        [Fact]
        public void Schneller_ALSAVO_ohne_Roboter_mit_Statusdatei_meldet_es_und_schliesst()
        {
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                // Deleting Robo1's status file after StartForm is shown leaves the fast ALSAVO
                // form with no robot when it loads.
                File.Delete(Path.Combine(_Ordner.Pfad, "Status", "Robo1.xml"));
                // Mono zeigt das Formular schon waehrend Load, vor der Meldung
                List<string> meldung = Helfer.Bediene(f => f is DataJobFrmAlsavoFast);
                Helfer.Menue(form, "ALSAVO &schnell");
                // Both conditions are needed: the message must have appeared, and the fast form
                // must have closed itself.
                Helfer.Warte(() => meldung.Count == 2 && !Application.OpenForms.OfType<DataJobFrmAlsavoFast>().Any());
                Assert.Equal(RoboNetBurner.Resources.sprache.JobFrm_NoRobotAvailable, meldung[1]);
            });
        }

        [Fact]
        public void Schneller_ALSAVO_Stapel_schreibt_einen_Job_je_Ordner_und_schliesst()
        {
            // Pointing at the parent folder makes the fast form list each order folder as a tree
            // node.
            Settings.Default.ALSAVOPfad = Path.Combine(_Ordner.Pfad, "Auftraege");
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                Helfer.Menue(form, "ALSAVO &schnell");
                DataJobFrmAlsavoFast job = Application.OpenForms.OfType<DataJobFrmAlsavoFast>().Single();
                TreeView baum = Helfer.Feld<TreeView>(job, "treeView1");
                Assert.Equal(new[] { "Auftrag 4711", "Auftrag 4712" }, baum.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
                foreach (TreeNode ordner in baum.Nodes)
                    ordner.Checked = true;
                Helfer.Feld<Button>(job, "BtnStart").PerformClick();
                Helfer.Warte(() => job.IsDisposed);

                // One job for each checked folder: two folders give two .jrq files.
                string[] jobs = Jobdateien();
                Assert.Equal(2, jobs.Length);
                foreach (string datei in jobs)
                {
                    string[] zeilen = File.ReadAllLines(datei, RoboterStatus.PtburnText.Ansi);
                    // In the batch, the JobID equals the job file name without suffix, and the
                    // data folder uses the same name.
                    string id = Path.GetFileNameWithoutExtension(datei);
                    Assert.Equal(new[] { "JobID = " + id, "Copies = 1", "Deletefiles = YES", "RobotName = Robo1", "Data = D:\\PTBurnJobs\\" + id }, zeilen.Take(5));
                    Assert.Contains("PrintLabel = D:\\PTBurnJobs\\Labels\\ALSAVO.std", zeilen);
                    Assert.True(File.Exists(Path.Combine(_Ordner.Pfad, id, "daten.txt")));
                    Assert.False(Directory.Exists(Path.Combine(_Ordner.Pfad, id, "Internes")));
                }
                // Each job's merge field is the number from its folder name. The fields are
                // sorted, so it does not matter which file holds which order.
                Assert.Equal(new[] { "MergeField = 4711", "MergeField = 4712" },
                    jobs.Select(d => File.ReadAllLines(d).First(z => z.StartsWith("MergeField"))).OrderBy(z => z));
            });
        }
    }
}
