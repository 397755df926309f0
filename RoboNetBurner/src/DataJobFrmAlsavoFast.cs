/*
 * Lists the subfolders of a chosen root folder as checkable nodes and lets staff pick a disc type
 * and delivery date. On Start, each checked folder that exists and fits the disc size limit gets a
 * new work folder under the burn path, and an asynchronous CopyFiles copy fills it. The copier's
 * completion event writes a .jrq job file naming the robot, the data folder, the burn speed, the
 * label and two merge fields. JobsCount is set before any copy starts and JobsCopied rises with
 * each written job, and the form closes when they match. On load, the robot list is cut down to
 * robots that have a status XML file, and the first of those supplies the media choices and bin
 * settings.
 */
using CopyFiles;
using RoboNetBurner.Properties;
using RoboterStatus;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RoboNetBurner.Resources;

namespace RoboNetBurner
{
    public class DataJobFrmAlsavoFast: IxnotorForm
    {
        /// <summary>
        /// Filled in Load with rebuilt configs for the robots whose status XML exists, then it
        /// replaces _RoboterConfigs.
        /// </summary>
        List<RoboterConFigClass> _AktuelleRoboter = new List<RoboterConFigClass>();
        /// <summary>
        /// Set only by the cancel handler and read only by Kopierer_EV_copyComplete.
        /// </summary>
        bool Abbruch;
        /// <summary>
        /// Burn server root: work folders and .jrq files sit directly beneath it, and status files
        /// sit in its Status subfolder.
        /// </summary>
        string _PTBurnPfad = StartForm.PTBurnPfad;
        /// <summary>
        /// Taken from the first config passed to the constructor and written as RobotName into
        /// every job file.
        /// </summary>
        string _RobotName = "";
        
        /// <summary>
        /// Root whose immediate subfolders become the tree nodes; the selection dialog can replace
        /// it.
        /// </summary>
        string BBHSDatenfolder = "";
        /// <summary>
        /// Captured from the combo box at Start; it selects the size limit, the burn speed and the
        /// BinID line.
        /// </summary>
        string MedienTyp = "";

        /// <summary>
        /// Number of nodes checked when Start was pressed; JobAnlegen compares JobsCopied with it
        /// to decide when to close.
        /// </summary>
        public int JobsCount = 0;
        /// <summary>
        /// Raised by one after each job file is committed.
        /// </summary>
        public int JobsCopied = 0;
        /// <summary>
        /// Work folder of the most recently started job; each checked folder overwrites it.
        /// </summary>
        string WorkDir = "";
        long MaxSize;

        /// <summary>
        /// Holds the constructor list until Load replaces it with the filtered list.
        /// </summary>
        List<RoboterConFigClass> _RoboterConfigs;

        private System.ComponentModel.IContainer components = null;
        private TreeView treeView1;
        private Button BtnStart;
        private Label lbl_selectFolder;
        private DateTimePicker DatumsEingabe;
        private Label lbl_z2;
        private TextBox tb_QuellVerzeichnis;
        private Button btn_selectFiles;
        private Label label1;
        private ComboBox cb_medientypen;

        /// <summary>
        /// Title and robot name come from element 0 of the unfiltered list, so the list must hold
        /// at least one config.
        /// </summary>
        public DataJobFrmAlsavoFast(List<RoboterConFigClass> RoboterConfigs)
        {
            InitializeComponent();
            this.Text = "ALSAVO Fastjob für Roboter " + RoboterConfigs[0].RoboterName;
            _RobotName = RoboterConfigs[0].RoboterName;
            _RoboterConfigs = RoboterConfigs;
        }

