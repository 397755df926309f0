/*
 * Builds an audio disc burn job. Tracks are added by drag and drop or a file dialog, and each is
 * measured through the Windows MCI interface so the summed length stays under a fixed limit. On
 * start, the track list is copied by CopyFiles into a folder under the PTBurn path named after the
 * creation timestamp. Only when that copy completes are one or more .jrq job files written: one
 * for a chosen robot, one per copy, or split across robots by drive count. Label printing has
 * three modes that share LabelName, the merge-field text boxes and the picture box. Previews are
 * requested by writing a GENERATE_PREVIEW message file and then polling for the JPG it names,
 * using a UI timer for own label files and a background thread for form labels.
 */
using CopyFiles;
using Microsoft.Win32;
using RoboNetBurner.Properties;
using RoboterStatus;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;

namespace RoboNetBurner
{
	/// <summary>
	/// Dialog state lives in fields shared by the event handlers. btn_start_Click must run before
	/// the copy-complete callback, because JobAnlegen reads the table and label choices that the
	/// start click fills in.
	/// </summary>
	public class AudioBrennForm2 : IxnotorForm
	{
		/// <summary>
		/// MCI string interface, used only to ask an audio file for its length.
		/// </summary>
		[DllImport("winmm.dll", EntryPoint = "mciSendString")]
		private static extern int mciSendString(string lpstrCommand, StringBuilder lpstrReturnString, int uReturnLength, IntPtr hwndCallback);

		[DllImport("winmm.dll", EntryPoint = "mciGetErrorString")]
		private static extern int mciGetErrorString(int errCode, StringBuilder errText, int errLen);

