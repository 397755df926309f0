/*
 * Test the RobotWatcher main form against a temporary PTBurn folder whose location, timeout,
 * status file names and Tmp folder come from the watcher's own settings. Two tests call the
 * private IniCopyTimer_Tick handler directly, so each status read happens at a known point and not
 * on the timer. The tests cover the cleanup and one panel per robot at start, the values and
 * logged changes after each tick, the menus, and the messages for a missing status file or PTBurn
 * folder.
 */
using RobotWatcher;
using Xunit;
using WatcherSettings = RobotWatcher.Properties.Settings;

namespace RoboNetBurner.Tests
{
    public class RobotWatcherTests : IDisposable
    {
        private readonly JobOrdner _Ordner = new JobOrdner();
        /// <summary>
        /// Saved so that Dispose can restore it; otherwise later tests would keep running in /proc.
        /// </summary>
        private readonly string _AltesVerzeichnis = Environment.CurrentDirectory;

        public RobotWatcherTests()
        {
            WatcherSettings.Default.PTBurnPath = _Ordner.Pfad;
            // The menu test later sets 5000 and checks that both this setting and the timer
            // follow.
            WatcherSettings.Default.TimeOut = 2000;
            WatcherSettings.Default.StatusDir = "Status";
            WatcherSettings.Default.StatusIni = "SystemStatus.txt";
            // Relative to the PTBurn folder; the tick test replaces that folder's Tmp with a file.
            WatcherSettings.Default.TmpPfad = "Tmp";
            // ein Arbeitsverzeichnis, in das das Programm nicht schreiben kann (wie sein Installationsordner)
            Environment.CurrentDirectory = "/proc";
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _AltesVerzeichnis;
            _Ordner.Dispose();
        }

        /// <summary>
        /// Slots for robots that are not listed stay null, as the one-robot case shows.
        /// </summary>
        private static RoboterStatus.RoboterStatus[] Ansichten(Form1 form) =>
            Helfer.Feld<RoboterStatus.RoboterStatus[]>(form, "Ansichten");

        [Fact]
        public void Start_raeumt_auf_und_zeigt_ein_Panel_je_Roboter()
        {
            Helfer.ImThread(() =>
            {
                // alt.log is 20 minutes old and must be deleted at start; Auftrag7.txt is as old
                // but survives because AUFTRAG7.jrq has the same base name in other case;
                // frisch.log is new and survives.
                string alt = _Ordner.Datei("alt.log", "x");
                File.SetLastWriteTime(alt, DateTime.Now.AddMinutes(-20));
                string partner = _Ordner.Datei("Auftrag7.txt", "x");
                File.SetLastWriteTime(partner, DateTime.Now.AddMinutes(-20));
                _Ordner.Datei("AUFTRAG7.jrq", "JobID = Auftrag7");
                string frisch = _Ordner.Datei("frisch.log", "x");

                _Ordner.System("", "Robo1:6");
                using (Form1 form = new Form1())
                {
                    Assert.False(File.Exists(alt));
                    Assert.True(File.Exists(partner));
                    Assert.True(File.Exists(frisch));
                    Assert.Equal("Robo1", Ansichten(form)[0].RoboterName);
                    Assert.Null(Ansichten(form)[1]);
                    Assert.StartsWith("RobotWatcher V", form.Text);
                }

                _Ordner.System("", "Robo1:6", "Robo2:4", "Robo3:4", "Robo4:4");
                using (Form1 form = new Form1())
                {
                    Assert.Equal(new[] { "Robo1", "Robo2", "Robo3", "Robo4" }, Ansichten(form).Select(a => a.RoboterName));
                    // Each panel must be placed in the form.
                    Assert.All(Ansichten(form), a => Assert.NotNull(a.Parent));
                    // nur der Status: keine Konfiguration, die Status\Robotername.xml ueberschreiben koennte
                    form.Show();
                    // Shown first, so that Visible reports the real state of each button.
                    Assert.DoesNotContain(Ansichten(form).SelectMany(Helfer.Alle<Button>), b => b.Text == "Speichern" && b.Visible);
                }
            });
        }

