/*
 * Drive the job list window that StartForm opens as an MDI child, against a temporary PTBurn
 * folder with one robot, Robo1 of type 6. Each test writes job files into the folder root and then
 * pumps messages with Helfer.Warte until the grid shows them. Private menu handlers run through
 * reflection on the selected row. Any modal window they open is handled by a Helfer.Bediene call
 * made before the click, because the handler only returns once that window is closed.
 */
using RoboNetBurner.Resources;
using Xunit;
using Settings = RoboNetBurner.Properties.Settings;

namespace RoboNetBurner.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own folder, which Dispose
    /// deletes again.
    /// </summary>
    public class JobsFrmTests : IDisposable
    {
        private readonly JobOrdner _Ordner = new JobOrdner();

        public JobsFrmTests()
        {
            // Settings.Default is shared by all tests, so it is set anew here, before any
            // StartForm is built.
            Settings.Default.PTBurnPath = _Ordner.Pfad;
            _Ordner.Ptsetup(_Ordner.Pfad);
            _Ordner.System("", "Robo1:6");
            _Ordner.RoboterXml("Robo1", "CD", "CD");
        }

        public void Dispose() => _Ordner.Dispose();


        private static DataGridViewRow Zeile(JobsFrm jobs, string id) =>
            Helfer.Feld<DataGridView>(jobs, "dataGridView1").Rows.Cast<DataGridViewRow>()
                .FirstOrDefault(r => Convert.ToString(r.Cells[0].Value) == id);

        /// <summary>
        /// For a missing row the value is null and Convert.ToString gives an empty string, so Warte
        /// keeps polling instead of throwing.
        /// </summary>
        private static string Status(JobsFrm jobs, string id) => Convert.ToString(Zeile(jobs, id)?.Cells[4].Value);

        /// <summary>
        /// Making the first cell current selects the job's row before a handler is invoked; this
        /// throws if the job is not listed.
        /// </summary>
        private static void Waehle(JobsFrm jobs, string id) =>
            Helfer.Feld<DataGridView>(jobs, "dataGridView1").CurrentCell = Zeile(jobs, id).Cells[0];

        private string Job(string id) => Path.Combine(_Ordner.Pfad, id);

        [Fact]
        public void Jobliste_folgt_dem_Job_und_zeigt_Log_und_Jobdatei()
        {
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                JobsFrm jobs = form.MdiChildren.OfType<JobsFrm>().Single();
                _Ordner.Datei("20260101_0.jrq", "JobID = 20260101_0\r\nCopies = 2\r\nRobotName = Robo1\r\nClientID = PC1\r\nData = x\r\n");
                Helfer.Warte(() => Status(jobs, "20260101_0") == sprache.Jobs_jrq);
                // Each rename to the next extension (.jrq, .qrj, .inp, .don) must show up as a new
                // text in column 4.
                File.Move(Job("20260101_0.jrq"), Job("20260101_0.qrj"));
                Helfer.Warte(() => Status(jobs, "20260101_0") == sprache.Jobs_qrj);
                File.Move(Job("20260101_0.qrj"), Job("20260101_0.inp"));
                Helfer.Warte(() => Status(jobs, "20260101_0") == sprache.Jobs_inp);
                File.Move(Job("20260101_0.inp"), Job("20260101_0.don"));
                Helfer.Warte(() => Status(jobs, "20260101_0") == sprache.Jobs_don);
                // Column 2 shows the robot name in lower case, although the job file says Robo1.
                Assert.Equal("robo1", Convert.ToString(Zeile(jobs, "20260101_0").Cells[2].Value));

                // The error list shows each key of the job's section padded to 19 characters
                // before the colon, e.g. GoodDiscs plus 10 spaces.
                _Ordner.Datei("Status/Robo1.txt", "[20260101_0]\r\nCurrentStatus=Job completed\r\nJobState=2\r\nTimeStarted=12/18/2026 10:00:00\r\nTimeCompleted=12/18/2026 10:01:00\r\nGoodDiscs=2\r\n");
                // The 09:00 line names the job and the 10:00:30 line falls between TimeStarted and
                // TimeCompleted, so both are expected; the 11:00 line does neither and must be
                // left out.
                _Ordner.Datei("Log/PTLog.txt", "12/18/2026 09:00:00 Job 20260101_0 queued\r\n12/18/2026 10:00:30 drive 0 busy\r\n12/18/2026 11:00:00 other job\r\n");
                string liste = null, log = null;
                Helfer.Bediene(f =>
                {
                    // The log box may fill only after the window appears, so wait inside the
                    // action until it has text.
                    Helfer.Warte(() => Helfer.Feld<TextBox>(f, "tb_ptBox").Text.Length > 0);
                    liste = Helfer.Feld<TextBox>(f, "tb_errorListe").Text;
                    log = Helfer.Feld<TextBox>(f, "tb_ptBox").Text;
                    // False stops Bediene after this window, which it then closes if it is still
                    // open.
                    return false;
                });
                Waehle(jobs, "20260101_0");
                Helfer.Rufe(jobs, "fehlerAnzeigenToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Contains("CurrentStatus      : Job completed", liste);
                Assert.Contains("GoodDiscs          : 2", liste);
                Assert.Contains("09:00:00 Job 20260101_0 queued", log);
                Assert.Contains("10:00:30 drive 0 busy", log);
                Assert.DoesNotContain("other job", log);

                Helfer.Rufe(jobs, "jobFileAnzeigenToolStripMenuItem_Click", null, EventArgs.Empty);
                // The job file view opens as a further MDI child and not modally, so it is looked
                // up rather than handled by Bediene.
                JobFileFrm datei = form.MdiChildren.OfType<JobFileFrm>().Single();
                Assert.Equal("Job: 20260101_0", datei.Text);
                Assert.Contains("Copies = 2", Helfer.Alle<TextBox>(datei).Single().Text);
            });
        }

        [Fact]
        public void Fehler_eines_Jobs_ohne_Roboter_zeigt_den_Roboter_der_ihn_kennt()
        {
            // Replaces the constructor's status file with two robots, Robo1 and Robo2.
            _Ordner.System("", "Robo1:6", "Robo2:4");
            _Ordner.RoboterXml("Robo2", "CD", "CD");
            _Ordner.Datei("Status/Robo1.txt", "[20260101_1]\r\nCurrentStatus=Job failed\r\nJobsAhead=0\r\n");
            _Ordner.Datei("Status/Robo2.txt", "[JobList]\r\nJob0=NONE\r\n");
            // The job file names no robot; only Robo1's status file has a section for this job,
            // and the error view must show that section.
            _Ordner.Datei("20260101_1.err", "JobID = 20260101_1\r\nData = x\r\n");
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                JobsFrm jobs = form.MdiChildren.OfType<JobsFrm>().Single();
                Helfer.Warte(() => Zeile(jobs, "20260101_1") != null);
                string liste = null;
                Helfer.Bediene(f => { liste = Helfer.Feld<TextBox>(f, "tb_errorListe").Text; return false; });
                Waehle(jobs, "20260101_1");
                Helfer.Rufe(jobs, "fehlerAnzeigenToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Contains("CurrentStatus      : Job failed", liste);
            });
        }

        [Fact]
        public void Abbruch_schickt_ABORT_fuer_laufende_und_loescht_wartende_Jobs()
        {
            Helfer.ImThread(() =>
            {
                // Written before StartForm exists, so both jobs are there at the first load: the
                // .inp job is running and the .jrq job is waiting.
                _Ordner.Datei("20260101_1.inp", "JobID = 20260101_1\r\nCopies = 1\r\n");
                _Ordner.Datei("20260102_0.jrq", "JobID = 20260102_0\r\nCopies = 1\r\n");
                // The data folder is named after the ID part before the underscore of 20260102_0.
                _Ordner.Datei("20260102/daten.txt", "x");
                using StartForm form = new StartForm();
                form.Show();
                JobsFrm jobs = form.MdiChildren.OfType<JobsFrm>().Single();
                Helfer.Warte(() => Zeile(jobs, "20260101_1") != null && Zeile(jobs, "20260102_0") != null);

                foreach (string id in new[] { "20260101_1", "20260102_0" })
                {
                    // A new Bediene for each round, since each one stops after the confirmation
                    // box; the button text may carry a mnemonic ampersand.
                    List<string> frage = Helfer.Bediene(f =>
                    {
                        Helfer.Alle<Button>(f).First(b => b.Text.Replace("&", "") == "Yes").PerformClick();
                        return false;
                    });
                    Waehle(jobs, id);
                    Helfer.Rufe(jobs, "jobAbbrechenToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Equal("Soll der Job \"" + id + "\" wirklich abgebrochen werden?", frage.Single());
                }
                // Aborting the running job only drops a .PTM message beside it and keeps the .inp,
                // whereas the waiting job's file and data folder are deleted.
                Assert.Equal(new[] { "Message = ABORT", "ClientID = Administrator" }, File.ReadAllLines(Job("20260101_1.PTM")));
                Assert.True(File.Exists(Job("20260101_1.inp")));
                Assert.False(File.Exists(Job("20260102_0.jrq")));
                Assert.False(Directory.Exists(Job("20260102")));
            });
        }
    }
}
