/*
 * Shows a robot's ini file as plain text in textBox1, with the robot name in the window title. The
 * load handler reads the whole file at once and, if anything throws, shows a German notice with
 * the exception message instead; Escape closes the form.
 */
using System;
using System.Windows.Forms;
using RoboterStatus;
using System.IO;

namespace RoboNetBurner
{
    public partial class FormIniShow : IxnotorForm
    {
        string _RoboterIniFile = "";
        string _RoboterName = "";

        public FormIniShow(string RoboterIniFile, string RoboterName)
        {
            InitializeComponent();
            _RoboterIniFile = RoboterIniFile;
            _RoboterName = RoboterName;
            this.Text = "Ini: " + _RoboterName;
        }

        private void FormIniShow_Load(object sender, EventArgs e)
        {
            try
            {
                // The using block closes the reader straight after ReadToEnd, so the file is held
                // open only for the read.
                using (StreamReader inifile = new StreamReader(_RoboterIniFile))
                    textBox1.Text = inifile.ReadToEnd();
            }
            catch (Exception ex)
            {
                textBox1.Text = "Die Ini-Datei kann gerade nicht gelesen werden: " + ex.Message;
            }
        }

        private void FormIniShow_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape.
            if (e.KeyChar == 27)
            {
                this.Close();
            }
        }
    }
}
