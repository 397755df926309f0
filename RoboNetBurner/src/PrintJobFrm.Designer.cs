using System.ComponentModel;
using System.Windows.Forms;

namespace RoboNetBurner
{
    partial class PrintJobFrm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintJobFrm));
            btn_start = new Button();
            label1 = new Label();
            num_copies = new NumericUpDown();
            cb_medientypen = new ComboBox();
            cb_RoboterNamen = new ComboBox();
            radio_LoadBalancing = new RadioButton();
            radio_singleRobot = new RadioButton();
            groupBox2 = new GroupBox();
            PreviewTimer = new Timer(components);
            pictureBox1 = new PictureBox();
            backgroundWorkerDirSize = new System.ComponentModel.BackgroundWorker();
            groupBox1 = new GroupBox();
            label6 = new Label();
            cb_printfile = new ComboBox();
            rb_print_form = new RadioButton();
            rb_print_self = new RadioButton();
            grp_DruckFormular = new GroupBox();
            lbl_z6 = new Label();
            tb_z6 = new TextBox();
            lbl_z5 = new Label();
            tb_z5 = new TextBox();
            lbl_z4 = new Label();
            tb_z4 = new TextBox();
            lbl_z3 = new Label();
            tb_z3 = new TextBox();
            lbl_z2 = new Label();
            tb_z2 = new TextBox();
            lbl_z1 = new Label();
            tb_z1 = new TextBox();
            grp_DruckBild = new GroupBox();
            tb_Druckdatei = new TextBox();
            btn_print = new Button();
            ((System.ComponentModel.ISupportInitialize)num_copies).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            groupBox1.SuspendLayout();
            grp_DruckFormular.SuspendLayout();
            grp_DruckBild.SuspendLayout();
            SuspendLayout();
            // 
            // btn_start
            // 
            resources.ApplyResources(btn_start, "btn_start");
            btn_start.Name = "btn_start";
            btn_start.Tag = "primary";
            btn_start.UseVisualStyleBackColor = true;
            btn_start.Click += btn_start_Click;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // num_copies
            // 
            resources.ApplyResources(num_copies, "num_copies");
            num_copies.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            num_copies.Name = "num_copies";
            num_copies.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cb_medientypen
            // 
            cb_medientypen.AutoCompleteMode = AutoCompleteMode.Suggest;
            cb_medientypen.AutoCompleteSource = AutoCompleteSource.ListItems;
            cb_medientypen.FormattingEnabled = true;
            resources.ApplyResources(cb_medientypen, "cb_medientypen");
            cb_medientypen.Name = "cb_medientypen";
            cb_medientypen.SelectedIndexChanged += cb_medientypen_SelectedIndexChanged;
            // 
            // cb_RoboterNamen
            // 
            cb_RoboterNamen.FormattingEnabled = true;
            resources.ApplyResources(cb_RoboterNamen, "cb_RoboterNamen");
            cb_RoboterNamen.Name = "cb_RoboterNamen";
            cb_RoboterNamen.MouseClick += cb_RoboterNamen_MouseClick;
            // 
            // radio_LoadBalancing
            // 
            resources.ApplyResources(radio_LoadBalancing, "radio_LoadBalancing");
            radio_LoadBalancing.Name = "radio_LoadBalancing";
            radio_LoadBalancing.UseVisualStyleBackColor = true;
            // 
            // radio_singleRobot
            // 
            resources.ApplyResources(radio_singleRobot, "radio_singleRobot");
            radio_singleRobot.Checked = true;
            radio_singleRobot.Name = "radio_singleRobot";
            radio_singleRobot.TabStop = true;
            radio_singleRobot.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Controls.Add(cb_RoboterNamen);
            groupBox2.Controls.Add(radio_LoadBalancing);
            groupBox2.Controls.Add(radio_singleRobot);
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // PreviewTimer
            // 
            PreviewTimer.Interval = 1000;
            PreviewTimer.Tick += PreviewTimer_Tick;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click;
            pictureBox1.DoubleClick += pictureBox1_DoubleClick;
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(cb_printfile);
            groupBox1.Controls.Add(rb_print_form);
            groupBox1.Controls.Add(rb_print_self);
            groupBox1.Controls.Add(grp_DruckFormular);
            groupBox1.Controls.Add(grp_DruckBild);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // cb_printfile
            // 
            cb_printfile.FormattingEnabled = true;
            resources.ApplyResources(cb_printfile, "cb_printfile");
            cb_printfile.Name = "cb_printfile";
            cb_printfile.SelectedIndexChanged += cb_printfile_SelectedIndexChanged;
            // 
            // rb_print_form
            // 
            resources.ApplyResources(rb_print_form, "rb_print_form");
            rb_print_form.Checked = true;
            rb_print_form.Name = "rb_print_form";
            rb_print_form.TabStop = true;
            rb_print_form.UseVisualStyleBackColor = true;
            rb_print_form.CheckedChanged += rb_print_form_CheckedChanged;
            // 
            // rb_print_self
            // 
            resources.ApplyResources(rb_print_self, "rb_print_self");
            rb_print_self.Name = "rb_print_self";
            rb_print_self.TabStop = true;
            rb_print_self.UseVisualStyleBackColor = true;
            rb_print_self.CheckedChanged += rb_print_self_CheckedChanged;
            // 
            // grp_DruckFormular
            // 
            grp_DruckFormular.Controls.Add(lbl_z6);
            grp_DruckFormular.Controls.Add(tb_z6);
            grp_DruckFormular.Controls.Add(lbl_z5);
            grp_DruckFormular.Controls.Add(tb_z5);
            grp_DruckFormular.Controls.Add(lbl_z4);
            grp_DruckFormular.Controls.Add(tb_z4);
            grp_DruckFormular.Controls.Add(lbl_z3);
            grp_DruckFormular.Controls.Add(tb_z3);
            grp_DruckFormular.Controls.Add(lbl_z2);
            grp_DruckFormular.Controls.Add(tb_z2);
            grp_DruckFormular.Controls.Add(lbl_z1);
            grp_DruckFormular.Controls.Add(tb_z1);
            resources.ApplyResources(grp_DruckFormular, "grp_DruckFormular");
            grp_DruckFormular.Name = "grp_DruckFormular";
            grp_DruckFormular.TabStop = false;
            // 
            // lbl_z6
            // 
            resources.ApplyResources(lbl_z6, "lbl_z6");
            lbl_z6.FlatStyle = FlatStyle.Flat;
            lbl_z6.Name = "lbl_z6";
            // 
            // tb_z6
            // 
            resources.ApplyResources(tb_z6, "tb_z6");
            tb_z6.Name = "tb_z6";
            // 
            // lbl_z5
            // 
            resources.ApplyResources(lbl_z5, "lbl_z5");
            lbl_z5.FlatStyle = FlatStyle.Flat;
            lbl_z5.Name = "lbl_z5";
            // 
            // tb_z5
            // 
            resources.ApplyResources(tb_z5, "tb_z5");
            tb_z5.Name = "tb_z5";
            // 
            // lbl_z4
            // 
            resources.ApplyResources(lbl_z4, "lbl_z4");
            lbl_z4.Name = "lbl_z4";
            // 
            // tb_z4
            // 
            resources.ApplyResources(tb_z4, "tb_z4");
            tb_z4.Name = "tb_z4";
            // 
            // lbl_z3
            // 
            resources.ApplyResources(lbl_z3, "lbl_z3");
            lbl_z3.Name = "lbl_z3";
            // 
            // tb_z3
            // 
            resources.ApplyResources(tb_z3, "tb_z3");
            tb_z3.Name = "tb_z3";
            // 
            // lbl_z2
            // 
            resources.ApplyResources(lbl_z2, "lbl_z2");
            lbl_z2.Name = "lbl_z2";
            // 
            // tb_z2
            // 
            resources.ApplyResources(tb_z2, "tb_z2");
            tb_z2.Name = "tb_z2";
            // 
            // lbl_z1
            // 
            resources.ApplyResources(lbl_z1, "lbl_z1");
            lbl_z1.Name = "lbl_z1";
            // 
            // tb_z1
            // 
            resources.ApplyResources(tb_z1, "tb_z1");
            tb_z1.Name = "tb_z1";
            tb_z1.Leave += tb_z1_Leave;
            // 
            // grp_DruckBild
            // 
            grp_DruckBild.Controls.Add(tb_Druckdatei);
            grp_DruckBild.Controls.Add(btn_print);
            resources.ApplyResources(grp_DruckBild, "grp_DruckBild");
            grp_DruckBild.Name = "grp_DruckBild";
            grp_DruckBild.TabStop = false;
            // 
            // tb_Druckdatei
            // 
            resources.ApplyResources(tb_Druckdatei, "tb_Druckdatei");
            tb_Druckdatei.Name = "tb_Druckdatei";
            // 
            // btn_print
            // 
            resources.ApplyResources(btn_print, "btn_print");
            btn_print.Name = "btn_print";
            btn_print.UseVisualStyleBackColor = true;
            btn_print.Click += btn_print_Click;
            // 
            // PrintJobFrm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Controls.Add(pictureBox1);
            Controls.Add(groupBox2);
            Controls.Add(cb_medientypen);
            Controls.Add(num_copies);
            Controls.Add(label1);
            Controls.Add(btn_start);
            KeyPreview = true;
            Name = "PrintJobFrm";
            ShowInTaskbar = false;
            Load += JobFrm_Load;
            KeyPress += JobFrm_KeyPress;
            ((System.ComponentModel.ISupportInitialize)num_copies).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            grp_DruckFormular.ResumeLayout(false);
            grp_DruckFormular.PerformLayout();
            grp_DruckBild.ResumeLayout(false);
            grp_DruckBild.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Button btn_start;
        private Label label1;
        private NumericUpDown num_copies;
        private ComboBox cb_medientypen;
        private ComboBox cb_RoboterNamen;
        private RadioButton radio_LoadBalancing;
        private RadioButton radio_singleRobot;
        private GroupBox groupBox2;
        private Timer PreviewTimer;
        private PictureBox pictureBox1;
        public System.ComponentModel.BackgroundWorker backgroundWorkerDirSize;
        private GroupBox groupBox1;
        private Label label6;
        private ComboBox cb_printfile;
        private RadioButton rb_print_form;
        private RadioButton rb_print_self;
        private GroupBox grp_DruckFormular;
        private Label lbl_z6;
        private TextBox tb_z6;
        private Label lbl_z5;
        private TextBox tb_z5;
        private Label lbl_z4;
        private TextBox tb_z4;
        private Label lbl_z3;
        private TextBox tb_z3;
        private Label lbl_z2;
        private TextBox tb_z2;
        private Label lbl_z1;
        private TextBox tb_z1;
        private GroupBox grp_DruckBild;
        private TextBox tb_Druckdatei;
        private Button btn_print;

    }
}
