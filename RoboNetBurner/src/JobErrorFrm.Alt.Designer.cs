namespace RoboNetBurner
{
    partial class JobErrorFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobErrorFrm));
            this.tb_errorListe = new System.Windows.Forms.TextBox();
            this.tb_ptBox = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.PTLogReader = new System.ComponentModel.BackgroundWorker();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_errorListe
            // 
            this.tb_errorListe.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tb_errorListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_errorListe.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_errorListe.Location = new System.Drawing.Point(0, 0);
            this.tb_errorListe.Multiline = true;
            this.tb_errorListe.Name = "tb_errorListe";
            this.tb_errorListe.ReadOnly = true;
            this.tb_errorListe.Size = new System.Drawing.Size(714, 172);
            this.tb_errorListe.TabIndex = 0;
            this.tb_errorListe.TabStop = false;
            // 
            // tb_ptBox
            // 
            this.tb_ptBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tb_ptBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_ptBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ptBox.Location = new System.Drawing.Point(0, 0);
            this.tb_ptBox.Multiline = true;
            this.tb_ptBox.Name = "tb_ptBox";
            this.tb_ptBox.ReadOnly = true;
            this.tb_ptBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_ptBox.Size = new System.Drawing.Size(714, 400);
            this.tb_ptBox.TabIndex = 1;
            this.tb_ptBox.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tb_errorListe);
            this.splitContainer1.Panel2.Controls.Add(this.tb_ptBox);
            this.splitContainer1.Size = new System.Drawing.Size(714, 576);
            this.splitContainer1.SplitterDistance = 172;
            this.splitContainer1.TabIndex = 2;
            // 
            // PTLogReader
            // 
            this.PTLogReader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PTLogReader_DoWork);
            this.PTLogReader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PTLogReader_RunWorkerCompleted);
            // 
            // JobErrorFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 576);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "JobErrorFrm";
            this.Text = "JobErrorFrm";
            this.Load += new System.EventHandler(this.JobErrorFrm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.JobErrorFrm_KeyPress);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tb_errorListe;
        private System.Windows.Forms.TextBox tb_ptBox;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.ComponentModel.BackgroundWorker PTLogReader;
    }
}
