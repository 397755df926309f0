/*
 * Shows the text of one job file: on load it reads the file named in the constructor from
 * StartForm.PTBurnPfad and appends each line to textBox1, and pressing Escape closes the form.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RoboNetBurner
{
    public partial class JobFileFrm : RoboterStatus.IxnotorForm
    {
        #region Private Members
        private string _JobFile = "";     
        #endregion
        #region Constructur
        public JobFileFrm(string JobFileName)
        {
            // Only a file name is expected here; Load joins it to StartForm.PTBurnPfad with a
            // backslash.
            _JobFile = JobFileName;
            InitializeComponent();
        }
        #endregion

        #region Formload


        private void JobFileFrm_Load(object sender, EventArgs e)
        {
            try
            {
                using StreamReader sr = new StreamReader(StartForm.PTBurnPfad + "\\" + _JobFile);
                String textzeile = "";
                while ((textzeile = sr.ReadLine()) != null)
                {
                    try
                    {
                        textBox1.Text += textzeile + Environment.NewLine;

                    }
                    catch (Exception)
                    {

                    }
                }
                sr.Close();
            }
            catch (Exception ex)
            {
                // If opening or reading fails, the message is appended after any lines already
                // shown, so a partly read file is followed by the error text.
                textBox1.Text += ex.Message;
            }
            textBox1.SelectedText = "";
        }
        #endregion 
        #region Taste gedrückt
        private void JobFileFrm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                this.Close();
            }
        }
        #endregion

        
    }
}
