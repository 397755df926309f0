/*
 * Drives the main window of RoboNetBurner against a job folder built for each test: how robot
 * windows and the robot list are formed, saving a robot configuration, checking and storing the
 * settings, and showing the PTBurn setup INI. The constructor points the settings at that folder
 * and writes a PTSETUP file, a system file naming two robots and an XML file for Robo1 only.
 * Dispose removes the folder and the label templates again. Dialogs are answered through callbacks
 * passed to Helfer.Bediene, which are set up before the menu entry that opens them is clicked.
 */
using RoboNetBurner.Resources;
using Xunit;
using Settings = RoboNetBurner.Properties.Settings;

namespace RoboNetBurner.Tests
{
    public class StartFormTests : IDisposable
    {
        private readonly JobOrdner _Ordner = new JobOrdner();

        private readonly ProgrammVorlagen _Vorlagen = new ProgrammVorlagen();

        public StartFormTests()
        {
            // The path setting must be set before any StartForm is built, because the form reads
            // it on start.
            Settings.Default.PTBurnPath = _Ordner.Pfad;
            Settings.Default.TimeOut = 2000;
            _Ordner.Ptsetup("D:\\PTBurnJobs");
            _Ordner.System("", "Robo1:6", "Robo2:4");
            // Only Robo1 gets an XML file, so Robo2 gets a status window but no entry in the robot
            // list.
            _Ordner.RoboterXml("Robo1", "CD", "DVD");
        }

        public void Dispose()
        {
            _Ordner.Dispose();
            _Vorlagen.Dispose();
        }

