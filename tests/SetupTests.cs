/*
 * Exercises the RoboNetBurner setup program end to end: the installer wizard from licence to
 * finish page, a quiet uninstall, the runtime download, detection of an older installation, and
 * rejection of bad wizard input. The constructor zips a small payload and copies it into the test
 * output folder, and each test reads it there. Dispose removes that payload, the uninstall
 * registry entry and the temporary folder, so each test leaves no trace for the next. Tests that
 * drive forms run through Helfer.ImThread and reach private controls by field name with
 * Helfer.Feld, so renaming a control field breaks these tests.
 */
using System.IO.Compression;
using System.Net;
using Microsoft.Win32;
using RoboNetBurner.Setup;
using RoboNetBurner.Setup.Logic;
using Xunit;

namespace RoboNetBurner.Tests
{
    public class SetupTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance keeps parallel or repeated runs from sharing a temporary
        /// folder.
        /// </summary>
        private readonly string _Temp = Path.Combine(Path.GetTempPath(), "setup" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The payload is placed beside the test binaries under the exact name the setup looks for,
        /// so a different name here would leave the installer without a package.
        /// </summary>
        private readonly string _Paket = Path.Combine(AppContext.BaseDirectory, "RoboNetBurner_payload.zip");

        public SetupTests()
        {
            // Ein kleines Installationspaket, neben das Setup gelegt
            string quelle = Path.Combine(_Temp, "paket");
            // The payload holds a licence, the main program with a resource, the watcher and the
            // PTBurn server, but no Calibrate part, which the wizard test expects to be reported
            // as missing.
            foreach (string datei in new[] { "license.txt", "RoboNetBurner/RoboNetBurner.exe", "RoboNetBurner/Resources/Labels.xml", "RobotWatcher/RobotWatcher.exe", "PTBurnServer/PTBurn.exe" })
            {
                string p = Path.Combine(quelle, datei);
                Directory.CreateDirectory(Path.GetDirectoryName(p));
                File.WriteAllText(p, datei == "license.txt" ? "Lizenz für Prüfungen" : datei, System.Text.Encoding.GetEncoding(28591));
            }
            ZipFile.CreateFromDirectory(quelle, Path.Combine(_Temp, "payload.zip"));
            // Overwrite is true so a payload left over from an aborted run does not make the
            // constructor throw.
            File.Copy(Path.Combine(_Temp, "payload.zip"), _Paket, true);
        }

        public void Dispose()
        {
            File.Delete(_Paket);
            // Passing false lets cleanup go on quietly when a test never created the uninstall
            // key.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\RoboNetBurner", false);
            Directory.Delete(_Temp, true);
        }


        [Fact]
        public void Assistent_installiert_von_Lizenz_bis_Abschluss()
        {
            Helfer.ImThread(() =>
            {
                string ziel = Path.Combine(_Temp, "PTBurnJobs");
                using InstallerForm form = new InstallerForm();
                form.Show();
                object welcome = Helfer.Feld<object>(form, "_welcomePage");
                Assert.Equal("Lizenz für Prüfungen", Helfer.Feld<TextBox>(welcome, "_txtLicense").Text);
                // The target folder lies inside the temporary folder, so Dispose also removes the
                // installed files.
                Helfer.Feld<TextBox>(welcome, "_txtInstallDir").Text = ziel;
                Helfer.Feld<CheckBox>(welcome, "_cbAccept").Checked = true;
                Button weiter = Helfer.Feld<Button>(form, "_btnNext");
                weiter.PerformClick();

                object optionen = Helfer.Feld<object>(form, "_optionsPage");
                // The local job option is expected to be hidden, and the PTBurnServer folder is
                // asserted absent afterwards even though the payload contains it.
                Assert.False(Helfer.Feld<CheckBox>(optionen, "_cbLocalJob").Visible);
                Helfer.Feld<CheckBox>(optionen, "_cbWatcher").Checked = true;
                Helfer.Feld<CheckBox>(optionen, "_cbCalibrate").Checked = true;
                Helfer.Feld<CheckBox>(optionen, "_cbDesktop").Checked = true;
                weiter.PerformClick();
                // The finish page is index 3, and the install is not done when the click returns,
                // so the test waits for that index before checking any files.
                Helfer.Warte(() => Helfer.Feld<int>(form, "_currentPageIndex") == 3);

                object abschluss = Helfer.Feld<object>(form, "_finishPage");
                Assert.StartsWith("RoboNetBurner wurde installiert.", Helfer.Feld<Label>(abschluss, "_lblMessage").Text);
                // Calibrate was checked but is not in the payload, so the install still succeeds
                // and only a note names the missing part.
                Assert.Contains("Der Teil Calibrate fehlt im Installationspaket", Helfer.Feld<Label>(abschluss, "_lblNotes").Text);
                Assert.True(File.Exists(Path.Combine(ziel, "RoboNetBurner", "RoboNetBurner.exe")));
                Assert.True(File.Exists(Path.Combine(ziel, "RoboNetBurner", "Resources", "Labels.xml")));
                Assert.True(File.Exists(Path.Combine(ziel, "RobotWatcher", "RobotWatcher.exe")));
                Assert.False(Directory.Exists(Path.Combine(ziel, "PTBurnServer")));
                string setup = Path.Combine(ziel, "RoboNetBurner", "RoboNetBurnerSetup.exe");
                using RegistryKey eintrag = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\RoboNetBurner");
                // The uninstall command points at the setup copied into the program folder,
                // quoted, with the /uninstall switch.
                Assert.Equal("\"" + setup + "\" /uninstall", eintrag.GetValue("UninstallString"));
                Assert.Equal(ziel, eintrag.GetValue("InstallLocation"));
                string verknuepfung = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "RoboNetBurner.lnk");
                Assert.Contains("RoboNetBurner.exe", File.ReadAllText(verknuepfung));
                // The shortcut lands on the real desktop, outside the temporary folder, so the
                // test deletes it itself.
                File.Delete(verknuepfung);
            });
        }