        private void DataJobFrmAlsavoFast_Load(object sender, EventArgs e)
        {
            // Falls back to the user's Documents folder when the saved path no longer exists, so
            // FillFoldersInTree always gets a folder that exists.
            if (Directory.Exists(Settings.Default.ALSAVOPfad))
            {
                BBHSDatenfolder = Settings.Default.ALSAVOPfad;
            }
            else
            {
                BBHSDatenfolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            }
            FillFoldersInTree(BBHSDatenfolder);
            tb_QuellVerzeichnis.Text = BBHSDatenfolder;
            // Start stays disabled until treeView1_AfterCheck sees a checked node.
            BtnStart.Enabled = false;
            DatumsEingabe.Value = DateTime.Now;
            // Must run before the next line, because it reads the constructor list while filling
            // _AktuelleRoboter.
            RoboterListeEinlesen();
            // Without a robot that has its status file there is no medium to offer and no job; the
            // form closes once Load has returned.
            if (_AktuelleRoboter.Count == 0)
            {
                IxnotorDialog.Show(RoboNetBurner.Resources.sprache.JobFrm_NoRobotAvailable, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                BeginInvoke(new MethodInvoker(Close));
                return;
            }
            _RoboterConfigs = _AktuelleRoboter;

            // Bin1's media is added only when it differs from Bin0's, so a robot with the same
            // media in both bins shows one entry.
            cb_medientypen.Items.Add(_RoboterConfigs[0].Bin0Media);
            if (_RoboterConfigs[0].Bin0Media != _RoboterConfigs[0].Bin1Media)
            {
                cb_medientypen.Items.Add(_RoboterConfigs[0].Bin1Media);
            }
            try
            {
                // Selecting the first entry gives MedienTyp a value even if the user never opens
                // the combo box.
                cb_medientypen.SelectedIndex = 0;
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Escape reaches this handler even when a child control has focus, because KeyPreview is
        /// set in InitializeComponent.
        /// </summary>
        private void DataJobFrmAlsavoFast_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        private void btn_selectFiles_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fdlg = new FolderBrowserDialog();
            fdlg.ShowNewFolderButton = false;
            
            // The dialog opens at the saved path, not at the current root; a new choice is saved
            // only when Start is pressed.
            fdlg.SelectedPath = RoboNetBurner.Properties.Settings.Default.ALSAVOPfad;
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                FillFoldersInTree(fdlg.SelectedPath);
                BBHSDatenfolder = fdlg.SelectedPath;
                tb_QuellVerzeichnis.Text = BBHSDatenfolder;
            }
        }

        /// <summary>
        /// Each kept config is rebuilt from "&lt;burn path&gt;\Status\&lt;name&gt;.xml" with the
        /// same name, type and ini file; robots without that file are dropped. The target list is
        /// not cleared, so a second call would append duplicates.
        /// </summary>
        private void RoboterListeEinlesen()
        {
            foreach (RoboterConFigClass roboterConFigClass in _RoboterConfigs)
            {
                if (File.Exists(_PTBurnPfad + "\\Status\\" + roboterConFigClass.RoboterName + ".xml"))
                {
                    _AktuelleRoboter.Add(new RoboterConFigClass(_PTBurnPfad + "\\Status\\" + roboterConFigClass.RoboterName + ".xml", 
                        roboterConFigClass.RoboterName, roboterConFigClass.RoboterTyp, roboterConFigClass.RoboterIniFile));
                }
            }
            

        }

        /// <summary>
        /// Only immediate subfolders are listed, by name, as root nodes, so a node's FullPath is
        /// just the folder name that Start combines with the root.
        /// </summary>
        internal void FillFoldersInTree(string Stammpfad)
        {
            treeView1.Nodes.Clear();
            DirectoryInfo Menge = new DirectoryInfo(Stammpfad);

            DirectoryInfo[] folder = Menge.GetDirectories();
            foreach (DirectoryInfo fold in folder)
            {
                treeView1.Nodes.Add(fold.Name);
            }
        }

        /// <summary>
        /// Builds an English "Month D, YYYY" string that does not depend on the current culture and
        /// has no leading zero on the day; month 3 and day 5 give "March 5, " followed by the
        /// four-digit year.
        /// </summary>
        string BHHsdatum(DateTime Lieferdatum)
        {
            string Merg = "";
            switch  (Lieferdatum.Month)
            {
                case 1:
                {
                        Merg = Merg + "January ";
                        break;
                }
                case 2:
                {
                    Merg = Merg + "February ";
                    break;
                }
                case 3:
                {
                    Merg = Merg + "March ";
                    break;
                }
                case 4:
                {
                    Merg = Merg + "April ";
                    break;
                }
                case 5:
                {
                    Merg = Merg + "May ";
                    break;
                }
                case 6:
                {
                    Merg = Merg + "June ";
                    break;
                }
                case 7:
                {
                    Merg = Merg + "July ";
                    break;
                }
                case 8:
                {
                    Merg = Merg + "August ";
                    break;
                }
                case 9:
                {
                    Merg = Merg + "September ";
                    break;
                }
                case 10:
                {
                    Merg = Merg + "October ";
                    break;
                }
                case 11:
                {
                    Merg = Merg + "November ";
                    break;
                }
                case 12:
                {
                    Merg = Merg + "December ";
                    break;
                }
            }
            Merg = Merg + Lieferdatum.Day.ToString() + ", " + Lieferdatum.Year.ToString();
            return Merg;
        }

        /// <summary>
        /// Keeps only digits, commas and underscores; "Order_12,A-7" becomes "_12,7". The result is
        /// the order number used for the volume name and the first label merge field.
        /// </summary>
        string BHHSORDERNUMMER(string Pfad)
        {
            return Regex.Replace(Pfad, @"[^\d,_]", "");
        }

        /// <summary>
        /// Strips everything but digits, turning DateTime.Now.ToString() into the numeric stem of a
        /// job ID whatever the culture's date separators are.
        /// </summary>
        string AdjustPath(string Input)
        {
            return Regex.Replace(Input, @"[^0-9]", string.Empty);
        }

        /// <summary>
        /// Copies are only started here; job files are written later, from the copier's completion
        /// event, while this loop may already have moved on to the next folder.
        /// </summary>
        private void BtnStart_Click(object sender, EventArgs e)
        {
            RoboNetBurner.Properties.Settings.Default.ALSAVOPfad = tb_QuellVerzeichnis.Text;
            RoboNetBurner.Properties.Settings.Default.Save();
            MedienTyp = cb_medientypen.Text;
            this.Cursor = Cursors.WaitCursor;
            JobsCount = 0;
            int JobsCounter;
            foreach (TreeNode _currNode in treeView1.Nodes)
            {
                if (_currNode.Checked)
                {
                    JobsCount++;
                }
            }
            JobsCounter = 0;
            foreach (TreeNode _currNode in treeView1.Nodes)
            {
                if (_currNode.Checked)
                {
                    // The counter suffix keeps IDs distinct within one click when the time digits
                    // repeat. It grows only for folders that exist, so the first started job ends
                    // in 0.
                    String ID = AdjustPath(DateTime.Now.ToString()) + JobsCounter.ToString();                    
                    string QuellPfad = Path.Combine(tb_QuellVerzeichnis.Text, _currNode.FullPath);
                    if (!Directory.Exists(QuellPfad))
                    {
                        IxnotorDialog.Show($@"Quellpfad nicht zugreifbar (Rechte) oder existiert nicht mehr. Nehme nächsten Job und spare diesen aus.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A skipped folder writes no job, so it is not waited for.
                        JobsCount--;
                        continue;
                    }
                    JobsCounter++;

                    // The job ID names both this folder and the .jrq file, and the Data line in
                    // JobAnlegen points to the same ID under the server path.
                    WorkDir = _PTBurnPfad + "\\" + ID;

                    try
                    {
                        Directory.CreateDirectory(WorkDir);
                    }
                    catch (Exception)
                    {
                        IxnotorDialog.Show(RoboNetBurner.Resources.sprache.MsgBox_CreateDir,RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Returning abandons the remaining checked folders, while copies already
                        // started keep running.
                        return;
                    }
                    MaxSize = 0L;
                    // Bytes are divided down to whole decimal MB, with truncation: 691,000,000
                    // bytes gives 691, which is over the CD limit of 690. Subfolders named
                    // Internes are not counted.
                    int ISTGroesse = Convert.ToInt32(GetDirectorySize(QuellPfad, true, MaxSize) / 1000000L);
                    int sollgroesse = 0;

                    // Limits are in MB per disc type, and an unknown type falls back to the CD
                    // limit.
                    switch (MedienTyp)
                    {
                        case "CD":
                            sollgroesse = 690;
                            break;

                        case "DVD":
                            sollgroesse = 4600;
                            break;

                        case "DVD-DL":
                            sollgroesse = 8600;
                            break;

                        case "BD":
                            sollgroesse = 24600;
                            break;

                        case "BD-DL":
                            sollgroesse = 44600;
                            break;

                        default:
                            sollgroesse = 690;
                            break;
                    }

                    // A size equal to the limit still passes.
                    if (ISTGroesse <= sollgroesse)
                    {
                            // The order number comes from the node's folder name, and the ID is
                            // passed along so that the completion event can return both.
                            CopyFiles.CopyFiles kopierer = new CopyFiles.CopyFiles(QuellPfad, WorkDir, BHHSORDERNUMMER(_currNode.FullPath), ID);
                            kopierer.KopiereInternesImmer = false;

                            CopyFiles.DIA_CopyFiles copydialg = new CopyFiles.DIA_CopyFiles();
                            copydialg.SynchronizationObject = this;
                                               
                            {

                                // Completion writes the job file; cancellation only sets Abbruch.
                                kopierer.CopyCopleteMitParam += Kopierer_CopyCopleteMitParam;
                                kopierer.EV_copyCanceled += Kopierer_EV_copyCanceled;

                                kopierer.CopyAsync(copydialg);
                            }
                    }
                    else
                    {
                        IxnotorDialog.Show("Der Auftrag " + _currNode.FullPath + " ist zu groß für eine " + MedienTyp + " und wird übersprungen", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        JobsCount--;
                    }
                }
            }
        }

        /// <summary>
        /// Receives the job ID and order number back from the copier and writes that job's file.
        /// </summary>
        private void Kopierer_CopyCopleteMitParam(object sender, CopyFiles.JobEventArgs e)
        {
            JobAnlegen(e.EJobNummer, e.EOrdernummer);
        }


        /// <summary>
        /// Writes "&lt;burn path&gt;\&lt;ID&gt;.jrq" as "key = value" lines in ANSI text, commits
        /// it, then counts the job.
        /// </summary>
        private void JobAnlegen(string JobfileName, string BHSS_OrderID)
        {
            using (JrqDatei jrqDatei = new JrqDatei(_PTBurnPfad + "\\" + JobfileName + ".jrq", PtburnText.Ansi))
            {
                jrqDatei.WriteLine("JobID = " + JobfileName);
                jrqDatei.WriteLine("Copies = 1");
                jrqDatei.WriteLine("Deletefiles = YES");
                jrqDatei.WriteLine("RobotName = " + _RobotName);
                jrqDatei.WriteLine("Data = " + Settings.Default.ServerPTBurn + "\\" + JobfileName);
                jrqDatei.WriteLine("ClientID = " + Environment.MachineName);
                // Order numbers longer than 12 characters are replaced by a fixed volume name.
                jrqDatei.WriteLine("VolumeName = " + ((BHSS_OrderID.Length <= 12) ? BHSS_OrderID : "Ixnotor.de"));
                // A BinID line is written only in kiosk mode with different media in the two bins;
                // Bin0's media maps to BinID 2 and anything else to BinID 1.
                if (_RoboterConfigs[0].KioskModus && _RoboterConfigs[0].Bin0Media != _RoboterConfigs[0].Bin1Media)
                {
                    if (_RoboterConfigs[0].Bin0Media == MedienTyp)
                    {
                        jrqDatei.WriteLine("BinID = 2");
                    }
                    else
                    {
                        jrqDatei.WriteLine("BinID = 1");
                    }
                }

                jrqDatei.WriteLine("BurnSpeed = " + GetBurnSpeed(MedienTyp));
                if (Settings.Default.CloseDisc)
                {
                    jrqDatei.WriteLine("CloseDisc = YES");
                }
                else
                {
                    jrqDatei.WriteLine("CloseDisc = NO");
                }

                // TESTRECORD is written only when enabled; no line is written otherwise.
                if (Settings.Default.TestBurn)
                {
                    jrqDatei.WriteLine("TESTRECORD = YES");
                }
                jrqDatei.WriteLine("PrintLabel = " + Settings.Default.ServerPTBurn + "\\Labels\\ALSAVO.std");
                // The two MergeField lines keep a fixed order: order number first, then the
                // formatted delivery date.
                jrqDatei.WriteLine("MergeField = " + BHSS_OrderID);
                jrqDatei.WriteLine("MergeField = " + BHHsdatum(DatumsEingabe.Value));

                // Print quality and margin lines are written only when the printer settings are
                // switched on.
                if (Settings.Default.usePrinterSettings)
                {
                    jrqDatei.WriteLine("PrintQuality = " + Settings.Default.PrintQuality.ToString());
                    jrqDatei.WriteLine("PrintInnerDiam = " + Settings.Default.PrintInnerDiam.ToString());
                    jrqDatei.WriteLine("PrintOuterMargin = " + Settings.Default.PrintOuterMargin.ToString());
                }

                // Commit runs before the job is counted, so the form never closes ahead of the
                // last write.
                jrqDatei.Commit();
            }
            JobsCopied++;
            if (JobsCopied == JobsCount)
            {
                // Invoke runs Close on the form's UI thread.
                Invoke(new MethodInvoker(() => { Close(); }));
            }
        }



        /// <summary>
        /// Unless a cancel was seen, deletes the Internes folder under the current WorkDir, writes
        /// the job file and closes the form without waiting for a job count.
        /// </summary>
        private void Kopierer_EV_copyComplete(string JobNummer, string OrderNummer)
        {
            if (!Abbruch)
            {
                
                        // Uses the shared WorkDir, which holds the folder of the last job started.
                        string Pfad = Path.Combine(WorkDir, "Internes");
                        if (Directory.Exists(Pfad))
                        {
                            try
                            {
                                Directory.Delete(Pfad, true);
                            }
                            catch (Exception)
                            {
                        IxnotorDialog.Show("Konnte Internes Verzeichnis nicht löschen - Hast du Rechte auf das Verzeichnis?");
                    }
                        }

                        JobAnlegen(JobNummer, OrderNummer);
                BeginInvoke(new MethodInvoker(() => { Close(); }));
            }            
        }

        private void Kopierer_EV_copyCanceled(List<CopyFiles.CopyFiles.ST_CopyFileDetails> filescopied)
        {
            Abbruch = true;
        }

        /// <summary>
        /// Maps a disc type to its configured speed as text; an unknown type gives "100".
        /// </summary>
        private string GetBurnSpeed(string Medium)
        {
            string NurZahlen = "";
            switch (Medium)
            {
                case "CD":
                    NurZahlen = RoboNetBurner.Properties.Settings.Default.SPEED_CD.ToString();
                    break;
                case "DVD":
                    NurZahlen = RoboNetBurner.Properties.Settings.Default.SPEED_DVD.ToString();
                    break;
                case "DVD-DL":
                    NurZahlen = RoboNetBurner.Properties.Settings.Default.SPEED_DVDDL.ToString();
                    break;
                case "BD":
                    NurZahlen = RoboNetBurner.Properties.Settings.Default.SPEED_BD.ToString();
                    break;
                case "BD-DL":
                    NurZahlen = RoboNetBurner.Properties.Settings.Default.SPEED_BDDL.ToString();
                    break;

                default:
                    NurZahlen = "100";
                    break;
            }
            return NurZahlen;
        }

        /// <summary>
        /// Adds up the file lengths recursively, skipping subfolders named Internes in any letter
        /// case at every depth. Folders or files that can't be read are swallowed and count as
        /// zero. Maximal is only passed down unchanged.
        /// </summary>
        public static long GetDirectorySize(string path, bool includeSubDirectories, long Maximal)
        {
            long Size = 0L;
            if (includeSubDirectories)
            {
                try
                {
                    string[] directories = Directory.GetDirectories(path);
                    foreach (string dir in directories)
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(dir);
                        if (dirInfo.Name.ToUpper() != "INTERNES")
                        {
                            Size += GetDirectorySize(dir, includeSubDirectories, Maximal);
                        }
                    }
                }
                catch { }
            }

            try
            {
                string[] filesInPath = Directory.GetFiles(path);
                foreach (string fName in filesInPath)
                {
                    FileInfo fInfo = new FileInfo(fName);
                    Size += fInfo.Length;
                }
            }
            catch { }

            return Size;
        }

        /// <summary>
        /// Recounts all root nodes on every check change and enables Start only when at least one
        /// is checked.
        /// </summary>
        private void treeView1_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            int SelectedNodes = 0;
            foreach (TreeNode CurrentNode in treeView1.Nodes)
            {
                if (CurrentNode.Checked == true)
                    SelectedNodes++;
            }
            if (SelectedNodes > 0)
            {
                BtnStart.Enabled = true;
            }
            else
                BtnStart.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Check boxes with lines and plus/minus signs turned off give a flat list. KeyPreview lets
        /// Escape close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.BtnStart = new System.Windows.Forms.Button();
            this.lbl_selectFolder = new System.Windows.Forms.Label();
            this.DatumsEingabe = new System.Windows.Forms.DateTimePicker();
            this.lbl_z2 = new System.Windows.Forms.Label();
            this.tb_QuellVerzeichnis = new System.Windows.Forms.TextBox();
            this.btn_selectFiles = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_medientypen = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new System.Drawing.Point(11, 50);
            this.treeView1.Margin = new System.Windows.Forms.Padding(2);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowLines = false;
            this.treeView1.ShowPlusMinus = false;
            this.treeView1.ShowRootLines = false;
            this.treeView1.Size = new System.Drawing.Size(246, 355);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // BtnStart
            // 
            this.BtnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnStart.Location = new System.Drawing.Point(182, 453);
            this.BtnStart.Name = "BtnStart";
            this.BtnStart.Size = new System.Drawing.Size(75, 23);
            this.BtnStart.TabIndex = 2;
            this.BtnStart.Text = "Starten";
            this.BtnStart.Click += new System.EventHandler(this.BtnStart_Click);
            // 
            // lbl_selectFolder
            // 
            this.lbl_selectFolder.AutoSize = true;
            this.lbl_selectFolder.Location = new System.Drawing.Point(12, 35);
            this.lbl_selectFolder.Name = "lbl_selectFolder";
            this.lbl_selectFolder.Size = new System.Drawing.Size(94, 13);
            this.lbl_selectFolder.TabIndex = 3;
            this.lbl_selectFolder.Text = "Ordner Auswählen";
            // 
            // DatumsEingabe
            // 
            this.DatumsEingabe.Location = new System.Drawing.Point(83, 413);
            this.DatumsEingabe.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DatumsEingabe.MinDate = new System.DateTime(1950, 1, 1, 0, 0, 0, 0);
            this.DatumsEingabe.Name = "DatumsEingabe";
            this.DatumsEingabe.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DatumsEingabe.Size = new System.Drawing.Size(174, 20);
            this.DatumsEingabe.TabIndex = 5;
            // 
            // lbl_z2
            // 
            this.lbl_z2.AutoSize = true;
            this.lbl_z2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_z2.Location = new System.Drawing.Point(12, 420);
            this.lbl_z2.Name = "lbl_z2";
            this.lbl_z2.Size = new System.Drawing.Size(65, 13);
            this.lbl_z2.TabIndex = 6;
            this.lbl_z2.Text = "Lieferdatum:";
            this.lbl_z2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tb_QuellVerzeichnis
            // 
            this.tb_QuellVerzeichnis.BackColor = System.Drawing.Color.White;
            this.tb_QuellVerzeichnis.ForeColor = System.Drawing.Color.Black;
            this.tb_QuellVerzeichnis.Location = new System.Drawing.Point(56, 12);
            this.tb_QuellVerzeichnis.Name = "tb_QuellVerzeichnis";
            this.tb_QuellVerzeichnis.ReadOnly = true;
            this.tb_QuellVerzeichnis.Size = new System.Drawing.Size(138, 20);
            this.tb_QuellVerzeichnis.TabIndex = 41;
            this.tb_QuellVerzeichnis.TabStop = false;
            // 
            // btn_selectFiles
            // 
            this.btn_selectFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_selectFiles.Location = new System.Drawing.Point(212, 12);
            this.btn_selectFiles.Name = "btn_selectFiles";
            this.btn_selectFiles.Size = new System.Drawing.Size(45, 20);
            this.btn_selectFiles.TabIndex = 40;
            this.btn_selectFiles.Text = "...";
            this.btn_selectFiles.UseVisualStyleBackColor = true;
            this.btn_selectFiles.Click += new System.EventHandler(this.btn_selectFiles_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "Stamm:";
            // 
            // cb_medientypen
            // 
            this.cb_medientypen.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cb_medientypen.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cb_medientypen.FormattingEnabled = true;
            this.cb_medientypen.Location = new System.Drawing.Point(15, 453);
            this.cb_medientypen.Name = "cb_medientypen";
            this.cb_medientypen.Size = new System.Drawing.Size(121, 21);
            this.cb_medientypen.TabIndex = 43;
            // 
            // DataJobFrmAlsavoFast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 483);
            this.Controls.Add(this.cb_medientypen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_QuellVerzeichnis);
            this.Controls.Add(this.btn_selectFiles);
            this.Controls.Add(this.DatumsEingabe);
            this.Controls.Add(this.lbl_z2);
            this.Controls.Add(this.lbl_selectFolder);
            this.Controls.Add(this.BtnStart);
            this.Controls.Add(this.treeView1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataJobFrmAlsavoFast";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "DataJobFrmAlsavoFast";
            this.Load += new System.EventHandler(this.DataJobFrmAlsavoFast_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataJobFrmAlsavoFast_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
