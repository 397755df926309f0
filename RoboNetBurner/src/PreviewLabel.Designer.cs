using System.Drawing;

namespace RoboNetBurner;

partial class PreviewLabel
{
    private System.ComponentModel.IContainer components;
    private PictureBox pictureBox1;
    private System.Windows.Forms.Timer timer1;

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
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewLabel));
        pictureBox1 = new PictureBox();
        timer1 = new System.Windows.Forms.Timer(components);
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        SuspendLayout();
        // 
        // pictureBox1
        // 
        pictureBox1.BorderStyle = BorderStyle.Fixed3D;
        pictureBox1.Dock = DockStyle.Fill;
        pictureBox1.Location = new Point(0, 0);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new Size(292, 273);
        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox1.TabIndex = 0;
        pictureBox1.TabStop = false;
        // 
        // timer1
        // 
        timer1.Interval = 1000;
        timer1.Tick += new EventHandler(timer1_Tick);
        // 
        // PreviewLabel
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(292, 273);
        Controls.Add(pictureBox1);
        Icon = (Icon)resources.GetObject("$this.Icon");
        KeyPreview = true;
        MinimizeBox = false;
        Name = "PreviewLabel";
        Text = "Preview";
        TopMost = true;
        Load += new EventHandler(Preview_Load);
        KeyPress += new KeyPressEventHandler(PreviewLabel_KeyPress);
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        ResumeLayout(false);
    }
}
