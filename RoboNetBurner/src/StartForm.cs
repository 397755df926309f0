using RoboNetBurner.Resources;
using Settings = RoboNetBurner.Properties.Settings;

namespace RoboNetBurner
{
    /// <summary>
    /// Hauptfenster (MDI): öffnet die Jobliste und je Roboter ein RoboterStatusForm, dazu das Menü
    /// für Einstellungen, Etikettenvorlagen, Beenden und die Jobformulare.
    /// </summary>
    public class StartForm : IxnotorForm
    {
        /// <summary>Der PTBurn-Jobordner aus den Einstellungen, ohne abschließenden Backslash.</summary>
        public static string PTBurnPfad = Settings.Default.PTBurnPath.TrimEnd('\\');

        /// <summary>Eine Liste für alle Fenster: RoboterLesen füllt sie neu, ohne sie zu ersetzen.</summary>
        private readonly List<RoboterConFigClass> _Roboterliste = new List<RoboterConFigClass>();
        private readonly List<RoboterStatusForm> _Roboterfenster = new List<RoboterStatusForm>();
        private JobsFrm _Jobliste;

        public StartForm()
        {
            Text = "RoboNetBurner";
            IsMdiContainer = true;
            Size = new Size(1560, 900);
            WindowState = FormWindowState.Maximized;
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem datei = new ToolStripMenuItem("&Datei");
            datei.DropDownItems.Add("&Einstellungen", null, (s, e) => Einstellungen());
            datei.DropDownItems.Add("E&tikettenvorlagen", null, (s, e) =>
            {
                // Ohne gültigen Ordner gibt es kein Labels-Verzeichnis: nur die Meldung wie beim Start
                checkPTBurnPath();
                if (OrdnerGueltig)
                    new FormulareFrm().ShowDialog(this);
            });
            datei.DropDownItems.Add(new ToolStripSeparator());
            datei.DropDownItems.Add("&Beenden", null, (s, e) => Close());
            menu.Items.Add(datei);
            ToolStripMenuItem jobs = new ToolStripMenuItem("&Jobs");
            jobs.DropDownItems.Add("&Datenjob", null, (s, e) => JobFormOeffnen(new DataJobFrm(_Roboterliste)));
            jobs.DropDownItems.Add("&ALSAVO-Job", null, (s, e) => JobFormOeffnen(new DataJobFrmALSAVO(_Roboterliste)));
            // Das schnelle ALSAVO-Formular brennt auf dem ersten Roboter der Liste
            jobs.DropDownItems.Add("ALSAVO &schnell", null, (s, e) =>
            {
                if (_Roboterliste.Count == 0)
                    IxnotorDialog.Show(sprache.JobFrm_NoRobotAvailable, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    JobFormOeffnen(new DataJobFrmAlsavoFast(_Roboterliste));
            });
            jobs.DropDownItems.Add("A&udio-CD", null, (s, e) => JobFormOeffnen(new AudioBrennForm2(_Roboterliste) { DefaultPreGap = Settings.Default.PreGrap }));
            jobs.DropDownItems.Add("Dr&uckjob", null, (s, e) => JobFormOeffnen(new PrintJobFrm(_Roboterliste)));
            menu.Items.Add(jobs);
            MainMenuStrip = menu;
            Controls.Add(menu);
            Load += (s, e) =>
            {
                checkPTBurnPath();
                FensterOeffnen();
            };
        }

        /// <summary>
        /// Der Ordner, wie der PTBurn-Server ihn sieht: [PTBurn_Settings] LocalPath aus
        /// path\Settings\PTSETUP.INI ohne den letzten Backslash; "" ohne die Ini.
        /// </summary>
        public static string ServerPfadErmitteln(string path)
        {
            String Pfad = "";

            if (File.Exists(path + "\\Settings\\PTSETUP.INI"))
            {
                CfgFile ConfigDatei = new CfgFile(path + "\\Settings\\PTSETUP.INI");
                Pfad = ConfigDatei.getValue("PTBurn_Settings", "LocalPath", false);
                // letztes backslash entfernen:
                Pfad = Pfad.TrimEnd('\\');
            }
            return Pfad;
        }

        /// <summary>
        /// Übernimmt PTBurnPfad neu aus den Einstellungen und meldet, wenn der Ordner oder seine
        /// Settings\PTSETUP.INI fehlt.
        /// </summary>
        public static void checkPTBurnPath()
        {
            PTBurnPfad = Settings.Default.PTBurnPath.TrimEnd('\\');
            if (!OrdnerGueltig)
            {
                IxnotorDialog.Show(sprache.Konfig_DirError, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static bool OrdnerGueltig => Directory.Exists(PTBurnPfad) && File.Exists(PTBurnPfad + "\\Settings\\PTSETUP.INI");

        /// <summary>
        /// Die Roboter aus [RobotList] von Status\SystemStatus.txt; in der Liste stehen nur die
        /// mit einer Status\Robotername.xml.
        /// </summary>
        private List<(string Name, string Typ, string IniFile)> RoboterLesen()
        {
            CfgFile system = new CfgFile(PTBurnPfad + "\\Status\\SystemStatus.txt");
            var roboter = new List<(string Name, string Typ, string IniFile)>();
            for (int i = 0; i < 4; i++)
            {
                string name = system.getValue("RobotList", "Robot" + i);
                if (name.Length > 2)
                    roboter.Add((name, system.getValue(name, "RobotType"), system.getValue(name, "StatusFile")));
            }
            _Roboterliste.Clear();
            _Roboterliste.AddRange(roboter.Where(r => File.Exists(PTBurnPfad + "\\Status\\" + r.Name + ".xml"))
                .Select(r => new RoboterConFigClass(PTBurnPfad + "\\Status\\" + r.Name + ".xml", r.Name, r.Typ, r.IniFile)));
            return roboter;
        }

        private void FensterOeffnen()
        {
            foreach (Form f in _Roboterfenster.Cast<Form>().Append(_Jobliste).Where(f => f != null))
                f.Close();
            _Roboterfenster.Clear();
            _Jobliste = null;
            if (!OrdnerGueltig)
                return;
            foreach (var r in RoboterLesen())
            {
                short.TryParse(r.Typ, out short typ);
                RoboterStatusForm fenster = new RoboterStatusForm(PTBurnPfad, r.Name, typ.ToString(), r.IniFile, Settings.Default.TimeOut) { MdiParent = this };
                fenster.RoboterFrmChangedEvent += (s, e) => RoboterLesen();
                fenster.StartPosition = FormStartPosition.Manual;
                fenster.Location = new Point(fenster.Width * _Roboterfenster.Count, 0);
                _Roboterfenster.Add(fenster);
                fenster.Show();
            }
            _Jobliste = new JobsFrm(PTBurnPfad, _Roboterliste) { MdiParent = this, StartPosition = FormStartPosition.Manual };
            _Jobliste.Location = new Point(_Roboterfenster.Sum(f => f.Width), 0);
            _Jobliste.Show();
        }

        /// <summary>
        /// Zeigt ein Jobformular mit der aktuellen Roboterliste; eines, das sich schon im
        /// Konstruktor geschlossen hat (z. B. Ordner nicht anlegbar), wird nicht gezeigt.
        /// </summary>
        private void JobFormOeffnen(Form jobform)
        {
            if (!jobform.IsDisposed)
                jobform.Show(this);
        }

        private void Einstellungen()
        {
            using KonfigFrm konfig = new KonfigFrm();
            if (konfig.ShowDialog(this) == DialogResult.OK)
            {
                PTBurnPfad = Settings.Default.PTBurnPath.TrimEnd('\\');
                FensterOeffnen();
            }
        }
    }
}
