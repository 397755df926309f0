/*
 * Collects audio tracks for an audio CD job, lets the user pick a label print mode and one or
 * several disc robots, and then writes job request files into the folder held in _PTBurnPfad.
 * Tracks enter the grid by drag and drop or the context menu; each one's length is measured
 * through MCI and added to a running total that may not pass MaxiMalSpielDauer. On start, the
 * tracks are copied asynchronously into a subfolder named after ZeitDatei, and only the
 * copy-complete callback writes the .jrq files through JobAnlegen and closes the form. Label
 * previews are requested by writing a GENERATE_PREVIEW request file and then waiting for a JPG to
 * appear, either with PreviewTimer or on a background thread. ZeitDatei is the stem of every file
 * and folder one job produces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CopyFiles;
using System.Text.RegularExpressions;

namespace RoboNetBurner
{
    public partial class AudioBrennForm2 : RoboterStatus.IxnotorForm
    {
        #region -- Attibutes --
        /// <summary>
        /// Shared return buffer for mciSendString in LiedHinzuFuegen; it is reused on every call
        /// instead of being created per track.
        /// </summary>
        private StringBuilder buffer = new StringBuilder(256);
        /// <summary>
        /// One entry per row read from Labels.xml, in the same order as the items of cb_printfile,
        /// so a combo index is also an index into this list.
        /// </summary>
        private List<LabelDetails> LabelListe = new List<LabelDetails>();
        /// <summary>
        /// Holds the list passed to the constructor until the form loads, then is replaced by
        /// _AktuelleRoboter, so every later method sees only robots that have a status file.
        /// </summary>
        private List<RoboterConFigClass> _RoboterConfigs;
        private List<RoboterConFigClass> _AktuelleRoboter = new List<RoboterConFigClass>();
        private List<RoboterVerwenden> _BrennRoboterListe = new List<RoboterVerwenden>();
        /// <summary>
        /// Path of the preview JPG that PreviewTimer waits for; an empty string means no preview is
        /// pending.
        /// </summary>
        private string _EigenePreviewStdJpgVorschauTmp = "";
        /// <summary>
        /// Robot chosen in the combo box, captured when start is pressed and written as RobotName
        /// in single-robot jobs.
        /// </summary>
        private string SingleRoboterName = "";
        /// <summary>
        /// Holds first the label description chosen in the combo box and then, after the lookup in
        /// LabelListe, its StdName file name.
        /// </summary>
        private string LabelName = "";
        /// <summary>
        /// Number of merge fields of the chosen label; JobAnlegen writes that many MergeField
        /// lines, from tb_z1 upward.
        /// </summary>
        private int MergeFieldAnzahl = 0;
        private string _PTBurnPfad = StartForm.PTBurnPfad;
        /// <summary>
        /// Cap on the total play time in seconds; it is also used as the maximum of the progress
        /// bar, so the bar shows how much of the cap the current tracks fill.
        /// </summary>
        private int MaxiMalSpielDauer = 4740;
        /// <summary>
        /// Running sum of the seconds of all tracks in the grid; LiedHinzuFuegen adds to it and the
        /// delete menu subtracts from it.
        /// </summary>
        private int GesamtSpielDauer = 0;
        /// <summary>
        /// Digits-only timestamp from the constructor; it names the copy folder, the .jrq files,
        /// the JobID and the temporary preview files of this job.
        /// </summary>
        private string ZeitDatei = "";
        /// <summary>
        /// Set by the copy-canceled event so the copy-complete event writes no job files.
        /// </summary>
        private bool Abbruch = false;
        public bool TestBurn = false;
        private string Workdir = "";
        #endregion

        #region -- Members --
        /// <summary>
        /// Pre-gap value put in the third grid column of each newly added track; JobAnlegen
        /// multiplies it by 75.
        /// </summary>
        public decimal DefaultPreGap = 1;
        public string BurnSpeed = "8";
        /// <summary>
        /// Full paths of the grid's tracks, rebuilt on each start and handed to the file copier.
        /// </summary>
        private List<string> _AudioFiles = new List<string>();        
        /// <summary>
        /// Snapshot of the grid taken on start; JobAnlegen reads the tracks from here and not from
        /// the grid.
        /// </summary>
        private DataTable AudioFileTabelle = new DataTable();
        #endregion

        #region -- Funktionen --
        /// <summary>
        /// MCI string interface from winmm; LiedHinzuFuegen sends it a status command to ask for a
        /// file's length.
        /// </summary>
        [DllImport("winmm.dll")]
        private static extern int mciSendString(String lpstrCommand, StringBuilder lpstrReturnString, int uReturnLength, IntPtr hwndCallback);
        /// <summary>
        /// Turns an MCI error code into text; its result is fetched but not used in any decision.
        /// </summary>
        [DllImport("winmm.dll")]
        private static extern int mciGetErrorString(int errCode, StringBuilder errText, int errLen);
        /// <summary>
        /// Returns the short 8.3 form of a path, which LiedHinzuFuegen uses so the path holds no
        /// spaces that would break up the MCI command string.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern Int32 GetShortPathName([MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath, int shortPathLength);
        #endregion

        #region -- external Methods --
        /// <summary>
        /// Builds ZeitDatei first, because the window title and Workdir both depend on it.
        /// </summary>
        public AudioBrennForm2(List<RoboterConFigClass> RoboterConfigs)
        {
            // DateTime.Now.ToString() gives the local date and time with separators such as dots,
            // spaces and colons; AdjustPath removes every non-digit, so the stem is safe to use as
            // a file name.
            ZeitDatei = AdjustPath(DateTime.Now.ToString());
            InitializeComponent();            
            _RoboterConfigs = RoboterConfigs;
            Text = RoboNetBurner.Resources.sprache.JobAudio_JobTitle + ": " + ZeitDatei;
            Workdir = StartForm.PTBurnPfad + @"\" + ZeitDatei;
        }
        #endregion

        /// <summary>
        /// Loads the label list, narrows the robot list, wires drag and drop on the grid, sets the
        /// progress bar cap, sets up the snapshot table and fills the robot combo box, in that
        /// order.
        /// </summary>
        private void AudioBrennForm_Load(object sender, EventArgs e)
        {
            #region ** Label Einlesen **
            // If Labels.xml cannot be read, or a single row has a missing column or a field count
            // that is not a number, the form falls back to printing nothing instead of failing.
            try
            {
                DataSet LabelSet = new DataSet();                
                LabelSet.ReadXml(StartForm.PTBurnPfad+@"\Labels\Labels.xml");
                foreach (DataRow rw in LabelSet.Tables[0].Rows)
                {
                    LabelDetails StdDetails = new LabelDetails();
                    try
                    {
                        // Columns are looked up by their localized resource names, so Labels.xml
                        // must use the column headings of the current UI language.
                        StdDetails.StdName = rw[RoboNetBurner.Resources.sprache.Formulare_StdFile].ToString();
                        StdDetails.AnzahlFelder = Convert.ToInt16(rw[RoboNetBurner.Resources.sprache.Formulare_AnzahlEingabeFelder].ToString());
                        StdDetails.Feld1 = rw[RoboNetBurner.Resources.sprache.Formulare_Feld1].ToString();
                        StdDetails.Feld2 = rw[RoboNetBurner.Resources.sprache.Formulare_Feld2].ToString();
                        StdDetails.Feld3 = rw[RoboNetBurner.Resources.sprache.Formulare_Feld3].ToString();
                        StdDetails.Feld4 = rw[RoboNetBurner.Resources.sprache.Formulare_Feld4].ToString();
                        StdDetails.Feld5 = rw[RoboNetBurner.Resources.sprache.Formulare_Feld5].ToString();
                        StdDetails.Feld6 = rw[RoboNetBurner.Resources.sprache.Formulare_Feld6].ToString();
                        StdDetails.Beschreibung = rw[RoboNetBurner.Resources.sprache.Formulare_Beschreibung].ToString();
                        LabelListe.Add(StdDetails);
                        cb_printfile.Items.Add(rw[RoboNetBurner.Resources.sprache.Formulare_Beschreibung].ToString());
                        // Reset to the first label after every row, so the labels and enabled
                        // state below always show the first entry of the list.
                        cb_printfile.SelectedIndex = 0;
                        lbl_z1.Text = LabelListe[0].Feld1;lbl_z2.Text = LabelListe[0].Feld2;lbl_z3.Text = LabelListe[0].Feld3;
                        lbl_z4.Text = LabelListe[0].Feld4;lbl_z5.Text = LabelListe[0].Feld5;lbl_z6.Text = LabelListe[0].Feld6;
                        // Only the captions are enabled here; the text boxes tb_z1 to tb_z6 are
                        // switched on and off by cb_printfile_SelectedIndexChanged.
                        if(LabelListe[0].AnzahlFelder > 0){lbl_z1.Enabled = true;}
                        if (LabelListe[0].AnzahlFelder > 1) { lbl_z2.Enabled = true; }
                        if (LabelListe[0].AnzahlFelder > 2) { lbl_z3.Enabled = true; }
                        if (LabelListe[0].AnzahlFelder > 3) { lbl_z4.Enabled = true; }
                        if (LabelListe[0].AnzahlFelder > 4) { lbl_z5.Enabled = true; }
                        if (LabelListe[0].AnzahlFelder > 5) { lbl_z6.Enabled = true; }
                    }
                    catch(Exception)
                    {
                        // A row that fails to parse is not added, and the print mode is set to
                        // none; rows read before it stay in the list.
                        rb_print_form.Checked = false;
                        rb_print_self.Checked = false;
                        rb_print_no.Checked = true;
                    }
                }                
            }
            catch(Exception)
            {
                rb_print_form.Checked = false;
                rb_print_self.Checked = false;
                rb_print_no.Checked = true;
            }
            #endregion

            tb_VolumeName.Text = RoboNetBurner.Properties.Settings.Default.VolumeName;
            // Must run before the next line, which replaces _RoboterConfigs with the list this
            // call fills.
            RoboterListeEinlesen();
            _RoboterConfigs = _AktuelleRoboter;         

            //Drag and Drop Methoden setzen...
            tabelle_lieder.DragOver += listboxOnDragOver;
            tabelle_lieder.DragDrop += listboxOnDragDrop;
            // The cap in seconds becomes the bar's maximum, so the bar's value can be set directly
            // from GesamtSpielDauer.
            pg_datenmenge.Maximum = MaxiMalSpielDauer;
            MakeNamesTable();
            RoboterListeFuellen();
        }
        /// <summary>
        /// Removes every character that is not a digit, so the result can be used as part of a file
        /// name.
        /// </summary>
        private string AdjustPath(string Input)
        {            
            return Regex.Replace(Input, "[^0-9]", string.Empty);
        }
        /// <summary>
        /// Keeps only robots whose status XML exists under Status, building each new entry from
        /// that file together with the configured name, type and ini file, so the bin media values
        /// come from the current status.
        /// </summary>
        private void RoboterListeEinlesen()
        {
            foreach (RoboterConFigClass rcfc in _RoboterConfigs)
            {
                if (System.IO.File.Exists(_PTBurnPfad + @"\Status\" + rcfc.RoboterName + ".xml"))
                {
                    _AktuelleRoboter.Add(new RoboterConFigClass(_PTBurnPfad + @"\Status\" + rcfc.RoboterName + ".xml",rcfc.RoboterName,rcfc.RoboterTyp, rcfc.RoboterIniFile));
                }
            }
        }
        /// <summary>
        /// Lists only robots whose two bin media are both known and of which at least one bin holds
        /// CD, and then picks the job mode from the number listed.
        /// </summary>
        private void RoboterListeFuellen()
        {
            cb_RoboterNamen.Items.Clear();
            for (int i = 0; i < _RoboterConfigs.Count; i++ )
            {
                // A robot whose Bin0Media or Bin1Media is null is skipped, even if the other bin
                // holds CD.
                if (_RoboterConfigs[i].Bin0Media != null && _RoboterConfigs[i].Bin1Media != null)
                {
                    if (_RoboterConfigs[i].Bin0Media == "CD" || _RoboterConfigs[i].Bin1Media == "CD")
                    {
                        cb_RoboterNamen.Items.Add(_RoboterConfigs[i].RoboterName);
                    }
                }
            }            
            // With more than one CD robot, the LoadBalancing setting only chooses the radio
            // caption: splitting when it is off, load balancing when it is on; in both cases %s is
            // replaced by the robot count, for example 3.
            if (cb_RoboterNamen.Items.Count > 1 && !RoboNetBurner.Properties.Settings.Default.LoadBalancing)
            {
                radio_LoadBalancing.Enabled = true;
                radio_LoadBalancing.Checked = true;
                radio_LoadBalancing.Text = RoboNetBurner.Resources.sprache.JobFrm_AudioSplitting.Replace("%s",cb_RoboterNamen.Items.Count.ToString());
                radio_singleRobot.Checked = false;
            }
            else if (cb_RoboterNamen.Items.Count > 1 && RoboNetBurner.Properties.Settings.Default.LoadBalancing)
            {
                radio_LoadBalancing.Enabled = true;
                radio_LoadBalancing.Checked = true;
                radio_LoadBalancing.Text = RoboNetBurner.Resources.sprache.JobFrm_LoadBalancing.Replace("%s", cb_RoboterNamen.Items.Count.ToString());
                radio_singleRobot.Checked = false;
            }
            else
            {
                // With zero or one CD robot, only single-robot mode is possible.
                radio_LoadBalancing.Enabled = false;
                radio_LoadBalancing.Checked = false;
                radio_singleRobot.Checked = true;
            }
            if (cb_RoboterNamen.Items.Count > 0)
                cb_RoboterNamen.SelectedIndex = 0;
        }
        #region -- List-Methoden --
        /// <summary>
        /// Accepts only file drops; for any other data the effect stays as it was, so nothing can
        /// be dropped.
        /// </summary>
        private void listboxOnDragOver(object obj, DragEventArgs dea)
        {
            if (dea.Data.GetDataPresent(DataFormats.FileDrop)) //Daten-Format prüfen
            {
                dea.Effect = DragDropEffects.Move;
            }
        }
        /// <summary>
        /// Compares the full path with column 0 of every grid row; the comparison is exact and
        /// case-sensitive, and rows with an empty first cell are skipped.
        /// </summary>
        private Boolean LiedSchonVorhanden(string Lied)
        {
            Boolean LiedSchonVorhanden = false;

            foreach (DataGridViewRow rw in tabelle_lieder.Rows)
            {
                if(rw.Cells[0].Value != null)
                {
                    if (Lied == rw.Cells[0].Value.ToString())
                    {
                        LiedSchonVorhanden = true;
                    }
                }
            }
            return LiedSchonVorhanden;
        }
        /// <summary>
        /// Adds each dropped file whose extension is .wav, .mp3 or .wma, in any letter case; other
        /// files are skipped without a message.
        /// </summary>
        private void listboxOnDragDrop(object obj, DragEventArgs dea)
        {
            if (dea.Data.GetDataPresent(DataFormats.FileDrop)) //Prüfen ob Datei
            {
                string[] s = (string[])dea.Data.GetData(DataFormats.FileDrop);

                for (int i = 0; i < s.Length; i++)
                {
                    //Abfrage zum Zulässigen MIMI-Typ...
                    FileInfo fi = new FileInfo(s[i]);
                    if (fi.Extension.ToLower() == ".wav" || fi.Extension.ToLower() == ".mp3" || fi.Extension.ToLower() == ".wma")
                    {
                        LiedHinzuFuegen(s[i]);
                    }
                }
            }
        }
        #endregion
        #region -- Lieder-hinzufügen --
        /// <summary>
        /// Measures a track with MCI, rejects it if its length cannot be read or if it would push
        /// the total past MaxiMalSpielDauer, and otherwise adds a row with path, seconds and
        /// DefaultPreGap and updates the progress bar. A path already in the grid is ignored.
        /// </summary>
        private void LiedHinzuFuegen(string Lied)
        {
            if (!LiedSchonVorhanden(Lied))
            {
                StringBuilder errorBuffer = new StringBuilder(256);
                StringBuilder ShortFilePath = new StringBuilder(255);
                GetShortPathName(Lied, ShortFilePath, ShortFilePath.Capacity);
                // Asks MCI for the length of the file; the code treats the returned text as
                // milliseconds, since it divides by 1000 to get seconds.
                int mciFehler = mciSendString("status " + ShortFilePath + " length", buffer, 256, IntPtr.Zero);
                mciGetErrorString(mciFehler, errorBuffer, errorBuffer.Capacity);
                double length;
                // Both a failing MCI call and a reply that is not a number skip the file with a
                // notice, so no row with an unknown length is added.
                if (mciFehler != 0 || !double.TryParse(Convert.ToString(buffer), out length))
                {
                    MessageBox.Show("Die Länge der Datei konnte nicht ermittelt werden und die Datei wird übersprungen:" + Environment.NewLine + Lied, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The cast drops the fraction, for example 215870 gives 215 seconds.
                int AnzahlSekunden = (int)(length / 1000);
                GesamtSpielDauer += AnzahlSekunden;
                // The total is raised first and taken back on rejection: with 4700 seconds already
                // listed, a 60-second track gives 4760, which is over 4740, so the warning is
                // shown and the total returns to 4700. A track of 0 seconds is always accepted.
                if (MaxiMalSpielDauer < GesamtSpielDauer && AnzahlSekunden > 0)
                {
                    MessageBox.Show(RoboNetBurner.Resources.sprache.JobFrm_Audio_TooLong, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    GesamtSpielDauer -= (int)(length / 1000);
                    return;
                }
                string[] row ={ Lied, AnzahlSekunden.ToString(), DefaultPreGap.ToString()};
                tabelle_lieder.Rows.Add(row);
                // The limit check above keeps the total at or below the bar's maximum whenever a
                // row is added, so this value stays inside the bar's range.
                pg_datenmenge.Value = (int)Convert.ToInt16(GesamtSpielDauer);
            }
        }
        #endregion
        #region -- Tabelle einrichten --
        /// <summary>
        /// Creates the three string columns of AudioFileTabelle, named after the localized track,
        /// play time and pre-gap headings; btn_start_Click fills rows by those same names.
        /// </summary>
        private void MakeNamesTable()
        {
            
            DataColumn col = new DataColumn();
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = RoboNetBurner.Resources.sprache.Audio_LiedName;
            AudioFileTabelle.Columns.Add(col);
            DataColumn Colsd = new DataColumn();
            Colsd.DataType = System.Type.GetType("System.String");
            Colsd.ColumnName = RoboNetBurner.Resources.sprache.Audio_Spieldauer;
            AudioFileTabelle.Columns.Add(Colsd);
            DataColumn Col = new DataColumn();
            Col.DataType = System.Type.GetType("System.String");
            Col.ColumnName = RoboNetBurner.Resources.sprache.Audio_PreGap;
            Colsd.DefaultValue = DefaultPreGap.ToString();
            AudioFileTabelle.Columns.Add(Col);
        }
        #endregion
        #region -- CopyThread-StartMethode --
        /// <summary>
        /// Gathers the settings and the track list, then starts an asynchronous copy of the tracks
        /// into the job folder; the job files are written later by the copy-complete handler.
        /// </summary>
        private void btn_start_Click(object sender, EventArgs e)
        {
            SingleRoboterName = cb_RoboterNamen.Text;

            // Form printing with the first five fields all empty is switched to no printing before
            // the job is written.
            if (tb_z1.Text == "" && tb_z2.Text == "" && tb_z3.Text == "" && tb_z4.Text == "" && tb_z5.Text == "" && rb_print_form.Checked == true)
            {
                rb_print_form.Checked = false;
                rb_print_no.Checked = true;
                MessageBox.Show(RoboNetBurner.Resources.sprache.Audio_NoFormText, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            #region ** LabelNamen **
            if (cb_printfile.SelectedItem != null)
            {
                LabelName = cb_printfile.SelectedItem.ToString();
                int i = 0;
                // Linear search for the entry whose description equals the chosen combo text; the
                // combo items come from LabelListe, so a match is expected.
                while (LabelName != LabelListe[i].Beschreibung) { i++; }
                LabelName = LabelListe[i].StdName;
                MergeFieldAnzahl = LabelListe[i].AnzahlFelder;
            }
            #endregion

            #region ** Audio Dateien kopieren **
            Abbruch = false;
            // Both lists are rebuilt on every start, so pressing start again after a cancel does
            // not add the tracks twice.
            _AudioFiles.Clear();
            AudioFileTabelle.Rows.Clear();
            for (int i1 = 0; i1 < tabelle_lieder.Rows.Count; i1++)
            {
                // Every grid row must have non-null values in its first three cells, since each
                // one is read with ToString.
                _AudioFiles.Add(tabelle_lieder.Rows[i1].Cells[0].Value.ToString());
                DataRow dr = AudioFileTabelle.NewRow();
                dr[RoboNetBurner.Resources.sprache.Audio_LiedName] = tabelle_lieder.Rows[i1].Cells[0].Value.ToString();
                dr[RoboNetBurner.Resources.sprache.Audio_Spieldauer] = tabelle_lieder.Rows[i1].Cells[1].Value.ToString();
                dr[RoboNetBurner.Resources.sprache.Audio_PreGap] = tabelle_lieder.Rows[i1].Cells[2].Value.ToString();
                AudioFileTabelle.Rows.Add(dr);
            }
            // The copy target is the same folder JobAnlegen names in the AudioFile lines,
            // _PTBurnPfad plus ZeitDatei, as seen from the local side.
            CopyFiles.CopyFiles LiedDateienKopieren = new CopyFiles.CopyFiles(_AudioFiles, _PTBurnPfad + @"\" + ZeitDatei);
            DIA_CopyFiles copyDialog = new DIA_CopyFiles();
            copyDialog.SynchronizationObject = this;
            LiedDateienKopieren.EV_copyComplete += new CopyFiles.CopyFiles.DEL_copyComplete(Kopierer_EV_copyComplete);
            LiedDateienKopieren.EV_copyCanceled += new CopyFiles.CopyFiles.DEL_copyCanceled(Kopierer_EV_copyCanceled);
            // The copy runs in the background with a progress dialog; either copy-complete or
            // copy-canceled is expected to arrive afterwards.
            LiedDateienKopieren.CopyAsync(copyDialog);
            #endregion
        }

        /// <summary>
        /// Writes one or more .jrq job request files for the copied tracks; how many, and how the
        /// copies are split over the robots, depends on the radio buttons and the LoadBalancing
        /// setting.
        /// </summary>
        private void JobAnlegen()
        {
            #region ** Print Self-Dependencies **
            string EigeneEndung = "";
            #endregion

            #region ** Brennroboter definieren **
            // Number of robots listed in the combo box; together with the same filter in the loop
            // below, the order of Robotherlist matches the order of the combo items.
            int AnzahlDrives = cb_RoboterNamen.Items.Count;
            int AnzahlBrennlaufwerke = 0;
            List<RoboterVerwenden> Robotherlist = new List<RoboterVerwenden>();
            foreach (RoboterConFigClass rcfc in _RoboterConfigs)
            {
                if (rcfc.Bin0Media != null && rcfc.Bin1Media != null)
                {
                    if (rcfc.Bin0Media == "CD" || rcfc.Bin1Media == "CD")
                    {
                        RoboterVerwenden rv = new RoboterVerwenden();
                        rv.RoboterName = rcfc.RoboterName;
                        rv.NutzePrintParameter = rcfc.UsePrintOptions;
                        // Robot type "6" counts as one burning drive, every other type as two;
                        // AnzahlBrennlaufwerke is the sum used to split copies.
                        if (rcfc.RoboterTyp != "6")
                        {
                            rv.AnzahlDrives = 2;
                            AnzahlBrennlaufwerke++;
                            AnzahlBrennlaufwerke++;
                        }
                        else
                        {
                            rv.AnzahlDrives = 1;
                            AnzahlBrennlaufwerke++;
                        }
                        rv.Kioskmode = rcfc.KioskModus;
                        // In kiosk mode both bins holding CD gives BIN "0", only bin 0 holding CD
                        // gives "2", and otherwise "1"; outside kiosk mode bin 0 holding CD gives
                        // "2" and otherwise "1".
                        if (rcfc.KioskModus)
                        {
                            if (rcfc.Bin1Media == "CD" && rcfc.Bin0Media == "CD" )
                            {
                                rv.BIN = "0";
                            }                            
                            else if (rcfc.Bin0Media == "CD")
                            {
                                rv.BIN = "2";
                            }
                            else
                            {
                                rv.BIN = "1";
                            }
                        }
                        else
                        {
                            if (rcfc.Bin0Media == "CD")
                            {
                                rv.BIN = "2";
                            }
                            else
                            {
                                rv.BIN = "1";
                            }
                        }
                        // Type "6" always gets "x", which later means that no BinID line is
                        // written for it.
                        if (rcfc.RoboterTyp == "6")
                        {
                            rv.BIN = "x";
                        }
                        Robotherlist.Add(rv);
                    }
                }
            }
            #endregion

            #region ** Auftragsdefinition **
            int AnzahlRoboter = 1;
            int ProRoboter = 1;
            int AnzahlAufgabe = (int)num_copies.Value;
            // Splitting mode applies only when the splitting radio is chosen, the LoadBalancing
            // setting is off, and there are more copies than listed robots; otherwise one job
            // takes all copies.
            if (radio_LoadBalancing.Checked == true && RoboNetBurner.Properties.Settings.Default.LoadBalancing == false && num_copies.Value > AnzahlDrives)
            {
                //Ganzzahligen ProRoboterWert ermitteln
                ProRoboter = (int)num_copies.Value / AnzahlBrennlaufwerke;
                //Die Anzahl der auftragsdatein entspricht der Anzahl der Roboter.                
                AnzahlRoboter = AnzahlDrives;
            }
            else if (RoboNetBurner.Properties.Settings.Default.LoadBalancing == true)
            {
                // With LoadBalancing on, one job file is written per copy, each asking for one
                // copy and naming no robot.
                ProRoboter = 1;
                AnzahlRoboter = (int)num_copies.Value;
            }
            else
            {
                ProRoboter = (int)num_copies.Value;
                AnzahlRoboter = 1;
            }
            #endregion

            #region ** Auftragsdatei erstellen **
            // One pass writes one file, named ZeitDatei, an underscore and the pass index, with
            // the .jrq extension, in the system's default ANSI encoding.
            for (int i = 0; i < AnzahlRoboter; i++)
            {
                StreamWriter Sw = new StreamWriter(_PTBurnPfad + @"\" + ZeitDatei + "_" + i.ToString() + ".jrq", false, System.Text.Encoding.Default);
                Sw.WriteLine("JobID = " + ZeitDatei + "_" + i.ToString());
                if (RoboNetBurner.Properties.Settings.Default.LoadBalancing == true )
                {
                    Sw.WriteLine("Copies = 1");
                    Sw.WriteLine("Deletefiles = NO");
                }
                else if (radio_LoadBalancing.Checked == true && RoboNetBurner.Properties.Settings.Default.LoadBalancing == false && num_copies.Value > AnzahlDrives )
                {
                    Sw.WriteLine("Deletefiles = NO");
                    // Every robot except the last gets a fixed share; the last one takes whatever
                    // AnzahlAufgabe has left.
                    if (i < (AnzahlRoboter - 1))
                    {
                        if (Robotherlist[i].AnzahlDrives > 1)
                        {
                            Sw.WriteLine("Copies = " + (ProRoboter*2).ToString());
                            AnzahlAufgabe = AnzahlAufgabe - (ProRoboter*2);
                        }
                        else
                        {
                            Sw.WriteLine("Copies = " + ProRoboter.ToString());
                            AnzahlAufgabe = AnzahlAufgabe - ProRoboter;
                        }
                        Sw.WriteLine("RobotName = " + Robotherlist[i].RoboterName);
                        if (Robotherlist[i].BIN != "x")
                        {
                            Sw.WriteLine("BinID = " + Robotherlist[i].BIN);
                        }
                    }
                    else
                    {
                        Sw.WriteLine("RobotName = " + Robotherlist[i].RoboterName);
                        if (Robotherlist[i].BIN != "x")
                        {
                            Sw.WriteLine("BinID = " + Robotherlist[i].BIN);
                        }
                        Sw.WriteLine("Copies = " + AnzahlAufgabe);
                        AnzahlAufgabe = 0;
                    }
                }
                else
                {
                    // Single-robot job: all copies go to the selected robot, and Deletefiles is
                    // YES only in this mode.
                    Sw.WriteLine("Copies = " + num_copies.Value.ToString());
                    Sw.WriteLine("Deletefiles = YES");
                    Sw.WriteLine("RobotName = " + SingleRoboterName);
                    foreach (RoboterVerwenden rv in Robotherlist)
                    {
                        if (rv.RoboterName == SingleRoboterName)
                        {
                            if (rv.BIN != "x")
                            {
                                Sw.WriteLine("BinID = " + rv.BIN);
                            }
                        }
                    }
                    // Moves the loop counter past the end, so exactly one file is written in this
                    // mode.
                    i = (int)num_copies.Value;
                }
                // The tracks are written in grid order; each path is the job folder as seen
                // through the ServerPTBurn setting, followed by the bare file name.
                foreach (DataRow rw in AudioFileTabelle.Rows)
                {
                    string DisplayDauer = "";
                    // The pre-gap cell is multiplied by 75: a value of 1 gives 75 and adds
                    // ",Pregap75" to the line, while a value of 2 gives 150, for which the line
                    // carries no suffix.
                    int PreGapWert = (Convert.ToInt16(rw["PreGap"])*75);
                    if (PreGapWert != 150)
                    {
                        DisplayDauer = "Pregap" + PreGapWert.ToString();
                        Sw.WriteLine("AudioFile = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + @"\" + ZeitDatei + @"\" + Path.GetFileName(rw[RoboNetBurner.Resources.sprache.Audio_LiedName].ToString()) + "," +DisplayDauer);
                    }
                    else
                    {
                        Sw.WriteLine("AudioFile = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + @"\" + ZeitDatei + @"\" + Path.GetFileName(rw[RoboNetBurner.Resources.sprache.Audio_LiedName].ToString()));
                    }
                }
                Sw.WriteLine("BurnSpeed = " + RoboNetBurner.Properties.Settings.Default.SPEED_AUDIO);
                Sw.WriteLine("ClientID = " + SystemInformation.ComputerName.ToString());
                //Setzen des Volume-Namens wenn vorhanden...
                if (tb_VolumeName.Text.Length > 0)
                {
                    Sw.WriteLine("VolumeName = " + tb_VolumeName.Text);
                }
                if (RoboNetBurner.Properties.Settings.Default.CloseDisc == true)
                {
                    Sw.WriteLine("CloseDisc = YES");
                }
                else
                {
                    Sw.WriteLine("CloseDisc = NO");
                }
                if (RoboNetBurner.Properties.Settings.Default.TestBurn == true)
                {
                    Sw.WriteLine("TESTRECORD = YES");
                }
                if (rb_print_no.Checked == false)
                {
                    if (rb_print_self.Checked == true)
                    {
                        // The chosen print file is copied next to the job files as ZeitDatei plus
                        // its own extension, overwriting on each pass; if it no longer exists, the
                        // job is still written but has no PrintLabel line.
                        if (System.IO.File.Exists(tb_Druckdatei.Text))
                        {
                            FileInfo fi = new FileInfo(tb_Druckdatei.Text);
                            EigeneEndung = fi.Extension;
                            System.IO.File.Copy(tb_Druckdatei.Text, _PTBurnPfad + @"\" + ZeitDatei + EigeneEndung, true);
                            Sw.WriteLine("PrintLabel = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + @"\" + ZeitDatei + EigeneEndung);
                            if (RoboNetBurner.Properties.Settings.Default.usePrinterSettings == true)
                            {
                                Sw.WriteLine("PrintQuality = " + RoboNetBurner.Properties.Settings.Default.PrintQuality);
                                Sw.WriteLine("PrintInnerDiam = " + RoboNetBurner.Properties.Settings.Default.PrintInnerDiam);
                                Sw.WriteLine("PrintOuterMargin = " + RoboNetBurner.Properties.Settings.Default.PrintOuterMargin);
                            }
                        }
                        else
                        {
                            MessageBox.Show(RoboNetBurner.Resources.sprache.Audio_LabelNotFound, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    if (rb_print_form.Checked == true)
                    {
                        try
                        {
                            // Falls back to Standard.std in the Labels folder when no label was
                            // chosen or the chosen file is missing locally.
                            if (LabelName != "")
                            {
                                if (System.IO.File.Exists(_PTBurnPfad + @"\Labels\" + LabelName))
                                {
                                    Sw.WriteLine("PrintLabel = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + @"\Labels\" + LabelName);
                                }
                                else
                                {
                                    Sw.WriteLine("PrintLabel = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + @"\Labels\Standard.std");
                                }
                            }
                            else
                            {
                                Sw.WriteLine("PrintLabel = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + @"\Labels\Standard.std");
                            }
                            // MergeFieldAnzahl decides how many text boxes are written, in order
                            // from tb_z1; for example 2 writes the contents of tb_z1 and tb_z2.
                            if (MergeFieldAnzahl > 0) { Sw.WriteLine("MergeField = " + tb_z1.Text); }
                            if (MergeFieldAnzahl > 1) { Sw.WriteLine("MergeField = " + tb_z2.Text); }
                            if (MergeFieldAnzahl > 2) { Sw.WriteLine("MergeField = " + tb_z3.Text); }
                            if (MergeFieldAnzahl > 3) { Sw.WriteLine("MergeField = " + tb_z4.Text); }
                            if (MergeFieldAnzahl > 4) { Sw.WriteLine("MergeField = " + tb_z5.Text); }
                            if (MergeFieldAnzahl > 5) { Sw.WriteLine("MergeField = " + tb_z6.Text); }
                            if (RoboNetBurner.Properties.Settings.Default.usePrinterSettings == true)
                            {
                                Sw.WriteLine("PrintQuality = " + RoboNetBurner.Properties.Settings.Default.PrintQuality);
                                Sw.WriteLine("PrintInnerDiam = " + RoboNetBurner.Properties.Settings.Default.PrintInnerDiam);
                                Sw.WriteLine("PrintOuterMargin = " + RoboNetBurner.Properties.Settings.Default.PrintOuterMargin);
                            }
                        }
                        catch(Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                Sw.Close();
            }
            #endregion
        }
        /// <summary>
        /// Runs when the file copy ends; if it was not canceled, the job files are written and the
        /// form close is queued on the UI thread. Writing the job files only at this point means
        /// they never point to audio files that do not yet exist.
        /// </summary>
        private void Kopierer_EV_copyComplete()
        {
            if (Abbruch == false)
            {
                JobAnlegen();
                // BeginInvoke queues the close for the form's own thread instead of closing from
                // within the event call.
                BeginInvoke(new MethodInvoker(delegate
                {
                    Close();
                }));
            }
        }
        /// <summary>
        /// Only sets the flag; the list of copied files is not used.
        /// </summary>
        private void Kopierer_EV_copyCanceled(List<CopyFiles.CopyFiles.ST_CopyFileDetails> filescopied)
        {
            Abbruch = true;
        }
        #endregion
        #region -- ContextMenu für die Lieder-Liste --
        /// <summary>
        /// Removes the selected rows after asking, taking their seconds off the running total.
        /// </summary>
        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(RoboNetBurner.Resources.sprache.Audio_DeleteSong, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (DataGridViewRow item in tabelle_lieder.SelectedRows)
                {
                    GesamtSpielDauer -= Convert.ToInt32(item.Cells[1].Value);
                    tabelle_lieder.Rows.Remove(item);
                }
                // The bar value is clamped to between 0 and its maximum, because a ProgressBar
                // throws when given a value outside that range.
                pg_datenmenge.Value = Math.Max(0, Math.Min(GesamtSpielDauer, pg_datenmenge.Maximum));
            }
        }
        /// <summary>
        /// Adds a single file chosen through the dialog; the dialog filter limits the choice to
        /// mp3, wav and wma.
        /// </summary>
        private void hinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileDialog dlg = new OpenFileDialog();
            dlg.Filter = "mp3 (*.mp3)|*.mp3|WAV files (*.wav)|*.wav|WMA files (*.wma)|*.wma";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                LiedHinzuFuegen(dlg.FileName);
            }
        }
        #endregion
        #region -- Setzen airi **
        /// <summary>
        /// Picks a print file of your own; JPG and BMP files are shown directly, while an .std file
        /// gets a preview requested and PreviewTimer waits for the result.
        /// </summary>
        private void btn_print_Click(object sender, EventArgs e)
        {
            FileDialog dlg = new OpenFileDialog();
            dlg.RestoreDirectory = true;
            dlg.Filter = "Surething files (*.std)|*.std|bmp files (*.bmp)|*.bmp|JPG files (*.jpg)|*.jpg";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                tb_Druckdatei.Text = dlg.FileName;
                if (System.IO.Path.GetExtension(tb_Druckdatei.Text).ToLower() == ".jpg" || System.IO.Path.GetExtension(tb_Druckdatei.Text).ToLower() == ".bmp")
                {
                    pictureBox1.ImageLocation = tb_Druckdatei.Text;
                }
                if (System.IO.Path.GetExtension(tb_Druckdatei.Text).ToLower() == ".std")
                {
                    try
                    {
                        // The .std file is copied into a temporary folder as ZeitDatei.std, and a
                        // .ptm request names it as the source and a JPG beside it as the target;
                        // PreviewTimer then polls for that JPG.
                        System.IO.Directory.CreateDirectory(_PTBurnPfad + @"\" + ZeitDatei + ".tmp");
                        System.IO.File.Copy(tb_Druckdatei.Text, _PTBurnPfad + @"\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".std", true);
                        StreamWriter StWr = new StreamWriter(_PTBurnPfad + @"\" + ZeitDatei + ".ptm", false, System.Text.Encoding.Default);
                        StWr.WriteLine("Message = GENERATE_PREVIEW");
                        StWr.WriteLine("PathFrom = " + _PTBurnPfad + @"\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".STD");
                        StWr.WriteLine("PathTo = " + _PTBurnPfad + @"\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".JPG");
                        StWr.WriteLine("DPI = 200");
                        StWr.Close();
                        // Shows a progress image until PreviewTimer finds the generated JPG.
                        pictureBox1.Image = Bilder.progressbar;
                        _EigenePreviewStdJpgVorschauTmp = _PTBurnPfad + @"\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".JPG";
                        PreviewTimer.Enabled = true;
                    }
                    catch(Exception)
                    {
                        MessageBox.Show(RoboNetBurner.Resources.sprache.PrintPreviewError, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Requests a preview of the chosen print file filled with all six text fields, shows it in
        /// a modal dialog, and then deletes the temporary .std and .jpg files.
        /// </summary>
        void btn_previewself_Click(object sender, System.EventArgs e)
        {
            string JpgDateiName = _PTBurnPfad + @"\" + ZeitDatei + ".jpg";
            using StreamWriter PTM = new StreamWriter(_PTBurnPfad + @"\" + ZeitDatei + ".PTM");
            try
            {
                // The copy does not overwrite, so an existing file of this name throws, and the
                // handler shows the error and returns before the dialog opens.
                File.Copy(tb_Druckdatei.Text, _PTBurnPfad + @"\" + ZeitDatei + ".std");
                PTM.WriteLine("Message = GENERATE_PREVIEW");
                // The request uses the ServerPTBurn paths, while the dialog below opens the JPG
                // through the local _PTBurnPfad path.
                PTM.WriteLine("PathFrom = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + @"\" + ZeitDatei + ".std");
                PTM.WriteLine("PathTo = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + @"\" + ZeitDatei + ".jpg");
                PTM.WriteLine("DPI = 200");
                PTM.WriteLine("MergeField = " + tb_z1.Text);
                PTM.WriteLine("MergeField = " + tb_z2.Text);
                PTM.WriteLine("MergeField = " + tb_z3.Text);
                PTM.WriteLine("MergeField = " + tb_z4.Text);
                PTM.WriteLine("MergeField = " + tb_z5.Text);
                PTM.WriteLine("MergeField = " + tb_z6.Text);
                PTM.Close();
            }
            catch (Exception )
            {
                MessageBox.Show(RoboNetBurner.Resources.sprache.PrintPreviewError, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PreviewLabel pl = new PreviewLabel(JpgDateiName);
            pl.ShowDialog();
            try
            {
                // Cleanup errors are ignored, so a file that is still locked simply stays behind.
                if (File.Exists(JpgDateiName)) { File.Delete(JpgDateiName); }
                if (File.Exists(_PTBurnPfad + @"\" + ZeitDatei + ".std")) { File.Delete(_PTBurnPfad + @"\" + ZeitDatei + ".std"); }
            }
            catch (Exception ) { }
        }
        #endregion
        #region -- Druckeinstellungen ändern **
        /// <summary>
        /// CheckedChanged also fires when the button is unchecked, so each of these three handlers
        /// acts only when its own button becomes checked, and each one clears any pending preview.
        /// </summary>
        private void rb_print_self_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_print_self.Checked == true)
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
        private void rb_print_no_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_print_no.Checked == true)
            {
                grp_DruckBild.Enabled = false;
                grp_DruckFormular.Enabled = false;
                pictureBox1.ImageLocation = "";
                _EigenePreviewStdJpgVorschauTmp = "";
                PreviewTimer.Enabled = false;
                cb_printfile.Enabled = false;
                tb_Druckdatei.Text = "";
            }
        }
        /// <summary>
        /// Form printing enables the label combo box and shows the chosen label's stored JPG, if
        /// there is one.
        /// </summary>
        private void rb_print_form_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_print_form.Checked == true)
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
        #endregion

        /// <summary>
        /// Key code 27 is Escape, which closes the form.
        /// </summary>
        private void AudioBrennForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            { Close(); }
        }
        /// <summary>
        /// Uses the combo index directly as an index into LabelListe, which matches because both
        /// were filled in the same order. For example, AnzahlFelder 3 enables fields 1 to 3 and
        /// disables 4 to 6.
        /// </summary>
        private void cb_printfile_SelectedIndexChanged(object sender, EventArgs e)
        {            
            lbl_z1.Text = LabelListe[cb_printfile.SelectedIndex].Feld1; lbl_z2.Text = LabelListe[cb_printfile.SelectedIndex].Feld2;
            lbl_z3.Text = LabelListe[cb_printfile.SelectedIndex].Feld3; lbl_z4.Text = LabelListe[cb_printfile.SelectedIndex].Feld4;
            lbl_z5.Text = LabelListe[cb_printfile.SelectedIndex].Feld5; lbl_z6.Text = LabelListe[cb_printfile.SelectedIndex].Feld6;
            if (LabelListe[cb_printfile.SelectedIndex].AnzahlFelder > 0) { tb_z1.Enabled = true; lbl_z1.Enabled = true; }
            else { tb_z1.Enabled = false; lbl_z1.Enabled = false; }
            if (LabelListe[cb_printfile.SelectedIndex].AnzahlFelder > 1) { tb_z2.Enabled = true; lbl_z2.Enabled = true; }
            else { tb_z2.Enabled = false; lbl_z2.Enabled = false; }
            if (LabelListe[cb_printfile.SelectedIndex].AnzahlFelder > 2) { tb_z3.Enabled = true; lbl_z3.Enabled = true; }
            else { tb_z3.Enabled = false; lbl_z3.Enabled = false; }
            if (LabelListe[cb_printfile.SelectedIndex].AnzahlFelder > 3) { tb_z4.Enabled = true; lbl_z4.Enabled = true; }
            else { tb_z4.Enabled = false; lbl_z4.Enabled = false; }
            if (LabelListe[cb_printfile.SelectedIndex].AnzahlFelder > 4) { tb_z5.Enabled = true; lbl_z5.Enabled = true; }
            else { tb_z5.Enabled = false; lbl_z5.Enabled = false; }
            if (LabelListe[cb_printfile.SelectedIndex].AnzahlFelder > 5) { tb_z6.Enabled = true; lbl_z6.Enabled = true; }
            else { tb_z6.Enabled = false; lbl_z6.Enabled = false; }
            ShowPreviewPicture();
        }
        /// <summary>
        /// Finds the StdName of the chosen description and shows the JPG of the same name from the
        /// Labels folder, if it exists; otherwise the picture is left as it was.
        /// </summary>
        private void ShowPreviewPicture()
        {
            if (cb_printfile.SelectedItem != null)
            {
                #region ** LabelNamen **
                LabelName = cb_printfile.SelectedItem.ToString();
                int i = 0;
                while (LabelName != LabelListe[i].Beschreibung) { i++; }
                LabelName = LabelListe[i].StdName;
                #endregion
                // Replaces the last three characters of the file name, so Name.std becomes
                // Name.jpg.
                if (System.IO.File.Exists(_PTBurnPfad + @"\Labels\" + LabelName.Substring(0, LabelName.Length - 3) + "jpg"))
                {
                    pictureBox1.ImageLocation = _PTBurnPfad + @"\Labels\" + LabelName.Substring(0, LabelName.Length - 3) + "jpg";
                }
            }
        }

        /// <summary>
        /// Polls for the JPG requested by btn_print_Click; once it exists, the preview is shown,
        /// the timer stops and the pending path is cleared.
        /// </summary>
        private void PreviewTimer_Tick(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(_EigenePreviewStdJpgVorschauTmp))
            {
                pictureBox1.ImageLocation = _EigenePreviewStdJpgVorschauTmp;
                PreviewTimer.Enabled = false;
                _EigenePreviewStdJpgVorschauTmp = "";
            }
        }

        /// <summary>
        /// Opens the picture currently shown in a modal preview dialog.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            PreviewLabel pl = new PreviewLabel(pictureBox1.ImageLocation);
            pl.ShowDialog();
        }

        /// <summary>
        /// Clicking the robot combo box when more than one robot is listed switches to single-robot
        /// mode, since choosing a robot only matters there.
        /// </summary>
        private void cb_RoboterNamen_Click(object sender, EventArgs e)
        {
            if (cb_RoboterNamen.Items.Count > 1)
            {
                radio_singleRobot.Checked = true;
            }
        }

        /// <summary>
        /// When the first field holds more than three characters and loses focus, a background
        /// preview of the chosen label is started with all six field values.
        /// </summary>
        private void tb_z1_Leave(object sender, EventArgs e)
        {
            if (tb_z1.Text.Length > 3)
            {
                // Cutting the last three characters keeps the dot: Name.std becomes Name., to
                // which the worker adds jpg, CSV, PTM or STD.
                string LabelPurerName = LabelName.Substring(0, LabelName.Length - 3);
                // Die Felder werden hier im UI-Thread gelesen, der Thread liest keine Textboxen
                string CsvZeile = tb_z1.Text + ";" + tb_z2.Text + ";" + tb_z3.Text + ";" + tb_z4.Text + ";" + tb_z5.Text + ";" + tb_z6.Text;
                // A separate thread is used because the worker may wait up to 30 seconds for the
                // preview file.
                Thread Thr = new Thread(() => TPrintPreviewMethod(LabelPurerName, CsvZeile));
                Thr.Start();
            }
        }
        /// <summary>
        /// Writes the field values as a CSV line next to the label, places a preview request in the
        /// root folder, and then waits up to 30 seconds for the JPG, updating the picture box
        /// through Invoke.
        /// </summary>
        private void TPrintPreviewMethod(string PurerName, string CsvZeile)
        {
            string PreviewNameJPG = _PTBurnPfad + @"\Labels\Tmp" + PurerName + "jpg";
            try
            {
                // Removes any earlier preview first, so the wait loop below cannot pick up an old
                // file.
                File.Delete(PreviewNameJPG);
            }
            catch (Exception)
            {
                
            }            
            try
            {
                // Errors in writing the CSV or the request are swallowed, after which the wait
                // below simply runs until its 30-second limit.
                StreamWriter sw = new StreamWriter(StartForm.PTBurnPfad + @"\Labels\" + PurerName + "CSV", false, System.Text.Encoding.Default);
                sw.WriteLine(CsvZeile);
                sw.Close();
                StreamWriter PTM = new StreamWriter(StartForm.PTBurnPfad + @"\" + PurerName + "PTM", false, System.Text.Encoding.Default);
                PTM.WriteLine("Message = GENERATE_PREVIEW");
                PTM.WriteLine("PathFrom = " + StartForm.PTBurnPfad + @"\Labels\" + PurerName + "STD");
                PTM.WriteLine("PathTo = " + StartForm.PTBurnPfad + @"\Labels\Tmp" + PurerName + "JPG");
                PTM.WriteLine("DPI = 200");
                PTM.Close();
            }
            catch (Exception){}
            MethodInvoker L = new MethodInvoker(() => { pictureBox1.Image = Properties.Resources.big_loading_indicator; });
            // Invoke errors, for example once the form has been closed, are ignored.
            try { this.Invoke(L); }
            catch (Exception) { }
            // Polls every 100 ms; after 30 seconds without the file it returns and leaves the
            // loading picture in place.
            DateTime Ende = DateTime.Now.AddSeconds(30);
            while (!System.IO.File.Exists(PreviewNameJPG))
            {
                if (DateTime.Now > Ende)
                    return;
                Thread.Sleep(100);
            }
            // Waits another half second after the file appears before the picture box loads it.
            Thread.Sleep(500);
            MethodInvoker D = new MethodInvoker(() => { pictureBox1.ImageLocation = _PTBurnPfad + @"\Labels\Tmp" + PurerName + "jpg"; });
            try { this.Invoke(D); }
            catch (Exception) { }

        }
    }
}
