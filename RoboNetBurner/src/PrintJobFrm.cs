/*
 * Builds print jobs for disc robots from a form. On load it reads label templates from an XML list
 * in the shared folder, keeps only robots that have a status file, and fills the media list from
 * their bins; choosing a media then fills the robot list. The user either fills the merge fields
 * of a template or picks their own image or .std file. Previews come from writing a
 * GENERATE_PREVIEW request into the shared folder and polling for the rendered JPG: a timer does
 * this for the user's own .std file, a background thread for template merge fields. On start,
 * JobAnlegen writes one or more .jrq files named after the digit-only stamp ZeitDatei, either
 * splitting copies across robots or writing one file per copy, depending on settings and the radio
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using RoboNetBurner.Properties;
using RoboNetBurner.Resources;
using RoboterStatus;

namespace RoboNetBurner
{
    /// <summary>
    /// This form is used to start a print job.
    /// </summary>
    public partial class PrintJobFrm : IxnotorForm
    {
        // --- general work data ---
        string ZeitDatei = "";
        /// <summary>
        /// Set in the constructor to the shared folder plus the stamp; no other shown code reads
        /// it.
        /// </summary>
        string Workdir = "";

        /// <summary>
        /// Distinct, non-blank bin media of the robots that have a status file, in first-seen
        /// order; built once in JobFrm_Load and copied into cb_medientypen.
        /// </summary>
        private string[] MoeglicheMedien;
        /// <summary>
        /// Starts as the list passed to the constructor; JobFrm_Load replaces it with
        /// _AktuelleRoboter, so every later method sees only robots with a status file.
        /// </summary>
        private List<RoboterConFigClass> _RoboterConfigs;
        /// <summary>
        /// Filled by RoboterListeEinlesen with one new config object per robot whose status XML
        /// exists.
        /// </summary>
        private List<RoboterConFigClass> _AktuelleRoboter = new List<RoboterConFigClass>();

        // --- Variables for the UNC-paths ---
        private string _PTBurnPfad = StartForm.PTBurnPfad;
        /// <summary>
        /// Base path that job files name for template labels, as the server sees the share; the
        /// own-image branch reads Settings.Default.ServerPTBurn directly instead.
        /// </summary>
        private string _ServerPTBurn = Settings.Default.ServerPTBurn;

        // --- Watcher for Server communication ---
        FileSystemWatcher UeberWacher = new();

        // --- Variables for the label file ---
        private string LabelName = "";
        /// <summary>
        /// Merge field count of the chosen template; btn_start_Click sets it just before JobAnlegen
        /// reads it.
        /// </summary>
        private int MergeFieldAnzahl;
        /// <summary>
        /// Index-aligned with the items of cb_printfile, because cb_printfile_SelectedIndexChanged
        /// indexes this list with the combo box's SelectedIndex.
        /// </summary>
        List<LabelDetails> LabelListe = new();

        // --- Preview label, step two of two (convert std to jpg) ---
        string _EigenePreviewStdJpgVorschauTmp = "";

        // Wie lange auf eine Bildschirmvorschau gewartet wird, bevor der Versuch verworfen wird.
        private const int VorschauTimeoutSekunden = 30;
        /// <summary>
        /// Fills the robot combo box from the full, unfiltered list; JobFrm_Load and
        /// RoboterListeFuellen later rebuild it from the filtered robots.
        /// </summary>
        public PrintJobFrm(List<RoboterConFigClass> RoboterConfigs)
        {
            // The current time's text with every non-digit removed becomes the unique base name
            // for every file this form writes: tmp folder, .ptm, .jrq files and copied print
            // files.
            ZeitDatei = AdjustPath(DateTime.Now.ToString());
            InitializeComponent();
            _RoboterConfigs = RoboterConfigs;

            Text = sprache.PrintFrm_NewTitle + ": " + ZeitDatei;

            // With an empty robot list no item is added, and setting SelectedIndex to 0 then
            // throws inside the constructor.
            for (int i = 0; i < _RoboterConfigs.Count; i++)
            {
                cb_RoboterNamen.Items.Add(_RoboterConfigs[i].RoboterName);
            }
            cb_RoboterNamen.SelectedIndex = 0;

            // Uses StartForm.PTBurnPfad directly, which is the same value that initialises
            // _PTBurnPfad.
            Workdir = StartForm.PTBurnPfad + "\\" + ZeitDatei;
        }





        /// <summary>
        /// Eliminate all characters which are not digits.
        /// </summary>
        /// <param name="Input"></param>
        /// <returns>Pure digits</returns>
        private string AdjustPath(string Input)
        {
            // Keeps only the characters 0 to 9, so for example "x1.2 3" becomes "123"; an input
            // without digits yields an empty string.
            return Regex.Replace(Input, @"[^0-9]", string.Empty);
        }



        /// <summary>
        /// Open a file, choose a printable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_print_Click(object sender, EventArgs e)
        {
            // Lets the user pick their own label: a .jpg or .bmp is shown directly, while a .std
            // first needs a preview rendered by the server.
            OpenFileDialog open = new OpenFileDialog();
            open.RestoreDirectory = true;
            open.Filter = "Surething files (*.std)|*.std|bmp files (*.bmp)|*.bmp|JPG files (*.jpg)|*.jpg";

            if (open.ShowDialog() == DialogResult.OK)
            {
                tb_Druckdatei.Text = open.FileName;

                // The extension is lower-cased here, so ".JPG" and ".jpg" are both shown straight
                // from the chosen file.
                if (System.IO.Path.GetExtension(tb_Druckdatei.Text).ToLower() == ".jpg" || System.IO.Path.GetExtension(tb_Druckdatei.Text).ToLower() == ".bmp")
                {
                    pictureBox1.ImageLocation = tb_Druckdatei.Text;
                }

                if (System.IO.Path.GetExtension(tb_Druckdatei.Text).ToLower() == ".std")
                {
                    // Any failure while copying or writing the request shows the preview error
                    // dialog and leaves the picture unchanged.
                    try
                    {
                        // --- 1. Kopie der choosen file in distributed Folder ---
                        System.IO.Directory.CreateDirectory(_PTBurnPfad + "\\" + ZeitDatei + ".tmp");
                        // A second .std chosen in the same form instance replaces the first.
                        System.IO.File.Copy(tb_Druckdatei.Text, _PTBurnPfad + "\\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".std", true);

                        //--- 2. Step to build a preview picture ---
                        // --- PTM write ---
                        using (StreamWriter writer = new StreamWriter(_PTBurnPfad + "\\" + ZeitDatei + ".ptm",
                        false, PtburnText.Ansi))
                        {
                            writer.WriteLine("Message = GENERATE_PREVIEW");                                      // --- fix ---
                            writer.WriteLine("PathFrom = " + _PTBurnPfad + "\\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".STD");
                            writer.WriteLine("PathTo = " + _PTBurnPfad + "\\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".JPG");
                            writer.WriteLine("DPI = 200");                                                       // --- fix ---
                        }
                       
                        // A progress image stays visible until PreviewTimer_Tick finds the
                        // rendered JPG at the path stored on the next line.
                        pictureBox1.Image = Bilder.progressbar;
                        _EigenePreviewStdJpgVorschauTmp = _PTBurnPfad + "\\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".JPG";
                        // The timer polls every 1000 ms, as set in the designer, and has no
                        // timeout; it stops only when the file appears or the print mode changes.
                        PreviewTimer.Enabled = true;
                        
                    }
                    catch (Exception)
                    {
                        IxnotorDialog.Show(sprache.PrintPreviewError,
                        sprache.MsgBox_Warnung,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                    }
                }
            }
        }

        private void cb_medientypen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each media change rebuilds the robot list, since only robots that carry the selected
            // media in one of their bins may be chosen.
            RoboterListeFuellen();
        }

        /// <summary>
        /// Load order matters: templates first, then the robot filter, and last the media list,
        /// whose SelectedIndex change fires RoboterListeFuellen against the already filtered
        /// robots.
        /// </summary>
        private void JobFrm_Load(object sender, EventArgs e)
        {
           
            try
            {
                DataSet curDataSet = new();
                // Each row of Labels.xml becomes one LabelDetails; its column names come from the
                // localized sprache strings, so the XML must use the same names as the current UI
                // language.
                curDataSet.ReadXml(StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
                foreach (DataRow Row in curDataSet.Tables[0].Rows)
                {
                    LabelDetails neuesLabel = new();
                    // A row that fails before LabelListe.Add is skipped, and the form switches to
                    // own-image mode; checking rb_print_self fires its handler, which disables the
                    // template group.
                    try
                    {
                        neuesLabel.StdName = LabelDetails.Wert(Row, sprache.Formulare_StdFile);
                        neuesLabel.AnzahlFelder = Convert.ToInt16(LabelDetails.Wert(Row, sprache.Formulare_AnzahlEingabeFelder));
                        neuesLabel.Feld1 = LabelDetails.Wert(Row, sprache.Formulare_Feld1);
                        neuesLabel.Feld2 = LabelDetails.Wert(Row, sprache.Formulare_Feld2);
                        neuesLabel.Feld3 = LabelDetails.Wert(Row, sprache.Formulare_Feld3);
                        neuesLabel.Feld4 = LabelDetails.Wert(Row, sprache.Formulare_Feld4);
                        neuesLabel.Feld5 = LabelDetails.Wert(Row, sprache.Formulare_Feld5);
                        neuesLabel.Feld6 = LabelDetails.Wert(Row, sprache.Formulare_Feld6);
                        neuesLabel.Beschreibung = LabelDetails.Wert(Row, sprache.Formulare_Beschreibung);
                        LabelListe.Add(neuesLabel);

                        cb_printfile.Items.Add(LabelDetails.Wert(Row, sprache.Formulare_Beschreibung));
                        // Only the first row changes the index from none to 0, so
                        // cb_printfile_SelectedIndexChanged fires once, sets the text boxes and
                        // loads the first preview.
                        cb_printfile.SelectedIndex = 0;

                        lbl_z1.Text = LabelListe[0].Feld1;
                        lbl_z2.Text = LabelListe[0].Feld2;
                        lbl_z3.Text = LabelListe[0].Feld3;
                        lbl_z4.Text = LabelListe[0].Feld4;
                        lbl_z5.Text = LabelListe[0].Feld5;
                        lbl_z6.Text = LabelListe[0].Feld6;

                        // Enables only the field labels of the first template; the matching text
                        // boxes were already switched by the SelectedIndexChanged handler.
                        if (LabelListe[0].AnzahlFelder > 0)
                        {
                            lbl_z1.Enabled = true;
                        }

                        if (LabelListe[0].AnzahlFelder > 1)
                        {
                            lbl_z2.Enabled = true;
                        }

                        if (LabelListe[0].AnzahlFelder > 2)
                        {
                            lbl_z3.Enabled = true;
                        }

                        if (LabelListe[0].AnzahlFelder > 3)
                        {
                            lbl_z4.Enabled = true;
                        }

                        if (LabelListe[0].AnzahlFelder > 4)
                        {
                            lbl_z5.Enabled = true;
                        }

                        if (LabelListe[0].AnzahlFelder > 5)
                        {
                            lbl_z6.Enabled = true;
                        }
                    }
                    catch (Exception)
                    {
                        rb_print_form.Checked = false;
                        rb_print_self.Checked = true;

                    }
                }
            }
            catch (Exception)
            {
                rb_print_form.Checked = false;
                rb_print_self.Checked = true;
            }

            RoboterListeEinlesen();

            _RoboterConfigs = _AktuelleRoboter;

            // --- Alle möglichen Medien bestimmen ---
            List<string> moeglicheMedienListe = new();
            for (int i = 0; i < _RoboterConfigs.Count; i++)
            {
                // Both bins count, and blank entries are skipped. For example, robot A with "CD"
                // and "DVD" and robot B with "DVD" and "" give the list CD, DVD.
                foreach (string medien in new[] { _RoboterConfigs[i].Bin0Media, _RoboterConfigs[i].Bin1Media })
                {
                    if (!string.IsNullOrWhiteSpace(medien) && !moeglicheMedienListe.Contains(medien))
                    {
                        moeglicheMedienListe.Add(medien);
                    }
                }
            }
            MoeglicheMedien = moeglicheMedienListe.ToArray();
            foreach (string medien in MoeglicheMedien)
            {
                cb_medientypen.Items.Add(medien);
            }
            // Setting the index fires cb_medientypen_SelectedIndexChanged and so
            // RoboterListeFuellen; with no media the assignment throws, the exception is swallowed,
            // and the robot list stays as the constructor filled it.
            try
            {
                cb_medientypen.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only robots whose status file exists under Status in the shared folder are kept, each
        /// rebuilt from that file with its name, type and ini file.
        /// </summary>
        private void RoboterListeEinlesen()
        {
            foreach (RoboterConFigClass robo in _RoboterConfigs)
            {
                if (File.Exists(_PTBurnPfad + "\\Status\\" + robo.RoboterName + ".xml"))
                {
                    _AktuelleRoboter.Add(new RoboterConFigClass(_PTBurnPfad + "\\Status\\" + robo.RoboterName + ".xml",
                        robo.RoboterName,
                        robo.RoboterTyp,
                        robo.RoboterIniFile));
                }
            }
        }

        /// <summary>
        /// Önderung der belegung der Roboternamen.
        /// </summary>
        private void RoboterListeFuellen()
        {
            // Rebuilt from scratch on every media change, using the same filter as JobAnlegen, so
            // combo order and RoboterV order match.
            cb_RoboterNamen.Items.Clear();

            for (int i = 0; i < _RoboterConfigs.Count; i++)
            {
                // A robot whose Bin0Media or Bin1Media is null is never offered, even if the other
                // bin matches.
                if (_RoboterConfigs[i].Bin0Media != null && _RoboterConfigs[i].Bin1Media != null)
                {
                    if (_RoboterConfigs[i].Bin0Media == cb_medientypen.Text || _RoboterConfigs[i].Bin1Media == cb_medientypen.Text)
                    {
                        cb_RoboterNamen.Items.Add(_RoboterConfigs[i].RoboterName);
                    }
                }
            }

            // --- when more than 1 robots on bin selected, lb activated and preset ---
            if (cb_RoboterNamen.Items.Count > 1 && !Settings.Default.LoadBalancing)
            {
                radio_LoadBalancing.Enabled = true;
                radio_LoadBalancing.Checked = true;
                radio_LoadBalancing.Text = sprache.JobFrm_AudioSplitting.Replace("%s", cb_RoboterNamen.Items.Count.ToString());
                radio_singleRobot.Checked = false;
            }
            else if (cb_RoboterNamen.Items.Count > 1 && Settings.Default.LoadBalancing)
            {
                radio_LoadBalancing.Enabled = true;
                radio_LoadBalancing.Checked = true;
                radio_LoadBalancing.Text = sprache.JobFrm_LoadBalancing.Replace("%s", cb_RoboterNamen.Items.Count.ToString());
                radio_singleRobot.Checked = false;
            }
            else
            {
                radio_LoadBalancing.Enabled = false;
                radio_LoadBalancing.Checked = false;
                radio_singleRobot.Checked = true;
            }

            if (cb_RoboterNamen.Items.Count > 0) { cb_RoboterNamen.SelectedIndex = 0; }
        }

        /// <summary>
        /// Print start
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_start_Click(object sender, EventArgs e)
        {
            // Set when form mode is active and fields one to four are all empty; the template
            // lookup below still runs, but no job is written.
            bool kein_text = false;
            // --- Printfile exists? ---
            if (tb_z1.Text == "" && tb_z2.Text == "" && tb_z3.Text == ""
                && tb_z4.Text == "" && rb_print_form.Checked)
            {
                IxnotorDialog.Show(sprache.Audio_NoFormText,
                sprache.MsgBox_Warnung,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information
                );
                kein_text = true;
            }

            // --- Eigenes Bild: keine Etikettenvorlage, aber die Druckdatei muss da sein ---
            if (!rb_print_form.Checked)
            {
                if (!File.Exists(tb_Druckdatei.Text))
                {
                    IxnotorDialog.Show(sprache.Audio_LabelNotFound, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                JobAnlegen();
                Close();
                return;
            }

            // --- Etikettenvorlage aus Anzeige übernehmen (standartwert) ---
            if (cb_printfile.SelectedItem == null)
            {
                IxnotorDialog.Show(
                    "Bitte wähle eine Etikettenvorlage aus.",
                    sprache.MsgBox_Warnung,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }
            LabelName = cb_printfile.SelectedItem.ToString();
            // Maps the displayed description back to the template entry; its file name and merge
            // field count are stored in fields that JobAnlegen reads.
            int index = LabelListe.FindIndex(lbl => lbl.Beschreibung == LabelName);
            if (index < 0)
            {
                IxnotorDialog.Show(
                    "Bitte wähle eine Etikettenvorlage aus.",
                    sprache.MsgBox_Warnung,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                return;
            }
            LabelName = LabelListe[index].StdName;
            MergeFieldAnzahl = LabelListe[index].AnzahlFelder;

            // --- Eingabewerte übernehmen und Jobfile erzeugen ---
            if (!kein_text)
            {
                // The form closes right after the job files are written, so ZeitDatei is never
                // reused for a second job.
                JobAnlegen();
                Close();
            }
        }

        /// <summary>
        /// Collects the robots matching the chosen media, decides how many job files to write and
        /// with which copy counts, then writes and commits each file.
        /// </summary>
        private void JobAnlegen()
        {
            string EigeneEndung = "";

            // MachineCount anzahl der robter
            int MachineCount = cb_RoboterNamen.Items.Count;
            // Robot class empty var
            List<RoboterVerwenden> RoboterV = new();

            foreach (RoboterConFigClass robo in _RoboterConfigs)
            {
                if (robo.Bin0Media != null && robo.Bin1Media != null)
                {
                    if (robo.Bin0Media == cb_medientypen.Text || robo.Bin1Media == cb_medientypen.Text)
                    {
                        RoboterVerwenden robot = new RoboterVerwenden();
                        robot.RoboterName = robo.RoboterName;
                        robot.NutzePrintParameter = robo.UsePrintOptions;
                        // Type "6" counts as one drive, every other type as two; these drive
                        // counts are what the split call receives.
                        if (robo.RoboterTyp != "6")
                        {
                            robot.AnzahlDrives = 2;
                        }
                        else
                        {
                            robot.AnzahlDrives = 1;
                        }
                        robot.Kioskmode = robo.KioskModus;
                        // For kiosk robots the bin ID follows which bins hold the chosen media:
                        // both bins gives "0", only bin 0 gives "2", only bin 1 gives "1".
                        if (robo.KioskModus)
                        {
                            if (robo.Bin1Media == cb_medientypen.Text && robo.Bin0Media == cb_medientypen.Text)
                            {
                                robot.BIN = "0";
                            }
                            else if (robo.Bin0Media == cb_medientypen.Text)
                            {
                                robot.BIN = "2";
                            }
                            else
                            {
                                robot.BIN = "1";
                            }
                        }
                        // Type "6" always gets "x", which later suppresses the BinID line whatever
                        // the kiosk branch set.
                        if (robo.RoboterTyp == "6")
                        {
                            robot.BIN = "x";
                        }
                        RoboterV.Add(robot);
                    }
                }
            }

            // --- Default Wert für JobRueckfuhrt Ordner-Datei ---
            int int_anzahlJobsAnlegen = 1;
            int[] Copies_Array = null;

            // Splitting happens only when the split radio is checked, the LoadBalancing setting is
            // off and there are more copies than robots; otherwise, for example 2 copies on 2
            // robots, one job goes to the selected robot.
            if (radio_LoadBalancing.Checked && !Settings.Default.LoadBalancing && num_copies.Value > MachineCount)
            {
                // Wenn mehr Kopien als Roboter vorhanden sind → verteilen
                Copies_Array = KopienVerteilung.VerteileKopien((int)num_copies.Value, RoboterV.Select(r => r.AnzahlDrives).ToList());
                // One job file per array entry, where entry i belongs to RoboterV[i]; the
                // KopienVerteilung call receives the copy count and each robot's drive count.
                int_anzahlJobsAnlegen = Copies_Array.Length;
            }
            else if (Settings.Default.LoadBalancing)
            {
                // With the setting on, each copy becomes its own job file: 5 copies give files _0
                // to _4, each with "Copies = 1" and no robot name.
                int_anzahlJobsAnlegen = (int)num_copies.Value;
            }
            else
            {
                int_anzahlJobsAnlegen = 1;
            }


            for (int i = 0; i < int_anzahlJobsAnlegen; i++)
            {
                // An entry below 1 writes no file for that robot, so the job numbers can have
                // gaps; for example, a split of {3, 0} writes only _0.
                if (Copies_Array == null || Copies_Array[i] >= 1)
                {
                    using (JrqDatei writer = new JrqDatei(_PTBurnPfad + "\\" + ZeitDatei + "_" + i.ToString() + ".jrq", PtburnText.Ansi))
                    {
                        // --- Auftragsdatei für Computer des Robotersteuerrechners anlegen ---
                        writer.WriteLine("JobID = " + ZeitDatei + "_" + i.ToString());

                        if (Settings.Default.LoadBalancing)
                        {
                            writer.WriteLine("Copies = 1");
                        }
                        else if (radio_LoadBalancing.Checked && !Settings.Default.LoadBalancing && num_copies.Value > MachineCount)
                        {
                            // Copy count and robot name come from the same index i, so the split
                            // array and RoboterV must stay in the same order.
                            writer.WriteLine("Copies = " + Copies_Array[i].ToString());
                            writer.WriteLine("RobotName = " + RoboterV[i].RoboterName);
                            if (RoboterV[i].BIN != "x")
                            {
                                writer.WriteLine("BinID = " + RoboterV[i].BIN);
                            }
                        }
                        else
                        {
                            writer.WriteLine("Copies = " + num_copies.Value.ToString());
                            // The single job names the robot chosen in the combo box, and its
                            // BinID is taken from the RoboterV entry with the same name.
                            writer.WriteLine("RobotName = " + cb_RoboterNamen.Text);
                            foreach (var robo in RoboterV)
                            {
                                if (robo.RoboterName == cb_RoboterNamen.SelectedItem.ToString() && robo.BIN != "x")
                                {
                                    writer.WriteLine("BinID = " + robo.BIN);
                                }
                            } 
                            // Setting i to the copy count, which is at least 1, makes the loop
                            // condition fail after this file, so only one file is ever written in
                            // this branch.
                            i = (int)num_copies.Value; // ausbrechen aus schleife
                        }

                        // Identifies the submitting computer by its Windows machine name.
                        writer.WriteLine("ClientID = " + SystemInformation.ComputerName.ToString());


                        // --- Druckdatei übergeben ---
                        if (rb_print_self.Checked)
                        {
                            if (File.Exists(tb_Druckdatei.Text))
                            {
                                FileInfo fi = new FileInfo(tb_Druckdatei.Text);
                                EigeneEndung = fi.Extension;
                                // The file is copied through the local path _PTBurnPfad, but the
                                // job references it through the server-side ServerPTBurn path with
                                // the same name.
                                File.Copy(tb_Druckdatei.Text, _PTBurnPfad + "\\" + ZeitDatei + EigeneEndung, true);
                                writer.WriteLine("PrintLabel = " + Settings.Default.ServerPTBurn + "\\" + ZeitDatei + EigeneEndung);

                              
                                // Defaultwerte, wenn Druckereinstellungen verwendet werden sollen
                                if (Settings.Default.usePrinterSettings) //und wenn rb_print_self ist
                                {
                                    writer.WriteLine("PrintQuality = " + Settings.Default.PrintQuality.ToString());
                                    writer.WriteLine("PrintInnerDiam = " + Settings.Default.PrintInnerDiam.ToString());
                                    writer.WriteLine("PrintOuterMargin = " + Settings.Default.PrintOuterMargin.ToString());
                                }
                            }
                            else
                            {
                                IxnotorDialog.Show(sprache.Audio_LabelNotFound,
                                sprache.MsgBox_Warnung,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error
                                );
                            }
                        }

                        // --- Formularmerkmale übergeben ---
                        if (rb_print_form.Checked)
                        {
                            try
                            {
                                // Falls back to Standard.std in the Labels folder when no template
                                // file name is known or the file is missing there.
                                if (LabelName != "" && File.Exists(_PTBurnPfad + "\\Labels\\" + LabelName))
                                {
                                    writer.WriteLine("PrintLabel = " + _ServerPTBurn + "\\Labels\\" + LabelName);
                                }
                                else
                                {
                                    writer.WriteLine("PrintLabel = " + _ServerPTBurn + "\\Labels\\Standard.std");
                                }

                                // Writes one MergeField line per field the template declares, in
                                // order; for example, a count of 3 writes tb_z1, tb_z2 and tb_z3
                                // and ignores the rest.
                                if (MergeFieldAnzahl > 0)
                                {
                                    writer.WriteLine("MergeField = " + tb_z1.Text);
                                }
                                if (MergeFieldAnzahl > 1)
                                {
                                    writer.WriteLine("MergeField = " + tb_z2.Text);
                                }
                                if (MergeFieldAnzahl > 2)
                                {
                                    writer.WriteLine("MergeField = " + tb_z3.Text);
                                }
                                if (MergeFieldAnzahl > 3)
                                {
                                    writer.WriteLine("MergeField = " + tb_z4.Text);
                                }
                                if (MergeFieldAnzahl > 4)
                                {
                                    writer.WriteLine("MergeField = " + tb_z5.Text);
                                }
                                if (MergeFieldAnzahl > 5)
                                {
                                    writer.WriteLine("MergeField = " + tb_z6.Text);
                                }

                                // Defaultwerte, wenn Druckereinstellungen verwendet werden sollen
                                if (Settings.Default.usePrinterSettings) //und wenn rb_print_form ist
                                {
                                    writer.WriteLine("PrintQuality = " + Settings.Default.PrintQuality.ToString());
                                    writer.WriteLine("PrintInnerDiam = " + Settings.Default.PrintInnerDiam.ToString());
                                    writer.WriteLine("PrintOuterMargin = " + Settings.Default.PrintOuterMargin.ToString());
                                }
                            }
                            catch (Exception ex)
                            {
                                IxnotorDialog.Show(ex.Message);
                            }

                        }

                        //--- commit (move jrq from tmp folder to upper) ---
                        writer.Commit();
                    } // using Writer
                } // if int_Copies_Array 
            }
        }

        /// <summary>
        /// Switching to own-image mode clears the picked file and stops a pending preview poll, so
        /// an old render can't appear later.
        /// </summary>
        private void rb_print_self_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_print_self.Checked)
            {
                grp_DruckFormular.Enabled = false;
                grp_DruckBild.Enabled = true;
                pictureBox1.ImageLocation = "";
                _EigenePreviewStdJpgVorschauTmp = "";
                PreviewTimer.Enabled = false;
                cb_printfile.Enabled = false;
                tb_Druckdatei.Text = "";
            }
        }

        /// <summary>
        /// Switching to template mode shows the selected template's stored preview and stops any
        /// own-file preview poll.
        /// </summary>
        private void rb_print_form_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_print_form.Checked)
            {
                grp_DruckBild.Enabled = false;
                grp_DruckFormular.Enabled = true;
                ShowPreviewPicture();
                _EigenePreviewStdJpgVorschauTmp = "";
                PreviewTimer.Enabled = false;
                cb_printfile.Enabled = true;
                tb_Druckdatei.Text = "";
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Key 27 is Escape; KeyPreview, set in the designer, lets the form see it before the
        /// focused control.
        /// </summary>
        private void JobFrm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                Close();
            }
        }

        /// <summary>
        /// Relies on LabelListe being in the same order as the combo box items. The template's
        /// field count enables that many field pairs and disables the rest; for example, a count of
        /// 2 enables fields 1 and 2 and disables 3 to 6.
        /// </summary>
        private void cb_printfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_z1.Text = LabelListe[cb_printfile.SelectedIndex].Feld1;
            lbl_z2.Text = LabelListe[cb_printfile.SelectedIndex].Feld2;
            lbl_z3.Text = LabelListe[cb_printfile.SelectedIndex].Feld3;
            lbl_z4.Text = LabelListe[cb_printfile.SelectedIndex].Feld4;
            lbl_z5.Text = LabelListe[cb_printfile.SelectedIndex].Feld5;
            lbl_z6.Text = LabelListe[cb_printfile.SelectedIndex].Feld6;

            if (LabelListe[cb_printfile.SelectedIndex].AnzahlFelder > 0)
            {
                tb_z1.Enabled = true;
                lbl_z1.Enabled = true;
            }
            else
            {
                tb_z1.Enabled = false;
                lbl_z1.Enabled = false;
            }

            if (LabelListe[cb_printfile.SelectedIndex].AnzahlFelder > 1)
            {
                tb_z2.Enabled = true;
                lbl_z2.Enabled = true;
            }
            else
            {
                tb_z2.Enabled = false;
                lbl_z2.Enabled = false;
            }

            if (LabelListe[cb_printfile.SelectedIndex].AnzahlFelder > 2)
            {
                tb_z3.Enabled = true;
                lbl_z3.Enabled = true;
            }
            else
            {
                tb_z3.Enabled = false;
                lbl_z3.Enabled = false;
            }

            if (LabelListe[cb_printfile.SelectedIndex].AnzahlFelder > 3)
            {
                tb_z4.Enabled = true;
                lbl_z4.Enabled = true;
            }
            else
            {
                tb_z4.Enabled = false;
                lbl_z4.Enabled = false;
            }

            if (LabelListe[cb_printfile.SelectedIndex].AnzahlFelder > 4)
            {
                tb_z5.Enabled = true;
                lbl_z5.Enabled = true;
            }
            else
            {
                tb_z5.Enabled = false;
                lbl_z5.Enabled = false;
            }

            if (LabelListe[cb_printfile.SelectedIndex].AnzahlFelder > 5)
            {
                tb_z6.Enabled = true;
                lbl_z6.Enabled = true;
            }
            else
            {
                tb_z6.Enabled = false;
                lbl_z6.Enabled = false;
            }

            ShowPreviewPicture();
        }

        /// <summary>
        /// Shows the JPG stored beside the template's .std file in the Labels folder, if one
        /// exists; otherwise the picture stays as it was.
        /// </summary>
        private void ShowPreviewPicture()
        {
            if (cb_printfile.SelectedItem != null)
            {
                string Beschreibung = cb_printfile.SelectedItem.ToString();
                int index = LabelListe.FindIndex(lbl => lbl.Beschreibung == Beschreibung);
                if (index < 0) { return; }

                LabelName = LabelListe[index].StdName;
                // Removes the last three characters and appends "jpg", so "Cover.std" looks for
                // "Cover.jpg"; a StdName shorter than three characters makes Substring throw.
                if (File.Exists(_PTBurnPfad + "\\Labels\\" + LabelName.Substring(0, LabelName.Length - 3) + "jpg"))
                {
                    pictureBox1.ImageLocation = _PTBurnPfad + "\\Labels\\" + LabelName.Substring(0, LabelName.Length - 3) + "jpg";
                }
            }
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // Opens the larger preview with whatever ImageLocation currently holds; images set
            // through the Image property are not passed on.
            new PreviewLabel(pictureBox1.ImageLocation).ShowDialog();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            new PreviewLabel(pictureBox1.ImageLocation).ShowDialog();
        }

        private void PreviewTimer_Tick(object sender, EventArgs e)
        {
            // File.Exists returns false for the empty path left after a mode switch, so the timer
            // keeps polling without effect until it is disabled.
            if (File.Exists(_EigenePreviewStdJpgVorschauTmp))
            {
                pictureBox1.ImageLocation = _EigenePreviewStdJpgVorschauTmp;
                PreviewTimer.Enabled = false;
                // Clearing the path after showing the image makes further ticks harmless, even if
                // the timer fired again.
                _EigenePreviewStdJpgVorschauTmp = "";
            }
        }

        private void cb_RoboterNamen_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the robot list while several robots are offered switches to single-robot
            // mode, since picking a robot means sending the whole job to it.
            if (cb_RoboterNamen.Items.Count > 1) { radio_singleRobot.Checked = true; }
        }

        private void rb_print_no_CheckedChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Fields of three characters or fewer trigger no preview. LabelName must already hold a
        /// template name of at least three characters, which ShowPreviewPicture sets when a
        /// template is selected.
        /// </summary>
        private void tb_z1_Leave(object sender, EventArgs e)
        {
            if (tb_z1.Text.Length <= 3) { return; }

            // CSV im Labels-Ordner erzeugen und PTM-Auftrag nach PTBurn\ legen;
            // das Ergebnis wird im Hintergrund-Thread abgewartet.
            string labelPurerName = LabelName.Substring(0, LabelName.Length - 3);
            // All six field texts are read here on the UI thread, because the background thread
            // must not touch controls. Empty fields still produce separators, as in "A;B;;;;".
            string csvZeile = tb_z1.Text + ";" + tb_z2.Text + ";" + tb_z3.Text + ";"
                + tb_z4.Text + ";" + tb_z5.Text + ";" + tb_z6.Text;

            // As a background thread it does not keep the process alive when the application exits
            // during the wait.
            Thread vorschauThread = new Thread(() => TPrintPreviewMethod(labelPurerName, csvZeile))
            {
                IsBackground = true
            };
            vorschauThread.Start();
        }

        /// <summary>
        /// Erzeugt eine Bildschirmvorschau asynchron: schreibt CSV und PTM-Auftrag,
        /// wartet im Hintergrund auf die vom PTBurn-Dienst gerenderte JPG-Datei und
        /// zeigt sie im UI-Thread an.
        /// </summary>
        private void TPrintPreviewMethod(string PurerName, string CsvZeile)
        {
            // The rendered file gets a "Tmp" prefix, for example "TmpCover.jpg", so it doesn't
            // overwrite the template's stored preview "Cover.jpg".
            string VorschauBild = _PTBurnPfad + "\\Labels\\" + "Tmp" + PurerName + "jpg";
            string CsvPfad = _PTBurnPfad + "\\Labels\\" + PurerName + "CSV";
            string PtmPfad = _PTBurnPfad + "\\" + PurerName + "PTM";

            // Eine eventuell veraltete Vorschau des letzten Versuchs entfernen.
            try { if (File.Exists(VorschauBild)) { File.Delete(VorschauBild); } }
            catch (Exception) { }

            // CSV und PTM-Auftrag erstellen; der PTBurn-Dienst
            // übernimmt den Auftrag und rendert die Vorschau nach VorschauBild.
            try
            {
                using (StreamWriter writer = new StreamWriter(CsvPfad, false, PtburnText.Ansi))
                {
                    writer.WriteLine(CsvZeile);
                }

                using (JrqDatei writer = new JrqDatei(PtmPfad, PtburnText.Ansi))
                {
                    writer.WriteLine("Message = GENERATE_PREVIEW");
                    writer.WriteLine("PathFrom = " + _PTBurnPfad + "\\Labels\\" + PurerName + "STD");
                    writer.WriteLine("PathTo = " + _PTBurnPfad + "\\Labels\\" + "Tmp" + PurerName + "jpg");
                    writer.WriteLine("DPI = 200");
                    writer.Commit();    // move *.PTM to Upper Folder
                }
            }
            catch (Exception) { /* Auftrag konnte nicht geschrieben werden - Timeout greift unten. */ }

            // Ladeanzeige setzen, solange die Vorschau erstellt wird.
            if (!VorschauUiSetzen(() => pictureBox1.Image = Properties.Resources.big_loading_indicator))
            {
                // Die Form ist bereits geschlossen - die Vorschau kommt nicht mehr recht.
                try { File.Delete(PtmPfad); } catch (Exception) { }
                try { File.Delete(CsvPfad); } catch (Exception) { }
                return;
            }

            // Auf die vom PTBurn-Dienst erzeugte Bildschirmvorschau warten (max. 30 s),
            // ohne dabei den UI-Thread zu blockieren.
            DateTime deadline = DateTime.Now.AddSeconds(VorschauTimeoutSekunden);
            // Polls every 100 ms until the deadline, so a 30 second timeout allows about 300
            // checks.
            while (!File.Exists(VorschauBild))
            {
                if (IsDisposed || DateTime.Now > deadline)
                {
                    // Zeitüberschreitung oder geschlossene Form: veralteten Auftrag
                    // aufräumen, damit der Dienst später nicht doch noch ausführt.
                    try { File.Delete(PtmPfad); } catch (Exception) { }
                    // Removes the request under both names, with and without ".tmp", since either
                    // may still exist when the wait is given up.
                    try { File.Delete(PtmPfad + ".tmp"); } catch (Exception) { }
                    try { File.Delete(CsvPfad); } catch (Exception) { }
                    VorschauUiSetzen(VorschauHinweisAnzeigen);
                    return;
                }
                Thread.Sleep(100);  // nur im Hintergrund-Thread
            }

            Thread.Sleep(500);      // kurze Zeit geben, damit die JPG-Datei fertig geschrieben ist
            // Runs on the UI thread through Invoke; if the form closed during the short wait,
            // VorschauUiSetzen returns false and nothing is shown.
            VorschauUiSetzen(() => pictureBox1.ImageLocation = VorschauBild);
        }

        /// <summary>
        /// Führt eine Aktion im UI-Thread aus - sofern die Form noch geöffnet ist.
        /// Wird die Form zwischen Prüfung und Dispatch disposed, wirft Invoke
        /// InvalidOperationException bzw. ObjectDisposedException.
        /// </summary>
        /// <returns>True wenn die Aktion ausgeführt wurde.</returns>
        private bool VorschauUiSetzen(MethodInvoker Aktion)
        {
            try
            {
                // The handle check matters because Invoke needs a window handle; Invoke also
                // blocks the calling thread until the action has run on the UI thread.
                if (IsDisposed || !IsHandleCreated) { return false; }
                Invoke(Aktion);
                return true;
            }
            catch (ObjectDisposedException) { return false; }
            catch (InvalidOperationException) { return false; }
        }

        /// <summary>Zeigt einen statischen Hinweis an, wenn keine Vorschau erstellt werden konnte.</summary>
        private void VorschauHinweisAnzeigen()
        {
            // A minimum of 100 by 60 pixels gives a drawable bitmap even when the picture box is
            // tiny or has zero size.
            int breite = Math.Max(pictureBox1.Width, 100);
            int hoehe = Math.Max(pictureBox1.Height, 60);
            Bitmap hinweis = new Bitmap(breite, hoehe);
            using (Graphics g = Graphics.FromImage(hinweis))
            using (Font font = new Font(Font.FontFamily, 9f))
            using (StringFormat format = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            })
            {
                g.Clear(Color.White);
                g.DrawString("Vorschau nicht verfügbar – läuft der PTBurn-Dienst?",
                    font, Brushes.DarkRed,
                    new RectangleF(4, 4, breite - 8, hoehe - 8), format);
            }
            pictureBox1.Image = hinweis;
        }
    } // Class
} // namespace
