/*
 * Lays out every child control in code, stacking rows with a running y offset. String and short
 * properties both store each value and refresh its label or bar. The timer's Tick calls
 * Aktualisieren, which reads two ini files through CfgFile and feeds the same setters, so pushed
 * values and values read here take one path. XMLLaden makes the configuration group visible, and
 * the Speichern button writes it back through XMLSpeichern. PTBurnPfad, RoboterName and
 * RoboterIniFile must be set before any file is read, since every path is built from them.
 */
using System.ComponentModel;
using System.Globalization;
using System.Xml;

namespace RoboterStatus
{
    /// <summary>
    /// Zeigt den Zustand eines Roboters: Typ, Systemstatus, Fehler, Tinte, Rohlinge, Laufwerke,
    /// die drei Jobplaetze und ein Aktionsprotokoll. Darunter, erst nach XMLLaden, die
    /// Roboterkonfiguration (Kioskmodus, Medien der Ablagen, Druckeinstellungen), gespeichert in
    /// PTBurnPfad\Status\RoboterName.xml; ist das Control kleiner als sein Inhalt, rollt es.
    /// RobotWatcher schiebt alle Werte hinein; mit TimerEnabled liest das Control sie alle
    /// TimerTime ms selbst aus den Statusdateien von PTBurn.
    /// </summary>
    public class RoboterStatus : UserControl
    {
        /// <summary>
        /// Raised only by XMLSpeichern, after the file has been written.
        /// </summary>
        public event RoboterConfigChanged RoboterConfigChangedEvent;

        /// <summary>
        /// The order is shared by both bin combo boxes. The saved XML stores the item text rather
        /// than the index, so entries can be reordered without breaking saved files.
        /// </summary>
        private static readonly string[] Medien = { "CD", "DVD", "DVD-DL", "BD", "BD-DL" };
        /// <summary>
        /// Klartext uses the position as the code, so "1" is shown as "Recording". A value outside
        /// 0 to 8 is shown as it is.
        /// </summary>
        private static readonly string[] LaufwerkZustand = { "Idle", "Recording", "Reading", "Verifying", "Disc Loaded", "Verify Failed", "Verify Complete", "Record Failed", "Record Complete" };
        /// <summary>
        /// Cartridge type codes index this table, so "2" is shown as "Black".
        /// </summary>
        private static readonly string[] Patronen = { "None", "Color", "Black", "Yellow", "Cyan", "Magenta" };

        private readonly Label lb_name = new Label(), lb_status = new Label(), lb_fehler = new Label(), lb_discs = new Label();
        /// <summary>
        /// Fixed slots: five cartridges, two drives and three job places, addressed by index
        /// everywhere below.
        /// </summary>
        private readonly Label[] lb_ink = new Label[5], lb_lw = new Label[2], lb_job = new Label[3];
        private readonly ProgressBar[] pb_ink = new ProgressBar[5], pb_lw = new ProgressBar[2];
        private readonly ListBox lst_aktionen = new ListBox();
        private readonly TextBox tb_info = new TextBox();
        private readonly ToolTip toolTip = new ToolTip();
        private readonly GroupBox grp_konfig = new GroupBox(), grp_druck = new GroupBox();
        private readonly CheckBox chk_kiosk = new CheckBox(), checkBoxSetPrinterSettings = new CheckBox();
        private readonly ComboBox cb_binRight = new ComboBox(), cb_binLeft = new ComboBox(), comboBoxQuality = new ComboBox();
        private readonly NumericUpDown numericUpDownInnerDiam = new NumericUpDown(), numericUpDownOuterMargin = new NumericUpDown();
        private readonly Button btn_speichern = new Button();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Holds the status seen on the previous refresh. Each entry starts null, and string
        /// concatenation shows that as "".
        /// </summary>
        private readonly string[] _JobStatus = new string[3];
        private readonly string[] _Job = { "", "", "" };
        private string _RoboterName = "", _InkTyp0 = "", _InkTyp1 = "", _InkTyp2 = "", _InkTyp3 = "", _InkTyp4 = "";
        private string _SystemStatus = "", _ErrorLabel = "", _DiscsInLeft = "", _DiscsInRight = "";
        /// <summary>
        /// Changed only through SetRobotType, so the second drive row and the name label always
        /// follow it.
        /// </summary>
        private short _RobotType;

