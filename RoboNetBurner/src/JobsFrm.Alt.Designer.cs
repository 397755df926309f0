namespace RoboNetBurner
{
    partial class JobsFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobsFrm));
        	this.dataGridView1 = new System.Windows.Forms.DataGridView();
        	this.JobMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        	this.fehlerAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        	this.jobFileAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        	this.jobAbbrechenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        	this.FSWNewJob = new System.IO.FileSystemWatcher();
        	this.JobTimer = new System.Windows.Forms.Timer(this.components);
        	this.JobTimerBackgroudWorker = new System.ComponentModel.BackgroundWorker();
        	((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
        	this.JobMenu.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.FSWNewJob)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// dataGridView1
        	// 
        	this.dataGridView1.AllowUserToAddRows = false;
        	this.dataGridView1.AllowUserToDeleteRows = false;
        	this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        	this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
        	this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        	this.dataGridView1.CausesValidation = false;
        	this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenHorizontal;
        	dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        	dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        	dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        	dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        	dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        	dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        	this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        	this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        	this.dataGridView1.ContextMenuStrip = this.JobMenu;
        	this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        	this.dataGridView1.Location = new System.Drawing.Point(0, 0);
        	this.dataGridView1.Name = "dataGridView1";
        	this.dataGridView1.ReadOnly = true;
        	this.dataGridView1.Size = new System.Drawing.Size(663, 375);
        	this.dataGridView1.TabIndex = 0;
        	this.dataGridView1.TabStop = false;
        	// 
        	// JobMenu
        	// 
        	this.JobMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fehlerAnzeigenToolStripMenuItem,
			this.jobFileAnzeigenToolStripMenuItem,
			this.jobAbbrechenToolStripMenuItem});
        	this.JobMenu.Name = "JobMenu";
        	this.JobMenu.Size = new System.Drawing.Size(163, 92);
        	// 
        	// fehlerAnzeigenToolStripMenuItem
        	// 
        	this.fehlerAnzeigenToolStripMenuItem.Name = "fehlerAnzeigenToolStripMenuItem";
        	this.fehlerAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
        	this.fehlerAnzeigenToolStripMenuItem.Text = "&Log Anzeigen";
        	this.fehlerAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.FehlerAnzeigenToolStripMenuItemClick);
        	// 
        	// jobFileAnzeigenToolStripMenuItem
        	// 
        	this.jobFileAnzeigenToolStripMenuItem.Name = "jobFileAnzeigenToolStripMenuItem";
        	this.jobFileAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
        	this.jobFileAnzeigenToolStripMenuItem.Text = "&JobFile Anzeigen";
        	this.jobFileAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.JobFileAnzeigenToolStripMenuItemClick);
        	// 
        	// jobAbbrechenToolStripMenuItem
        	// 
        	this.jobAbbrechenToolStripMenuItem.Name = "jobAbbrechenToolStripMenuItem";
        	this.jobAbbrechenToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
        	this.jobAbbrechenToolStripMenuItem.Text = "Job &Abbrechen";
        	this.jobAbbrechenToolStripMenuItem.Click += new System.EventHandler(this.JobAbbrechenToolStripMenuItemClick);
        	// 
        	// FSWNewJob
        	// 
        	this.FSWNewJob.EnableRaisingEvents = true;
        	this.FSWNewJob.NotifyFilter = ((System.IO.NotifyFilters)((System.IO.NotifyFilters.CreationTime
			| System.IO.NotifyFilters.FileName)));
        	this.FSWNewJob.SynchronizingObject = this;
        	this.FSWNewJob.Created += new System.IO.FileSystemEventHandler(this.FSWNewJob_Created);
        	this.FSWNewJob.Renamed += new System.IO.RenamedEventHandler(this.FSWNewJob_Renamed);
        	// 
        	// JobTimer
        	// 
        	this.JobTimer.Enabled = true;
        	this.JobTimer.Interval = 10000;
        	this.JobTimer.Tick += new System.EventHandler(this.JobTimerTick);
        	// 
        	// JobTimerBackgroudWorker
        	// 
        	this.JobTimerBackgroudWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.JobTimerBackgroudWorkerDoWork);
        	// 
        	// JobsFrm
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.ClientSize = new System.Drawing.Size(663, 375);
        	this.Controls.Add(this.dataGridView1);
        	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        	this.Name = "JobsFrm";
        	this.ShowInTaskbar = false;
        	this.Text = "JobsFrm";
        	this.Load += new System.EventHandler(this.JobsFrm_Load);
        	((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
        	this.JobMenu.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.FSWNewJob)).EndInit();
        	this.ResumeLayout(false);
        }
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.IO.FileSystemWatcher FSWNewJob;
        #endregion
        private System.Windows.Forms.ContextMenuStrip JobMenu;
        private System.Windows.Forms.ToolStripMenuItem fehlerAnzeigenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jobFileAnzeigenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jobAbbrechenToolStripMenuItem;
        private System.Windows.Forms.Timer JobTimer;
        private System.ComponentModel.BackgroundWorker JobTimerBackgroudWorker;
    }
}