        [Fact]
        public void Takt_bringt_Werte_in_die_Panels_und_protokolliert_Statuswechsel()
        {
            Helfer.ImThread(() =>
            {
                _Ordner.System("", "Robo1:4");
                // The robot status ends with CurrentStatus=, so each step appends its own status
                // text; DrivePercent1=x is not a number.
                string roboter = "[System]\r\nSystemStatus=Busy\r\nDriveState0=1\r\nDrivePercent0=40\r\nDrivePercent1=x\r\nSystemDesc=Stand\r\n"
                    + "[JobList]\r\nJob0=Auftrag_0\r\nJob1=NONE\r\nJob2=NONE\r\n[Auftrag_0]\r\nJobState=1\r\nGoodDiscs=1\r\nCurrentStatus=";
                _Ordner.Datei("Status/Robo1.txt", roboter + "Recording");
                using Form1 form = new Form1();
                form.Show();
                // Called directly so that the read happens now and not when the timer fires.
                Helfer.Rufe(form, "IniCopyTimer_Tick", null, EventArgs.Empty);
                RoboterStatus.RoboterStatus ansicht = Ansichten(form)[0];

                // 73 and 42 come from CartridgeFill0 and ServerTickCount in the SystemStatus.txt
                // written by JobOrdner, and the unreadable DrivePercent1 shows as 0.
                Assert.Equal("73", ansicht.InkFill0);
                Assert.Equal(40, ansicht.ProgressDrive0);
                Assert.Equal(0, ansicht.ProgressDrive1);
                Assert.Equal("SystemDesc = Stand" + Environment.NewLine, ansicht.RoboterZusatzInfo);
                Assert.Equal("42", Helfer.Feld<ToolStripStatusLabel>(form, "IniTicker").Text);
                // With SysErrorNumber=0 the banner stays hidden.
                Assert.False(Helfer.Feld<MatrixLib.MatrixControl>(form, "matrixControl1").Visible);
                ListBox aktionen = Helfer.Alle<ListBox>(ansicht).Single();
                Assert.Single(aktionen.Items);
                // BadDiscs and DiscsRemaining are missing from the job's section and show as
                // empty.
                Assert.Contains("Auftrag_0: GoodDiscs: 1 BadDiscs:  DiscsRemaining:  Status: Recording", (string)aktionen.Items[0]);

                Helfer.Rufe(form, "IniCopyTimer_Tick", null, EventArgs.Empty);
                // The same job status again adds no new entry.
                Assert.Single(aktionen.Items);

                _Ordner.Datei("Status/Robo1.txt", roboter + "Printing");
                // A non-empty error text writes SysErrorNumber=5.
                _Ordner.System("Printer offline", "Robo1:4");
                Helfer.Rufe(form, "IniCopyTimer_Tick", null, EventArgs.Empty);
                // The change from Recording to Printing adds the second entry.
                Assert.Equal(2, aktionen.Items.Count);
                MatrixLib.MatrixControl banner = Helfer.Feld<MatrixLib.MatrixControl>(form, "matrixControl1");
                Assert.True(banner.Visible);
                Assert.Equal(Color.Black, banner.BkColor);
                Assert.Equal("Printer offline", Helfer.Feld<ToolStripStatusLabel>(form, "toolStripStatusErrorLabel").Text);

                // die Kopie der Server-Statusdatei scheitert: die Warnung bleibt stehen
                _Ordner.System("", "Robo1:4");
                Directory.Delete(Path.Combine(_Ordner.Pfad, "Tmp"), true);
                _Ordner.Datei("Tmp", "kein Ordner");
                Helfer.Rufe(form, "IniCopyTimer_Tick", null, EventArgs.Empty);
                Assert.True(banner.Visible);
                // A failed copy turns the banner from black to dark goldenrod.
                Assert.Equal(Color.DarkGoldenrod, banner.BkColor);
                Assert.Equal(RobotWatcher.sprache.error_status, Helfer.Feld<ToolStripStatusLabel>(form, "toolStripStatusErrorLabel").Text);
            });
        }

        [Fact]
        public void Menues_Einstellungen_Serverinformation_und_PtsetupIni()
        {
            Helfer.ImThread(() =>
            {
                _Ordner.System("", "Robo1:6");
                // Written directly, so the INI view must show exactly this text.
                _Ordner.Datei("Settings/PTSETUP.INI", "[PTBurn_Settings]\r\nLocalPath=D:\\Jobs\\\r\n");
                using Form1 form = new Form1();
                form.Show();

                // The settings dialog is modal, so its handler is registered before the menu
                // click; the dialog holds a single number field.
                Helfer.Bediene(f =>
                {
                    Helfer.Alle<NumericUpDown>(f).Single().Value = 5000;
                    Helfer.Alle<Button>(f).Single(b => b.Text == "OK").PerformClick();
                    return false;
                });
                Helfer.Feld<ToolStripMenuItem>(form, "einstellungenToolStripMenuItem").PerformClick();
                Assert.Equal(5000, Helfer.Feld<System.Windows.Forms.Timer>(form, "IniCopyTimer").Interval);
                Assert.Equal(5000, WatcherSettings.Default.TimeOut);

                List<string> meldungen = Helfer.Bediene();
                Helfer.Feld<ToolStripMenuItem>(form, "serverInformationToolStripMenuItem").PerformClick();
                // 3.1 is the PtburnSWVer that JobOrdner.System writes.
                Assert.Contains("PtburnSWVer: 3.1", meldungen.Single());

                string ini = null;
                // Joins the window title and its only text box, so one assert checks both.
                Helfer.Bediene(f => { ini = f.Text + "|" + Helfer.Alle<TextBox>(f).Single().Text; return false; });
                Helfer.Feld<ToolStripMenuItem>(form, "pTBurnIniToolStripMenuItem").PerformClick();
                Assert.Equal("Ini: PT Setup.INI - SHOW ONLY|[PTBurn_Settings]\r\nLocalPath=D:\\Jobs\\\r\n", ini);
            });
        }

        [Fact]
        public void Fehlende_Statusdatei_und_fehlender_Ordner_werden_gemeldet()
        {
            Helfer.ImThread(() =>
            {
                // No SystemStatus.txt was written, so the first window shown, whether during
                // construction or the tick, must be this message.
                List<string> meldungen = Helfer.Bediene();
                using (Form1 form = new Form1())
                {
                    Helfer.Rufe(form, "IniCopyTimer_Tick", null, EventArgs.Empty);
                    Assert.Equal("PTBurn status file not found - is the PTBurn service running?",
                        Helfer.Feld<ToolStripStatusLabel>(form, "toolStripStatusErrorLabel").Text);
                }
                Assert.Equal(new[] { "PTBurn status file not found - is the PTBurn service running?" }, meldungen);

            });
            // Form1 ruft dann Application.Exit, das die Nachrichtenschleife seines Threads beendet
            Helfer.ImNeuenThread(() =>
            {
                WatcherSettings.Default.PTBurnPath = Path.Combine(_Ordner.Pfad, "gibtsnicht");
                List<string> meldungen = Helfer.Bediene();
                using (Form1 form = new Form1())
                    Assert.False(Helfer.Feld<System.Windows.Forms.Timer>(form, "IniCopyTimer").Enabled);
                // Only the start of the message is fixed here.
                Assert.StartsWith("Please install PTBurn first", meldungen.Single());
            });
        }
    }
}
