/*
 * Shows a tabbed settings dialog: when it opens, it loads the application settings into its
 * controls, and on save it writes them back. The Load handler fills every control from
 * Properties.Settings.Default. Setting the two option check boxes there also fires their
 * CheckedChanged handlers, which enable or disable the dependent controls. The save button's
 * DialogResult is OK; its handler copies the control values back, saves them, then makes sure a
 * Labels folder with its template files exists under StartForm.PTBurnPfad. Folder pickers and an
 * INI viewer help fill in paths, and the designer method builds every control with its range and
 * event wiring.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using DevComponents;

namespace RoboNetBurner
{
    /// <summary>
    /// Derives from RoboterStatus.IxnotorForm; the result of closing comes from the DialogResult
    /// values on the save and cancel buttons, which the save handler may change.
    /// </summary>
    public class KonfigFrm : RoboterStatus.IxnotorForm
    {
        /// <summary>
        /// Holds designer components so Dispose can release them; InitializeComponent never assigns
        /// it, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tb_ptburn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_select;
        private System.Windows.Forms.Button btn_safe;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.NumericUpDown timeout;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Disabled in the dialog; it is filled from settings on load and recomputed each time the
        /// PTBurn folder picker closes.
        /// </summary>
        private System.Windows.Forms.TextBox tb_server_ptburn;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lb_audio_CD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown dvdDLspeed;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown bd_dl_speed;
        private System.Windows.Forms.NumericUpDown bd_speed;
        private System.Windows.Forms.NumericUpDown audiospeed;
        private System.Windows.Forms.NumericUpDown dvdspeed;
        private System.Windows.Forms.NumericUpDown dataspeed;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown num_audioPreGrap;
        private System.Windows.Forms.Label lb_pregrapvalue;
        private System.Windows.Forms.Button btn_ptbunIni;
        private System.Windows.Forms.TextBox tb_volumeName;
        private System.Windows.Forms.Label lb_DiscVolume;
        private System.Windows.Forms.CheckBox chk_burntest;
        private System.Windows.Forms.CheckBox chk_Verify;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numeric_printquality;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numeric_InnerDiam;
        private System.Windows.Forms.NumericUpDown numeric_OuterDiam;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chk_loadbalance;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chk_usePrintOptions;
        private System.Windows.Forms.GroupBox grp_printOptions;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox chk_CloseDisc;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rb_francais;
        private System.Windows.Forms.RadioButton rb_english;
        private System.Windows.Forms.RadioButton rb_german;
        private System.Windows.Forms.CheckBox chk_useLanguages;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.MaskedTextBox txtProxyPassword;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtProxyUsername;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtProxyServer;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox tb_alsavo_pfad;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button Btn_AlsavoSelPfad;


        /// <summary>
        /// Builds and wires all controls; the stored values are loaded later in the Load handler,
        /// not here.
        /// </summary>
        public KonfigFrm()
        {
            InitializeComponent();
        }


        #region Private Ereignisbehandlung

        /// <summary>
        /// Lets the user pick the PTBurn jobs folder, starting from the current text when it is
        /// longer than five characters. The warning for a missing Settings\PTSETUP.INI also appears
        /// after a cancelled picker, because the check runs on whatever text remains.
        /// </summary>
        private void btn_select_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dirDia = new FolderBrowserDialog();
            if (this.tb_ptburn.Text.Length > 5) dirDia.SelectedPath = this.tb_ptburn.Text;
            if (dirDia.ShowDialog() == DialogResult.OK)
            {
                this.tb_ptburn.Text = dirDia.SelectedPath;
            }
            if (!File.Exists(this.tb_ptburn.Text + "\\Settings\\PTSETUP.INI"))
            {
                MessageBox.Show(RoboNetBurner.Resources.sprache.Konfig_DirError, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Recomputes the server-side path from the current local path through
            // LokalerPTBurnPfadAufServer, also after a cancelled picker.
            this.tb_server_ptburn.Text = LokalerPTBurnPfadAufServer();
        }

        /// <summary>
        /// Runs before the form closes with OK. A PTBurn path longer than seven characters is the
        /// only check; otherwise nothing is stored, the path box is cleared and DialogResult None
        /// keeps the dialog open.
        /// </summary>
        private void btn_safe_Click(object sender, EventArgs e)
        {
            if (this.tb_ptburn.Text.Length > 7 ) 
            {
                Properties.Settings.Default.ProxyServer = this.txtProxyServer.Text;
                Properties.Settings.Default.ProxyUsername = this.txtProxyUsername.Text;

                Properties.Settings.Default.ALSAVOPfad = this.tb_alsavo_pfad.Text;

                Properties.Settings.Default.PTBurnPath = this.tb_ptburn.Text;
                // The timeout box ranges from 800 to 20000, so Convert.ToInt16 cannot overflow,
                // since Int16 tops out at 32767.
                Properties.Settings.Default.TimeOut = Convert.ToInt16(this.timeout.Value);
                Properties.Settings.Default.ServerPTBurn = this.tb_server_ptburn.Text;
                Properties.Settings.Default.TestBurn = this.chk_burntest.Checked;
                Properties.Settings.Default.SPEED_CD = this.dataspeed.Value;
                Properties.Settings.Default.SPEED_AUDIO = this.audiospeed.Value;
                Properties.Settings.Default.SPEED_DVDDL = this.dvdDLspeed.Value;
                Properties.Settings.Default.SPEED_DVD = this.dvdspeed.Value;
                Properties.Settings.Default.SPEED_BDDL = this.bd_dl_speed.Value;
                Properties.Settings.Default.SPEED_BD = this.bd_speed.Value;
                Properties.Settings.Default.PreGrap = this.num_audioPreGrap.Value;
                Properties.Settings.Default.VolumeName = this.tb_volumeName.Text;
                Properties.Settings.Default.CloseDisc = this.chk_CloseDisc.Checked;
                Properties.Settings.Default.VerifyDisc = this.chk_Verify.Checked;
                Properties.Settings.Default.usePrinterSettings = this.chk_usePrintOptions.Checked;
                Properties.Settings.Default.PrintQuality = this.numeric_printquality.Value;
                Properties.Settings.Default.PrintInnerDiam = this.numeric_InnerDiam.Value;
                Properties.Settings.Default.PrintOuterMargin = this.numeric_OuterDiam.Value;
                Properties.Settings.Default.LoadBalancing = this.chk_loadbalance.Checked;
                Properties.Settings.Default.UseLanguageSettings = this.chk_useLanguages.Checked;
                // Radio buttons in one group are exclusive, so at most one of these assignments
                // applies; if none is checked, the stored language stays as it was.
                if (rb_german.Checked) Properties.Settings.Default.Language = "de-DE";
                if (rb_francais.Checked) Properties.Settings.Default.Language = "fr-FR";
                if (rb_english.Checked) Properties.Settings.Default.Language = "en-GB";

                // A failed Save is reported but does not cancel the close; DialogResult remains
                // OK.
                try
                {
                        Properties.Settings.Default.Save();
                }

                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(RoboNetBurner.Resources.sprache.Konfig_DirError, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.tb_ptburn.Text = "";
                this.DialogResult = DialogResult.None;
            }
            // These steps run after both branches, even when the path was rejected, and they use
            // StartForm.PTBurnPfad rather than the text box value.
            if (!Directory.Exists(StartForm.PTBurnPfad + "\\Labels\\"))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(StartForm.PTBurnPfad + "\\Labels\\");
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show(RoboNetBurner.Resources.sprache.Konfig_Rechte, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Only the presence of Labels.xml is checked; when it is missing, both Labels.xml and
            // standard.std are copied from Resources under the startup folder. If either copy
            // throws, for example because standard.std already exists and File.Copy does not
            // overwrite, the dialog closes with Cancel instead of OK.
            if (!File.Exists(StartForm.PTBurnPfad + "\\Labels\\Labels.xml"))
            {
                try
                {
                    File.Copy(Application.StartupPath + "\\Resources\\Labels.xml", StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
                    File.Copy(Application.StartupPath + "\\Resources\\standard.std", StartForm.PTBurnPfad + "\\Labels\\standard.std");
                }
                catch (Exception)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// The button also carries DialogResult Cancel and is the form's CancelButton, so Escape
        /// ends the dialog the same way.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs after InitializeComponent, so stored settings overwrite the designer defaults.
        /// NumericUpDown throws ArgumentOutOfRangeException for a value outside Minimum..Maximum,
        /// so a stored timeout outside 800 to 20000, or a speed outside its box's range, stops the
        /// load at that line.
        /// </summary>
        private void KonfigFrm_Load(object sender, EventArgs e)
        {
            // The ALSAVO tab is kept only when ALSAVO.std exists in the Labels folder of the
            // stored PTBurn path.
            if (!File.Exists(Properties.Settings.Default.PTBurnPath + "\\Labels\\ALSAVO.std")) tabControl1.TabPages.Remove(tabPage5);
            tb_alsavo_pfad.Text = Properties.Settings.Default.ALSAVOPfad;
            this.txtProxyServer.Text = Properties.Settings.Default.ProxyServer;
            this.txtProxyUsername.Text = Properties.Settings.Default.ProxyUsername;
            this.tb_ptburn.Text = Properties.Settings.Default.PTBurnPath;
            this.timeout.Value = Properties.Settings.Default.TimeOut;
            this.tb_server_ptburn.Text = Properties.Settings.Default.ServerPTBurn;
            this.chk_burntest.Checked = Properties.Settings.Default.TestBurn;
            this.dataspeed.Value = Properties.Settings.Default.SPEED_CD;
            this.audiospeed.Value = Properties.Settings.Default.SPEED_AUDIO;
            this.dvdDLspeed.Value = Properties.Settings.Default.SPEED_DVDDL;
            this.dvdspeed.Value = Properties.Settings.Default.SPEED_DVD;
            this.bd_dl_speed.Value = Properties.Settings.Default.SPEED_BDDL;
            this.bd_speed.Value = Properties.Settings.Default.SPEED_BD;
            this.num_audioPreGrap.Value = Properties.Settings.Default.PreGrap;
            // Shows the pre-gap seconds times 75; for example, a stored 2 gives "(150)". The
            // ValueChanged handler keeps this label current afterwards.
            this.lb_pregrapvalue.Text = "(" + ((int)Properties.Settings.Default.PreGrap*75).ToString() + ")";
            this.tb_volumeName.Text = Properties.Settings.Default.VolumeName;
            this.chk_CloseDisc.Checked = Properties.Settings.Default.CloseDisc;
            this.chk_Verify.Checked = Properties.Settings.Default.VerifyDisc;
            this.numeric_printquality.Value = Properties.Settings.Default.PrintQuality;
            this.numeric_InnerDiam.Value = Properties.Settings.Default.PrintInnerDiam;
            this.numeric_OuterDiam.Value = Properties.Settings.Default.PrintOuterMargin;
            this.chk_loadbalance.Checked = Properties.Settings.Default.LoadBalancing;
            // Setting these Checked values fires their CheckedChanged handlers when they differ
            // from the unchecked designer default, which enables the print group and the language
            // buttons.
            this.chk_usePrintOptions.Checked = Properties.Settings.Default.usePrinterSettings;
            this.chk_useLanguages.Checked = Properties.Settings.Default.UseLanguageSettings;
            // Unknown or empty language codes fall back to German.
            switch ( Properties.Settings.Default.Language)
            {
                case "de-DE":
                    this.rb_german.Checked = true;
                    break;
                case "en-GB":
                    this.rb_english.Checked = true;
                    break;
                case "fr-FR":
                    this.rb_francais.Checked = true;
                    break;
                default:
                    this.rb_german.Checked = true;
                    break;
            }
        }
        #endregion
        #region Private Methoden
        #endregion

        private void btn_formular_select_Click(object sender, EventArgs e)
        {
            FileDialog dia = new OpenFileDialog();
            dia.InitialDirectory = System.Environment.SpecialFolder.Desktop.ToString();
            dia.Filter = "Surething files (*.std)|*.std";
            if(dia.ShowDialog() == DialogResult.OK)
            {
                String filename = dia.FileName;
                try
                {
                    if( File.Exists(System.Environment.SpecialFolder.ApplicationData + "\\formular.std"))
                    { File.Delete(System.Environment.SpecialFolder.ApplicationData + "\\formular.std");}
                    File.Copy(filename, System.Environment.SpecialFolder.ApplicationData + "\\formular.std");
                }
                catch(Exception)
                {
                }
            }

        }

        /// <summary>
        /// The box allows whole numbers from 1 to 10, so the label runs from "(75)" to "(750)".
        /// </summary>
        private void num_audioPreGrap_ValueChanged(object sender, EventArgs e)
        {
            this.lb_pregrapvalue.Text = "(" + ((int)this.num_audioPreGrap.Value * 75).ToString() + ")";
        }

        /// <summary>
        /// Opens the PTSETUP.INI under StartForm.PTBurnPfad in a modal viewer; the using
        /// declaration disposes the viewer when the method returns.
        /// </summary>
        private void btn_ptbunIni_Click(object sender, EventArgs e)
        {
            
            using FormIniShow f = new FormIniShow(StartForm.PTBurnPfad + "\\Settings\\PTSETUP.INI", "PT Setup.INI - SHOW ONLY");
            f.ShowDialog();

        }

        /// <summary>
        /// The print option group starts disabled in the designer and follows this check box.
        /// </summary>
        private void chk_usePrintOptions_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_usePrintOptions.Checked) this.grp_printOptions.Enabled = true;
            else this.grp_printOptions.Enabled = false;
        }

        /// <summary>
        /// Disabled radio buttons can still be checked from code, so the save handler reads
        /// whichever one the Load handler checked.
        /// </summary>
        private void chk_useLanguages_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_useLanguages.Checked)
            {
                this.rb_english.Enabled = true;
                this.rb_francais.Enabled = true;
                this.rb_german.Enabled = true;
            }
            else
            {
                this.rb_german.Enabled = false;
                this.rb_francais.Enabled = false;
                this.rb_english.Enabled = false;
            }
        }

        /// <summary>
        /// Folder picker for the ALSAVO order path, wired to Btn_AlsavoSelPfad; it starts from the
        /// current text when that is longer than five characters and keeps the old text when
        /// cancelled.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dirDia = new FolderBrowserDialog();
            if (tb_alsavo_pfad.Text.Length > 5) dirDia.SelectedPath = tb_alsavo_pfad.Text;
            if (dirDia.ShowDialog() == DialogResult.OK)
            {
                tb_alsavo_pfad.Text = dirDia.SelectedPath;
            }
        }

        /// <summary>
        /// Releases the designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls with their designer defaults and ranges, such as a timeout of 800
        /// to 20000 ms, speeds from 1 up, print quality 0 to 4 and inner diameter 150 to 500, and
        /// wires the event handlers above. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket
        /// the setup so that values and layout are applied together at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KonfigFrm));
            this.tb_ptburn = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_select = new System.Windows.Forms.Button();
            this.btn_safe = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.timeout = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_server_ptburn = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chk_useLanguages = new System.Windows.Forms.CheckBox();
            this.rb_francais = new System.Windows.Forms.RadioButton();
            this.rb_english = new System.Windows.Forms.RadioButton();
            this.rb_german = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.chk_loadbalance = new System.Windows.Forms.CheckBox();
            this.btn_ptbunIni = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chk_Verify = new System.Windows.Forms.CheckBox();
            this.chk_CloseDisc = new System.Windows.Forms.CheckBox();
            this.chk_burntest = new System.Windows.Forms.CheckBox();
            this.tb_volumeName = new System.Windows.Forms.TextBox();
            this.lb_DiscVolume = new System.Windows.Forms.Label();
            this.lb_pregrapvalue = new System.Windows.Forms.Label();
            this.num_audioPreGrap = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.dvdDLspeed = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.bd_dl_speed = new System.Windows.Forms.NumericUpDown();
            this.bd_speed = new System.Windows.Forms.NumericUpDown();
            this.audiospeed = new System.Windows.Forms.NumericUpDown();
            this.dvdspeed = new System.Windows.Forms.NumericUpDown();
            this.dataspeed = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lb_audio_CD = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grp_printOptions = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numeric_OuterDiam = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numeric_InnerDiam = new System.Windows.Forms.NumericUpDown();
            this.numeric_printquality = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.chk_usePrintOptions = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtProxyPassword = new System.Windows.Forms.MaskedTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtProxyUsername = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtProxyServer = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tb_alsavo_pfad = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.Btn_AlsavoSelPfad = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.timeout)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_audioPreGrap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvdDLspeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bd_dl_speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bd_speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.audiospeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvdspeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataspeed)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.grp_printOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_OuterDiam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_InnerDiam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_printquality)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_ptburn
            // 
            this.tb_ptburn.Location = new System.Drawing.Point(102, 18);
            this.tb_ptburn.Name = "tb_ptburn";
            this.tb_ptburn.Size = new System.Drawing.Size(393, 20);
            this.tb_ptburn.TabIndex = 0;
            this.tb_ptburn.Text = "c:\\ptburnJobs";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "PTBurn Pfad";
            // 
            // btn_select
            // 
            this.btn_select.Location = new System.Drawing.Point(515, 16);
            this.btn_select.Name = "btn_select";
            this.btn_select.Size = new System.Drawing.Size(32, 23);
            this.btn_select.TabIndex = 2;
            this.btn_select.Text = "...";
            this.btn_select.UseVisualStyleBackColor = true;
            this.btn_select.Click += new System.EventHandler(this.btn_select_Click);
            // 
            // btn_safe
            // 
            this.btn_safe.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_safe.Location = new System.Drawing.Point(476, 365);
            this.btn_safe.Name = "btn_safe";
            this.btn_safe.Size = new System.Drawing.Size(75, 23);
            this.btn_safe.TabIndex = 3;
            this.btn_safe.Text = "&Speichern";
            this.btn_safe.UseVisualStyleBackColor = true;
            this.btn_safe.Click += new System.EventHandler(this.btn_safe_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(568, 365);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 4;
            this.btn_cancel.Text = "&Abbruch";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // timeout
            // 
            this.timeout.Location = new System.Drawing.Point(144, 56);
            this.timeout.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            this.timeout.Minimum = new decimal(new int[] { 800, 0, 0, 0 });
            this.timeout.Name = "timeout";
            this.timeout.Size = new System.Drawing.Size(120, 20);
            this.timeout.TabIndex = 5;
            this.timeout.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Aktualisierung in ms:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.Location = new System.Drawing.Point(28, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(151, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "PTBurnPfad relativ auf Server:";
            // 
            // tb_server_ptburn
            // 
            this.tb_server_ptburn.Enabled = false;
            this.tb_server_ptburn.Location = new System.Drawing.Point(200, 92);
            this.tb_server_ptburn.Name = "tb_server_ptburn";
            this.tb_server_ptburn.Size = new System.Drawing.Size(247, 20);
            this.tb_server_ptburn.TabIndex = 8;
            this.tb_server_ptburn.Text = "c:\\ptburnJobs";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(635, 335);
            this.tabControl1.TabIndex = 13;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.btn_ptbunIni);
            this.tabPage1.Controls.Add(this.tb_ptburn);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.btn_select);
            this.tabPage1.Controls.Add(this.timeout);
            this.tabPage1.Controls.Add(this.tb_server_ptburn);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(627, 309);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Allgemein";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chk_useLanguages);
            this.groupBox2.Controls.Add(this.rb_francais);
            this.groupBox2.Controls.Add(this.rb_english);
            this.groupBox2.Controls.Add(this.rb_german);
            this.groupBox2.Location = new System.Drawing.Point(31, 130);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(416, 67);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sprache";
            // 
            // chk_useLanguages
            // 
            this.chk_useLanguages.AutoSize = true;
            this.chk_useLanguages.Location = new System.Drawing.Point(25, 20);
            this.chk_useLanguages.Name = "chk_useLanguages";
            this.chk_useLanguages.Size = new System.Drawing.Size(171, 17);
            this.chk_useLanguages.TabIndex = 3;
            this.chk_useLanguages.Text = "Do not autodetect Languages:";
            this.chk_useLanguages.UseVisualStyleBackColor = true;
            this.chk_useLanguages.CheckedChanged += new System.EventHandler(this.chk_useLanguages_CheckedChanged);
            // 
            // rb_francais
            // 
            this.rb_francais.AutoSize = true;
            this.rb_francais.Enabled = false;
            this.rb_francais.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rb_francais.Location = new System.Drawing.Point(242, 44);
            this.rb_francais.Name = "rb_francais";
            this.rb_francais.Size = new System.Drawing.Size(65, 17);
            this.rb_francais.TabIndex = 2;
            this.rb_francais.TabStop = true;
            this.rb_francais.Text = "Francais";
            this.rb_francais.UseVisualStyleBackColor = true;
            // 
            // rb_english
            // 
            this.rb_english.AutoSize = true;
            this.rb_english.Enabled = false;
            this.rb_english.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rb_english.Location = new System.Drawing.Point(141, 44);
            this.rb_english.Name = "rb_english";
            this.rb_english.Size = new System.Drawing.Size(59, 17);
            this.rb_english.TabIndex = 1;
            this.rb_english.TabStop = true;
            this.rb_english.Text = "English";
            this.rb_english.UseVisualStyleBackColor = true;
            // 
            // rb_german
            // 
            this.rb_german.AutoSize = true;
            this.rb_german.Enabled = false;
            this.rb_german.Location = new System.Drawing.Point(50, 45);
            this.rb_german.Name = "rb_german";
            this.rb_german.Size = new System.Drawing.Size(65, 17);
            this.rb_german.TabIndex = 0;
            this.rb_german.TabStop = true;
            this.rb_german.Text = "Deutsch";
            this.rb_german.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(270, 58);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(196, 13);
            this.label18.TabIndex = 17;
            this.label18.Text = "Höhere Zeit = weniger Netzwerkverkehr";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.chk_loadbalance);
            this.groupBox1.Location = new System.Drawing.Point(31, 203);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 100);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "LoadBalancing";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label17.Location = new System.Drawing.Point(9, 54);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(346, 13);
            this.label17.TabIndex = 17;
            this.label17.Text = "In allen Bins muss der selbe Medientyp liegen. Ob CD DVD BD ist gleich";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label16.Location = new System.Drawing.Point(9, 41);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(400, 13);
            this.label16.TabIndex = 16;
            this.label16.Text = "Ist diese Option aktiviert, gelten die einzelnen Einstellungen der Roboter nicht mehr!";
            // 
            // chk_loadbalance
            // 
            this.chk_loadbalance.AutoSize = true;
            this.chk_loadbalance.Location = new System.Drawing.Point(12, 21);
            this.chk_loadbalance.Name = "chk_loadbalance";
            this.chk_loadbalance.Size = new System.Drawing.Size(221, 17);
            this.chk_loadbalance.TabIndex = 14;
            this.chk_loadbalance.Text = "Nutze LoadBalancing auf allen Robotern.";
            this.chk_loadbalance.UseVisualStyleBackColor = true;
            // 
            // btn_ptbunIni
            // 
            this.btn_ptbunIni.Location = new System.Drawing.Point(476, 83);
            this.btn_ptbunIni.Name = "btn_ptbunIni";
            this.btn_ptbunIni.Size = new System.Drawing.Size(109, 29);
            this.btn_ptbunIni.TabIndex = 13;
            this.btn_ptbunIni.Text = "Show PTBurn.INI";
            this.btn_ptbunIni.UseVisualStyleBackColor = true;
            this.btn_ptbunIni.Click += new System.EventHandler(this.btn_ptbunIni_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.chk_Verify);
            this.tabPage2.Controls.Add(this.chk_CloseDisc);
            this.tabPage2.Controls.Add(this.chk_burntest);
            this.tabPage2.Controls.Add(this.tb_volumeName);
            this.tabPage2.Controls.Add(this.lb_DiscVolume);
            this.tabPage2.Controls.Add(this.lb_pregrapvalue);
            this.tabPage2.Controls.Add(this.num_audioPreGrap);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.dvdDLspeed);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.bd_dl_speed);
            this.tabPage2.Controls.Add(this.bd_speed);
            this.tabPage2.Controls.Add(this.audiospeed);
            this.tabPage2.Controls.Add(this.dvdspeed);
            this.tabPage2.Controls.Add(this.dataspeed);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.lb_audio_CD);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(627, 309);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Brenngeschwindigkeiten";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // chk_Verify
            // 
            this.chk_Verify.AutoSize = true;
            this.chk_Verify.Location = new System.Drawing.Point(335, 105);
            this.chk_Verify.Name = "chk_Verify";
            this.chk_Verify.Size = new System.Drawing.Size(149, 17);
            this.chk_Verify.TabIndex = 19;
            this.chk_Verify.Text = "Nach Brennen überprüfen";
            this.chk_Verify.UseVisualStyleBackColor = true;
            // 
            // chk_CloseDisc
            // 
            this.chk_CloseDisc.AutoSize = true;
            this.chk_CloseDisc.Location = new System.Drawing.Point(335, 82);
            this.chk_CloseDisc.Name = "chk_CloseDisc";
            this.chk_CloseDisc.Size = new System.Drawing.Size(153, 17);
            this.chk_CloseDisc.TabIndex = 18;
            this.chk_CloseDisc.Text = "Disc schließen (empfohlen)";
            this.chk_CloseDisc.UseVisualStyleBackColor = true;
            // 
            // chk_burntest
            // 
            this.chk_burntest.AutoSize = true;
            this.chk_burntest.Location = new System.Drawing.Point(335, 59);
            this.chk_burntest.Name = "chk_burntest";
            this.chk_burntest.Size = new System.Drawing.Size(153, 17);
            this.chk_burntest.TabIndex = 17;
            this.chk_burntest.Text = "Brennen nur im Testbetrieb";
            this.chk_burntest.UseVisualStyleBackColor = true;
            // 
            // tb_volumeName
            // 
            this.tb_volumeName.Location = new System.Drawing.Point(408, 17);
            this.tb_volumeName.MaxLength = 32;
            this.tb_volumeName.Name = "tb_volumeName";
            this.tb_volumeName.Size = new System.Drawing.Size(200, 20);
            this.tb_volumeName.TabIndex = 16;
            // 
            // lb_DiscVolume
            // 
            this.lb_DiscVolume.AutoSize = true;
            this.lb_DiscVolume.Location = new System.Drawing.Point(332, 20);
            this.lb_DiscVolume.Name = "lb_DiscVolume";
            this.lb_DiscVolume.Size = new System.Drawing.Size(70, 13);
            this.lb_DiscVolume.TabIndex = 15;
            this.lb_DiscVolume.Text = "VolumeName";
            // 
            // lb_pregrapvalue
            // 
            this.lb_pregrapvalue.AutoSize = true;
            this.lb_pregrapvalue.Location = new System.Drawing.Point(232, 232);
            this.lb_pregrapvalue.Name = "lb_pregrapvalue";
            this.lb_pregrapvalue.Size = new System.Drawing.Size(25, 13);
            this.lb_pregrapvalue.TabIndex = 14;
            this.lb_pregrapvalue.Text = "(75)";
            // 
            // num_audioPreGrap
            // 
            this.num_audioPreGrap.Location = new System.Drawing.Point(167, 230);
            this.num_audioPreGrap.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_audioPreGrap.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_audioPreGrap.Name = "num_audioPreGrap";
            this.num_audioPreGrap.Size = new System.Drawing.Size(59, 20);
            this.num_audioPreGrap.TabIndex = 13;
            this.num_audioPreGrap.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_audioPreGrap.ValueChanged += new System.EventHandler(this.num_audioPreGrap_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 232);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(142, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Audio PreGrap in Sekunden:";
            // 
            // dvdDLspeed
            // 
            this.dvdDLspeed.Location = new System.Drawing.Point(143, 110);
            this.dvdDLspeed.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.dvdDLspeed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dvdDLspeed.Name = "dvdDLspeed";
            this.dvdDLspeed.Size = new System.Drawing.Size(120, 20);
            this.dvdDLspeed.TabIndex = 11;
            this.dvdDLspeed.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(25, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Daten DVD DL:";
            // 
            // bd_dl_speed
            // 
            this.bd_dl_speed.Enabled = false;
            this.bd_dl_speed.Location = new System.Drawing.Point(143, 172);
            this.bd_dl_speed.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.bd_dl_speed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.bd_dl_speed.Name = "bd_dl_speed";
            this.bd_dl_speed.Size = new System.Drawing.Size(120, 20);
            this.bd_dl_speed.TabIndex = 9;
            this.bd_dl_speed.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // bd_speed
            // 
            this.bd_speed.Enabled = false;
            this.bd_speed.Location = new System.Drawing.Point(143, 146);
            this.bd_speed.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.bd_speed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.bd_speed.Name = "bd_speed";
            this.bd_speed.Size = new System.Drawing.Size(120, 20);
            this.bd_speed.TabIndex = 8;
            this.bd_speed.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // audiospeed
            // 
            this.audiospeed.Location = new System.Drawing.Point(143, 44);
            this.audiospeed.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            this.audiospeed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.audiospeed.Name = "audiospeed";
            this.audiospeed.Size = new System.Drawing.Size(120, 20);
            this.audiospeed.TabIndex = 7;
            this.audiospeed.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dvdspeed
            // 
            this.dvdspeed.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.dvdspeed.Location = new System.Drawing.Point(143, 84);
            this.dvdspeed.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.dvdspeed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dvdspeed.Name = "dvdspeed";
            this.dvdspeed.Size = new System.Drawing.Size(120, 20);
            this.dvdspeed.TabIndex = 6;
            this.dvdspeed.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // dataspeed
            // 
            this.dataspeed.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.dataspeed.Location = new System.Drawing.Point(143, 18);
            this.dataspeed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dataspeed.Name = "dataspeed";
            this.dataspeed.Size = new System.Drawing.Size(120, 20);
            this.dataspeed.TabIndex = 5;
            this.dataspeed.Value = new decimal(new int[] { 48, 0, 0, 0 });
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Enabled = false;
            this.label8.Location = new System.Drawing.Point(19, 174);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Blu-Ray Disc DL:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Enabled = false;
            this.label7.Location = new System.Drawing.Point(36, 148);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Blu-Ray Disc:";
            // 
            // lb_audio_CD
            // 
            this.lb_audio_CD.AutoSize = true;
            this.lb_audio_CD.Location = new System.Drawing.Point(52, 46);
            this.lb_audio_CD.Name = "lb_audio_CD";
            this.lb_audio_CD.Size = new System.Drawing.Size(55, 13);
            this.lb_audio_CD.TabIndex = 2;
            this.lb_audio_CD.Text = "Audio CD:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Daten DVD:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(50, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Daten CD:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.grp_printOptions);
            this.tabPage3.Controls.Add(this.chk_usePrintOptions);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(627, 309);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Druckeinstellungen";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // grp_printOptions
            // 
            this.grp_printOptions.Controls.Add(this.label11);
            this.grp_printOptions.Controls.Add(this.label14);
            this.grp_printOptions.Controls.Add(this.numeric_OuterDiam);
            this.grp_printOptions.Controls.Add(this.label15);
            this.grp_printOptions.Controls.Add(this.label13);
            this.grp_printOptions.Controls.Add(this.label4);
            this.grp_printOptions.Controls.Add(this.numeric_InnerDiam);
            this.grp_printOptions.Controls.Add(this.numeric_printquality);
            this.grp_printOptions.Controls.Add(this.label12);
            this.grp_printOptions.Enabled = false;
            this.grp_printOptions.Location = new System.Drawing.Point(25, 56);
            this.grp_printOptions.Name = "grp_printOptions";
            this.grp_printOptions.Size = new System.Drawing.Size(576, 192);
            this.grp_printOptions.TabIndex = 10;
            this.grp_printOptions.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(201, 57);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(138, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "(0 = lowest, 4 = best quality)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(201, 106);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(302, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Nicht bedruckbarer Kreis im Inneren der CD in 0.1mm Schritten";
            // 
            // numeric_OuterDiam
            // 
            this.numeric_OuterDiam.Location = new System.Drawing.Point(116, 135);
            this.numeric_OuterDiam.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numeric_OuterDiam.Name = "numeric_OuterDiam";
            this.numeric_OuterDiam.Size = new System.Drawing.Size(49, 20);
            this.numeric_OuterDiam.TabIndex = 6;
            this.numeric_OuterDiam.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(201, 152);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(299, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Nicht bedruckbarer Außenkreis in 0.1mm Schritten von Außen";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(23, 142);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "PrintOuterMargin:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Printquality:";
            // 
            // numeric_InnerDiam
            // 
            this.numeric_InnerDiam.Location = new System.Drawing.Point(116, 89);
            this.numeric_InnerDiam.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numeric_InnerDiam.Minimum = new decimal(new int[] { 150, 0, 0, 0 });
            this.numeric_InnerDiam.Name = "numeric_InnerDiam";
            this.numeric_InnerDiam.Size = new System.Drawing.Size(49, 20);
            this.numeric_InnerDiam.TabIndex = 4;
            this.numeric_InnerDiam.Value = new decimal(new int[] { 190, 0, 0, 0 });
            // 
            // numeric_printquality
            // 
            this.numeric_printquality.Location = new System.Drawing.Point(116, 50);
            this.numeric_printquality.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numeric_printquality.Name = "numeric_printquality";
            this.numeric_printquality.Size = new System.Drawing.Size(34, 20);
            this.numeric_printquality.TabIndex = 0;
            this.numeric_printquality.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(23, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "PrintInnerDiam:";
            // 
            // chk_usePrintOptions
            // 
            this.chk_usePrintOptions.AutoSize = true;
            this.chk_usePrintOptions.Location = new System.Drawing.Point(25, 19);
            this.chk_usePrintOptions.Name = "chk_usePrintOptions";
            this.chk_usePrintOptions.Size = new System.Drawing.Size(307, 17);
            this.chk_usePrintOptions.TabIndex = 9;
            this.chk_usePrintOptions.Text = "Nutze diese Einstellungen statt Druckertreiber Einstellungen";
            this.chk_usePrintOptions.UseVisualStyleBackColor = true;
            this.chk_usePrintOptions.CheckedChanged += new System.EventHandler(this.chk_usePrintOptions_CheckedChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.txtProxyPassword);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.txtProxyUsername);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.txtProxyServer);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(627, 309);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Update Proxy";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Font = new System.Drawing.Font("Wingdings", 8.25F);
            this.txtProxyPassword.Location = new System.Drawing.Point(101, 91);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = 'l';
            this.txtProxyPassword.Size = new System.Drawing.Size(100, 20);
            this.txtProxyPassword.TabIndex = 23;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label22.Location = new System.Drawing.Point(20, 94);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(50, 13);
            this.label22.TabIndex = 21;
            this.label22.Text = "Passwort";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(20, 68);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(75, 13);
            this.label21.TabIndex = 19;
            this.label21.Text = "Benutzername";
            // 
            // txtProxyUsername
            // 
            this.txtProxyUsername.Location = new System.Drawing.Point(101, 65);
            this.txtProxyUsername.Name = "txtProxyUsername";
            this.txtProxyUsername.Size = new System.Drawing.Size(100, 20);
            this.txtProxyUsername.TabIndex = 18;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(20, 42);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(45, 13);
            this.label20.TabIndex = 17;
            this.label20.Text = "Adresse";
            // 
            // txtProxyServer
            // 
            this.txtProxyServer.Location = new System.Drawing.Point(101, 39);
            this.txtProxyServer.Name = "txtProxyServer";
            this.txtProxyServer.Size = new System.Drawing.Size(100, 20);
            this.txtProxyServer.TabIndex = 16;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(500, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Geben Sie hier einen Proxy an, wenn der Computer einen braucht um sich mit dem Internet zu verbinden.";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tb_alsavo_pfad);
            this.tabPage5.Controls.Add(this.label23);
            this.tabPage5.Controls.Add(this.Btn_AlsavoSelPfad);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(627, 309);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "ALSAVO";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tb_alsavo_pfad
            // 
            this.tb_alsavo_pfad.Location = new System.Drawing.Point(28, 40);
            this.tb_alsavo_pfad.Name = "tb_alsavo_pfad";
            this.tb_alsavo_pfad.Size = new System.Drawing.Size(393, 20);
            this.tb_alsavo_pfad.TabIndex = 3;
            this.tb_alsavo_pfad.Text = "Z:\\TD\\BA-AdA";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(25, 24);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(117, 13);
            this.label23.TabIndex = 4;
            this.label23.Text = "Standard Auftrags-Pfad";
            // 
            // Btn_AlsavoSelPfad
            // 
            this.Btn_AlsavoSelPfad.Location = new System.Drawing.Point(427, 38);
            this.Btn_AlsavoSelPfad.Name = "Btn_AlsavoSelPfad";
            this.Btn_AlsavoSelPfad.Size = new System.Drawing.Size(32, 23);
            this.Btn_AlsavoSelPfad.TabIndex = 5;
            this.Btn_AlsavoSelPfad.Text = "...";
            this.Btn_AlsavoSelPfad.UseVisualStyleBackColor = true;
            this.Btn_AlsavoSelPfad.Click += new System.EventHandler(this.button1_Click);
            // 
            // KonfigFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(659, 400);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_safe);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "KonfigFrm";
            this.Text = "KonfigFrm";
            this.Load += new System.EventHandler(this.KonfigFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.timeout)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_audioPreGrap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvdDLspeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bd_dl_speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bd_speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.audiospeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvdspeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataspeed)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.grp_printOptions.ResumeLayout(false);
            this.grp_printOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_OuterDiam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_InnerDiam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_printquality)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
