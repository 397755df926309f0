/*
 * Shows a label preview image; while the file is missing it shows a placeholder, and a one-second
 * timer polls until the image exists. Escape closes the window.
 */
using System.Drawing;
using RoboterStatus;

namespace RoboNetBurner;

public partial class PreviewLabel : IxnotorForm
{
    private readonly string _Vorschaubild = "";
    public PreviewLabel(string VorschauBild)
    {
        InitializeComponent();
        _Vorschaubild = VorschauBild;
    }
    private void Preview_Load(object sender, EventArgs e)
    {
        if(File.Exists(_Vorschaubild))
        {
            pictureBox1.ImageLocation = _Vorschaubild;
        }
        else
        {
            // The placeholder comes from the Resources folder beside the executable.
            pictureBox1.Image = Image.FromFile(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Resources", "NoneFound.png"));
            timer1.Enabled = true;
        }
    }
    private void timer1_Tick(object sender, EventArgs e)
    {
        if(File.Exists(_Vorschaubild))
        {
            pictureBox1.ImageLocation = _Vorschaubild;
            // Stopping the timer keeps the image from being reloaded.
            timer1.Enabled = false;
        }
    }
    private void PreviewLabel_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Character 27 is Escape.
        if(e.KeyChar == (char)27)
        {
            Close();
        }
    }
}