        public RoboterStatus()
        {
            // The layout below ends at 424 + 170 = 594 pixels, just inside this height. AutoScroll
            // adds scrollbars once the control is made smaller than that.
            Size = new Size(420, 600);
            AutoScroll = true;
            int y = 4;
            Platziere(this, lb_name, 4, ref y, 400);
            lb_name.Font = new Font(Font, FontStyle.Bold);
            Platziere(this, lb_status, 4, ref y, 400);
            Platziere(this, lb_fehler, 4, ref y, 400);
            lb_fehler.ForeColor = IxnotorTheme.Danger;
            Platziere(this, lb_discs, 4, ref y, 400);
            for (int i = 0; i < 5; i++)
            {
                lb_ink[i] = new Label();
                // The bar is placed at the current y before Platziere advances it, so bar and
                // label share a row, with the bar at x 200 right of the 190-pixel label.
                pb_ink[i] = new ProgressBar { Location = new Point(200, y), Size = new Size(200, 16) };
                Controls.Add(pb_ink[i]);
                Platziere(this, lb_ink[i], 4, ref y, 190);
            }
            for (int i = 0; i < 2; i++)
            {
                lb_lw[i] = new Label();
                pb_lw[i] = new ProgressBar { Location = new Point(200, y), Size = new Size(200, 16) };
                Controls.Add(pb_lw[i]);
                Platziere(this, lb_lw[i], 4, ref y, 190);
            }
            for (int i = 0; i < 3; i++)
            {
                lb_job[i] = new Label();
                Platziere(this, lb_job[i], 4, ref y, 400);
            }
            lst_aktionen.SetBounds(4, y, 400, 60);
            y += 64;
            tb_info.Multiline = true;
            tb_info.ReadOnly = true;
            tb_info.ScrollBars = ScrollBars.Vertical;
            tb_info.SetBounds(4, y, 400, 44);
            y += 48;
            Controls.AddRange(new Control[] { lst_aktionen, tb_info });

            grp_konfig.Text = "Konfiguration";
            grp_konfig.SetBounds(4, y, 400, 170);
            // Stays hidden until XMLLaden is called.
            grp_konfig.Visible = false;
            Controls.Add(grp_konfig);
            int k = 16;
            chk_kiosk.Text = "Kioskmodus";
            Platziere(grp_konfig, chk_kiosk, 8, ref k, 180);
            // The bin selections can only be changed in kiosk mode. The handler also runs when
            // KioskModus is set from the XML, so the combo boxes follow a loaded value.
            chk_kiosk.CheckedChanged += (s, e) => cb_binRight.Enabled = cb_binLeft.Enabled = chk_kiosk.Checked;
            foreach (ComboBox cb in new[] { cb_binRight, cb_binLeft })
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Items.AddRange(Medien);
                // Selecting "CD" at the start means the saved Text is never empty.
                cb.SelectedIndex = 0;
                cb.Enabled = false;
            }
            MitText(grp_konfig, "Ablage rechts", cb_binRight, ref k);
            MitText(grp_konfig, "Ablage links", cb_binLeft, ref k);
            // The print group sits inside the configuration group at x 190, right of the kiosk
            // column, which ends at 90 + 90 = 180.
            grp_druck.SetBounds(190, 12, 204, 120);
            grp_druck.Text = "Druck";
            grp_konfig.Controls.Add(grp_druck);
            int d = 16;
            checkBoxSetPrinterSettings.Text = "Druckereinstellungen";
            Platziere(grp_druck, checkBoxSetPrinterSettings, 6, ref d, 190);
            comboBoxQuality.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxQuality.Items.AddRange(new object[] { "0", "1", "2", "3", "4" });
            // Index 4 selects "4", the last quality entry.
            comboBoxQuality.SelectedIndex = 4;
            MitText(grp_druck, "Qualitaet", comboBoxQuality, ref d);
            // The inner diameter allows 150 to 500, defaulting to 260. The margin below keeps the
            // default minimum of 0 and allows up to 50, defaulting to 15.
            numericUpDownInnerDiam.Minimum = 150;
            numericUpDownInnerDiam.Maximum = 500;
            numericUpDownInnerDiam.Value = 260;
            MitText(grp_druck, "Innen", numericUpDownInnerDiam, ref d);
            numericUpDownOuterMargin.Maximum = 50;
            numericUpDownOuterMargin.Value = 15;
            MitText(grp_druck, "Rand", numericUpDownOuterMargin, ref d);
            btn_speichern.Text = "Speichern";
            btn_speichern.SetBounds(8, 136, 100, 24);
            // This button is the only way XMLSpeichern is reached.
            btn_speichern.Click += (s, e) => XMLSpeichern();
            grp_konfig.Controls.Add(btn_speichern);