        [Fact]
        public void Deinstallation_entfernt_Programm_und_behaelt_Jobdaten()
        {
            string ziel = Path.Combine(_Temp, "Jobs");
            InstallOptions optionen = new InstallOptions { InstallDir = ziel, InstallRoboNetBurner = true, InstallPtBurnFiles = true };
            // An empty Progress is enough because this test only checks the files that the install
            // leaves behind.
            new InstallLogic(optionen, new Progress<(int, string)>()).InstallAsync().Wait();
            Assert.True(File.Exists(Path.Combine(ziel, "RoboNetBurner", "RoboNetBurner.exe")));
            // A job file in the target folder stands for user data that the uninstall has to keep.
            File.WriteAllText(Path.Combine(ziel, "1_0.don"), "JobID = 1_0");

            // Main is static and non-public, so it is called by reflection with the same switches
            // the uninstall entry would pass, plus /quiet so no dialog waits for input.
            typeof(InstallerForm).Assembly.GetType("RoboNetBurner.Setup.Program")
                .GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Invoke(null, new object[] { new[] { "/uninstall", "/quiet" } });

            Assert.False(File.Exists(Path.Combine(ziel, "RoboNetBurner", "RoboNetBurner.exe")));
            Assert.False(File.Exists(Path.Combine(ziel, "RoboNetBurner", "RoboNetBurnerSetup.exe")));
            Assert.True(File.Exists(Path.Combine(ziel, "1_0.don")));
            // The PTBurn server files stay, so the uninstall removes only the RoboNetBurner
            // program folder and its registry entry.
            Assert.True(File.Exists(Path.Combine(ziel, "PTBurnServer", "PTBurn.exe")));
            Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\RoboNetBurner"));
        }

