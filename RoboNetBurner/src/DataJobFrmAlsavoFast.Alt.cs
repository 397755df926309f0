/*
 * Builds disc-burning jobs from folders under a chosen source directory. Each checked top-level
 * folder that exists and fits the selected medium is copied into its own work folder under the
 * PTBurn path. Once that copy completes, a .jrq job file describing the folder is written next to
 * the work folder. At load, robots are filtered to those with a status file, and the first
 * remaining robot supplies the media choices, bins and name. Copies run in parallel; the form
 * closes when JobsCopied, the count of written job files, equals JobsCount, the number of expected
 * jobs.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using RoboterStatus;
using DevComponents.DotNetBar;
using RoboNetBurner.Properties;
using CopyFiles;
using System.Text;
using System.Text.RegularExpressions;

namespace RoboNetBurner
{
    public partial class DataJobFrmAlsavoFast : IxnotorForm
    {
        #region deklarationen
        private string _PTBurnPfad = StartForm.PTBurnPfad;
        private string _RobotName = "";
        private bool Abbruch = false;
        private string BBHSDatenfolder = "";
        public int JobsCount = 0;
        public int JobsCopied = 0;
        private string MedienTyp = "";
        private List<RoboterConFigClass> _RoboterConfigs = new List<RoboterConFigClass>();
        private List<RoboterConFigClass> _AktuelleRoboter = new List<RoboterConFigClass>();
        long MaxSize = 0;
        string WorkDir = "";
        #endregion
        /// <summary>
        /// Initialisierung
        /// </summary>
        /// <param name="RoboterConfigs"></param>
        public DataJobFrmAlsavoFast(List<RoboterConFigClass> RoboterConfigs)
        {
            // The list must have at least one config. Its first entry names the window and the
            // robot written into each job file, and the Load handler later narrows the list.
            InitializeComponent();
            this.Text = "ALSAVO Fastjob für Roboter " + RoboterConfigs[0].RoboterName;
            _RobotName = RoboterConfigs[0].RoboterName;
            _RoboterConfigs = RoboterConfigs;
        }
        /// <summary>
        /// Formular laden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataJobFrmAlsavoFast_Load(object sender, EventArgs e)
        {
            // When the saved source path is missing, the user's documents folder is used instead
            // as the tree's start.
            if (Directory.Exists(Settings.Default.ALSAVOPfad))
            {
                BBHSDatenfolder = Settings.Default.ALSAVOPfad;
            }
            else
            {
                BBHSDatenfolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            FillFoldersInTree(BBHSDatenfolder);
            tb_QuellVerzeichnis.Text = BBHSDatenfolder;

            BtnStart.Enabled = false;
            DatumsEingabe.Value = DateTime.Now;
            //Roboterliste einlesen
            RoboterListeEinlesen();
            // Only robots with a status file count. If there are none, the form closes before any
            // medium can be chosen.
            if (_AktuelleRoboter.Count == 0)
            {
                MessageBox.Show(RoboNetBurner.Resources.sprache.JobFrm_NoRobotAvailable, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }

            // From here on, _RoboterConfigs holds the rebuilt configs, and only the first one
            // drives the media list, the bins and the job settings. The second bin's medium is
            // added only when it differs, so the list has one or two entries.
            _RoboterConfigs = _AktuelleRoboter;
            cb_medientypen.Items.Add(_RoboterConfigs[0].Bin0Media);
            if (_RoboterConfigs[0].Bin0Media != _RoboterConfigs[0].Bin1Media)
            {
                cb_medientypen.Items.Add(_RoboterConfigs[0].Bin1Media);
            }

            // A failure to select is swallowed, which leaves the combo box without a selection.
            try { cb_medientypen.SelectedIndex = 0; } catch (Exception) { }
        }

        private void DataJobFrmAlsavoFast_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Öffnen des Quell-Verzeichnisses
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_selectFiles_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog qw = new FolderBrowserDialog();
            qw.ShowNewFolderButton = false;
            qw.SelectedPath = Settings.Default.ALSAVOPfad;

            if (qw.ShowDialog() == DialogResult.OK)
            {
                // The tree is rebuilt from the chosen folder. BtnStart later reads the text box,
                // not BBHSDatenfolder.
                FillFoldersInTree(qw.SelectedPath);
                BBHSDatenfolder = qw.SelectedPath;
                tb_QuellVerzeichnis.Text = BBHSDatenfolder;
            }
        }

        /// <summary>
        /// einlesen der übergebenen Rroboterkonfigurationsklasse
        /// </summary>
        private void RoboterListeEinlesen()
        {
            foreach (RoboterConFigClass Roboconfig in _RoboterConfigs)
            {
                // A robot counts as available only when <PTBurn>\Status\<name>.xml exists. Its
                // entry is then rebuilt from that file with the same name, type and ini file.
                if (File.Exists(_PTBurnPfad + "\\Status\\" + Roboconfig.RoboterName + ".xml"))
                {
                    _AktuelleRoboter.Add(new RoboterConFigClass(_PTBurnPfad + "\\Status\\" + Roboconfig.RoboterName + ".xml", Roboconfig.RoboterName, Roboconfig.RoboterTyp, Roboconfig.RoboterIniFile));
                }
            }
        }

        internal void FillFoldersInTree(string Stammpfad)
        {
            // Only direct subfolders are added, without children, so each node's FullPath is just
            // its folder name. A missing Stammpfad makes GetDirectories throw.
            treeView1.Nodes.Clear();
            DirectoryInfo dir = new DirectoryInfo(Stammpfad);
            foreach (DirectoryInfo dirs in dir.GetDirectories())
            {
                treeView1.Nodes.Add(dirs.Name);           
            }
        }

        /// <summary>
        /// BHSS gewünschte Lieferdatum auf Basis eines Datums erstellen
        /// </summary>
        /// <param name="Lieferdatum"></param>
        /// <returns></returns>
        private string BHHsdatum(DateTime Lieferdatum)
        {
            // Builds the English month name, the day without a leading zero and the year: month 3
            // and day 5 give "March 5, " followed by the year. This text becomes the second
            // MergeField of the job file.
            string Datum = "";
            switch (Lieferdatum.Month)
            {
                case 1: Datum += "January "; break;
                case 2: Datum += "February "; break;
                case 3: Datum += "March "; break;
                case 4: Datum += "April "; break;
                case 5: Datum += "May "; break;
                case 6: Datum += "June "; break;
                case 7: Datum += "July "; break;
                case 8: Datum += "August "; break;
                case 9: Datum += "September "; break;
                case 10: Datum += "October "; break;
                case 11: Datum += "November "; break;
                case 12: Datum += "December "; break;
                default: break;
            }
            return Datum + Lieferdatum.Day.ToString() + ", " + Lieferdatum.Year.ToString();
        }

        /// <summary>
        /// BHSS spezifische funktion
        /// </summary>
        /// <param name="Pfad"></param>
        /// <returns></returns>
        private string BHHSORDERNUMMER(string Pfad)
        {
            // Keeps only the digits, commas and underscores of the folder name, so "Auftrag 12_34"
            // becomes "12_34". The result is the order ID that travels through the copier into
            // JobAnlegen.
            return Regex.Replace(Pfad, "[^\\d,_]", "");
        }

        /// <summary>
        /// BHSS spezifische funktion
        /// </summary>
        /// <param name="Input"></param>
        /// <returns></returns>
        private string AdjustPath(string Input)
        {
            // Keeps digits only, which turns the text of the current time into a numeric job name.
            return Regex.Replace(Input, "[^0-9]", string.Empty); ;
        }

        /// <summary>
        /// Starten des Fastjobs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnStart_Click(object sender, EventArgs e)
        {
            // The source path is saved before anything runs, so it becomes the start folder next
            // time even if no job is created.
            Settings.Default.ALSAVOPfad = tb_QuellVerzeichnis.Text;
            Settings.Default.Save();

            MedienTyp = cb_medientypen.Text;
            this.Cursor = Cursors.WaitCursor;

            // Jobs are counted first because the copies finish asynchronously. JobAnlegen closes
            // the form when JobsCopied reaches this number, so every folder skipped below lowers
            // it again.
            JobsCount = 0;
            foreach (TreeNode knoten in treeView1.Nodes)
            {
                if (knoten.Checked)
                {
                    JobsCount++;
                }
            }

            int AufenthaltRobweiche = 0;
            //Read Directories from datagrid and sent to print
            foreach (TreeNode knoten in treeView1.Nodes)
            {
                if(knoten.Checked)
                { 
                    // The job name is the digits of the current time plus a counter, so jobs
                    // started within the same second still get distinct names. The counter rises
                    // only for folders that exist, and the first job gets 0.
                    string JobfileName = AdjustPath(DateTime.Now.ToString()) + AufenthaltRobweiche;
                    //Buffering the Source Folder Path to process it in cd writer.
                    string DirectoryName = Path.Combine(tb_QuellVerzeichnis.Text, knoten.FullPath);

                    if (!Directory.Exists(DirectoryName))
                    {
                        MessageBox.Show("Quellpfad nicht zugreifbar (Rechte) oder existiert nicht mehr. Nehme nächsten Job und spare diesen aus.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        JobsCount--;
                        continue;
                    }

                    AufenthaltRobweiche++;

                    // WorkDir is a field overwritten by each job, so after the loop it holds the
                    // last job's folder.
                    WorkDir = _PTBurnPfad + "\\" + JobfileName;
                    //Directory Creation
                    try
                    {
                        Directory.CreateDirectory(WorkDir);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(RoboNetBurner.Resources.sprache.MsgBox_CreateDir, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // A failed folder creation ends the whole loop. The remaining checked
                        // folders are not processed, and JobsCount keeps its current value.
                        return;
                    }

                    this.MaxSize = 0; // to avoid data replication during recursion and multiple access.
                    //Get the total workfolder size
                    int ProjektGroesse = Convert.ToInt32((GetDirectorySize(DirectoryName, true, this.MaxSize)) / 1000000);

                    int MediaroomCD = 0;
                    // The limits are in the same unit as ProjektGroesse. Any medium name not
                    // listed here falls back to the CD limit.
                    switch (MedienTyp)
                    {
                        case "CD":
                            MediaroomCD = 690;
                            break;
                        case "DVD":
                            MediaroomCD = 4600;
                            break;
                        case "DVD-DL":
                            MediaroomCD = 8600;
                            break;
                        case "BD":
                            MediaroomCD = 24600;
                            break;
                        case "BD-DL":
                            MediaroomCD = 44600;
                            break;
                        default:
                            MediaroomCD = 690;
                            break;
                    }

                    if (ProjektGroesse <= MediaroomCD)
                    {
                        // The order ID comes from the folder name and the job ID is JobfileName.
                        // Setting KopiereInternesImmer to false keeps Internes folders out of the
                        // work folder, matching the size check.
                        CopyFiles.CopyFiles FileCopy = new CopyFiles.CopyFiles(DirectoryName, WorkDir, BHHSORDERNUMMER(knoten.FullPath), JobfileName)
                        {
                            KopiereInternesImmer = false
                        };
 
                        // Each job gets its own progress dialog. Completion events are posted to
                        // this form, so JobAnlegen runs on the UI thread. CopyAsync returns at
                        // once, so several jobs copy at the same time.
                        DIA_CopyFiles qqq = new DIA_CopyFiles();
                        qqq.SynchronizationObject = this;
                        FileCopy.CopyCopleteMitParam += Kopierer_CopyCopleteMitParam;
                        FileCopy.EV_copyCanceled += Kopierer_EV_copyCanceled;
                        FileCopy.CopyAsync(qqq);
                    }
                    else
                    {
                        //Show warning 
                        MessageBox.Show("Der Auftrag " + knoten.FullPath + "ist zu groß für eine "+ MedienTyp + " und wird übersprungen", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        JobsCount--;
                    }
                }
            }
        }

        private void Kopierer_CopyCopleteMitParam(object sender, JobEventArgs e)
        {
            // The argument order matches JobAnlegen: job ID first, then order ID.
            JobAnlegen(e.EJobNummer, e.EOrdernummer);
        }

        private void JobAnlegen(string JobfileName, string BHSS_OrderID)
        {
            // Writes the job as key = value lines to <PTBurn>\<job>.jrq in the system default
            // encoding. The Data line points at the work folder through the ServerPTBurn path, not
            // the local path.
            StreamWriter Jobdatei = new StreamWriter(_PTBurnPfad + "\\" + JobfileName + ".jrq", false, Encoding.Default);
            Jobdatei.WriteLine("JobID = " + JobfileName);
            Jobdatei.WriteLine("Copies = 1");
            Jobdatei.WriteLine("Deletefiles = YES"); //immer ja, da auf workdir, außer bei testburn
            Jobdatei.WriteLine("RobotName = " + _RobotName);
            Jobdatei.WriteLine("Data = " + Settings.Default.ServerPTBurn + "\\" + JobfileName);
            Jobdatei.WriteLine("ClientID = " + Environment.MachineName);
            // An order ID longer than 12 characters is replaced by a fixed volume name.
            Jobdatei.WriteLine("VolumeName = " + ((BHSS_OrderID.Length <= 12) ? BHSS_OrderID : "Ixnotor.de"));
            //Kioskmodus
            if(_RoboterConfigs[0].KioskModus && _RoboterConfigs[0].Bin0Media != _RoboterConfigs[0].Bin1Media)
            {
                if(_RoboterConfigs[0].Bin0Media == MedienTyp)
                {
                    Jobdatei.WriteLine("BinID = 2"); //bin0Fach
                }
                else
                {
                    Jobdatei.WriteLine("BinID = 1"); //normales Fach
                }
            }
            //Geschwindigkeiten und Medientypen
            Jobdatei.WriteLine("BurnSpeed = " + GetBurnSpeed(MedienTyp));
            if (Settings.Default.CloseDisc) //wegen alsavo
            {
                Jobdatei.WriteLine("CloseDisc = YES"); //skip2 - (sonst können andere Labelcodes nicht bearbeitet werden.
            }
            else
            {
                Jobdatei.WriteLine("CloseDisc = NO");
            }

            if (Settings.Default.TestBurn)
            {
                Jobdatei.WriteLine("TESTRECORD = YES");
            }

            Jobdatei.WriteLine("PrintLabel = " + Settings.Default.ServerPTBurn + "\\Labels\\ALSAVO.std");
            // The two MergeField lines are positional: the order ID comes first, then the delivery
            // date text from BHHsdatum.
            Jobdatei.WriteLine("MergeField = " + BHSS_OrderID);
            Jobdatei.WriteLine("MergeField = " + BHHsdatum(DatumsEingabe.Value));
            if (Settings.Default.usePrinterSettings)
            {
                Jobdatei.WriteLine("PrintQuality = " + Settings.Default.PrintQuality.ToString());
                Jobdatei.WriteLine("PrintInnerDiam = " + Settings.Default.PrintInnerDiam.ToString());
                Jobdatei.WriteLine("PrintOuterMargin = " + Settings.Default.PrintOuterMargin.ToString());
            }
            Jobdatei.Close();
            JobsCopied++;
            // A canceled copy raises no completion event and so writes no job file. JobsCopied
            // then stays below JobsCount, and the form remains open.
            if (JobsCopied == JobsCount)
            { Invoke((MethodInvoker)delegate { this.Close(); });}
        }

        private void Kopierer_EV_copyComplete(string JobNummer, string OrderNummer)
        {
            // Abbruch is set by the cancel handler and keeps this path from deleting folders or
            // writing a job.
            if (Abbruch == false) //Dateizuordnungen nicht löschen
            {
                // This uses the shared WorkDir field, which is the folder of the most recently
                // started job.
                string InternesPath = Path.Combine(WorkDir, "Internes");
                if (Directory.Exists(InternesPath))
                {
                    try
                    {
                        Directory.Delete(InternesPath, true);
                    }
                    catch (Exception f)
                    {
                        MessageBox.Show("Konnte Internes Verzeichnis nicht löschen - Haben Sie Rechte auf das Verzeichnis?");
                    }
                }

                JobAnlegen(JobNummer, OrderNummer);
                BeginInvoke((MethodInvoker)delegate {this.Close() ;});
            }
        }

        private void Kopierer_EV_copyCanceled(List<CopyFiles.CopyFiles.ST_CopyFileDetails> filescopied)
        {
            // This only records the cancel; the files already copied stay in the work folder.
            Abbruch = true;
        }


        /// <summary>
        /// Maps the medium name to its configured speed; an unknown name yields 100.
        /// </summary>
        private string  GetBurnSpeed(string IstGeschwindigkeit)
        {
            string Val = "";
            switch (IstGeschwindigkeit)
            {
                case "CD":
                    Val = Settings.Default.SPEED_CD.ToString();
                    break;
                case "DVD":
                    Val = Settings.Default.SPEED_DVD.ToString();
                    break;
                case "DVD-DL":
                    Val = Settings.Default.SPEED_DVDDL.ToString();
                    break;
                case "BD":
                    Val = Settings.Default.SPEED_BD.ToString();
                    break;
                case "BD-DL":
                    Val = Settings.Default.SPEED_BDDL.ToString();
                    break;
                default:
                    Val = "100";
                    break;
            }

            return Val;
        }

        //Get the directory size
        public static long GetDirectorySize(string path, bool includeSubDirectories, long Maximal)
        {
            // Recurses into every subfolder except those named Internes in any letter case. An
            // exception while listing stops that listing and keeps what was summed so far. Only
            // children are checked by name, so the start folder is measured even if it is called
            // Internes.
            long result = 0;

            if (includeSubDirectories)
            {
                       
                try
                {
                    foreach (string directory in Directory.GetDirectories(path))
                    {
                        //spare interne Verzeichnisse aus
                        if (new System.IO.DirectoryInfo(directory).Name.ToUpper() != "INTERNES")
                        {
                            result += GetDirectorySize(directory, includeSubDirectories, Maximal);
                        }
                    }
                }
                catch
                {
                    //no access... 
                }
            }

            try
            {
                foreach (string file in Directory.GetFiles(path))
                {
                    FileInfo fileInfo = new FileInfo(file);
                    result += fileInfo.Length;
                }
            }
            catch
            {
                //no access... 
            }
            return result;
        }

        /// <summary>
        /// Counts the checked top-level nodes after every check change, so Start is enabled only
        /// while at least one folder is checked.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            int count = 0;
            foreach (TreeNode knoten in treeView1.Nodes)
            {
                if (knoten.Checked)
                {
                    count++;
                }
            }
            BtnStart.Enabled = (count > 0);
        }
    }
}