            // A Windows Forms timer ticks on the UI thread, so Aktualisieren can set control
            // properties directly.
            timer.Tick += (s, e) => Aktualisieren();
            // Assigning through the setter rather than the field initialises the name label and
            // shows the second drive, because type 0 is not 6.
            SetRobotType = 0;
        }

        private static void Platziere(Control eltern, Control c, int x, ref int y, int breite)
        {
            // Each row is 20 pixels high with a 2-pixel gap, so y grows by 22.
            c.SetBounds(x, y, breite, 20);
            eltern.Controls.Add(c);
            y += 22;
        }

        private static void MitText(Control eltern, string text, Control c, ref int y)
        {
            eltern.Controls.Add(new Label { Text = text, Location = new Point(8, y + 2), Size = new Size(80, 18) });
            // The caption is 80 pixels wide at x 8, and the control is 90 pixels wide at x 90.
            // Rows are 24 pixels apart.
            c.SetBounds(90, y, 90, 20);
            eltern.Controls.Add(c);
            y += 24;
        }

        /// <summary>
        /// Turns a numeric code into its table text and leaves anything else unchanged. For
        /// example, "7" gives "Record Failed" in LaufwerkZustand, while "12", "" or "abc" are
        /// returned as they are.
        /// </summary>
        private static string Klartext(string[] texte, string wert) =>
            int.TryParse(wert, out int i) && i >= 0 && i < texte.Length ? texte[i] : wert;

        /// <summary>
        /// Keeps values inside a ProgressBar's default range of 0 to 100, so assigning Value cannot
        /// throw. For example, "130" gives 100, "-5" gives 0, and "" or "abc" give 0.
        /// </summary>
        private static int Prozent(string wert) =>
            int.TryParse(wert, out int p) ? Math.Max(0, Math.Min(100, p)) : 0;

        #region Anzeige
        /// <summary>
        /// Expected without a trailing backslash, because the paths below append "\\Status\\".
        /// </summary>
        public string PTBurnPfad { get; set; } = "";
        public string RoboterIniFile { get; set; } = "";
        public int AnzahlRobots { get; set; }

        public string RoboterName
        {
            get { return _RoboterName; }
            // Null becomes "", so the label and the XML file name never contain null.
            set { _RoboterName = value ?? ""; NameZeigen(); }
        }

        public short SetRobotType
        {
            get { return _RobotType; }
            set
            {
                _RobotType = value;
                // Typ 6 hat nur ein Laufwerk
                lb_lw[1].Visible = pb_lw[1].Visible = value != 6;
                // For example, the label reads "Robot1 (RobotType 6)".
                NameZeigen();
            }
        }

        private void NameZeigen() => lb_name.Text = _RoboterName + " (RobotType " + _RobotType + ")";