        [Fact]
        public void Start_oeffnet_Roboterfenster_und_Jobliste_die_Liste_hat_nur_Roboter_mit_XML()
        {
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                Assert.Equal(_Ordner.Pfad, StartForm.PTBurnPfad);
                // One status window is expected for each robot named in the system file, in the
                // same order.
                Assert.Equal(new[] { "Robo1", "Robo2" }, form.MdiChildren.OfType<RoboterStatusForm>()
                    .Select(f => Helfer.Feld<RoboterStatus.RoboterStatus>(f, "roboterStatus1").RoboterName));
                JobsFrm jobs = form.MdiChildren.OfType<JobsFrm>().Single();
                List<RoboterConFigClass> liste = Helfer.Feld<List<RoboterConFigClass>>(form, "_Roboterliste");
                Assert.Equal("Robo1", liste.Single().RoboterName);
                Assert.Equal("Robo1.txt", liste.Single().RoboterIniFile);
                // The second media value given for Robo1, DVD, is expected to end up as Bin1Media.
                Assert.Equal("DVD", liste.Single().Bin1Media);
            });
        }

        [Fact]
        public void Roboterkonfiguration_wird_gespeichert_und_die_Liste_liest_sie()
        {
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                // Robo2 is the last status window; saving it should add it to the robot list,
                // which before the save held only Robo1.
                RoboterStatusForm robo2 = form.MdiChildren.OfType<RoboterStatusForm>().Last();
                RoboterStatus.RoboterStatus status = Helfer.Feld<RoboterStatus.RoboterStatus>(robo2, "roboterStatus1");
                Assert.True(status.TimerEnabled);
                Helfer.Alle<CheckBox>(status).Single(c => c.Text == "Kioskmodus").Checked = true;
                // The first two combo boxes are taken as the media for bin 0 and bin 1, so the
                // order of the controls matters here.
                ComboBox[] ablagen = Helfer.Alle<ComboBox>(status).Take(2).ToArray();
                ablagen[0].SelectedItem = "BD";
                ablagen[1].SelectedItem = "DVD-DL";
                Helfer.Alle<Button>(status).Single(b => b.Text == "Speichern").PerformClick();

                RoboterConFigClass robo2Konfig = Helfer.Feld<List<RoboterConFigClass>>(form, "_Roboterliste").Single(r => r.RoboterName == "Robo2");
                Assert.True(robo2Konfig.KioskModus);
                Assert.Equal("BD", robo2Konfig.Bin0Media);
                Assert.Equal("DVD-DL", robo2Konfig.Bin1Media);
                Assert.Equal(260m, robo2Konfig.InnerDiam);
                // The Jobs window's list must contain the saved configuration as well, so both
                // windows see the new robot.
                Assert.Contains(robo2Konfig, Helfer.Feld<List<RoboterConFigClass>>(form.MdiChildren.OfType<JobsFrm>().Single(), "_Roboterliste"));
            });
        }

        [Fact]
        public void Einstellungen_pruefen_speichern_und_lesen_den_Serverpfad()
        {
            Helfer.ImThread(() =>
            {
                // Erster Start ohne gueltigen Ordner: Meldung, keine Fenster
                Settings.Default.PTBurnPath = Path.Combine(_Ordner.Pfad, "fehlt");
                // The server path is reset to its default so that the later check proves the value
                // was read from the PTSETUP file.
                Settings.Default.ServerPTBurn = (string)Settings.Default.Properties["ServerPTBurn"].DefaultValue;
                List<string> meldungen = Helfer.Bediene();
                using StartForm form = new StartForm();
                form.Show();
                Assert.Empty(form.MdiChildren);
                Assert.Equal(new[] { sprache.Konfig_DirError }, meldungen);
                meldungen = Helfer.Bediene();
                // Opening the label templates with an invalid folder only repeats the folder
                // error.
                Helfer.Menue(form, "E&tikettenvorlagen");
                Assert.Equal(new[] { sprache.Konfig_DirError }, meldungen);

                // Ein Pfad mit sieben Zeichen oder weniger wird abgewiesen
                Helfer.Bediene(f =>
                {
                    meldungen = Helfer.Bediene();
                    Helfer.Feld<TextBox>(f, "tb_ptburn").Text = "c:\\jobs";
                    Helfer.Feld<Button>(f, "btn_safe").PerformClick();
                    return false;
                });
                Helfer.Menue(form, "&Einstellungen");
                // The seven-character path is rejected with the folder error, and the stored path
                // stays unchanged.
                Assert.Equal(new[] { sprache.Konfig_DirError }, meldungen);
                Assert.Equal(Path.Combine(_Ordner.Pfad, "fehlt"), Settings.Default.PTBurnPath);

                Helfer.Bediene(f =>
                {
                    Helfer.Feld<TextBox>(f, "tb_ptburn").Text = _Ordner.Pfad;
                    Helfer.Feld<Button>(f, "btn_safe").PerformClick();
                    return false;
                });
                Helfer.Menue(form, "&Einstellungen");
                // Reload reads the settings back from storage, which shows the valid path was
                // saved, not just kept in memory.
                Settings.Default.Reload();
                Assert.Equal(_Ordner.Pfad, Settings.Default.PTBurnPath);
                Assert.Equal("D:\\PTBurnJobs", Settings.Default.ServerPTBurn);
                Assert.Equal(_Ordner.Pfad, StartForm.PTBurnPfad);
                Assert.True(File.Exists(Path.Combine(_Ordner.Pfad, "Labels", "Labels.xml")));
                Assert.True(File.Exists(Path.Combine(_Ordner.Pfad, "Labels", "standard.std")));
                // After a valid folder the form opens three windows: one for each of the two
                // robots and the job list.
                Assert.Equal(3, form.MdiChildren.Length);
            });
        }

        [Fact]
        public void Einstellungen_zeigen_die_PTSETUP_INI()
        {
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                string ini = null;
                Helfer.Bediene(f =>
                {
                    // The inner callback handles the INI window opened by the button and records
                    // its title and its one text box.
                    Helfer.Bediene(g => { ini = g.Text + "|" + Helfer.Alle<TextBox>(g).Single().Text; return false; });
                    Helfer.Feld<Button>(f, "btn_ptbunIni").PerformClick();
                    return false;
                });
                Helfer.Menue(form, "&Einstellungen");
                // The INI shows LocalPath with a trailing backslash, although the test wrote the
                // path without one.
                Assert.Equal("Ini: PT Setup.INI - SHOW ONLY|[PTBurn_Settings]\r\nLocalPath=D:\\PTBurnJobs\\\r\n", ini);
            });
        }
    }
}
