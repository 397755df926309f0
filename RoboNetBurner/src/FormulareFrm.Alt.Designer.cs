using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RoboNetBurner
{
    public partial class FormulareFrm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormulareFrm));
            this.dataGridView1 = new DataGridView();
            this.GrpBox = new GroupBox();
            this.tb_feld6 = new TextBox();
            this.lbl_feld6 = new Label();
            this.tb_formulartitel = new TextBox();
            this.lbl_beschreibgun = new Label();
            this.tb_feld1 = new TextBox();
            this.lbl_feld1 = new Label();
            this.tb_feld5 = new TextBox();
            this.lbl_feld5 = new Label();
            this.tb_feld4 = new TextBox();
            this.lbl_feld4 = new Label();
            this.tb_feld3 = new TextBox();
            this.lbl_feld3 = new Label();
            this.tb_feld2 = new TextBox();
            this.lbl_feld2 = new Label();
            this.AnzFelder_UPDOWN = new NumericUpDown();
            this.label2 = new Label();
            this.button2 = new Button();
            this.tb_labelfrm = new TextBox();
            this.label1 = new Label();
            this.btn_add = new Button();
            this.btn_safe = new Button();
            this.button1 = new Button();
            this.helpProvider1 = new HelpProvider();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.GrpBox.SuspendLayout();
            ((ISupportInitialize)(this.AnzFelder_UPDOWN)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Name = "dataGridView1";
            this.helpProvider1.SetShowHelp(this.dataGridView1, ((bool)(resources.GetObject("dataGridView1.ShowHelp"))));
            // 
            // GrpBox
            // 
            this.GrpBox.Controls.Add(this.tb_feld6);
            this.GrpBox.Controls.Add(this.lbl_feld6);
            this.GrpBox.Controls.Add(this.tb_formulartitel);
            this.GrpBox.Controls.Add(this.lbl_beschreibgun);
            this.GrpBox.Controls.Add(this.tb_feld1);
            this.GrpBox.Controls.Add(this.lbl_feld1);
            this.GrpBox.Controls.Add(this.tb_feld5);
            this.GrpBox.Controls.Add(this.lbl_feld5);
            this.GrpBox.Controls.Add(this.tb_feld4);
            this.GrpBox.Controls.Add(this.lbl_feld4);
            this.GrpBox.Controls.Add(this.tb_feld3);
            this.GrpBox.Controls.Add(this.lbl_feld3);
            this.GrpBox.Controls.Add(this.tb_feld2);
            this.GrpBox.Controls.Add(this.lbl_feld2);
            this.GrpBox.Controls.Add(this.AnzFelder_UPDOWN);
            this.GrpBox.Controls.Add(this.label2);
            this.GrpBox.Controls.Add(this.button2);
            this.GrpBox.Controls.Add(this.tb_labelfrm);
            this.GrpBox.Controls.Add(this.label1);
            this.GrpBox.Controls.Add(this.btn_add);
            resources.ApplyResources(this.GrpBox, "GrpBox");
            this.GrpBox.Name = "GrpBox";
            this.helpProvider1.SetShowHelp(this.GrpBox, ((bool)(resources.GetObject("GrpBox.ShowHelp"))));
            this.GrpBox.TabStop = false;
            // 
            // tb_feld6
            // 
            resources.ApplyResources(this.tb_feld6, "tb_feld6");
            this.tb_feld6.Name = "tb_feld6";
            this.helpProvider1.SetShowHelp(this.tb_feld6, ((bool)(resources.GetObject("tb_feld6.ShowHelp"))));
            // 
            // lbl_feld6
            // 
            resources.ApplyResources(this.lbl_feld6, "lbl_feld6");
            this.lbl_feld6.Name = "lbl_feld6";
            this.helpProvider1.SetShowHelp(this.lbl_feld6, ((bool)(resources.GetObject("lbl_feld6.ShowHelp"))));
            // 
            // tb_formulartitel
            // 
            resources.ApplyResources(this.tb_formulartitel, "tb_formulartitel");
            this.tb_formulartitel.Name = "tb_formulartitel";
            this.helpProvider1.SetShowHelp(this.tb_formulartitel, ((bool)(resources.GetObject("tb_formulartitel.ShowHelp"))));
            // 
            // lbl_beschreibgun
            // 
            resources.ApplyResources(this.lbl_beschreibgun, "lbl_beschreibgun");
            this.lbl_beschreibgun.Name = "lbl_beschreibgun";
            this.helpProvider1.SetShowHelp(this.lbl_beschreibgun, ((bool)(resources.GetObject("lbl_beschreibgun.ShowHelp"))));
            // 
            // tb_feld1
            // 
            resources.ApplyResources(this.tb_feld1, "tb_feld1");
            this.tb_feld1.Name = "tb_feld1";
            this.helpProvider1.SetShowHelp(this.tb_feld1, ((bool)(resources.GetObject("tb_feld1.ShowHelp"))));
            // 
            // lbl_feld1
            // 
            resources.ApplyResources(this.lbl_feld1, "lbl_feld1");
            this.lbl_feld1.Name = "lbl_feld1";
            this.helpProvider1.SetShowHelp(this.lbl_feld1, ((bool)(resources.GetObject("lbl_feld1.ShowHelp"))));
            // 
            // tb_feld5
            // 
            resources.ApplyResources(this.tb_feld5, "tb_feld5");
            this.tb_feld5.Name = "tb_feld5";
            this.helpProvider1.SetShowHelp(this.tb_feld5, ((bool)(resources.GetObject("tb_feld5.ShowHelp"))));
            // 
            // lbl_feld5
            // 
            resources.ApplyResources(this.lbl_feld5, "lbl_feld5");
            this.lbl_feld5.Name = "lbl_feld5";
            this.helpProvider1.SetShowHelp(this.lbl_feld5, ((bool)(resources.GetObject("lbl_feld5.ShowHelp"))));
            // 
            // tb_feld4
            // 
            resources.ApplyResources(this.tb_feld4, "tb_feld4");
            this.tb_feld4.Name = "tb_feld4";
            this.helpProvider1.SetShowHelp(this.tb_feld4, ((bool)(resources.GetObject("tb_feld4.ShowHelp"))));
            // 
            // lbl_feld4
            // 
            resources.ApplyResources(this.lbl_feld4, "lbl_feld4");
            this.lbl_feld4.Name = "lbl_feld4";
            this.helpProvider1.SetShowHelp(this.lbl_feld4, ((bool)(resources.GetObject("lbl_feld4.ShowHelp"))));
            // 
            // tb_feld3
            // 
            resources.ApplyResources(this.tb_feld3, "tb_feld3");
            this.tb_feld3.Name = "tb_feld3";
            this.helpProvider1.SetShowHelp(this.tb_feld3, ((bool)(resources.GetObject("tb_feld3.ShowHelp"))));
            // 
            // lbl_feld3
            // 
            resources.ApplyResources(this.lbl_feld3, "lbl_feld3");
            this.lbl_feld3.Name = "lbl_feld3";
            this.helpProvider1.SetShowHelp(this.lbl_feld3, ((bool)(resources.GetObject("lbl_feld3.ShowHelp"))));
            // 
            // tb_feld2
            // 
            resources.ApplyResources(this.tb_feld2, "tb_feld2");
            this.tb_feld2.Name = "tb_feld2";
            this.helpProvider1.SetShowHelp(this.tb_feld2, ((bool)(resources.GetObject("tb_feld2.ShowHelp"))));
            // 
            // lbl_feld2
            // 
            resources.ApplyResources(this.lbl_feld2, "lbl_feld2");
            this.lbl_feld2.Name = "lbl_feld2";
            this.helpProvider1.SetShowHelp(this.lbl_feld2, ((bool)(resources.GetObject("lbl_feld2.ShowHelp"))));
            // 
            // AnzFelder_UPDOWN
            // 
            resources.ApplyResources(this.AnzFelder_UPDOWN, "AnzFelder_UPDOWN");
            this.AnzFelder_UPDOWN.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.AnzFelder_UPDOWN.Name = "AnzFelder_UPDOWN";
            this.helpProvider1.SetShowHelp(this.AnzFelder_UPDOWN, ((bool)(resources.GetObject("AnzFelder_UPDOWN.ShowHelp"))));
            this.AnzFelder_UPDOWN.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.helpProvider1.SetShowHelp(this.button2, ((bool)(resources.GetObject("button2.ShowHelp"))));
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // tb_labelfrm
            // 
            this.helpProvider1.SetHelpKeyword(this.tb_labelfrm, resources.GetString("tb_labelfrm.HelpKeyword"));
            this.helpProvider1.SetHelpString(this.tb_labelfrm, resources.GetString("tb_labelfrm.HelpString"));
            resources.ApplyResources(this.tb_labelfrm, "tb_labelfrm");
            this.tb_labelfrm.Name = "tb_labelfrm";
            this.helpProvider1.SetShowHelp(this.tb_labelfrm, ((bool)(resources.GetObject("tb_labelfrm.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // btn_add
            // 
            resources.ApplyResources(this.btn_add, "btn_add");
            this.btn_add.Name = "btn_add";
            this.helpProvider1.SetShowHelp(this.btn_add, ((bool)(resources.GetObject("btn_add.ShowHelp"))));
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new EventHandler(this.btn_add_Click);
            // 
            // btn_safe
            // 
            resources.ApplyResources(this.btn_safe, "btn_safe");
            this.btn_safe.Name = "btn_safe";
            this.helpProvider1.SetShowHelp(this.btn_safe, ((bool)(resources.GetObject("btn_safe.ShowHelp"))));
            this.btn_safe.UseVisualStyleBackColor = true;
            this.btn_safe.Click += new EventHandler(this.btn_safe_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.helpProvider1.SetShowHelp(this.button1, ((bool)(resources.GetObject("button1.ShowHelp"))));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // FormulareFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btn_safe);
            this.Controls.Add(this.GrpBox);
            this.Controls.Add(this.dataGridView1);
            this.KeyPreview = true;
            this.Name = "FormulareFrm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.Load += new EventHandler(this.FormulareFrm_Load);
            this.KeyDown += new KeyEventHandler(this.FormulareFrm_KeyDown);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.GrpBox.ResumeLayout(false);
            this.GrpBox.PerformLayout();
            ((ISupportInitialize)(this.AnzFelder_UPDOWN)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