        /// <summary>
        /// The value is stored unchanged, and the label adds a "Status: " prefix.
        /// </summary>
        public string SystemStatus { get { return _SystemStatus; } set { _SystemStatus = value; lb_status.Text = "Status: " + value; } }
        public string ErrorLabel { get { return _ErrorLabel; } set { _ErrorLabel = value; lb_fehler.Text = value; } }
        public string DiscsInLeft { get { return _DiscsInLeft; } set { _DiscsInLeft = value; BinsZeigen(); } }
        public string DiscsInRight { get { return _DiscsInRight; } set { _DiscsInRight = value; BinsZeigen(); } }
        /// <summary>
        /// Both counts share one label, so either setter rebuilds the whole line.
        /// </summary>
        private void BinsZeigen() => lb_discs.Text = "Rohlinge links: " + _DiscsInLeft + "   rechts: " + _DiscsInRight;

        /// <summary>
        /// The field keeps the raw code, while the label shows its plain text.
        /// </summary>
        public string InkTyp0 { get { return _InkTyp0; } set { _InkTyp0 = value; lb_ink[0].Text = "Tinte 0: " + Klartext(Patronen, value); } }
        public string InkTyp1 { get { return _InkTyp1; } set { _InkTyp1 = value; lb_ink[1].Text = "Tinte 1: " + Klartext(Patronen, value); } }
        public string InkTyp2 { get { return _InkTyp2; } set { _InkTyp2 = value; lb_ink[2].Text = "Tinte 2: " + Klartext(Patronen, value); } }
        public string InkTyp3 { get { return _InkTyp3; } set { _InkTyp3 = value; lb_ink[3].Text = "Tinte 3: " + Klartext(Patronen, value); } }
        public string InkTyp4 { get { return _InkTyp4; } set { _InkTyp4 = value; lb_ink[4].Text = "Tinte 4: " + Klartext(Patronen, value); } }
        /// <summary>
        /// The getter returns the clamped bar value, not the text that was assigned. Setting "130"
        /// reads back as "100".
        /// </summary>
        public string InkFill0 { get { return pb_ink[0].Value.ToString(); } set { pb_ink[0].Value = Prozent(value); } }
        public string InkFill1 { get { return pb_ink[1].Value.ToString(); } set { pb_ink[1].Value = Prozent(value); } }
        public string InkFill2 { get { return pb_ink[2].Value.ToString(); } set { pb_ink[2].Value = Prozent(value); } }
        public string InkFill3 { get { return pb_ink[3].Value.ToString(); } set { pb_ink[3].Value = Prozent(value); } }
        public string InkFill4 { get { return pb_ink[4].Value.ToString(); } set { pb_ink[4].Value = Prozent(value); } }

        /// <summary>
        /// The getter returns the label text with its "Laufwerk 0: " prefix, not the raw drive
        /// state.
        /// </summary>
        public string ActionDrive0 { get { return lb_lw[0].Text; } set { lb_lw[0].Text = "Laufwerk 0: " + Klartext(LaufwerkZustand, value); } }
        public string ActionDrive1 { get { return lb_lw[1].Text; } set { lb_lw[1].Text = "Laufwerk 1: " + Klartext(LaufwerkZustand, value); } }
        /// <summary>
        /// The value is routed through Prozent to clamp it, so a negative short becomes 0.
        /// </summary>
        public short ProgressDrive0 { get { return (short)pb_lw[0].Value; } set { pb_lw[0].Value = Prozent(value.ToString()); } }
        public short ProgressDrive1 { get { return (short)pb_lw[1].Value; } set { pb_lw[1].Value = Prozent(value.ToString()); } }
        /// <summary>
        /// The bar and the label get the same tooltip, so hovering over either shows it. The getter
        /// reads it from the bar.
        /// </summary>
        public string SetLF1ToolTip { get { return toolTip.GetToolTip(pb_lw[0]); } set { toolTip.SetToolTip(pb_lw[0], value); toolTip.SetToolTip(lb_lw[0], value); } }
        public string SetLF2ToolTip { get { return toolTip.GetToolTip(pb_lw[1]); } set { toolTip.SetToolTip(pb_lw[1], value); toolTip.SetToolTip(lb_lw[1], value); } }

