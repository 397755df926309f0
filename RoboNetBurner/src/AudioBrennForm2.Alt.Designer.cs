namespace RoboNetBurner
{
    partial class AudioBrennForm2
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioBrennForm2));
            this.lb_megabyte = new System.Windows.Forms.Label();
            this.lb_maxMB = new System.Windows.Forms.Label();
            this.lb_0MB = new System.Windows.Forms.Label();
            this.pg_datenmenge = new System.Windows.Forms.ProgressBar();
            this.num_copies = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_start = new System.Windows.Forms.Button();
            this.tabelle_lieder = new System.Windows.Forms.DataGridView();
            this.Liedname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Spieldauer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PreGrap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cb_RoboterNamen = new System.Windows.Forms.ComboBox();
            this.radio_LoadBalancing = new System.Windows.Forms.RadioButton();
            this.radio_singleRobot = new System.Windows.Forms.RadioButton();
            this.tb_VolumeName = new System.Windows.Forms.TextBox();
            this.labelVolume = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PreviewTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cb_printfile = new System.Windows.Forms.ComboBox();
            this.rb_print_form = new System.Windows.Forms.RadioButton();
            this.rb_print_self = new System.Windows.Forms.RadioButton();
            this.rb_print_no = new System.Windows.Forms.RadioButton();
            this.grp_DruckFormular = new System.Windows.Forms.GroupBox();
            this.lbl_z6 = new System.Windows.Forms.Label();
            this.tb_z6 = new System.Windows.Forms.TextBox();
            this.lbl_z5 = new System.Windows.Forms.Label();
            this.tb_z5 = new System.Windows.Forms.TextBox();
            this.lbl_z4 = new System.Windows.Forms.Label();
            this.tb_z4 = new System.Windows.Forms.TextBox();
            this.lbl_z3 = new System.Windows.Forms.Label();
            this.tb_z3 = new System.Windows.Forms.TextBox();
            this.lbl_z2 = new System.Windows.Forms.Label();
            this.tb_z2 = new System.Windows.Forms.TextBox();
            this.lbl_z1 = new System.Windows.Forms.Label();
            this.tb_z1 = new System.Windows.Forms.TextBox();
            this.grp_DruckBild = new System.Windows.Forms.GroupBox();
            this.tb_Druckdatei = new System.Windows.Forms.TextBox();
            this.btn_print = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_copies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabelle_lieder)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.grp_DruckFormular.SuspendLayout();
            this.grp_DruckBild.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_megabyte
            // 
            resources.ApplyResources(this.lb_megabyte, "lb_megabyte");
            this.lb_megabyte.Name = "lb_megabyte";
            // 
            // lb_maxMB
            // 
            resources.ApplyResources(this.lb_maxMB, "lb_maxMB");
            this.lb_maxMB.Name = "lb_maxMB";
            // 
            // lb_0MB
            // 
            resources.ApplyResources(this.lb_0MB, "lb_0MB");
            this.lb_0MB.Name = "lb_0MB";
            // 
            // pg_datenmenge
            // 
            resources.ApplyResources(this.pg_datenmenge, "pg_datenmenge");
            this.pg_datenmenge.Maximum = 79;
            this.pg_datenmenge.Name = "pg_datenmenge";
            // 
            // num_copies
            // 
            resources.ApplyResources(this.num_copies, "num_copies");
            this.num_copies.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_copies.Name = "num_copies";
            this.num_copies.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btn_start
            // 
            resources.ApplyResources(this.btn_start, "btn_start");
            this.btn_start.Name = "btn_start";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // tabelle_lieder
            // 
            this.tabelle_lieder.AllowDrop = true;
            this.tabelle_lieder.AllowUserToAddRows = false;
            this.tabelle_lieder.AllowUserToOrderColumns = true;
            resources.ApplyResources(this.tabelle_lieder, "tabelle_lieder");
            this.tabelle_lieder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tabelle_lieder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Liedname,
            this.Spieldauer,
            this.PreGrap});
            this.tabelle_lieder.ContextMenuStrip = this.contextMenuStrip1;
            this.tabelle_lieder.Name = "tabelle_lieder";
            this.tabelle_lieder.ReadOnly = true;
            this.tabelle_lieder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Liedname
            // 
            this.Liedname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Liedname, "Liedname");
            this.Liedname.MaxInputLength = 3000;
            this.Liedname.Name = "Liedname";
            this.Liedname.ReadOnly = true;
            // 
            // Spieldauer
            // 
            this.Spieldauer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Spieldauer.FillWeight = 10F;
            resources.ApplyResources(this.Spieldauer, "Spieldauer");
            this.Spieldauer.MaxInputLength = 100;
            this.Spieldauer.Name = "Spieldauer";
            this.Spieldauer.ReadOnly = true;
            // 
            // PreGrap
            // 
            this.PreGrap.FillWeight = 1F;
            resources.ApplyResources(this.PreGrap, "PreGrap");
            this.PreGrap.MaxInputLength = 5;
            this.PreGrap.Name = "PreGrap";
            this.PreGrap.ReadOnly = true;
            this.PreGrap.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PreGrap.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.löschenToolStripMenuItem,
            this.hinzufügenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            resources.ApplyResources(this.löschenToolStripMenuItem, "löschenToolStripMenuItem");
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // hinzufügenToolStripMenuItem
            // 
            this.hinzufügenToolStripMenuItem.Name = "hinzufügenToolStripMenuItem";
            resources.ApplyResources(this.hinzufügenToolStripMenuItem, "hinzufügenToolStripMenuItem");
            this.hinzufügenToolStripMenuItem.Click += new System.EventHandler(this.hinzufügenToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cb_RoboterNamen);
            this.groupBox2.Controls.Add(this.radio_LoadBalancing);
            this.groupBox2.Controls.Add(this.radio_singleRobot);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cb_RoboterNamen
            // 
            this.cb_RoboterNamen.FormattingEnabled = true;
            resources.ApplyResources(this.cb_RoboterNamen, "cb_RoboterNamen");
            this.cb_RoboterNamen.Name = "cb_RoboterNamen";
            this.cb_RoboterNamen.Click += new System.EventHandler(this.cb_RoboterNamen_Click);
            // 
            // radio_LoadBalancing
            // 
            resources.ApplyResources(this.radio_LoadBalancing, "radio_LoadBalancing");
            this.radio_LoadBalancing.Name = "radio_LoadBalancing";
            this.radio_LoadBalancing.UseVisualStyleBackColor = true;
            // 
            // radio_singleRobot
            // 
            resources.ApplyResources(this.radio_singleRobot, "radio_singleRobot");
            this.radio_singleRobot.Checked = true;
            this.radio_singleRobot.Name = "radio_singleRobot";
            this.radio_singleRobot.TabStop = true;
            this.radio_singleRobot.UseVisualStyleBackColor = true;
            // 
            // tb_VolumeName
            // 
            resources.ApplyResources(this.tb_VolumeName, "tb_VolumeName");
            this.tb_VolumeName.Name = "tb_VolumeName";
            // 
            // labelVolume
            // 
            resources.ApplyResources(this.labelVolume, "labelVolume");
            this.labelVolume.Name = "labelVolume";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // PreviewTimer
            // 
            this.PreviewTimer.Interval = 1000;
            this.PreviewTimer.Tick += new System.EventHandler(this.PreviewTimer_Tick);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cb_printfile);
            this.groupBox1.Controls.Add(this.rb_print_form);
            this.groupBox1.Controls.Add(this.rb_print_self);
            this.groupBox1.Controls.Add(this.rb_print_no);
            this.groupBox1.Controls.Add(this.grp_DruckFormular);
            this.groupBox1.Controls.Add(this.grp_DruckBild);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cb_printfile
            // 
            this.cb_printfile.FormattingEnabled = true;
            resources.ApplyResources(this.cb_printfile, "cb_printfile");
            this.cb_printfile.Name = "cb_printfile";
            this.cb_printfile.SelectedIndexChanged += new System.EventHandler(this.cb_printfile_SelectedIndexChanged);
            // 
            // rb_print_form
            // 
            resources.ApplyResources(this.rb_print_form, "rb_print_form");
            this.rb_print_form.Checked = true;
            this.rb_print_form.Name = "rb_print_form";
            this.rb_print_form.TabStop = true;
            this.rb_print_form.UseVisualStyleBackColor = true;
            this.rb_print_form.CheckedChanged += new System.EventHandler(this.rb_print_form_CheckedChanged);
            // 
            // rb_print_self
            // 
            resources.ApplyResources(this.rb_print_self, "rb_print_self");
            this.rb_print_self.Name = "rb_print_self";
            this.rb_print_self.TabStop = true;
            this.rb_print_self.UseVisualStyleBackColor = true;
            this.rb_print_self.CheckedChanged += new System.EventHandler(this.rb_print_self_CheckedChanged);
            // 
            // rb_print_no
            // 
            resources.ApplyResources(this.rb_print_no, "rb_print_no");
            this.rb_print_no.Name = "rb_print_no";
            this.rb_print_no.UseVisualStyleBackColor = true;
            this.rb_print_no.CheckedChanged += new System.EventHandler(this.rb_print_no_CheckedChanged);
            // 
            // grp_DruckFormular
            // 
            this.grp_DruckFormular.Controls.Add(this.lbl_z6);
            this.grp_DruckFormular.Controls.Add(this.tb_z6);
            this.grp_DruckFormular.Controls.Add(this.lbl_z5);
            this.grp_DruckFormular.Controls.Add(this.tb_z5);
            this.grp_DruckFormular.Controls.Add(this.lbl_z4);
            this.grp_DruckFormular.Controls.Add(this.tb_z4);
            this.grp_DruckFormular.Controls.Add(this.lbl_z3);
            this.grp_DruckFormular.Controls.Add(this.tb_z3);
            this.grp_DruckFormular.Controls.Add(this.lbl_z2);
            this.grp_DruckFormular.Controls.Add(this.tb_z2);
            this.grp_DruckFormular.Controls.Add(this.lbl_z1);
            this.grp_DruckFormular.Controls.Add(this.tb_z1);
            resources.ApplyResources(this.grp_DruckFormular, "grp_DruckFormular");
            this.grp_DruckFormular.Name = "grp_DruckFormular";
            this.grp_DruckFormular.TabStop = false;
            // 
            // lbl_z6
            // 
            resources.ApplyResources(this.lbl_z6, "lbl_z6");
            this.lbl_z6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_z6.Name = "lbl_z6";
            // 
            // tb_z6
            // 
            resources.ApplyResources(this.tb_z6, "tb_z6");
            this.tb_z6.Name = "tb_z6";
            // 
            // lbl_z5
            // 
            resources.ApplyResources(this.lbl_z5, "lbl_z5");
            this.lbl_z5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_z5.Name = "lbl_z5";
            // 
            // tb_z5
            // 
            resources.ApplyResources(this.tb_z5, "tb_z5");
            this.tb_z5.Name = "tb_z5";
            // 
            // lbl_z4
            // 
            resources.ApplyResources(this.lbl_z4, "lbl_z4");
            this.lbl_z4.Name = "lbl_z4";
            // 
            // tb_z4
            // 
            resources.ApplyResources(this.tb_z4, "tb_z4");
            this.tb_z4.Name = "tb_z4";
            // 
            // lbl_z3
            // 
            resources.ApplyResources(this.lbl_z3, "lbl_z3");
            this.lbl_z3.Name = "lbl_z3";
            // 
            // tb_z3
            // 
            resources.ApplyResources(this.tb_z3, "tb_z3");
            this.tb_z3.Name = "tb_z3";
            // 
            // lbl_z2
            // 
            resources.ApplyResources(this.lbl_z2, "lbl_z2");
            this.lbl_z2.Name = "lbl_z2";
            // 
            // tb_z2
            // 
            resources.ApplyResources(this.tb_z2, "tb_z2");
            this.tb_z2.Name = "tb_z2";
            // 
            // lbl_z1
            // 
            resources.ApplyResources(this.lbl_z1, "lbl_z1");
            this.lbl_z1.Name = "lbl_z1";
            // 
            // tb_z1
            // 
            resources.ApplyResources(this.tb_z1, "tb_z1");
            this.tb_z1.Name = "tb_z1";
            this.tb_z1.Leave += new System.EventHandler(this.tb_z1_Leave);
            // 
            // grp_DruckBild
            // 
            this.grp_DruckBild.Controls.Add(this.tb_Druckdatei);
            this.grp_DruckBild.Controls.Add(this.btn_print);
            resources.ApplyResources(this.grp_DruckBild, "grp_DruckBild");
            this.grp_DruckBild.Name = "grp_DruckBild";
            this.grp_DruckBild.TabStop = false;
            // 
            // tb_Druckdatei
            // 
            resources.ApplyResources(this.tb_Druckdatei, "tb_Druckdatei");
            this.tb_Druckdatei.Name = "tb_Druckdatei";
            // 
            // btn_print
            // 
            resources.ApplyResources(this.btn_print, "btn_print");
            this.btn_print.Name = "btn_print";
            this.btn_print.UseVisualStyleBackColor = true;
            this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
            // 
            // AudioBrennForm2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tb_VolumeName);
            this.Controls.Add(this.labelVolume);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.tabelle_lieder);
            this.Controls.Add(this.lb_0MB);
            this.Controls.Add(this.num_copies);
            this.Controls.Add(this.btn_start);
            this.Controls.Add(this.lb_megabyte);
            this.Controls.Add(this.lb_maxMB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pg_datenmenge);
            this.KeyPreview = true;
            this.Name = "AudioBrennForm2";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AudioBrennForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AudioBrennForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.num_copies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabelle_lieder)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grp_DruckFormular.ResumeLayout(false);
            this.grp_DruckFormular.PerformLayout();
            this.grp_DruckBild.ResumeLayout(false);
            this.grp_DruckBild.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lb_megabyte;
        private System.Windows.Forms.Label lb_maxMB;
        private System.Windows.Forms.Label lb_0MB;
        private System.Windows.Forms.ProgressBar pg_datenmenge;
        private System.Windows.Forms.NumericUpDown num_copies;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_start;
        private System.Windows.Forms.DataGridView tabelle_lieder;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hinzufügenToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Liedname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Spieldauer;
        private System.Windows.Forms.DataGridViewTextBoxColumn PreGrap;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cb_RoboterNamen;
        private System.Windows.Forms.RadioButton radio_LoadBalancing;
        private System.Windows.Forms.RadioButton radio_singleRobot;
        private System.Windows.Forms.TextBox tb_VolumeName;
        private System.Windows.Forms.Label labelVolume;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Timer PreviewTimer;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cb_printfile;
        private System.Windows.Forms.RadioButton rb_print_form;
        private System.Windows.Forms.RadioButton rb_print_self;
        private System.Windows.Forms.RadioButton rb_print_no;
        private System.Windows.Forms.GroupBox grp_DruckFormular;
        private System.Windows.Forms.Label lbl_z6;
        private System.Windows.Forms.TextBox tb_z6;
        private System.Windows.Forms.Label lbl_z5;
        private System.Windows.Forms.TextBox tb_z5;
        private System.Windows.Forms.Label lbl_z4;
        private System.Windows.Forms.TextBox tb_z4;
        private System.Windows.Forms.Label lbl_z3;
        private System.Windows.Forms.TextBox tb_z3;
        private System.Windows.Forms.Label lbl_z2;
        private System.Windows.Forms.TextBox tb_z2;
        private System.Windows.Forms.Label lbl_z1;
        private System.Windows.Forms.TextBox tb_z1;
        private System.Windows.Forms.GroupBox grp_DruckBild;
        private System.Windows.Forms.TextBox tb_Druckdatei;
        private System.Windows.Forms.Button btn_print;
    }
}
