/*
 * Loads the saved settings into the tabbed controls when the dialog opens and writes them all back
 * to Properties.Settings.Default when the save button is clicked. After a save it creates a Labels
 * folder under StartForm.PTBurnPfad if needed and copies in the default label files from the
 * Resources folder. The smaller handlers pick folders, copy a chosen .std file to the user's
 * application-data folder and keep the enabled state of option groups in step with their check
 * boxes. Load must run before any save, because saving reads every control back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RoboterStatus;
using RoboNetBurner.Resources;

namespace RoboNetBurner
{
    public partial class KonfigFrm : IxnotorForm
    {
        public KonfigFrm()
        {
            InitializeComponent();
        }

        private void btn_select_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog verzeichnis = new FolderBrowserDialog();
            // Only a path longer than five characters is offered as the dialog's start folder;
            // shorter text starts the dialog at its default.
            if (tb_ptburn.Text.Length > 5) verzeichnis.SelectedPath = tb_ptburn.Text;
            if (verzeichnis.ShowDialog() == DialogResult.OK)
            {
                tb_ptburn.Text = verzeichnis.SelectedPath;
            }
            // This check also runs when the dialog was cancelled, so the current text is validated
            // either way. A missing Settings\PTSETUP.INI only warns and the path is kept.
            if (!File.Exists(tb_ptburn.Text + "\\Settings\\PTSETUP.INI"))
            {
                IxnotorDialog.Show(sprache.Konfig_DirError, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            tb_server_ptburn.Text = LokalerPTBurnPfadAufServer();
        }

        /// <summary>
        /// Clicking this button has already set the form's result to OK through its DialogResult
        /// property; a rejected path sets it back to None. The label-template step further down
        /// runs whether or not the settings were saved.
        /// </summary>
        private void btn_safe_Click(object sender, EventArgs e)
        {
            // Paths of eight or more characters are accepted. For example "c:\jobs" has seven
            // characters, so it is rejected and the text box is cleared.
            if (tb_ptburn.Text.Length > 7)
            {
                Properties.Settings.Default.ALSAVOPfad = tb_alsavo_pfad.Text;
                Properties.Settings.Default.PTBurnPath = tb_ptburn.Text;
                // The timeout control allows only 800 to 20000, so the value always fits in an
                // Int16.
                Properties.Settings.Default.TimeOut = Convert.ToInt16(timeout.Value);
                // An empty server path is derived from the local job folder, the same way
                // btn_select fills it.
                if (string.IsNullOrWhiteSpace(tb_server_ptburn.Text)) tb_server_ptburn.Text = StartForm.ServerPfadErmitteln(tb_ptburn.Text);
                Properties.Settings.Default.ServerPTBurn = tb_server_ptburn.Text.Trim();
                Properties.Settings.Default.TestBurn = chk_burntest.Checked;
                Properties.Settings.Default.SPEED_CD = dataspeed.Value;
                Properties.Settings.Default.SPEED_AUDIO = audiospeed.Value;
                Properties.Settings.Default.SPEED_DVDDL = dvdDLspeed.Value;
                Properties.Settings.Default.SPEED_DVD = dvdspeed.Value;
                Properties.Settings.Default.SPEED_BDDL = bd_dl_speed.Value;
                Properties.Settings.Default.SPEED_BD = bd_speed.Value;
                Properties.Settings.Default.PreGrap = num_audioPreGrap.Value;
                Properties.Settings.Default.VolumeName = tb_volumeName.Text;
                Properties.Settings.Default.CloseDisc = chk_CloseDisc.Checked;
                Properties.Settings.Default.VerifyDisc = chk_Verify.Checked;
                Properties.Settings.Default.usePrinterSettings = chk_usePrintOptions.Checked;
                Properties.Settings.Default.PrintQuality = numeric_printquality.Value;
                Properties.Settings.Default.PrintInnerDiam = numeric_InnerDiam.Value;
                Properties.Settings.Default.PrintOuterMargin = numeric_OuterDiam.Value;
                Properties.Settings.Default.LoadBalancing = chk_loadbalance.Checked;
                Properties.Settings.Default.UseLanguageSettings = chk_useLanguages.Checked;
                // After load exactly one radio button is checked, so one of these three lines
                // always sets the language.
                if (rb_german.Checked) { Properties.Settings.Default.Language = "de-DE"; }
                if (rb_francais.Checked) { Properties.Settings.Default.Language = "fr-FR"; }
                if (rb_english.Checked) { Properties.Settings.Default.Language = "en-GB"; }

                try
                {
                    // A failed save is reported but does not stop StartForm.checkPTBurnPath from
                    // running afterwards.
                    Properties.Settings.Default.Save();
                }
                catch (Exception exs)
                {
                    IxnotorDialog.Show(exs.Message, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                StartForm.checkPTBurnPath();
            }
            else
            {
                IxnotorDialog.Show(sprache.Konfig_DirError, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tb_ptburn.Text = "";
                // Nothing was saved, so the form stays open instead of closing with OK.
                DialogResult = DialogResult.None;
            }

            // Standardformular nachziehen
            if (!Directory.Exists(StartForm.PTBurnPfad + "\\Labels\\"))
            {
                // If the folder cannot be created, the copy below also fails and shows a second
                // message.
                try { Directory.CreateDirectory(StartForm.PTBurnPfad + "\\Labels\\"); }
                catch (Exception)
                {
                    IxnotorDialog.Show(sprache.Konfig_Rechte, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Both files are copied only when Labels.xml is missing. An existing Labels.xml skips
            // the copy of standard.std, even if that file is absent.
            if (!File.Exists(StartForm.PTBurnPfad + "\\Labels\\Labels.xml"))
            {
                try
                {
                    File.Copy(Application.StartupPath + "\\Resources\\Labels.xml", StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
                    File.Copy(Application.StartupPath + "\\Resources\\standard.std", StartForm.PTBurnPfad + "\\Labels\\standard.std");
                }
                catch (Exception exs)
                {
                    // Setting this inside the click handler replaces the OK result, so ShowDialog
                    // returns Cancel when the templates could not be copied.
                    DialogResult = DialogResult.Cancel;
                    IxnotorDialog.Show("Die Standard-Formulare konnten nicht nach " + StartForm.PTBurnPfad + "\\Labels kopiert werden: " + exs.Message, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void KonfigFrm_Load(object sender, EventArgs e)
        {
            // The ALSAVO tab is shown only if ALSAVO.std exists in the stored job folder. Its
            // path text box is still filled and saved either way.
            if (!File.Exists(Properties.Settings.Default.PTBurnPath + "\\Labels\\ALSAVO.std"))
            {
                this.tabControl1.TabPages.Remove(this.tabPage5);
            }
            tb_alsavo_pfad.Text = Properties.Settings.Default.ALSAVOPfad;
            tb_ptburn.Text = Properties.Settings.Default.PTBurnPath;
            // NumericUpDown.Value throws when given a value outside Minimum..Maximum, so stored
            // numbers must fall within the designer ranges. For example, the timeout must lie
            // between 800 and 20000.
            timeout.Value = Properties.Settings.Default.TimeOut;
            tb_server_ptburn.Text = Properties.Settings.Default.ServerPTBurn;
            chk_burntest.Checked = Properties.Settings.Default.TestBurn;
            dataspeed.Value = Properties.Settings.Default.SPEED_CD;
            audiospeed.Value = Properties.Settings.Default.SPEED_AUDIO;
            dvdDLspeed.Value = Properties.Settings.Default.SPEED_DVDDL;
            dvdspeed.Value = Properties.Settings.Default.SPEED_DVD;
            bd_dl_speed.Value = Properties.Settings.Default.SPEED_BDDL;
            bd_speed.Value = Properties.Settings.Default.SPEED_BD;
            num_audioPreGrap.Value = Properties.Settings.Default.PreGrap;
            // The label shows the pre-gap seconds times 75, for example 2 shows "(150)". The
            // ValueChanged handler keeps it current afterwards.
            lb_pregrapvalue.Text = "(" + ((int)Properties.Settings.Default.PreGrap * 75).ToString() + ")";
            tb_volumeName.Text = Properties.Settings.Default.VolumeName;
            chk_CloseDisc.Checked = Properties.Settings.Default.CloseDisc;
            chk_Verify.Checked = Properties.Settings.Default.VerifyDisc;
            numeric_printquality.Value = Properties.Settings.Default.PrintQuality;
            numeric_InnerDiam.Value = Properties.Settings.Default.PrintInnerDiam;
            numeric_OuterDiam.Value = Properties.Settings.Default.PrintOuterMargin;
            chk_loadbalance.Checked = Properties.Settings.Default.LoadBalancing;
            // Setting Checked to true raises CheckedChanged, which enables the print group. A
            // false value raises no event, so the group keeps its designer state, which is
            // disabled.
            chk_usePrintOptions.Checked = Properties.Settings.Default.usePrinterSettings;
            chk_useLanguages.Checked = Properties.Settings.Default.UseLanguageSettings;
            switch (Properties.Settings.Default.Language)
            {
                case "de-DE":
                    rb_german.Checked = true;
                    break;
                case "en-GB":
                    rb_english.Checked = true;
                    break;
                case "fr-FR":
                    rb_francais.Checked = true;
                    break;
                // Any unknown or empty language string falls back to German.
                default:
                    rb_german.Checked = true;
                    break;
            }
        }

        private string LokalerPTBurnPfadAufServer()
        {
            return StartForm.ServerPfadErmitteln(tb_ptburn.Text);
        }

        private void btn_formular_select_Click(object sender, EventArgs e)
        {
            FileDialog dateidialog = new OpenFileDialog();
            dateidialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            dateidialog.Filter = "Surething files (*.std)|*.std";
            if (dateidialog.ShowDialog() == DialogResult.OK)
            {
                string oldfile = dateidialog.FileName;

                try
                {
                    // File.Copy without overwrite fails on an existing target, so any earlier
                    // formular.std is deleted first. The chosen file always ends up under that
                    // fixed name.
                    if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "formular.std")))
                    {
                        File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "formular.std"));
                    }
                    File.Copy(oldfile, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "formular.std"));
                }
                catch (Exception ex)
                {
                    IxnotorDialog.Show("Das Formular konnte nicht übernommen werden: " + ex.Message, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void num_audioPreGrap_ValueChanged(object sender, EventArgs e)
        {
            // The cast to int drops decimals. The control's minimum of 1 gives at least "(75)".
            lb_pregrapvalue.Text = "(" + ((int)num_audioPreGrap.Value * 75).ToString() + ")";
        }
        private void btn_ptbunIni_Click(object sender, EventArgs e)
        {
            // The INI file is opened in a viewer only. Nothing in it is written back from here.
            using FormIniShow confighow = new FormIniShow(StartForm.PTBurnPfad + "\\Settings\\PTSETUP.INI", "PT Setup.INI - SHOW ONLY");
            confighow.ShowDialog();
        }

        private void chk_usePrintOptions_CheckedChanged(object sender, EventArgs e)
        {
            // The print margins and quality can only be edited while the override box is checked.
            // Their values are saved either way.
            if (chk_usePrintOptions.Checked)
            {
                grp_printOptions.Enabled = true;
            }
            else
            {
                grp_printOptions.Enabled = false;
            }
        }

        /// <summary>
        /// The language radio buttons are editable only while the check box is checked. The
        /// selected language is saved either way.
        /// </summary>
        private void chk_useLanguages_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_useLanguages.Checked)
            {
                rb_english.Enabled = true;
                rb_francais.Enabled = true;
                rb_german.Enabled = true;
            }
            else
            {
                rb_german.Enabled = false;
                rb_francais.Enabled = false;
                rb_english.Enabled = false;
            }
        }

        /// <summary>
        /// This handler picks the default order folder. Like btn_select, it only preselects paths
        /// longer than five characters, but it does no file check.
        /// </summary>
        private void Btn_AlsavoSelPfad_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog verzeichnis = new FolderBrowserDialog();
            if (tb_alsavo_pfad.Text.Length > 5) verzeichnis.SelectedPath = tb_alsavo_pfad.Text;
            if (verzeichnis.ShowDialog() == DialogResult.OK)
            {
                tb_alsavo_pfad.Text = verzeichnis.SelectedPath;
            }
        }
    }
}