        /// <summary>
        /// Jede Zuweisung haengt ihre Zeile ("Schluessel = Wert") an die Zusatzinformation an.
        /// </summary>
        public string RoboterZusatzInfo
        {
            get { return tb_info.Text; }
            // Text is appended and never replaced, so each line must arrive only once.
            set { tb_info.AppendText(value ?? ""); }
        }

        /// <summary>
        /// Aktualisieren uses this check to fill the descriptive lines and the tooltips only until
        /// something has been written.
        /// </summary>
        public bool RoboterShowInfoHatWerte => tb_info.Text.Length > 0;

        public string SimpleJob1 { get { return _Job[0]; } set { JobZeigen(0, value); } }
        public string SimpleJob2 { get { return _Job[1]; } set { JobZeigen(1, value); } }
        public string SimpleJob3 { get { return _Job[2]; } set { JobZeigen(2, value); } }
        /// <summary>
        /// Setting a status redraws the slot with its current job. For a free slot, the status
        /// stays hidden behind "-".
        /// </summary>
        public string SimpleJob1_Status { get { return _JobStatus[0]; } set { _JobStatus[0] = value; JobZeigen(0, _Job[0]); } }
        public string SimpleJob2_Status { get { return _JobStatus[1]; } set { _JobStatus[1] = value; JobZeigen(1, _Job[1]); } }
        public string SimpleJob3_Status { get { return _JobStatus[2]; } set { _JobStatus[2] = value; JobZeigen(2, _Job[2]); } }

        private void JobZeigen(int i, string job)
        {
            _Job[i] = job ?? "";
            // A slot counts as free when its name is empty, a single character or "NONE". For
            // example, both "" and "0" are shown as "Job 1: -".
            bool frei = _Job[i].Length <= 1 || _Job[i] == "NONE";
            lb_job[i].Text = "Job " + (i + 1) + ": " + (frei ? "-" : _Job[i] + "  " + _JobStatus[i]);
        }

        public void AddAktion(string job, string text)
        {
            // The newest entry goes on top, stamped with the time of day only.
            lst_aktionen.Items.Insert(0, DateTime.Now.ToString("HH:mm:ss") + " " + job + ": " + text);
        }
        #endregion

        #region Selbst lesen
        [DefaultValue(false)]
        public bool TimerEnabled { get { return timer.Enabled; } set { timer.Enabled = value; } }

        /// <summary>
        /// Timer.Interval rejects values below 1, so 0 or negative numbers become 1 ms.
        /// </summary>
        public int TimerTime { get { return timer.Interval; } set { timer.Interval = Math.Max(1, value); } }

