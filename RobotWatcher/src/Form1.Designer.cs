namespace RobotWatcher
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.IniCopyTimer = new System.Windows.Forms.Timer(this.components);
            this.pTBurnInformationenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serverInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pTBurnIniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.beendenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.überToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.verbrauchsmaterialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.matrixControl1 = new MatrixLib.MatrixControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.IniTicker = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusErrorLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // IniCopyTimer
            // 
            this.IniCopyTimer.Enabled = true;
            this.IniCopyTimer.Interval = 2000;
            this.IniCopyTimer.Tick += new System.EventHandler(this.IniCopyTimer_Tick);
            // 
            // pTBurnInformationenToolStripMenuItem
            // 
            this.pTBurnInformationenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serverInformationToolStripMenuItem,
            this.pTBurnIniToolStripMenuItem});
            this.pTBurnInformationenToolStripMenuItem.Name = "pTBurnInformationenToolStripMenuItem";
            resources.ApplyResources(this.pTBurnInformationenToolStripMenuItem, "pTBurnInformationenToolStripMenuItem");
            // 
            // serverInformationToolStripMenuItem
            // 
            this.serverInformationToolStripMenuItem.Name = "serverInformationToolStripMenuItem";
            resources.ApplyResources(this.serverInformationToolStripMenuItem, "serverInformationToolStripMenuItem");
            this.serverInformationToolStripMenuItem.Click += new System.EventHandler(this.serverInformationToolStripMenuItem_Click);
            // 
            // pTBurnIniToolStripMenuItem
            // 
            this.pTBurnIniToolStripMenuItem.Name = "pTBurnIniToolStripMenuItem";
            resources.ApplyResources(this.pTBurnIniToolStripMenuItem, "pTBurnIniToolStripMenuItem");
            this.pTBurnIniToolStripMenuItem.Click += new System.EventHandler(this.pTBurnIniToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.pTBurnInformationenToolStripMenuItem,
            this.überToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.einstellungenToolStripMenuItem,
            this.toolStripSeparator1,
            this.beendenToolStripMenuItem1});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            resources.ApplyResources(this.dateiToolStripMenuItem, "dateiToolStripMenuItem");
            // 
            // einstellungenToolStripMenuItem
            // 
            this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            resources.ApplyResources(this.einstellungenToolStripMenuItem, "einstellungenToolStripMenuItem");
            this.einstellungenToolStripMenuItem.Click += new System.EventHandler(this.einstellungenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // beendenToolStripMenuItem1
            // 
            this.beendenToolStripMenuItem1.Name = "beendenToolStripMenuItem1";
            resources.ApplyResources(this.beendenToolStripMenuItem1, "beendenToolStripMenuItem1");
            this.beendenToolStripMenuItem1.Click += new System.EventHandler(this.beendenToolStripMenuItem1_Click);
            // 
            // überToolStripMenuItem
            // 
            this.überToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoToolStripMenuItem,
            this.toolStripMenuItem1,
            this.verbrauchsmaterialToolStripMenuItem});
            this.überToolStripMenuItem.Name = "überToolStripMenuItem";
            resources.ApplyResources(this.überToolStripMenuItem, "überToolStripMenuItem");
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            resources.ApplyResources(this.infoToolStripMenuItem, "infoToolStripMenuItem");
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // verbrauchsmaterialToolStripMenuItem
            // 
            this.verbrauchsmaterialToolStripMenuItem.Name = "verbrauchsmaterialToolStripMenuItem";
            resources.ApplyResources(this.verbrauchsmaterialToolStripMenuItem, "verbrauchsmaterialToolStripMenuItem");
            this.verbrauchsmaterialToolStripMenuItem.Click += new System.EventHandler(this.verbrauchsmaterialToolStripMenuItem_Click);
            // 
            // matrixControl1
            // 
            this.matrixControl1.Direction = MatrixLib.ScrollDirection.LEFT_TO_RIGHT;
            resources.ApplyResources(this.matrixControl1, "matrixControl1");
            this.matrixControl1.Name = "matrixControl1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IniTicker,
            this.toolStripStatusErrorLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // IniTicker
            // 
            this.IniTicker.Name = "IniTicker";
            resources.ApplyResources(this.IniTicker, "IniTicker");
            // 
            // toolStripStatusErrorLabel
            // 
            this.toolStripStatusErrorLabel.Name = "toolStripStatusErrorLabel";
            resources.ApplyResources(this.toolStripStatusErrorLabel, "toolStripStatusErrorLabel");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.matrixControl1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer IniCopyTimer;
        private MatrixLib.MatrixControl matrixControl1;
        private System.Windows.Forms.ToolStripMenuItem pTBurnInformationenToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem serverInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pTBurnIniToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem überToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem verbrauchsmaterialToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel IniTicker;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusErrorLabel;
        private System.Windows.Forms.Panel panel1;
    }
}