        [Fact]
        public void Laufzeit_wird_geladen_und_ihr_Installer_gestartet()
        {
            Assert.Empty(DotNetChecker.GetMissingRuntimes()); // Mono bringt das Framework mit
            using HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:47391/");
            server.Start();
            List<int> prozente = new List<int>();
            var fortschritt = new SyncProgress(p => prozente.Add(p.Percent));
            // The first pass serves a script that exits with 0 and the second one that exits with
            // 3; only exit code 0 must make the task return true.
            foreach (int code in new[] { 0, 3 })
            {
                Task<bool> laden = DotNetChecker.DownloadAndInstallAsync(new List<MissingRuntime> { new MissingRuntime(".NET Framework 4.8", "fehlt") }, fortschritt);
                // GetContext blocks until the download request arrives, so the download task has
                // to be started before the response is written.
                HttpListenerContext anfrage = server.GetContext();
                byte[] skript = System.Text.Encoding.ASCII.GetBytes("#!/bin/sh\nexit " + code + "\n");
                // Setting the length first gives the client the full size, so percentages can be
                // computed up to 100.
                anfrage.Response.ContentLength64 = skript.Length;
                anfrage.Response.OutputStream.Write(skript, 0, skript.Length);
                anfrage.Response.Close();
                Assert.Equal(code == 0, laden.Result);
            }
            Assert.Contains(100, prozente);
            Assert.All(prozente, p => Assert.InRange(p, 0, 100));
        }

        /// <summary>
        /// Reports the value immediately on the calling thread, unlike Progress&lt;T&gt;, which
        /// posts callbacks through the captured context, so every percentage is already in the list
        /// when the assertions run.
        /// </summary>
        private class SyncProgress : IProgress<(int Percent, string Label)>
        {
            private readonly Action<(int Percent, string Label)> _Aktion;
            public SyncProgress(Action<(int Percent, string Label)> aktion) => _Aktion = aktion;
            /// <summary>
            /// The lock keeps concurrent reports from adding to the shared List at the same time.
            /// </summary>
            public void Report((int Percent, string Label) wert) { lock (this) _Aktion(wert); }
        }

        [Fact]
        public void Alte_Inno_Installation_wird_erkannt()
        {
            // The _is1 suffix marks an older installer entry; it is created under CurrentUser and
            // removed in finally even when an assertion fails.
            const string alt = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{5A1B}_is1";
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(alt))
                key.SetValue("DisplayName", "RoboNetBurner 1.9");
            try
            {
                Helfer.ImThread(() =>
                {
                    using Form form = new Form();
                    Control seite = new RoboNetBurner.Setup.Pages.WelcomePage();
                    form.Controls.Add(seite);
                    form.Show();
                    Label hinweis = Helfer.Feld<Label>(seite, "_lblLegacy");
                    Assert.True(hinweis.Visible);
                    Assert.StartsWith("Es ist noch eine alte Installation (RoboNetBurner 1.9) vorhanden.", hinweis.Text);
                });
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(alt, false);
            }
        }

        [Fact]
        public void Leerer_oder_relativer_Ordner_und_keine_Komponente_werden_abgewiesen()
        {
            Helfer.ImThread(() =>
            {
                using InstallerForm form = new InstallerForm();
                form.Show();
                object welcome = Helfer.Feld<object>(form, "_welcomePage");
                Helfer.Feld<CheckBox>(welcome, "_cbAccept").Checked = true;
                Button weiter = Helfer.Feld<Button>(form, "_btnNext");
                // An empty folder and a relative folder must both show the same message and leave
                // the wizard on page 0.
                foreach (string ordner in new[] { "", "PTBurnJobs" })
                {
                    Helfer.Feld<TextBox>(welcome, "_txtInstallDir").Text = ordner;
                    List<string> meldung = Helfer.Bediene();
                    weiter.PerformClick();
                    Assert.StartsWith("Bitte gib einen gültigen Zielordner", meldung.Single());
                    Assert.Equal(0, Helfer.Feld<int>(form, "_currentPageIndex"));
                }

                Helfer.Feld<TextBox>(welcome, "_txtInstallDir").Text = _Temp;
                weiter.PerformClick();
                object optionen = Helfer.Feld<object>(form, "_optionsPage");
                Helfer.Feld<CheckBox>(optionen, "_cbRoboNetBurner").Checked = false;
                // With the main component unchecked and no other option set on the page, Next has
                // to refuse and stay on page 1.
                List<string> keine = Helfer.Bediene();
                weiter.PerformClick();
                Assert.Equal("Bitte wähle mindestens eine Komponente aus.", keine.Single());
                Assert.Equal(1, Helfer.Feld<int>(form, "_currentPageIndex"));
            });
        }
    }
}