        /// <summary>
        /// Liest dieselben Werte, die RobotWatcher hineinschiebt, aus Status\SystemStatus.txt und
        /// der Statusdatei des Roboters.
        /// </summary>
        private void Aktualisieren()
        {
            // Sections in this file are named after the robot, so RoboterName selects this robot's
            // block.
            CfgFile system = new CfgFile(PTBurnPfad + "\\Status\\SystemStatus.txt");
            InkTyp0 = system.getValue(RoboterName, "CartridgeType0");
            InkTyp1 = system.getValue(RoboterName, "CartridgeType1");
            InkTyp2 = system.getValue(RoboterName, "CartridgeType2");
            InkTyp3 = system.getValue(RoboterName, "CartridgeType3");
            InkTyp4 = system.getValue(RoboterName, "CartridgeType4");
            InkFill0 = system.getValue(RoboterName, "CartridgeFill0");
            InkFill1 = system.getValue(RoboterName, "CartridgeFill1");
            InkFill2 = system.getValue(RoboterName, "CartridgeFill2");
            InkFill3 = system.getValue(RoboterName, "CartridgeFill3");
            InkFill4 = system.getValue(RoboterName, "CartridgeFill4");
            // A missing or non-numeric RobotType keeps the previous type.
            if (short.TryParse(system.getValue(RoboterName, "RobotType"), out short typ))
                SetRobotType = typ;
            ErrorLabel = system.getValue(RoboterName, "SysErrorString");
            DiscsInLeft = system.getValue(RoboterName, "DiscsInLeftBin");
            DiscsInRight = system.getValue(RoboterName, "DiscsInRightBin");

            // CfgFile returns "" for a missing or unreadable file, so every field then goes blank
            // instead of throwing.
            CfgFile roboter = new CfgFile(PTBurnPfad + "\\Status\\" + RoboterIniFile);
            SystemStatus = roboter.getValue("System", "SystemStatus");
            ActionDrive0 = roboter.getValue("System", "DriveState0");
            ActionDrive1 = roboter.getValue("System", "DriveState1");
            // The percentages are parsed and clamped before being narrowed to short.
            ProgressDrive0 = (short)Prozent(roboter.getValue("System", "DrivePercent0"));
            ProgressDrive1 = (short)Prozent(roboter.getValue("System", "DrivePercent1"));
            // If none of these keys has a value yet, the block stays empty, and the keys and
            // tooltips are read again on the next tick.
            if (!RoboterShowInfoHatWerte)
            {
                foreach (string schluessel in new[] { "SystemDesc", "RoboFWVer", "DriveDesc0", "DriveDesc1", "SystemDrives", "GoodDiscsLaunch", "BadDiscsLaunch", "GoodDiscsLife", "BadDiscsLife" })
                {
                    string wert = roboter.getValue("System", schluessel);
                    if (wert.Length > 0)
                        RoboterZusatzInfo = schluessel + " = " + wert + Environment.NewLine;
                }
                SetLF1ToolTip = roboter.getValue("System", "DriveLocation0") + " Drive 0 = " + roboter.getValue("System", "DriveDesc0");
                SetLF2ToolTip = roboter.getValue("System", "DriveLocation1") + " Drive 1 = " + roboter.getValue("System", "DriveDesc1");
            }
            for (int i = 0; i < 3; i++)
            {
                // Slots are the keys Job0 to Job2 in [JobList]. The job name found there is itself
                // the section that holds that job's details.
                string job = roboter.getValue("JobList", "Job" + i);
                string status = roboter.getValue(job, "CurrentStatus");
                // A line is logged only for an active job (JobState "1") whose status differs from
                // the previous tick. The first tick logs every active job, since the stored
                // statuses start null.
                if (job.Length > 1 && job != "NONE" && roboter.getValue(job, "JobState") == "1" && _JobStatus[i] != status)
                {
                    AddAktion(job, "GoodDiscs: " + roboter.getValue(job, "GoodDiscs") + " BadDiscs: " + roboter.getValue(job, "BadDiscs")
                        + " DiscsRemaining: " + roboter.getValue(job, "DiscsRemaining") + " Status: " + status + " ");
                }
                // Both fields are updated before drawing, so the next tick compares against this
                // status.
                _Job[i] = job;
                _JobStatus[i] = status;
                JobZeigen(i, job);
            }
        }
        #endregion

        #region Konfiguration
        public bool KioskModus { get { return chk_kiosk.Checked; } set { chk_kiosk.Checked = value; } }

        public bool DruckkonfigEinblenden { get { return grp_druck.Visible; } set { grp_druck.Visible = value; } }

        /// <summary>
        /// For example, PTBurnPfad "C:\PTBurnJobs" and RoboterName "Robot1" give
        /// "C:\PTBurnJobs\Status\Robot1.xml".
        /// </summary>
        private string XmlPfad => PTBurnPfad + "\\Status\\" + RoboterName + ".xml";

