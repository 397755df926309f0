/*
 * Loads a job file from the burner directory into a read-only text box when the form opens, shows
 * an error line if the file cannot be read, and closes on Escape.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace RoboNetBurner
{
    public partial class JobFileFrm : RoboterStatus.IxnotorForm
    {

        private string _JobFile = "";

        public JobFileFrm(string JobFileName)
        {
            // The name is taken relative to StartForm.PTBurnPfad when the form loads.
            this._JobFile = JobFileName;
            InitializeComponent();
        }

        private void JobFileFrm_Load(object sender, EventArgs e)
        {
            var sb = new StringBuilder();

            try
            {
                // The share flags let the file be read while another process still holds it open
                // for writing or deleting.
                using (var fs = new FileStream(StartForm.PTBurnPfad + "\\" + _JobFile,
                                               FileMode.Open, FileAccess.Read,
                                               FileShare.ReadWrite | FileShare.Delete))
                using (var sr = new StreamReader(fs))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                        sb.Append(line).Append(Environment.NewLine);
                }
            }
            catch (IOException ex)
            {
                // If reading fails partway, the lines read so far stay in the box and the message
                // follows them.
                sb.Append("Die Datei kann gerade nicht gelesen werden: " + ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                sb.Append("Die Datei kann gerade nicht gelesen werden: " + ex.Message);
            }

            this.textBox1.Text = sb.ToString();
            this.textBox1.SelectedText = "";
        }

        private void JobFileFrm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape, and KeyPreview routes it to the form first.
            if (e.KeyChar == 27) { this.Close(); }
        }


    }
}
