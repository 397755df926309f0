/*
 * Keeps a grid of job files in the burn folder up to date from three sources: a full scan in
 * JobsFrm_Load, a FileSystemWatcher for created or renamed files, and a ten-second scan on a
 * BackgroundWorker. Each source hands file paths to AddJobs, which parses them into Job objects
 * and passes them to JobInListeEintragen on the UI thread. That method appends new job ids to
 * JobListe and only updates the status of ids already listed. The context menu takes the job id
 * from the current row's first cell to show its log, open its file, or abort it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RoboterStatus;
using RoboNetBurner.Resources;

namespace RoboNetBurner
{
    public class JobsFrm : IxnotorForm
    {
        #region windows user funktion
        /// <summary>
        /// Win32 imports used only in JobsFrm_Load to strip the last entry of the window's system
        /// menu.
        /// </summary>
        [DllImport("User32")]
        private static extern int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);
        [DllImport("User32")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [DllImport("User32")]
        private static extern int GetMenuItemCount(IntPtr hWnd);
        /// <summary>
        /// Tells RemoveMenu that nPosition is a zero-based position, not a command id.
        /// </summary>
        private const int MF_BYPOSITION = 0x400;
        #endregion

        #region deklarationen
        /// <summary>
        /// Job folder given to the constructor; every scan, the watcher path and all job-file paths
        /// built by the menu handlers start from it.
        /// </summary>
        string PTBurnPfad = "";
        /// <summary>
        /// The one list behind GridBinder and the grid; it is changed only in JobInListeEintragen,
        /// on the UI thread, and nothing here removes a job from it.
        /// </summary>
        BindingList<Job> JobListe = new BindingList<Job>();
        BindingSource GridBinder = new BindingSource();
        /// <summary>
        /// Robot configurations, passed through unchanged to JobErrorFrm.
        /// </summary>
        List<RoboterConFigClass> _Roboterliste;

        private IContainer components;
        private DataGridView dataGridView1;
        private FileSystemWatcher FSWNewJob;
        private ContextMenuStrip JobMenu;
        private ToolStripMenuItem fehlerAnzeigenToolStripMenuItem;
        private ToolStripMenuItem jobFileAnzeigenToolStripMenuItem;
        private ToolStripMenuItem jobAbbrechenToolStripMenuItem;
        private System.Windows.Forms.Timer JobTimer;
        private BackgroundWorker JobTimerBackgroudWorker;
        #endregion

        #region forms
        /// <summary>
        /// Path and robot list are stored after InitializeComponent and are first read in
        /// JobsFrm_Load, so both are set before any scan runs.
        /// </summary>
        public JobsFrm(string _PTBurnPfad, List<RoboterConFigClass> RoboterListe)
        {
            this.InitializeComponent();
            this.PTBurnPfad = _PTBurnPfad;
            this._Roboterliste = RoboterListe;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, context menu, watcher, timer and worker; the watcher's
        /// SynchronizingObject is this form, so its events run on the UI thread, and the timer
        /// starts enabled with a 10000 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JobsFrm));
            this.dataGridView1 = new DataGridView();
            this.JobMenu = new ContextMenuStrip(this.components);
            this.fehlerAnzeigenToolStripMenuItem = new ToolStripMenuItem();
            this.jobFileAnzeigenToolStripMenuItem = new ToolStripMenuItem();
            this.jobAbbrechenToolStripMenuItem = new ToolStripMenuItem();
            this.FSWNewJob = new FileSystemWatcher();
            this.components.Add(this.FSWNewJob);
            this.JobTimer = new System.Windows.Forms.Timer(this.components);
            this.JobTimerBackgroudWorker = new BackgroundWorker();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.JobMenu.SuspendLayout();
            ((ISupportInitialize)(this.FSWNewJob)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = SystemColors.Control;
            this.dataGridView1.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridView1.CausesValidation = false;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.SunkenHorizontal;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ContextMenuStrip = this.JobMenu;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new Size(663, 375);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.TabStop = false;
            // 
            // JobMenu
            // 
            this.JobMenu.Items.AddRange(new ToolStripItem[] {
            this.fehlerAnzeigenToolStripMenuItem,
            this.jobFileAnzeigenToolStripMenuItem,
            this.jobAbbrechenToolStripMenuItem});
            this.JobMenu.Name = "JobMenu";
            this.JobMenu.Size = new Size(163, 92);
            // 
            // fehlerAnzeigenToolStripMenuItem
            // 
            this.fehlerAnzeigenToolStripMenuItem.Name = "fehlerAnzeigenToolStripMenuItem";
            this.fehlerAnzeigenToolStripMenuItem.Size = new Size(162, 22);
            this.fehlerAnzeigenToolStripMenuItem.Text = "&Log Anzeigen";
            this.fehlerAnzeigenToolStripMenuItem.Click += new EventHandler(this.fehlerAnzeigenToolStripMenuItem_Click);
            // 
            // jobFileAnzeigenToolStripMenuItem
            // 
            this.jobFileAnzeigenToolStripMenuItem.Name = "jobFileAnzeigenToolStripMenuItem";
            this.jobFileAnzeigenToolStripMenuItem.Size = new Size(162, 22);
            this.jobFileAnzeigenToolStripMenuItem.Text = "&JobFile Anzeigen";
            this.jobFileAnzeigenToolStripMenuItem.Click += new EventHandler(this.jobFileAnzeigenToolStripMenuItem_Click);
            // 
            // jobAbbrechenToolStripMenuItem
            // 
            this.jobAbbrechenToolStripMenuItem.Name = "jobAbbrechenToolStripMenuItem";
            this.jobAbbrechenToolStripMenuItem.Size = new Size(162, 22);
            this.jobAbbrechenToolStripMenuItem.Text = "Job &Abbrechen";
            this.jobAbbrechenToolStripMenuItem.Click += new EventHandler(this.jobAbbrechenToolStripMenuItem_Click);
            // 
            // FSWNewJob
            // 
            this.FSWNewJob.EnableRaisingEvents = true;
            this.FSWNewJob.NotifyFilter = NotifyFilters.FileName;
            this.FSWNewJob.SynchronizingObject = this;
            this.FSWNewJob.Created += new FileSystemEventHandler(this.FSWNewJob_Created);
            this.FSWNewJob.Renamed += new RenamedEventHandler(this.FSWNewJob_Renamed);
            // 
            // JobTimer
            // 
            this.JobTimer.Enabled = true;
            this.JobTimer.Interval = 10000;
            this.JobTimer.Tick += new EventHandler(this.JobTimer_Tick);
            // 
            // JobTimerBackgroudWorker
            // 
            this.JobTimerBackgroudWorker.DoWork += new DoWorkEventHandler(this.JobTimerBackgroudWorker_DoWork);
            // 
            // JobsFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(663, 375);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "JobsFrm";
            this.ShowInTaskbar = false;
            this.Text = "JobsFrm";
            this.Load += new EventHandler(this.JobsFrm_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.JobMenu.ResumeLayout(false);
            ((ISupportInitialize)(this.FSWNewJob)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region eigene funtionen
        /// <summary>
        /// Runs once when the form loads and scans in the order .inp, .jrq, .qrj, .err, .don. An id
        /// that is already listed only gets its status replaced, so the last extension scanned
        /// wins: a job with both abc.jrq and abc.don ends with the .don status.
        /// </summary>
        private void JobsFrm_Load(object sender, EventArgs e)
        {
            // remove the close button on the caption
            var systemMenuHandle = GetSystemMenu(this.Handle, false);
            // Positions start at 0, so count minus one is the position of the last entry.
            var lastMenu = GetMenuItemCount(systemMenuHandle);
            RemoveMenu(systemMenuHandle, lastMenu - 1, MF_BYPOSITION);

            // activate the FileSystemWatcher
            this.FSWNewJob.Path = this.PTBurnPfad;
            this.FSWNewJob.EnableRaisingEvents = true;

            // search all files and translate them to Print jobs.
            // Print jobs are for inp and jrq.
            // Other jobs are for error, qrj, and don files.
            string[] InpDateien = Directory.GetFiles(this.PTBurnPfad, "*.inp");
            string[] JrqDateien = Directory.GetFiles(this.PTBurnPfad, "*.jrq");
            string[] QrjDateien = Directory.GetFiles(this.PTBurnPfad, "*.qrj");
            string[] ErrDateien = Directory.GetFiles(this.PTBurnPfad, "*.err");
            string[] DonDateien = Directory.GetFiles(this.PTBurnPfad, "*.don");

            foreach (string VollerPfad in InpDateien)
            {
                // Keeps the text after the last backslash: C:\burn\abc.jrq gives abc.jrq; with no
                // backslash LastIndexOf returns -1 and the whole string is kept.
                string Dateiname = VollerPfad.Substring(VollerPfad.LastIndexOf(@"\") + 1);
                this.AddJobs(Dateiname, VollerPfad);
            }

            foreach (string VollerPfad in JrqDateien)
            {
                string Dateiname = VollerPfad.Substring(VollerPfad.LastIndexOf(@"\") + 1);
                this.AddJobs(Dateiname, VollerPfad);
            }

            foreach (string VollerPfad in QrjDateien)
            {
                string Dateiname = VollerPfad.Substring(VollerPfad.LastIndexOf(@"\") + 1);
                this.AddJobs(Dateiname, VollerPfad);
            }

            foreach (string VollerPfad in ErrDateien)
            {
                string Dateiname = VollerPfad.Substring(VollerPfad.LastIndexOf(@"\") + 1);
                this.AddJobs(Dateiname, VollerPfad);
            }

            foreach (string VollerPfad in DonDateien)
            {
                string Dateiname = VollerPfad.Substring(VollerPfad.LastIndexOf(@"\") + 1);
                this.AddJobs(Dateiname, VollerPfad);
            }
        }

        /// <summary>
        /// Parses one job file and hands the result to the UI thread. Only names ending in .jrq,
        /// .qrj, .inp, .don or .err are read; any other file is ignored. A file that cannot be read or
        /// parsed is dropped silently, and the next ten-second scan reads it again.
        /// </summary>
        private void AddJobs(string DateiName, string VollerPfad)
        {
            if (DateiName.ToLower().EndsWith(".jrq") ||
                DateiName.ToLower().EndsWith(".qrj") ||
                DateiName.ToLower().EndsWith(".inp") ||
                DateiName.ToLower().EndsWith(".don") ||
                DateiName.ToLower().EndsWith(".err"))
            {
                if (DateiName.Length > 0)
                {
                    Job NeuerJob = new Job();
                    bool Fehler = false;
                    try
                    {
                    // Reads with PtburnText.Ansi, the same encoding JrqDatei uses by default when
                    // writing.
                    string[] Text = File.ReadAllLines(VollerPfad, PtburnText.Ansi);
                        NeuerJob.JobFuellen(Text, VollerPfad);
                    }
                    catch (Exception)
                    {
                        Fehler = true;
                    }

                    if (Fehler == false)
                    {
                        // True when called from JobTimerBackgroudWorker_DoWork on a worker thread;
                        // the watcher's events already arrive on the UI thread through
                        // SynchronizingObject and take the else branch.
                        if (this.InvokeRequired)
                        {
                            // Invoke blocks the worker until the UI thread has handled the job;
                            // any exception from it is discarded, and the job is simply not listed
                            // on this pass.
                            try
                            {
                                // Invoke wird aufgerufen falls die Methode aus einem anderen Thread als den
                                // der Form kommt.
                                this.Invoke((MethodInvoker)delegate
                                {
                                    this.JobInListeEintragen(NeuerJob, VollerPfad);
                                });
                            }
                            catch (Exception)
                            {
                            }


                        }
                        else
                        {
                            this.JobInListeEintragen(NeuerJob, VollerPfad);

                        }

                    }

                }
            }


        }

        /// <summary>
        /// für den Aufruf über Invoke. Trägt den Job in die Job-Datengrid ein. Oder updatet
        /// den Status in der Tabelle
        /// </summary>
        /// <param name="NeuerJob"></param>
        /// <param name="VollerPfad"></param>
        private void JobInListeEintragen(Job NeuerJob, string VollerPfad)
        {
            // prüfen ob der Job schon aufgelistet wurde.
            if (this.JobexistiertInListe(this.JobListe, NeuerJob.JobID) == false)
            {
                // Job ist noch nicht in der Liste.
                // muß also neu eingetragen werden.
                this.JobListe.Add(NeuerJob);
                this.GridBinder.DataSource = this.JobListe;
                this.dataGridView1.AutoGenerateColumns = true;
                this.dataGridView1.DataSource = this.GridBinder;
                this.dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                this.dataGridView1.Columns[this.dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            }
            else
            {
                // Job ist schon in der Liste.
                // soll nur der Status wechseln
                for (int i = 0; i < this.JobListe.Count; i++)
                {
                    // Ids are compared with ordinal, case-sensitive equality; an id read from a
                    // JobID line has been lowercased by Job.JobFuellen.
                    if (this.JobListe[i].JobID == NeuerJob.JobID)
                    {
                        // Only the status changes; copies, robot and client keep the values from
                        // the file parsed first. Example: abc.jrq is listed, then abc.inp appears,
                        // and the row's status becomes the .inp text.
                        this.JobListe[i].SetStatus(Path.GetExtension(VollerPfad).ToLower());
                        this.GridBinder.DataSource = this.JobListe;
                        this.dataGridView1.DataSource = this.GridBinder;
                        this.dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        this.dataGridView1.Columns[this.dataGridView1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        // Refresh repaints the rows, since setting a property on the Job itself
                        // raises no change notification through the BindingList.
                        this.dataGridView1.Refresh();
                        return;
                    }
                }


            }
        }

        /// <summary>
        /// e.Name is relative to the watched folder, so for a file directly in it this is the plain
        /// file name.
        /// </summary>
        private void FSWNewJob_Created(object sender, FileSystemEventArgs e)
        {
            // Gleicher Dateiname benutzen
            this.AddJobs(e.Name, e.FullPath);
        }

        /// <summary>
        /// For a rename, e.Name and e.FullPath hold the new name, so renaming abc.jrq to abc.don
        /// moves the row's status to the .don text.
        /// </summary>
        private void FSWNewJob_Renamed(object sender, RenamedEventArgs e)
        {
            // Gleicher Dateiname benutzen
            this.AddJobs(e.Name, e.FullPath);
        }

        /// <summary>
        /// Prüfung ob das Vorhandenen Job in der Job-Map schon existiert.
        /// </summary>
        /// <param name="_JobListe"></param>
        /// <param name="_JobName"> Job-name</param>
        /// <returns></returns>
        private bool JobexistiertInListe(BindingList<Job> _JobListe, string _JobName)
        {
            // Linear search by JobID over the whole list; an empty list gives false.
            bool exist = false;
            foreach (Job _job in _JobListe)
            {
                if (_job.JobID == _JobName)
                {
                    exist = true;
                }
            }
            return exist;
        }

        /// <summary>
        /// Opens JobErrorFrm modally for the current row, passing the robot name from the third cell
        /// and the job id from the first cell.
        /// </summary>
        private void fehlerAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.Rows.Count > 0)
            {
                string RoboterName = "";
                string JobId = "";
                try
                {
                    // With no current row or a null cell value, the exception is swallowed and an
                    // empty string is passed on.
                    RoboterName = this.dataGridView1.CurrentRow.Cells[2].Value.ToString();
                }
                catch
                {
                }


                // cursorrzeile ermitteln.
                if (this.dataGridView1.CurrentRow == null)
                {
                    return;
                }
                else
                {
                    // Convert.ToString gives an empty string for a null cell value.
                    JobId = Convert.ToString(this.dataGridView1.CurrentRow.Cells[0].Value);
                }

                JobErrorFrm FehlerFrm = new JobErrorFrm(this._Roboterliste, RoboterName, JobId);
                FehlerFrm.ShowDialog();

            }
            else
            {
                // Shown only when the grid has no rows at all.
                IxnotorDialog.Show(sprache.JobsFrm_NoJobSelected, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Chooses which job file to open by probing the folder for JobId plus each extension in
        /// turn.
        /// </summary>
        private void jobFileAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dataGridView1.Rows.Count > 0)
            {
                // HaltCursorrzeile ermitteln.
                if (this.dataGridView1.CurrentRow == null)
                {
                    return;
                }

                string JobId = Convert.ToString(this.dataGridView1.CurrentRow.Cells[0].Value);
                string endung = "";
                bool vorhanden = false;
                // The checks run in the order .jrq, .inp, .qrj, .don, .err, and each hit
                // overwrites endung, so the last existing file wins: with abc.jrq and abc.err
                // present, abc.err is opened.
                if (File.Exists(this.PTBurnPfad + @"\" + JobId + ".jrq"))
                {
                    endung = @".jrq";
                    vorhanden = true;
                }
                if (File.Exists(this.PTBurnPfad + @"\" + JobId + ".inp"))
                {
                    endung = @".inp";
                    vorhanden = true;
                }
                if (File.Exists(this.PTBurnPfad + @"\" + JobId + ".qrj"))
                {
                    endung = @".qrj";
                    vorhanden = true;
                }
                if (File.Exists(this.PTBurnPfad + @"\" + JobId + ".don"))
                {
                    endung = @".don";
                    vorhanden = true;
                }
                if (File.Exists(this.PTBurnPfad + @"\" + JobId + ".err"))
                {
                    endung = @".err";
                    vorhanden = true;
                }

                if (vorhanden)
                {
                    // JobFileFrm receives only the file name with its extension, not the folder,
                    // and opens non-modally as a child of the same MDI parent.
                    JobFileFrm JobFileAnsicht = new JobFileFrm(JobId + endung);
                    JobFileAnsicht.Text = @"Job: " + JobId;
                    JobFileAnsicht.MdiParent = this.MdiParent;
                    JobFileAnsicht.Show();
                }
                else
                {
                    // Reached when no file with any of the five extensions exists for that id.
                    IxnotorDialog.Show(sprache.JobsFrm_NotExistsAnyMore, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                IxnotorDialog.Show(sprache.JobsFrm_NoJobSelected, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Aborts the current job after confirmation. A job with a .inp or .qrj file gets an ABORT
        /// message file; otherwise its .jrq is deleted and its folder tidied up, and if neither
        /// exists a warning is shown.
        /// </summary>
        private void jobAbbrechenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Prüfen ob der Job noch im ptburn-tmp Verzeichnis liegt.
            // Falls nicht kann er auch nicht mehr abgebrochen werden.

            if (this.dataGridView1.Rows.Count > 0 && this.dataGridView1.CurrentRow != null)
            {

                string JobId = Convert.ToString(this.dataGridView1.CurrentRow.Cells[0].Value);
                if (string.IsNullOrEmpty(JobId))
                {
                    // kein Job ausgewählt.
                    return;
                }
                // Returns silently unless JobId.jrq would lie directly in the job folder; an id
                // such as ..\x resolves to the parent folder and is refused. The file itself need
                // not exist at this point.
                if (!this.LiegtImPTBurnOrdner(this.PTBurnPfad + @"\" + JobId + ".jrq"))
                {
                    return;
                }
                // MessageBoxDefaultButton.Button2 makes No the default answer.
                DialogResult result = IxnotorDialog.Show("Soll der Job \"" + JobId + "\" wirklich abgebrochen werden?",
                                                      sprache.MsgBox_Warnung, 
                                                      MessageBoxButtons.YesNo, 
                                                      MessageBoxIcon.Question, 
                                                      MessageBoxDefaultButton.Button2);

                if (result != DialogResult.Yes)
                {
                    return;
                }

                if (this.dataGridView1.Rows.Count > 0)
                {
                    //
                    // ABORT Message rüber schicken bei Analogprint oder Digitalprint
                    if (File.Exists(this.PTBurnPfad + @"\" + JobId + ".inp") ||
                        File.Exists(this.PTBurnPfad + @"\" + JobId + ".qrj"))
                    {
                        using JrqDatei ptm = new JrqDatei(
                            this.PTBurnPfad + @"\" + JobId + ".PTM", null
                        );
                        // Commit must come before the using block ends; it moves JobId.PTM.tmp to
                        // JobId.PTM, so the message file only ever appears complete.
                        ptm.WriteLine("Message = ABORT");
                        ptm.WriteLine("ClientID = Administrator");
                        ptm.Commit();
                    
                    }
                    else
                    {
                        if (File.Exists(this.PTBurnPfad + @"\" + JobId + ".jrq"))
                        {
                            // muß gelöscht werden
                            try
                            {
                                // The .jrq is deleted before the cleanup because
                                // JobOrdnerAufraeumen keeps the folder while any .jrq for the base
                                // name exists, and this one would count.
                                File.Delete(this.PTBurnPfad + @"\" + JobId + ".jrq");
                                JobOrdnerAufraeumen(JobId);
                            }
                            catch (Exception ex)
                            {
                                IxnotorDialog.Show(ex.Message, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        else
                        {
                            // Shown when the job has neither an .inp, a .qrj nor a .jrq file.
                            IxnotorDialog.Show(sprache.JobsFrm_DeleteError, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Löscht den PTBurn-Jobordner des Jobs, wenn der Job selbst schon weg ist
        /// (abgebrochen/gelöscht). Bei Massenjobs existieren mehrere Artikel-Dateien
        /// (z.B. 1478983093_2.jrq, _3.jrq) im selben Ordner; solange noch eine davon
        /// liegt, bleibt der Ordner erhalten.
        /// </summary>
        private void JobOrdnerAufraeumen(string JobID)
        {
            // The base name is everything before the last underscore: 1478983093_2 gives
            // 1478983093, and the folder checked is PTBurnPfad\1478983093. An id with no
            // underscore, or one that starts with it, returns here.
            int letzterUnterstrich = JobID.LastIndexOf('_');
            if (letzterUnterstrich <= 0) return;

            string basisName = JobID.Substring(0, letzterUnterstrich);
            string jobOrdner = Path.Combine(this.PTBurnPfad, basisName);
            // Refuses a base name that would resolve outside the job folder.
            if (!this.LiegtImPTBurnOrdner(jobOrdner)) return;
            if (!Directory.Exists(jobOrdner)) return;

            // The search runs in the job folder itself, not in the subfolder; .don or .err files
            // of sibling jobs do not block deletion, only a pending .jrq, .inp or .qrj.
            foreach (string datei in Directory.GetFiles(this.PTBurnPfad, basisName + "_*"))
            {
                string endung = Path.GetExtension(datei).ToLowerInvariant();
                if (endung == ".jrq" || endung == ".inp" || endung == ".qrj")
                {
                    return; // noch ein Job (z.B. ein anderes Massenstück) wartet noch
                }
            }

            try
            {
                // Recursive, so the folder is removed with all its contents.
                Directory.Delete(jobOrdner, true);
            }
            catch (Exception)
            {
                // nicht kritisch – der Ordner bleibt liegen
            }
        }

        /// <summary>
        /// Prüft, ob der Pfad direkt im PTBurn-Verzeichnis liegt.
        /// </summary>
        private bool LiegtImPTBurnOrdner(string pfad)
        {
            try
            {
                // Both sides are made absolute and stripped of trailing separators, then compared
                // case-insensitively: with PTBurnPfad C:\Burn\, C:\burn\abc.jrq passes and
                // C:\Burn\sub\abc.jrq does not. An empty PTBurnPfad stands for the current
                // directory.
                char[] trenner = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
                string basis = Path.GetFullPath(string.IsNullOrEmpty(this.PTBurnPfad) ? "." : this.PTBurnPfad).TrimEnd(trenner);
                // GetDirectoryName returns null for a root path, which gives false.
                string eltern = Path.GetDirectoryName(Path.GetFullPath(pfad));
                return eltern != null && string.Equals(eltern.TrimEnd(trenner), basis, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Invalid path characters and other path errors count as outside the folder.
                return false;
            }
        }

        /// <summary>
        /// Fires every 10000 ms on the UI thread; a tick is skipped while the previous scan is
        /// still running, so scans never overlap.
        /// </summary>
        private void JobTimer_Tick(object sender, EventArgs e)
        {
            if (!this.JobTimerBackgroudWorker.IsBusy)
            {
                this.JobTimerBackgroudWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and repeats the Load scan, with AddJobs marshalling each
        /// job back through Invoke. Any exception, such as a missing folder, ends this pass
        /// silently, and the next tick tries again.
        /// </summary>
        private void JobTimerBackgroudWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // search all files and translate them to Print jobs.
                // Print jobs are for inp and jrq.
                // Other jobs are for error, qrj, and don files.
                string[] InpDateien = Directory.GetFiles(this.PTBurnPfad, "*.inp");
                string[] JrqDateien = Directory.GetFiles(this.PTBurnPfad, "*.jrq");
                string[] QrjDateien = Directory.GetFiles(this.PTBurnPfad, "*.qrj");
                string[] ErrDateien = Directory.GetFiles(this.PTBurnPfad, "*.err");
                string[] DonDateien = Directory.GetFiles(this.PTBurnPfad, "*.don");

                foreach (string VollerPfad in InpDateien)
                {
                    string Dateiname = VollerPfad.Substring(VollerPfad.LastIndexOf(@"\") + 1);
                    this.AddJobs(Dateiname, VollerPfad);
                }

                foreach (string VollerPfad in JrqDateien)
                {
                    string Dateiname = VollerPfad.Substring(VollerPfad.LastIndexOf(@"\") + 1);
                    this.AddJobs(Dateiname, VollerPfad);
                }

                foreach (string VollerPfad in QrjDateien)
                {
                    string Dateiname = VollerPfad.Substring(VollerPfad.LastIndexOf(@"\") + 1);
                    this.AddJobs(Dateiname, VollerPfad);
                }

                foreach (string VollerPfad in ErrDateien)
                {
                    string Dateiname = VollerPfad.Substring(VollerPfad.LastIndexOf(@"\") + 1);
                    this.AddJobs(Dateiname, VollerPfad);
                }

                foreach (string VollerPfad in DonDateien)
                {
                    string Dateiname = VollerPfad.Substring(VollerPfad.LastIndexOf(@"\") + 1);
                    this.AddJobs(Dateiname, VollerPfad);
                }



            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