        /// <summary>
        /// Blendet die Konfiguration ein und liest sie aus PTBurnPfad\Status\RoboterName.xml; fehlt
        /// die Datei, bleiben die Vorgaben.
        /// </summary>
        public void XMLLaden()
        {
            // The group is shown even without a file, so Speichern can create one.
            grp_konfig.Visible = true;
            if (!File.Exists(XmlPfad))
                return;
            XmlDocument doc = new XmlDocument();
            // An XmlException from a malformed file reaches the caller of XMLLaden.
            doc.Load(XmlPfad);
            // A missing element gives "", which fails every parse and Contains check below, so
            // that control keeps its current value.
            string Wert(string name) => doc.SelectSingleNode("/RoboterConfig/" + name)?.InnerText ?? "";
            if (bool.TryParse(Wert("KioskModus"), out bool kiosk)) KioskModus = kiosk;
            // Only known item texts are accepted, so an unknown medium keeps the current
            // selection.
            if (cb_binRight.Items.Contains(Wert("cb_binRight"))) cb_binRight.SelectedItem = Wert("cb_binRight");
            if (cb_binLeft.Items.Contains(Wert("cb_binLeft"))) cb_binLeft.SelectedItem = Wert("cb_binLeft");
            if (bool.TryParse(Wert("checkBoxSetPrinterSettings"), out bool druck)) checkBoxSetPrinterSettings.Checked = druck;
            if (comboBoxQuality.Items.Contains(Wert("comboBoxQuality"))) comboBoxQuality.SelectedItem = Wert("comboBoxQuality");
            // The value is parsed in the current culture, the same one XMLSpeichern writes with.
            // It is then clamped, because Value throws outside its range; a stored 600 becomes
            // 500.
            if (decimal.TryParse(Wert("numericUpDownInnerDiam"), NumberStyles.Number, CultureInfo.CurrentCulture, out decimal innen))
                numericUpDownInnerDiam.Value = Math.Max(numericUpDownInnerDiam.Minimum, Math.Min(numericUpDownInnerDiam.Maximum, innen));
            if (decimal.TryParse(Wert("numericUpDownOuterMargin"), NumberStyles.Number, CultureInfo.CurrentCulture, out decimal rand))
                numericUpDownOuterMargin.Value = Math.Max(numericUpDownOuterMargin.Minimum, Math.Min(numericUpDownOuterMargin.Maximum, rand));
        }

        /// <summary>
        /// Schreibt die Konfiguration nach PTBurnPfad\Status\RoboterName.xml und meldet die Aenderung.
        /// </summary>
        private void XMLSpeichern()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement wurzel = doc.CreateElement("RoboterConfig");
            doc.AppendChild(wurzel);
            // Each element is named after its control and holds that control's text value.
            void Element(string name, string wert) => wurzel.AppendChild(doc.CreateElement(name)).InnerText = wert;
            Element("KioskModus", KioskModus.ToString());
            // With DropDownList style, Text is the selected item, so it round-trips through the
            // Contains check in XMLLaden.
            Element("cb_binRight", cb_binRight.Text);
            Element("cb_binLeft", cb_binLeft.Text);
            Element("checkBoxSetPrinterSettings", checkBoxSetPrinterSettings.Checked.ToString());
            Element("comboBoxQuality", comboBoxQuality.Text);
            Element("numericUpDownInnerDiam", numericUpDownInnerDiam.Value.ToString(CultureInfo.CurrentCulture));
            Element("numericUpDownOuterMargin", numericUpDownOuterMargin.Value.ToString(CultureInfo.CurrentCulture));
            // Save overwrites any existing file. The event is raised only after Save returns, so a
            // failed write raises no event.
            doc.Save(XmlPfad);
            RoboterConfigChangedEvent?.Invoke(this, new MyEventArgs("Konfiguration gespeichert"));
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer and the tooltip are components, not children in Controls, so they are
                // disposed here. The base call disposes the child controls.
                timer.Dispose();
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