		/// <summary>
		/// Turns a track path into its short form before the path is put into an MCI command.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto)]
		public static extern int GetShortPathName([MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath, int shortPathLength);

		/// <summary>
		/// Reply buffer for mciSendString, shared by every call in LiedHinzuFuegen; its 256
		/// capacity matches the length passed to the call.
		/// </summary>
		private StringBuilder buffer = new StringBuilder(256);

		/// <summary>
		/// Filled in Load in the same order as cb_printfile's items, so a combo index can be used
		/// directly as an index here.
		/// </summary>
		private List<LabelDetails> LabelListe = new List<LabelDetails>();

		/// <summary>
		/// Number of merge fields of the chosen form label; set in btn_start_Click and read in
		/// JobAnlegen to decide how many MergeField lines to write.
		/// </summary>
		private int MergeFieldAnzahl;

		/// <summary>
		/// Replaced in Load by _AktuelleRoboter, so after loading it holds only robots that have a
		/// status file.
		/// </summary>
		private List<RoboterConFigClass> _RoboterConfigs;

		/// <summary>
		/// Robots whose status XML exists under the PTBurn Status folder, each rebuilt from that
		/// file.
		/// </summary>
		private List<RoboterConFigClass> _AktuelleRoboter = new List<RoboterConFigClass>();

		private List<RoboterVerwenden> _BrennRoboterListe = new List<RoboterVerwenden>();

		/// <summary>
		/// Path of the JPG that PreviewTimer waits for; an empty string makes the timer's
		/// File.Exists check fail, so clearing it stops the polling from ever taking effect.
		/// </summary>
		private string _EigenePreviewStdJpgVorschauTmp = "";

		/// <summary>
		/// Robot name taken from the combo box text at start and written as RobotName in the
		/// single-robot job.
		/// </summary>
		private string SingleRoboterName = "";

		/// <summary>
		/// Holds the selected label's description only briefly inside btn_start_Click, and
		/// otherwise its StdName file name. ShowPreviewPicture sets it on every selection change,
		/// and tb_z1_Leave cuts its last three characters off.
		/// </summary>
		private string LabelName = "";

		private string _PTBurnPfad = StartForm.PTBurnPfad;

		/// <summary>
		/// Limit in the same whole-second unit that LiedHinzuFuegen adds to GesamtSpielDauer; 4740
		/// seconds is 79 minutes, and Load makes it the progress bar's maximum.
		/// </summary>
		private int MaxiMalSpielDauer = 4740;

		/// <summary>
		/// Running total of the track lengths in seconds; raised when a track is added, lowered
		/// when rows are deleted, and shown by pg_datenmenge.
		/// </summary>
		private int GesamtSpielDauer;

		/// <summary>
		/// Digits of the creation timestamp. It serves as job ID, copy folder name and base of all
		/// temporary file names, so one dialog instance always writes under one name.
		/// </summary>
		private string ZeitDatei = "";

		private string Workdir = "";

		/// <summary>
		/// Full source paths handed to CopyFiles; appended to on each start click.
		/// </summary>
		private List<string> _AudioFiles = new List<string>();

		/// <summary>
		/// Track name, length and pregap per row, copied from the grid at start so JobAnlegen can
		/// write AudioFile lines; MakeNamesTable creates its columns.
		/// </summary>
		private DataTable AudioFileTabelle = new DataTable();

		/// <summary>
		/// Set by the cancel event so that a later completion callback writes no job.
		/// </summary>
		private bool Abbruch;

		/// <summary>
		/// Pregap shown for every new track and used as the column default; JobAnlegen multiplies
		/// it by 75.
		/// </summary>
		public decimal DefaultPreGap = 1m;

		public bool TestBurn;

		public string BurnSpeed = "8";

		private const int VorschauTimeoutSekunden = 30;

		private IContainer components;

		private Label lb_megabyte;

		private Label lb_maxMB;

		private Label lb_0MB;

		private ProgressBar pg_datenmenge;

		private NumericUpDown num_copies;

		private Label label1;

		private Button btn_start;

		private DataGridView tabelle_lieder;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem löschenToolStripMenuItem;

		private ToolStripMenuItem hinzufügenToolStripMenuItem;

		private DataGridViewTextBoxColumn Liedname;

		private DataGridViewTextBoxColumn Spieldauer;

		private DataGridViewTextBoxColumn PreGrap;

		private GroupBox groupBox2;

		private ComboBox cb_RoboterNamen;

		private RadioButton radio_LoadBalancing;

		private RadioButton radio_singleRobot;

		private TextBox tb_VolumeName;

		private Label labelVolume;

		private PictureBox pictureBox1;

		private System.Windows.Forms.Timer PreviewTimer;

		private GroupBox groupBox1;

		private Label label6;

		private ComboBox cb_printfile;

		private RadioButton rb_print_form;

		private RadioButton rb_print_self;

		private RadioButton rb_print_no;

		private GroupBox grp_DruckFormular;

		private Label lbl_z6;

		private TextBox tb_z6;

		private Label lbl_z5;

		private TextBox tb_z5;

		private Label lbl_z4;

		private TextBox tb_z4;

		private Label lbl_z3;

		private TextBox tb_z3;

		private Label lbl_z2;

		private TextBox tb_z2;

		private Label lbl_z1;

		private TextBox tb_z1;

		private GroupBox grp_DruckBild;

		private TextBox tb_Druckdatei;

		private Button btn_print;

		public AudioBrennForm2(List<RoboterConFigClass> RoboterConfigs)
		{
			// The timestamp is computed before InitializeComponent so the window title below can
			// show it.
			ZeitDatei = AdjustPath(DateTime.Now.ToString());
			InitializeComponent();
			_RoboterConfigs = RoboterConfigs;
			Text = RoboNetBurner.Resources.sprache.JobAudio_JobTitle + ": " + ZeitDatei;
			Workdir = StartForm.PTBurnPfad + "\\" + ZeitDatei;
		}

		/// <summary>
		/// Reads the label templates, narrows the robot list to those with a status file, hooks up
		/// drag and drop and fills the robot combo. Any failure while reading Labels.xml, whether
		/// for the whole file or a single row, switches printing to no label.
		/// </summary>
		private void AudioBrennForm_Load(object sender, EventArgs e)
		{
			try
			{
				DataSet dataSet = new DataSet();
				// Each row of the first table becomes one LabelDetails; the field names are looked
				// up through resource strings.
				dataSet.ReadXml(StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
				foreach (DataRow row in dataSet.Tables[0].Rows)
				{
					LabelDetails labelDetails = new LabelDetails();
					try
					{
						labelDetails.StdName = LabelDetails.Wert(row, RoboNetBurner.Resources.sprache.Formulare_StdFile);
						// A missing or non-numeric field count throws here, which drops this row
						// and turns off label printing.
						labelDetails.AnzahlFelder = Convert.ToInt16(LabelDetails.Wert(row, RoboNetBurner.Resources.sprache.Formulare_AnzahlEingabeFelder));
						labelDetails.Feld1 = LabelDetails.Wert(row, RoboNetBurner.Resources.sprache.Formulare_Feld1);
						labelDetails.Feld2 = LabelDetails.Wert(row, RoboNetBurner.Resources.sprache.Formulare_Feld2);
						labelDetails.Feld3 = LabelDetails.Wert(row, RoboNetBurner.Resources.sprache.Formulare_Feld3);
						labelDetails.Feld4 = LabelDetails.Wert(row, RoboNetBurner.Resources.sprache.Formulare_Feld4);
						labelDetails.Feld5 = LabelDetails.Wert(row, RoboNetBurner.Resources.sprache.Formulare_Feld5);
						labelDetails.Feld6 = LabelDetails.Wert(row, RoboNetBurner.Resources.sprache.Formulare_Feld6);
						labelDetails.Beschreibung = LabelDetails.Wert(row, RoboNetBurner.Resources.sprache.Formulare_Beschreibung);
						LabelListe.Add(labelDetails);
						// Added after LabelListe.Add so the two lists keep matching indices.
						cb_printfile.Items.Add(LabelDetails.Wert(row, RoboNetBurner.Resources.sprache.Formulare_Beschreibung));
						// The first time this sets index 0 it raises SelectedIndexChanged, which
						// enables the text boxes for the first label. Later rows set the same
						// index again and raise nothing.
						cb_printfile.SelectedIndex = 0;
						lbl_z1.Text = LabelListe[0].Feld1;
						lbl_z2.Text = LabelListe[0].Feld2;
						lbl_z3.Text = LabelListe[0].Feld3;
						lbl_z4.Text = LabelListe[0].Feld4;
						lbl_z5.Text = LabelListe[0].Feld5;
						lbl_z6.Text = LabelListe[0].Feld6;
						// Only the labels are enabled here; cb_printfile_SelectedIndexChanged
						// enables the matching text boxes.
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
						rb_print_self.Checked = false;
						rb_print_no.Checked = true;
					}
				}
			}
			catch (Exception)
			{
				rb_print_form.Checked = false;
				rb_print_self.Checked = false;
				rb_print_no.Checked = true;
			}
			tb_VolumeName.Text = RoboNetBurner.Properties.Settings.Default.VolumeName;
			RoboterListeEinlesen();
			// From here on, all robot lookups see only the robots that have a status file.
			_RoboterConfigs = _AktuelleRoboter;
			tabelle_lieder.DragOver += listboxOnDragOver;
			tabelle_lieder.DragDrop += listboxOnDragDrop;
			// Replaces the designer maximum of 79 with the second limit, so the bar value can be
			// the running total directly.
			pg_datenmenge.Maximum = MaxiMalSpielDauer;
			MakeNamesTable();
			RoboterListeFuellen();
		}

		/// <summary>
		/// Removes every non-digit from the input, so a timestamp string in any culture yields a
		/// digits-only name usable for files and job IDs.
		/// </summary>
		private string AdjustPath(string Input)
		{
			return Regex.Replace(Input, "[^0-9]", string.Empty);
		}

		/// <summary>
		/// Adds a robot only if its status file exists; the new config is built from that file
		/// together with the name, type and ini file of the original entry.
		/// </summary>
		private void RoboterListeEinlesen()
		{
			foreach (RoboterConFigClass RoboterConfig in _RoboterConfigs)
			{
				if (File.Exists(_PTBurnPfad + "\\Status\\" + RoboterConfig.RoboterName + ".xml"))
				{
					_AktuelleRoboter.Add(new RoboterConFigClass(_PTBurnPfad + "\\Status\\" + RoboterConfig.RoboterName + ".xml", RoboterConfig.RoboterName, RoboterConfig.RoboterTyp, RoboterConfig.RoboterIniFile));
				}
			}
		}

		/// <summary>
		/// Lists only robots whose two bin media values are both set and at least one of them is
		/// "CD". JobAnlegen applies the same test, so its robot list matches these items in order.
		/// </summary>
		private void RoboterListeFuellen()
		{
			cb_RoboterNamen.Items.Clear();
			for (int i = 0; i < _RoboterConfigs.Count; i++)
			{
				if (_RoboterConfigs[i].Bin0Media != null && _RoboterConfigs[i].Bin1Media != null && (_RoboterConfigs[i].Bin0Media == "CD" || _RoboterConfigs[i].Bin1Media == "CD"))
				{
					cb_RoboterNamen.Items.Add(_RoboterConfigs[i].RoboterName);
				}
			}
			// With two or more CD robots the split option is preselected. Its text gives the
			// number of combo entries when the LoadBalancing setting is off, or the count of all
			// status-file robots when it is on.
			if (cb_RoboterNamen.Items.Count > 1 && !RoboNetBurner.Properties.Settings.Default.LoadBalancing)
			{
				radio_LoadBalancing.Enabled = true;
				radio_LoadBalancing.Checked = true;
				radio_LoadBalancing.Text = RoboNetBurner.Resources.sprache.JobFrm_AudioSplitting.Replace("%s", cb_RoboterNamen.Items.Count.ToString());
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
				// With zero or one CD robot, only single-robot mode remains.
				radio_LoadBalancing.Enabled = false;
				radio_LoadBalancing.Checked = false;
				radio_singleRobot.Checked = true;
			}
			// SelectedIndex is set only when there is an item, since setting it on an empty combo
			// would throw.
			if (cb_RoboterNamen.Items.Count > 0)
			{
				cb_RoboterNamen.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Shows a move cursor only for file drops, so other drag data is refused.
		/// </summary>
		private void listboxOnDragOver(object obj, DragEventArgs dea)
		{
			if (dea.Data.GetDataPresent(DataFormats.FileDrop))
			{
				dea.Effect = DragDropEffects.Move;
			}
		}

		/// <summary>
		/// Compares the full path exactly and case-sensitively against column 0 of every row; a
		/// path that differs only in case counts as new.
		/// </summary>
		private bool LiedSchonVorhanden(string Lied)
		{
			bool result = false;
			foreach (DataGridViewRow row in tabelle_lieder.Rows)
			{
				if (row.Cells[0].Value != null)
				{
					if (Lied == row.Cells[0].Value.ToString())
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Each dropped file is kept only if its extension is ".wav", ".mp3" or ".wma" in any
		/// case; folders and other files are skipped without a message.
		/// </summary>
		private void listboxOnDragDrop(object obj, DragEventArgs dea)
		{
			if (dea.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] Dateien = (string[])dea.Data.GetData(DataFormats.FileDrop);
				for (int i = 0; i < Dateien.Length; i++)
				{
					FileInfo fileInfo = new FileInfo(Dateien[i]);
					if (fileInfo.Extension.ToLower() == ".wav" || fileInfo.Extension.ToLower() == ".mp3" || fileInfo.Extension.ToLower() == ".wma")
					{
						LiedHinzuFuegen(Dateien[i]);
					}
				}
			}
		}

		/// <summary>
		/// Measures a track and appends it to the grid only if it keeps the total within
		/// MaxiMalSpielDauer. Duplicates are ignored silently, and unreadable files are reported
		/// and skipped.
		/// </summary>
		private void LiedHinzuFuegen(string Lied)
		{
			if (LiedSchonVorhanden(Lied))
			{
				return;
			}
			StringBuilder errorBuffer = new StringBuilder(256);
			StringBuilder ShortFilePath = new StringBuilder(255);
			// The short path has no spaces, so it stays one token in the space-separated MCI
			// command string below.
			GetShortPathName(Lied, ShortFilePath, ShortFilePath.Capacity);
			// The length reply is written to the shared buffer; a nonzero return means MCI failed.
			int mciFehler = mciSendString("status " + ShortFilePath + " length", buffer, buffer.Capacity, IntPtr.Zero);
			mciGetErrorString(mciFehler, errorBuffer, errorBuffer.Capacity);
			string value = Convert.ToString(buffer);
			// An MCI error and a reply that is not a number both lead to the skip message.
			if (mciFehler != 0 || !double.TryParse(value, out var length))
			{
				IxnotorDialog.Show("Die Länge der Datei konnte nicht ermittelt werden und die Datei wird übersprungen:" + Environment.NewLine + Lied, "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// The reply is treated as milliseconds and cut to whole seconds, e.g. 215900 gives
			// 215.
			int AnzahlSekunden = (int)(length / 1000.0);
			// The length is added first and taken back if it goes over the limit. For example, a
			// total of 4600 plus 200 makes 4800, which is above 4740, so the warning is shown and
			// the total returns to 4600.
			GesamtSpielDauer += AnzahlSekunden;
			// A track under one second adds 0 and is always accepted, since AnzahlSekunden > 0
			// fails.
			if (MaxiMalSpielDauer < GesamtSpielDauer && AnzahlSekunden > 0)
			{
				IxnotorDialog.Show(RoboNetBurner.Resources.sprache.JobFrm_Audio_TooLong, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				GesamtSpielDauer -= AnzahlSekunden;
			}
			else
			{
				object[] values = new object[3]
				{
					Lied,
					AnzahlSekunden.ToString(),
					DefaultPreGap.ToString()
				};
				tabelle_lieder.Rows.Add(values);
				// The total is at most 4740 here, inside the Int16 range and the bar's maximum.
				pg_datenmenge.Value = Convert.ToInt16(GesamtSpielDauer);
			}
		}

		/// <summary>
		/// Column names come from the same resource strings that btn_start_Click and JobAnlegen use
		/// as row indexers, so they must stay identical.
		/// </summary>
		private void MakeNamesTable()
		{
			DataColumn spalteLiedName = new DataColumn();
			spalteLiedName.DataType = Type.GetType("System.String");
			spalteLiedName.ColumnName = RoboNetBurner.Resources.sprache.Audio_LiedName;
			AudioFileTabelle.Columns.Add(spalteLiedName);
			DataColumn spalteSpieldauer = new DataColumn();
			spalteSpieldauer.DataType = Type.GetType("System.String");
			spalteSpieldauer.ColumnName = RoboNetBurner.Resources.sprache.Audio_Spieldauer;
			AudioFileTabelle.Columns.Add(spalteSpieldauer);
			DataColumn spaltePreGap = new DataColumn();
			spaltePreGap.DataType = Type.GetType("System.String");
			spaltePreGap.ColumnName = RoboNetBurner.Resources.sprache.Audio_PreGap;
			spaltePreGap.DefaultValue = DefaultPreGap.ToString();
			AudioFileTabelle.Columns.Add(spaltePreGap);
		}

		/// <summary>
		/// Validates the label choice, copies the grid into _AudioFiles and AudioFileTabelle, then
		/// starts the asynchronous copy. The job files are written only later, in
		/// Kopierer_EV_copyComplete.
		/// </summary>
		private void btn_start_Click(object sender, EventArgs e)
		{
			SingleRoboterName = cb_RoboterNamen.Text;
			// Form printing with the first five fields all empty is switched to no printing after
			// a notice, and the start then continues.
			if (tb_z1.Text == "" && tb_z2.Text == "" && tb_z3.Text == "" && tb_z4.Text == "" && tb_z5.Text == "" && rb_print_form.Checked)
			{
				rb_print_form.Checked = false;
				rb_print_no.Checked = true;
				IxnotorDialog.Show(RoboNetBurner.Resources.sprache.Audio_NoFormText, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			if (rb_print_form.Checked)
			{
				if (cb_printfile.SelectedItem == null)
				{
					IxnotorDialog.Show("Bitte wähle eine Etikettenvorlage aus.", RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				LabelName = cb_printfile.SelectedItem.ToString();
				// The combo shows descriptions, so the matching entry is searched to get its
				// StdName file name and field count.
				int LabelIndex = LabelListe.FindIndex((LabelDetails lbl) => lbl.Beschreibung == LabelName);
				if (LabelIndex >= 0)
				{
					LabelName = LabelListe[LabelIndex].StdName;
					MergeFieldAnzahl = LabelListe[LabelIndex].AnzahlFelder;
				}
				else
				{
					IxnotorDialog.Show("Bitte wähle eine Etikettenvorlage aus.", RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}
			// A new start after a cancelled copy begins afresh: the cancel flag and the lists of
			// the earlier start are cleared.
			Abbruch = false;
			_AudioFiles.Clear();
			AudioFileTabelle.Rows.Clear();
			// The grid allows no user-added rows, so every row was made by LiedHinzuFuegen and has
			// all three cells filled.
			for (int i = 0; i < tabelle_lieder.Rows.Count; i++)
			{
				_AudioFiles.Add(tabelle_lieder.Rows[i].Cells[0].Value.ToString());
				DataRow dataRow = AudioFileTabelle.NewRow();
				dataRow[RoboNetBurner.Resources.sprache.Audio_LiedName] = tabelle_lieder.Rows[i].Cells[0].Value.ToString();
				dataRow[RoboNetBurner.Resources.sprache.Audio_Spieldauer] = tabelle_lieder.Rows[i].Cells[1].Value.ToString();
				dataRow[RoboNetBurner.Resources.sprache.Audio_PreGap] = tabelle_lieder.Rows[i].Cells[2].Value.ToString();
				AudioFileTabelle.Rows.Add(dataRow);
			}
			// Copies all tracks into the ZeitDatei folder under the PTBurn path; DIA_CopyFiles
			// shows the progress, with this form as its synchronization object.
			CopyFiles.CopyFiles LiedDateienKopieren = new CopyFiles.CopyFiles(_AudioFiles, _PTBurnPfad + "\\" + ZeitDatei);
			DIA_CopyFiles copyDialog = new DIA_CopyFiles();
			copyDialog.SynchronizationObject = this;
			LiedDateienKopieren.EV_copyComplete += Kopierer_EV_copyComplete;
			LiedDateienKopieren.EV_copyCanceled += Kopierer_EV_copyCanceled;
			LiedDateienKopieren.CopyAsync(copyDialog);
		}

		/// <summary>
		/// Writes one or more .jrq files named ZeitDatei_i. The mode depends on the LoadBalancing
		/// setting, the split radio button and whether the copies exceed the number of CD robots.
		/// </summary>
		private void JobAnlegen()
		{
			string EigeneEndung = "";
			int AnzahlRoboter = cb_RoboterNamen.Items.Count;
			// Built with the same CD filter as RoboterListeFuellen, so the list order matches the
			// combo entries.
			List<RoboterVerwenden> RoboterListe = new List<RoboterVerwenden>();
			foreach (RoboterConFigClass RoboterConfig in _RoboterConfigs)
			{
				if (RoboterConfig.Bin0Media == null || RoboterConfig.Bin1Media == null || (!(RoboterConfig.Bin0Media == "CD") && !(RoboterConfig.Bin1Media == "CD")))
				{
					continue;
				}
				RoboterVerwenden roboterVerwenden = new RoboterVerwenden();
				roboterVerwenden.RoboterName = RoboterConfig.RoboterName;
				roboterVerwenden.NutzePrintParameter = RoboterConfig.UsePrintOptions;
				// Robot type "6" counts one drive and all others two.
				if (RoboterConfig.RoboterTyp != "6")
				{
					roboterVerwenden.AnzahlDrives = 2;
				}
				else
				{
					roboterVerwenden.AnzahlDrives = 1;
				}
				roboterVerwenden.Kioskmode = RoboterConfig.KioskModus;
				// In kiosk mode, CD in both bins gives BIN "0", CD only in bin 0 gives "2", and
				// otherwise "1". Outside kiosk mode, only bin 0 decides between "2" and "1".
				if (RoboterConfig.KioskModus)
				{
					if (RoboterConfig.Bin1Media == "CD" && RoboterConfig.Bin0Media == "CD")
					{
						roboterVerwenden.BIN = "0";
					}
					else if (RoboterConfig.Bin0Media == "CD")
					{
						roboterVerwenden.BIN = "2";
					}
					else
					{
						roboterVerwenden.BIN = "1";
					}
				}
				else if (RoboterConfig.Bin0Media == "CD")
				{
					roboterVerwenden.BIN = "2";
				}
				else
				{
					roboterVerwenden.BIN = "1";
				}
				// Type "6" overrides the bin with "x", which later suppresses the BinID line.
				if (RoboterConfig.RoboterTyp == "6")
				{
					roboterVerwenden.BIN = "x";
				}
				RoboterListe.Add(roboterVerwenden);
			}
			int AnzahlJobs = 1;
			int[] KopienJeRoboter = null;
			// Splitting applies only when the split radio is checked, the LoadBalancing setting is
			// off and there are more copies than CD robots. For example, 2 robots and 3 copies
			// split, while 2 robots and 2 copies fall to the single-robot case below.
			if (radio_LoadBalancing.Checked && !RoboNetBurner.Properties.Settings.Default.LoadBalancing && num_copies.Value > AnzahlRoboter)
			{
				// VerteileKopien gets the copy count and each robot's drive count.
				// KopienJeRoboter[i] is later read together with RoboterListe[i], so each entry is
				// taken as the copy count for the robot at the same position.
				KopienJeRoboter = KopienVerteilung.VerteileKopien((int)num_copies.Value, RoboterListe.Select((RoboterVerwenden r) => r.AnzahlDrives).ToList());
				AnzahlJobs = KopienJeRoboter.Length;
			}
			else if (RoboNetBurner.Properties.Settings.Default.LoadBalancing)
			{
				// With the LoadBalancing setting on, one job file is written per copy.
				AnzahlJobs = (int)num_copies.Value;
			}
			else
			{
				AnzahlJobs = 1;
			}
			for (int i = 0; i < AnzahlJobs; i++)
			{
				// Split entries below 1 get no file, so a robot given no copies receives no job.
				if (KopienJeRoboter == null || KopienJeRoboter[i] >= 1)
				{
					using JrqDatei jrqDatei = new JrqDatei(_PTBurnPfad + "\\" + ZeitDatei + "_" + i.ToString() + ".jrq", PtburnText.Ansi);
					jrqDatei.WriteLine("JobID = " + ZeitDatei + "_" + i.ToString());
					if (RoboNetBurner.Properties.Settings.Default.LoadBalancing)
					{
						// Load-balanced files carry one copy each and no RobotName line.
						jrqDatei.WriteLine("Copies = 1");
						jrqDatei.WriteLine("Deletefiles = NO");
					}
					else if (radio_LoadBalancing.Checked && !RoboNetBurner.Properties.Settings.Default.LoadBalancing && num_copies.Value > AnzahlRoboter)
					{
						jrqDatei.WriteLine("Deletefiles = NO");
						jrqDatei.WriteLine("Copies = " + KopienJeRoboter[i].ToString());
						jrqDatei.WriteLine("RobotName = " + RoboterListe[i].RoboterName);
						if (RoboterListe[i].BIN != "x")
						{
							jrqDatei.WriteLine("BinID = " + RoboterListe[i].BIN);
						}
					}
					else
					{
						jrqDatei.WriteLine("Copies = " + num_copies.Value.ToString());
						jrqDatei.WriteLine("Deletefiles = YES");
						jrqDatei.WriteLine("RobotName = " + SingleRoboterName);
						foreach (RoboterVerwenden roboter in RoboterListe)
						{
							if (roboter.RoboterName == SingleRoboterName && roboter.BIN != "x")
							{
								jrqDatei.WriteLine("BinID = " + roboter.BIN);
							}
						}
						// Setting i to the copy count, which is at least 1 by the control's
						// minimum, ends the loop after this one file, since all copies are in its
						// Copies line.
						i = (int)num_copies.Value;
					}
					foreach (DataRow row in AudioFileTabelle.Rows)
					{
						string PreGapZusatz = "";
						// The pregap is multiplied by 75. The default of 1 gives 75 and a
						// ",Pregap75" suffix, while a pregap of 2 gives 150 and no suffix.
						int PreGapWert = Convert.ToInt16(row["PreGap"]) * 75;
						if (PreGapWert != 150)
						{
							PreGapZusatz = "Pregap" + PreGapWert.ToString();
							// Only the file name is kept, joined to the ServerPTBurn setting and
							// the ZeitDatei folder the tracks were copied to.
							jrqDatei.WriteLine("AudioFile = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + "\\" + ZeitDatei + "\\" + Path.GetFileName(row[RoboNetBurner.Resources.sprache.Audio_LiedName].ToString()) + "," + PreGapZusatz);
						}
						else
						{
							jrqDatei.WriteLine("AudioFile = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + "\\" + ZeitDatei + "\\" + Path.GetFileName(row[RoboNetBurner.Resources.sprache.Audio_LiedName].ToString()));
						}
					}
					jrqDatei.WriteLine("BurnSpeed = " + RoboNetBurner.Properties.Settings.Default.SPEED_AUDIO.ToString());
					jrqDatei.WriteLine("ClientID = " + SystemInformation.ComputerName.ToString());
					if (tb_VolumeName.Text.Length > 0)
					{
						jrqDatei.WriteLine("VolumeName = " + tb_VolumeName.Text);
					}
					if (RoboNetBurner.Properties.Settings.Default.CloseDisc)
					{
						jrqDatei.WriteLine("CloseDisc = YES");
					}
					else
					{
						jrqDatei.WriteLine("CloseDisc = NO");
					}
					if (RoboNetBurner.Properties.Settings.Default.TestBurn)
					{
						jrqDatei.WriteLine("TESTRECORD = YES");
					}
					if (!rb_print_no.Checked)
					{
						if (rb_print_self.Checked)
						{
							// If the chosen label file is gone, a warning is shown and the job is
							// still written without a PrintLabel line.
							if (File.Exists(tb_Druckdatei.Text))
							{
								FileInfo fileInfo = new FileInfo(tb_Druckdatei.Text);
								EigeneEndung = fileInfo.Extension;
								// The label is copied beside the job folder as ZeitDatei plus its
								// extension and referenced through the server path.
								File.Copy(tb_Druckdatei.Text, _PTBurnPfad + "\\" + ZeitDatei + EigeneEndung, true);
								jrqDatei.WriteLine("PrintLabel = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + "\\" + ZeitDatei + EigeneEndung);
								if (RoboNetBurner.Properties.Settings.Default.usePrinterSettings)
								{
									jrqDatei.WriteLine("PrintQuality = " + RoboNetBurner.Properties.Settings.Default.PrintQuality.ToString());
									jrqDatei.WriteLine("PrintInnerDiam = " + RoboNetBurner.Properties.Settings.Default.PrintInnerDiam.ToString());
									jrqDatei.WriteLine("PrintOuterMargin = " + RoboNetBurner.Properties.Settings.Default.PrintOuterMargin.ToString());
								}
							}
							else
							{
								IxnotorDialog.Show(RoboNetBurner.Resources.sprache.Audio_LabelNotFound, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
						if (rb_print_form.Checked)
						{
							try
							{
								// Falls back to Standard.std in the Labels folder when no template
								// name is set or the file is missing locally.
								if (LabelName != "" && File.Exists(_PTBurnPfad + "\\Labels\\" + LabelName))
								{
									jrqDatei.WriteLine("PrintLabel = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + "\\Labels\\" + LabelName);
								}
								else
								{
									jrqDatei.WriteLine("PrintLabel = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + "\\Labels\\Standard.std");
								}
								// Writes one MergeField line per field the template declares, in
								// text box order, up to six.
								if (MergeFieldAnzahl > 0)
								{
									jrqDatei.WriteLine("MergeField = " + tb_z1.Text);
								}
								if (MergeFieldAnzahl > 1)
								{
									jrqDatei.WriteLine("MergeField = " + tb_z2.Text);
								}
								if (MergeFieldAnzahl > 2)
								{
									jrqDatei.WriteLine("MergeField = " + tb_z3.Text);
								}
								if (MergeFieldAnzahl > 3)
								{
									jrqDatei.WriteLine("MergeField = " + tb_z4.Text);
								}
								if (MergeFieldAnzahl > 4)
								{
									jrqDatei.WriteLine("MergeField = " + tb_z5.Text);
								}
								if (MergeFieldAnzahl > 5)
								{
									jrqDatei.WriteLine("MergeField = " + tb_z6.Text);
								}
								if (RoboNetBurner.Properties.Settings.Default.usePrinterSettings)
								{
									jrqDatei.WriteLine("PrintQuality = " + RoboNetBurner.Properties.Settings.Default.PrintQuality.ToString());
									jrqDatei.WriteLine("PrintInnerDiam = " + RoboNetBurner.Properties.Settings.Default.PrintInnerDiam.ToString());
									jrqDatei.WriteLine("PrintOuterMargin = " + RoboNetBurner.Properties.Settings.Default.PrintOuterMargin.ToString());
								}
							}
							catch (Exception ex)
							{
								IxnotorDialog.Show(ex.Message);
							}
						}
					}
					// Commit is reached only after every line for this file is written.
					jrqDatei.Commit();
				}
			}
		}

		/// <summary>
		/// Runs when CopyFiles reports completion; if the copy was canceled, nothing is written.
		/// Close is posted through BeginInvoke, so it runs on the form's thread after this handler
		/// returns.
		/// </summary>
		private void Kopierer_EV_copyComplete()
		{
			if (!Abbruch)
			{
				JobAnlegen();
				BeginInvoke(new MethodInvoker(delegate
				{
					Close();
				}));
			}
		}

		/// <summary>
		/// Only records the cancel; the list of files already copied is not used.
		/// </summary>
		private void Kopierer_EV_copyCanceled(List<CopyFiles.CopyFiles.ST_CopyFileDetails> filescopied)
		{
			Abbruch = true;
		}

		/// <summary>
		/// After confirmation, subtracts each selected row's seconds from the total before removing
		/// the row; the bar value is then clamped between 0 and its maximum.
		/// </summary>
		private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (IxnotorDialog.Show(RoboNetBurner.Resources.sprache.Audio_DeleteSong, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			DataGridViewSelectedRowCollection selectedRows = tabelle_lieder.SelectedRows;
			foreach (DataGridViewRow row in selectedRows)
			{
				GesamtSpielDauer -= Convert.ToInt32(row.Cells[1].Value);
				tabelle_lieder.Rows.Remove(row);
			}
			pg_datenmenge.Value = Math.Max(0, Math.Min(GesamtSpielDauer, pg_datenmenge.Maximum));
		}

		/// <summary>
		/// Adds one track through LiedHinzuFuegen, so the same duplicate and length checks apply.
		/// </summary>
		private void hinzufügenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FileDialog fileDialog = new OpenFileDialog();
			fileDialog.Filter = "mp3 (*.mp3)|*.mp3|WAV files (*.wav)|*.wav|WMA files (*.wma)|*.wma";
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				LiedHinzuFuegen(fileDialog.FileName);
			}
		}

		/// <summary>
		/// Picture files are shown directly. An .std file, matched case-sensitively, is copied into
		/// a ZeitDatei.tmp folder and a GENERATE_PREVIEW message file is written; PreviewTimer then
		/// polls for the JPG once per second.
		/// </summary>
		private void btn_print_Click(object sender, EventArgs e)
		{
			FileDialog fileDialog = new OpenFileDialog();
			fileDialog.RestoreDirectory = true;
			fileDialog.Filter = "Surething files (*.std)|*.std|bmp files (*.bmp)|*.bmp|JPG files (*.jpg)|*.jpg";
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				tb_Druckdatei.Text = fileDialog.FileName;
				if (Path.GetExtension(tb_Druckdatei.Text).ToLower() == ".jpg" || Path.GetExtension(tb_Druckdatei.Text).ToLower() == ".bmp")
				{
					pictureBox1.ImageLocation = tb_Druckdatei.Text;
				}
				if (Path.GetExtension(tb_Druckdatei.Text).ToLower() == ".std")
				{
					try
					{
						Directory.CreateDirectory(_PTBurnPfad + "\\" + ZeitDatei + ".tmp");
						File.Copy(tb_Druckdatei.Text, _PTBurnPfad + "\\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".std", true);
						StreamWriter streamWriter = new StreamWriter(_PTBurnPfad + "\\" + ZeitDatei + ".ptm", append: false, PtburnText.Ansi);
						streamWriter.WriteLine("Message = GENERATE_PREVIEW");
						streamWriter.WriteLine("PathFrom = " + _PTBurnPfad + "\\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".STD");
						streamWriter.WriteLine("PathTo = " + _PTBurnPfad + "\\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".JPG");
						streamWriter.WriteLine("DPI = 200");
						streamWriter.Close();
						// The progress image stays until PreviewTimer_Tick finds the JPG.
						pictureBox1.Image = Bilder.progressbar;
						_EigenePreviewStdJpgVorschauTmp = _PTBurnPfad + "\\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".JPG";
						PreviewTimer.Enabled = true;
					}
					catch (Exception)
					{
						IxnotorDialog.Show(RoboNetBurner.Resources.sprache.PrintPreviewError, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
		}

		/// <summary>
		/// Writes a preview message with the server paths and all six merge fields, shows the
		/// resulting local JPG in a modal PreviewLabel, then deletes the JPG and the copied .std.
		/// A failed request is reported and opens no preview; errors while cleaning up are ignored.
		/// </summary>
		private void btn_previewself_Click(object sender, EventArgs e)
		{
			using StreamWriter streamWriter = new StreamWriter(_PTBurnPfad + "\\" + ZeitDatei + ".PTM");
			try
			{
				File.Copy(tb_Druckdatei.Text, _PTBurnPfad + "\\" + ZeitDatei + ".std");
				streamWriter.WriteLine("Message = GENERATE_PREVIEW");
				streamWriter.WriteLine("PathFrom = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + "\\" + ZeitDatei + ".std");
				streamWriter.WriteLine("PathTo = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + "\\" + ZeitDatei + ".jpg");
				streamWriter.WriteLine("DPI = 200");
				streamWriter.WriteLine("MergeField = " + tb_z1.Text);
				streamWriter.WriteLine("MergeField = " + tb_z2.Text);
				streamWriter.WriteLine("MergeField = " + tb_z3.Text);
				streamWriter.WriteLine("MergeField = " + tb_z4.Text);
				streamWriter.WriteLine("MergeField = " + tb_z5.Text);
				streamWriter.WriteLine("MergeField = " + tb_z6.Text);
				streamWriter.Close();
			}
			catch (Exception)
			{
				IxnotorDialog.Show(RoboNetBurner.Resources.sprache.PrintPreviewError, RoboNetBurner.Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			string imageLocation = _PTBurnPfad + "\\" + ZeitDatei + ".jpg";
			new PreviewLabel(imageLocation).ShowDialog();
			try
			{
				if (File.Exists(imageLocation))
				{
					File.Delete(imageLocation);
				}
				if (File.Exists(_PTBurnPfad + "\\" + ZeitDatei + ".std"))
				{
					File.Delete(_PTBurnPfad + "\\" + ZeitDatei + ".std");
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Each print-mode handler enables its own group and clears the picture. It also stops any
		/// pending own-label preview by clearing the path and disabling the timer.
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

		private void rb_print_no_CheckedChanged(object sender, EventArgs e)
		{
			if (rb_print_no.Checked)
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
		/// Form mode shows the stored JPG of the currently selected template, if one exists.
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

		/// <summary>
		/// KeyPreview is on, so Escape closes the dialog from any control.
		/// </summary>
		private void AudioBrennForm_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\u001b')
			{
				Close();
			}
		}

		/// <summary>
		/// Uses the combo index directly as an index into LabelListe. The field count enables the
		/// first n label and text box pairs and disables the rest, e.g. a count of 2 enables fields
		/// 1 and 2 only.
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
		/// Replaces the last three characters of the template's StdName with "jpg", e.g. "Name.std"
		/// becomes "Name.jpg", and shows that file from the Labels folder if it exists. It also
		/// stores the StdName in LabelName.
		/// </summary>
		private void ShowPreviewPicture()
		{
			if (cb_printfile.SelectedItem != null)
			{
				string Beschreibung = cb_printfile.SelectedItem.ToString();
				int LabelIndex = LabelListe.FindIndex((LabelDetails lbl) => lbl.Beschreibung == Beschreibung);
				if (LabelIndex >= 0)
				{
					LabelName = LabelListe[LabelIndex].StdName;
					if (File.Exists(_PTBurnPfad + "\\Labels\\" + LabelName.Substring(0, LabelName.Length - 3) + "jpg"))
					{
						pictureBox1.ImageLocation = _PTBurnPfad + "\\Labels\\" + LabelName.Substring(0, LabelName.Length - 3) + "jpg";
					}
				}
			}
		}

		/// <summary>
		/// Checks on every timer interval for the requested JPG; when it is found, shows it and
		/// stops the timer.
		/// </summary>
		private void PreviewTimer_Tick(object sender, EventArgs e)
		{
			if (File.Exists(_EigenePreviewStdJpgVorschauTmp))
			{
				pictureBox1.ImageLocation = _EigenePreviewStdJpgVorschauTmp;
				PreviewTimer.Enabled = false;
				_EigenePreviewStdJpgVorschauTmp = "";
			}
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
			new PreviewLabel(pictureBox1.ImageLocation).ShowDialog();
		}

		/// <summary>
		/// Clicking the robot combo while more than one robot is listed switches to single-robot
		/// mode.
		/// </summary>
		private void cb_RoboterNamen_Click(object sender, EventArgs e)
		{
			if (cb_RoboterNamen.Items.Count > 1)
			{
				radio_singleRobot.Checked = true;
			}
		}

		/// <summary>
		/// Once the first field has more than three characters, starts a background preview. It
		/// uses LabelName without its last three characters, e.g. "Name.std" gives "Name.", plus a
		/// semicolon-separated line of all six fields.
		/// </summary>
		private void tb_z1_Leave(object sender, EventArgs e)
		{
			if (tb_z1.Text.Length <= 3)
			{
				return;
			}
			string PurerName = LabelName.Substring(0, LabelName.Length - 3);
			string CsvZeile = tb_z1.Text + ";" + tb_z2.Text + ";" + tb_z3.Text + ";" + tb_z4.Text + ";" + tb_z5.Text + ";" + tb_z6.Text;
			// The values are captured here on the UI thread, so the worker never reads the text
			// boxes.
			new Thread(delegate()
			{
				TPrintPreviewMethod(PurerName, CsvZeile);
			})
			{
				IsBackground = true
			}.Start();
		}

		/// <summary>
		/// Runs on a background thread. Writes the CSV line and a preview request, waits up to 30
		/// seconds for the JPG, and reports the outcome to the UI through VorschauUiSetzen.
		/// </summary>
		private void TPrintPreviewMethod(string PurerName, string CsvZeile)
		{
			// With PurerName "Name." the paths become Labels\TmpName.jpg, Labels\Name.CSV and
			// Name.PTM in the PTBurn folder.
			string VorschauBild = _PTBurnPfad + "\\Labels\\Tmp" + PurerName + "jpg";
			string CsvDatei = _PTBurnPfad + "\\Labels\\" + PurerName + "CSV";
			string PtmDatei = _PTBurnPfad + "\\" + PurerName + "PTM";
			try
			{
				// The old preview is deleted first so the wait loop below cannot find a stale
				// image.
				File.Delete(VorschauBild);
			}
			catch (Exception)
			{
			}
			try
			{
				using (StreamWriter streamWriter = new StreamWriter(CsvDatei, append: false, PtburnText.Ansi))
				{
					streamWriter.WriteLine(CsvZeile);
				}
				using JrqDatei jrqDatei = new JrqDatei(PtmDatei, PtburnText.Ansi);
				jrqDatei.WriteLine("Message = GENERATE_PREVIEW");
				jrqDatei.WriteLine("PathFrom = " + _PTBurnPfad + "\\Labels\\" + PurerName + "STD");
				jrqDatei.WriteLine("PathTo = " + _PTBurnPfad + "\\Labels\\Tmp" + PurerName + "jpg");
				jrqDatei.WriteLine("DPI = 200");
				jrqDatei.Commit();
			}
			catch (Exception)
			{
			}
			// If the form is already gone, the request files are removed and no wait starts.
			if (!VorschauUiSetzen(delegate
			{
				pictureBox1.Image = RoboNetBurner.Properties.Resources.big_loading_indicator;
			}))
			{
				try { File.Delete(PtmDatei); } catch { }
				try { File.Delete(CsvDatei); } catch { }
				return;
			}
			// Polls every 100 ms. A disposed form or the 30-second deadline removes the request
			// files, including a possible .tmp variant, and draws the hint image.
			DateTime Frist = DateTime.Now.AddSeconds(VorschauTimeoutSekunden);
			while (!File.Exists(VorschauBild))
			{
				if (IsDisposed || DateTime.Now > Frist)
				{
					try { File.Delete(PtmDatei); } catch { }
					try { File.Delete(PtmDatei + ".tmp"); } catch { }
					try { File.Delete(CsvDatei); } catch { }
					VorschauUiSetzen(VorschauHinweisAnzeigen);
					return;
				}
				Thread.Sleep(100);
			}
			// Waits a further 500 ms after the file appears before pointing the picture box at it.
			Thread.Sleep(500);
			VorschauUiSetzen(delegate
			{
				pictureBox1.ImageLocation = VorschauBild;
			});
		}

		/// <summary>
		/// Runs the action synchronously on the UI thread and returns whether it ran. It returns
		/// false when the form is disposed or has no handle, or when it is disposed between the
		/// check and Invoke, which surfaces as one of the two caught exceptions.
		/// </summary>
		private bool VorschauUiSetzen(MethodInvoker Aktion)
		{
			try
			{
				if (IsDisposed || !IsHandleCreated)
				{
					return false;
				}
				Invoke(Aktion);
				return true;
			}
			catch (ObjectDisposedException)
			{
				return false;
			}
			catch (InvalidOperationException)
			{
				return false;
			}
		}

		/// <summary>
		/// Draws the unavailable-preview text centred on a white bitmap of at least 100 by 60
		/// pixels with a 4-pixel margin, then sets it as the picture box image; it is called only
		/// through VorschauUiSetzen.
		/// </summary>
		private void VorschauHinweisAnzeigen()
		{
			int breite = Math.Max(pictureBox1.Width, 100);
			int hoehe = Math.Max(pictureBox1.Height, 60);
			Bitmap image = new Bitmap(breite, hoehe);
			using (Graphics graphics = Graphics.FromImage(image))
			{
				using Font font = new Font(Font.FontFamily, 9f);
				using StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				graphics.Clear(Color.White);
				graphics.DrawString("Vorschau nicht verfügbar – läuft der PTBurn-Dienst?", font, Brushes.DarkRed, new RectangleF(4f, 4f, breite - 8, hoehe - 8), format);
			}
			pictureBox1.Image = image;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid is read-only and allows no user-added rows, num_copies has a minimum of 1, and
		/// form printing is checked by default. The progress bar maximum of 79 set here is replaced
		/// in Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioBrennForm2));
			this.lb_megabyte = new System.Windows.Forms.Label();
			this.lb_maxMB = new System.Windows.Forms.Label();
			this.lb_0MB = new System.Windows.Forms.Label();
			this.pg_datenmenge = new System.Windows.Forms.ProgressBar();
			this.num_copies = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_start = new System.Windows.Forms.Button();
			this.tabelle_lieder = new System.Windows.Forms.DataGridView();
			this.Liedname = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Spieldauer = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PreGrap = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cb_RoboterNamen = new System.Windows.Forms.ComboBox();
			this.radio_LoadBalancing = new System.Windows.Forms.RadioButton();
			this.radio_singleRobot = new System.Windows.Forms.RadioButton();
			this.tb_VolumeName = new System.Windows.Forms.TextBox();
			this.labelVolume = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.PreviewTimer = new System.Windows.Forms.Timer(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cb_printfile = new System.Windows.Forms.ComboBox();
			this.rb_print_form = new System.Windows.Forms.RadioButton();
			this.rb_print_self = new System.Windows.Forms.RadioButton();
			this.rb_print_no = new System.Windows.Forms.RadioButton();
			this.grp_DruckFormular = new System.Windows.Forms.GroupBox();
			this.lbl_z6 = new System.Windows.Forms.Label();
			this.tb_z6 = new System.Windows.Forms.TextBox();
			this.lbl_z5 = new System.Windows.Forms.Label();
			this.tb_z5 = new System.Windows.Forms.TextBox();
			this.lbl_z4 = new System.Windows.Forms.Label();
			this.tb_z4 = new System.Windows.Forms.TextBox();
			this.lbl_z3 = new System.Windows.Forms.Label();
			this.tb_z3 = new System.Windows.Forms.TextBox();
			this.lbl_z2 = new System.Windows.Forms.Label();
			this.tb_z2 = new System.Windows.Forms.TextBox();
			this.lbl_z1 = new System.Windows.Forms.Label();
			this.tb_z1 = new System.Windows.Forms.TextBox();
			this.grp_DruckBild = new System.Windows.Forms.GroupBox();
			this.tb_Druckdatei = new System.Windows.Forms.TextBox();
			this.btn_print = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.num_copies)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabelle_lieder)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.grp_DruckFormular.SuspendLayout();
			this.grp_DruckBild.SuspendLayout();
			this.SuspendLayout();
			// 
			// lb_megabyte
			// 
			resources.ApplyResources(this.lb_megabyte, "lb_megabyte");
			this.lb_megabyte.Name = "lb_megabyte";
			// 
			// lb_maxMB
			// 
			resources.ApplyResources(this.lb_maxMB, "lb_maxMB");
			this.lb_maxMB.Name = "lb_maxMB";
			// 
			// lb_0MB
			// 
			resources.ApplyResources(this.lb_0MB, "lb_0MB");
			this.lb_0MB.Name = "lb_0MB";
			// 
			// pg_datenmenge
			// 
			resources.ApplyResources(this.pg_datenmenge, "pg_datenmenge");
			this.pg_datenmenge.Maximum = 79;
			this.pg_datenmenge.Name = "pg_datenmenge";
			// 
			// num_copies
			// 
			resources.ApplyResources(this.num_copies, "num_copies");
			this.num_copies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_copies.Name = "num_copies";
			this.num_copies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// btn_start
			// 
			resources.ApplyResources(this.btn_start, "btn_start");
			this.btn_start.Name = "btn_start";
			this.btn_start.Tag = "primary";
			this.btn_start.UseVisualStyleBackColor = true;
			this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
			// 
			// tabelle_lieder
			// 
			this.tabelle_lieder.AllowDrop = true;
			this.tabelle_lieder.AllowUserToAddRows = false;
			this.tabelle_lieder.AllowUserToOrderColumns = true;
			resources.ApplyResources(this.tabelle_lieder, "tabelle_lieder");
			this.tabelle_lieder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tabelle_lieder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Liedname,
            this.Spieldauer,
            this.PreGrap});
			this.tabelle_lieder.ContextMenuStrip = this.contextMenuStrip1;
			this.tabelle_lieder.Name = "tabelle_lieder";
			this.tabelle_lieder.ReadOnly = true;
			this.tabelle_lieder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// Liedname
			// 
			this.Liedname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.Liedname, "Liedname");
			this.Liedname.MaxInputLength = 3000;
			this.Liedname.Name = "Liedname";
			this.Liedname.ReadOnly = true;
			// 
			// Spieldauer
			// 
			this.Spieldauer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.Spieldauer.FillWeight = 10F;
			resources.ApplyResources(this.Spieldauer, "Spieldauer");
			this.Spieldauer.MaxInputLength = 100;
			this.Spieldauer.Name = "Spieldauer";
			this.Spieldauer.ReadOnly = true;
			// 
			// PreGrap
			// 
			this.PreGrap.FillWeight = 1F;
			resources.ApplyResources(this.PreGrap, "PreGrap");
			this.PreGrap.MaxInputLength = 5;
			this.PreGrap.Name = "PreGrap";
			this.PreGrap.ReadOnly = true;
			this.PreGrap.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.PreGrap.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.löschenToolStripMenuItem,
            this.hinzufügenToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			// 
			// löschenToolStripMenuItem
			// 
			this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
			resources.ApplyResources(this.löschenToolStripMenuItem, "löschenToolStripMenuItem");
			this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
			// 
			// hinzufügenToolStripMenuItem
			// 
			this.hinzufügenToolStripMenuItem.Name = "hinzufügenToolStripMenuItem";
			resources.ApplyResources(this.hinzufügenToolStripMenuItem, "hinzufügenToolStripMenuItem");
			this.hinzufügenToolStripMenuItem.Click += new System.EventHandler(this.hinzufügenToolStripMenuItem_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cb_RoboterNamen);
			this.groupBox2.Controls.Add(this.radio_LoadBalancing);
			this.groupBox2.Controls.Add(this.radio_singleRobot);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// cb_RoboterNamen
			// 
			this.cb_RoboterNamen.FormattingEnabled = true;
			resources.ApplyResources(this.cb_RoboterNamen, "cb_RoboterNamen");
			this.cb_RoboterNamen.Name = "cb_RoboterNamen";
			this.cb_RoboterNamen.Click += new System.EventHandler(this.cb_RoboterNamen_Click);
			// 
			// radio_LoadBalancing
			// 
			resources.ApplyResources(this.radio_LoadBalancing, "radio_LoadBalancing");
			this.radio_LoadBalancing.Name = "radio_LoadBalancing";
			this.radio_LoadBalancing.UseVisualStyleBackColor = true;
			// 
			// radio_singleRobot
			// 
			resources.ApplyResources(this.radio_singleRobot, "radio_singleRobot");
			this.radio_singleRobot.Checked = true;
			this.radio_singleRobot.Name = "radio_singleRobot";
			this.radio_singleRobot.TabStop = true;
			this.radio_singleRobot.UseVisualStyleBackColor = true;
			// 
			// tb_VolumeName
			// 
			resources.ApplyResources(this.tb_VolumeName, "tb_VolumeName");
			this.tb_VolumeName.Name = "tb_VolumeName";
			// 
			// labelVolume
			// 
			resources.ApplyResources(this.labelVolume, "labelVolume");
			this.labelVolume.Name = "labelVolume";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// PreviewTimer
			// 
			this.PreviewTimer.Interval = 1000;
			this.PreviewTimer.Tick += new System.EventHandler(this.PreviewTimer_Tick);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.cb_printfile);
			this.groupBox1.Controls.Add(this.rb_print_form);
			this.groupBox1.Controls.Add(this.rb_print_self);
			this.groupBox1.Controls.Add(this.rb_print_no);
			this.groupBox1.Controls.Add(this.grp_DruckFormular);
			this.groupBox1.Controls.Add(this.grp_DruckBild);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// cb_printfile
			// 
			this.cb_printfile.FormattingEnabled = true;
			resources.ApplyResources(this.cb_printfile, "cb_printfile");
			this.cb_printfile.Name = "cb_printfile";
			this.cb_printfile.SelectedIndexChanged += new System.EventHandler(this.cb_printfile_SelectedIndexChanged);
			// 
			// rb_print_form
			// 
			resources.ApplyResources(this.rb_print_form, "rb_print_form");
			this.rb_print_form.Checked = true;
			this.rb_print_form.Name = "rb_print_form";
			this.rb_print_form.TabStop = true;
			this.rb_print_form.UseVisualStyleBackColor = true;
			this.rb_print_form.CheckedChanged += new System.EventHandler(this.rb_print_form_CheckedChanged);
			// 
			// rb_print_self
			// 
			resources.ApplyResources(this.rb_print_self, "rb_print_self");
			this.rb_print_self.Name = "rb_print_self";
			this.rb_print_self.TabStop = true;
			this.rb_print_self.UseVisualStyleBackColor = true;
			this.rb_print_self.CheckedChanged += new System.EventHandler(this.rb_print_self_CheckedChanged);
			// 
			// rb_print_no
			// 
			resources.ApplyResources(this.rb_print_no, "rb_print_no");
			this.rb_print_no.Name = "rb_print_no";
			this.rb_print_no.UseVisualStyleBackColor = true;
			this.rb_print_no.CheckedChanged += new System.EventHandler(this.rb_print_no_CheckedChanged);
			// 
			// grp_DruckFormular
			// 
			this.grp_DruckFormular.Controls.Add(this.lbl_z6);
			this.grp_DruckFormular.Controls.Add(this.tb_z6);
			this.grp_DruckFormular.Controls.Add(this.lbl_z5);
			this.grp_DruckFormular.Controls.Add(this.tb_z5);
			this.grp_DruckFormular.Controls.Add(this.lbl_z4);
			this.grp_DruckFormular.Controls.Add(this.tb_z4);
			this.grp_DruckFormular.Controls.Add(this.lbl_z3);
			this.grp_DruckFormular.Controls.Add(this.tb_z3);
			this.grp_DruckFormular.Controls.Add(this.lbl_z2);
			this.grp_DruckFormular.Controls.Add(this.tb_z2);
			this.grp_DruckFormular.Controls.Add(this.lbl_z1);
			this.grp_DruckFormular.Controls.Add(this.tb_z1);
			resources.ApplyResources(this.grp_DruckFormular, "grp_DruckFormular");
			this.grp_DruckFormular.Name = "grp_DruckFormular";
			this.grp_DruckFormular.TabStop = false;
			// 
			// lbl_z6
			// 
			resources.ApplyResources(this.lbl_z6, "lbl_z6");
			this.lbl_z6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl_z6.Name = "lbl_z6";
			// 
			// tb_z6
			// 
			resources.ApplyResources(this.tb_z6, "tb_z6");
			this.tb_z6.Name = "tb_z6";
			// 
			// lbl_z5
			// 
			resources.ApplyResources(this.lbl_z5, "lbl_z5");
			this.lbl_z5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbl_z5.Name = "lbl_z5";
			// 
			// tb_z5
			// 
			resources.ApplyResources(this.tb_z5, "tb_z5");
			this.tb_z5.Name = "tb_z5";
			// 
			// lbl_z4
			// 
			resources.ApplyResources(this.lbl_z4, "lbl_z4");
			this.lbl_z4.Name = "lbl_z4";
			// 
			// tb_z4
			// 
			resources.ApplyResources(this.tb_z4, "tb_z4");
			this.tb_z4.Name = "tb_z4";
			// 
			// lbl_z3
			// 
			resources.ApplyResources(this.lbl_z3, "lbl_z3");
			this.lbl_z3.Name = "lbl_z3";
			// 
			// tb_z3
			// 
			resources.ApplyResources(this.tb_z3, "tb_z3");
			this.tb_z3.Name = "tb_z3";
			// 
			// lbl_z2
			// 
			resources.ApplyResources(this.lbl_z2, "lbl_z2");
			this.lbl_z2.Name = "lbl_z2";
			// 
			// tb_z2
			// 
			resources.ApplyResources(this.tb_z2, "tb_z2");
			this.tb_z2.Name = "tb_z2";
			// 
			// lbl_z1
			// 
			resources.ApplyResources(this.lbl_z1, "lbl_z1");
			this.lbl_z1.Name = "lbl_z1";
			// 
			// tb_z1
			// 
			resources.ApplyResources(this.tb_z1, "tb_z1");
			this.tb_z1.Name = "tb_z1";
			this.tb_z1.Leave += new System.EventHandler(this.tb_z1_Leave);
			// 
			// grp_DruckBild
			// 
			this.grp_DruckBild.Controls.Add(this.tb_Druckdatei);
			this.grp_DruckBild.Controls.Add(this.btn_print);
			resources.ApplyResources(this.grp_DruckBild, "grp_DruckBild");
			this.grp_DruckBild.Name = "grp_DruckBild";
			this.grp_DruckBild.TabStop = false;
			// 
			// tb_Druckdatei
			// 
			resources.ApplyResources(this.tb_Druckdatei, "tb_Druckdatei");
			this.tb_Druckdatei.Name = "tb_Druckdatei";
			// 
			// btn_print
			// 
			resources.ApplyResources(this.btn_print, "btn_print");
			this.btn_print.Name = "btn_print";
			this.btn_print.UseVisualStyleBackColor = true;
			this.btn_print.Click += new System.EventHandler(this.btn_print_Click);
			// 
			// AudioBrennForm2
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.tb_VolumeName);
			this.Controls.Add(this.labelVolume);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.tabelle_lieder);
			this.Controls.Add(this.lb_0MB);
			this.Controls.Add(this.num_copies);
			this.Controls.Add(this.btn_start);
			this.Controls.Add(this.lb_megabyte);
			this.Controls.Add(this.lb_maxMB);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pg_datenmenge);
			this.KeyPreview = true;
			this.Name = "AudioBrennForm2";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AudioBrennForm_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AudioBrennForm_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.num_copies)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabelle_lieder)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grp_DruckFormular.ResumeLayout(false);
			this.grp_DruckFormular.PerformLayout();
			this.grp_DruckBild.ResumeLayout(false);
			this.grp_DruckBild.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
