/*
 * Collects files for a data disc job in a temporary folder, measures their size against the chosen
 * medium's capacity, and writes one or more .jrq job files into the shared burn folder for the
 * robot service. The constructor derives a digits-only timestamp, ZeitDatei, which names the temp
 * folder, the work folder, every job file and every job ID. Load reads the label templates and the
 * robots that have a status file, then fills the media list; choosing a medium refills the robot
 * list. Start either writes the job at once (temp folder on the server) or copies the temp folder
 * into the work folder first and writes the job when the copy completes. Label previews are
 * requested through .ptm files and then polled for, by a timer for an own .std file and by a
 * worker thread for template merges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CopyFiles;
using RoboNetBurner.Properties;
using RoboterStatus;
using RoboNetBurner.Resources;
using Settings = RoboNetBurner.Properties.Settings;
namespace RoboNetBurner;

public class DataJobFrm : IxnotorForm
{
	/// <summary>
	/// Distinct media names from Bin0Media and Bin1Media of the robots that have a status file, in
	/// order of first appearance; filled in Load.
	/// </summary>
	private string[]? MoeglicheMedien;

	/// <summary>
	/// Set from the constructor argument, then replaced in Load by _AktuelleRoboter, so from then
	/// on it holds only robots with a status XML.
	/// </summary>
	private List<RoboterConFigClass>? _RoboterConfigs;

	/// <summary>
	/// Digits of the local time string at construction; for example a time of 14:05:09 contributes
	/// 140509. It prefixes folders, job files and job IDs.
	/// </summary>
	private string ZeitDatei = "";

	/// <summary>
	/// Always under the burn path; the job's Data line points at the server's view of this folder.
	/// </summary>
	private string Workdir = "";

	/// <summary>
	/// Same path as Workdir when DataCDTmpOnServer is set, otherwise a folder under the user's
	/// roaming application data.
	/// </summary>
	private string TmpDir = "";

	private string _PTBurnPfad = StartForm.PTBurnPfad;

	private string _ServerPTBurn = Settings.Default.ServerPTBurn;

	/// <summary>
	/// Set by the copy-cancel event; Kopierer_EV_copyComplete writes no job while it is true.
	/// </summary>
	private bool Abbruch;

	/// <summary>
	/// Set once a job file has been written; FormClosing keeps Workdir only when it is true.
	/// </summary>
	private volatile bool JobAngelegt;

	/// <summary>
	/// JPG path that PreviewTimer waits for; an empty string means no own-label preview is pending.
	/// </summary>
	private string _EigenePreviewStdJpgVorschauTmp = "";

	/// <summary>
	/// Number of MergeField lines to write, taken from the chosen template at start.
	/// </summary>
	private int MergeFieldAnzahl;

	/// <summary>
	/// Index-aligned with cb_printfile items because both are filled in the same loop;
	/// cb_printfile_SelectedIndexChanged indexes it by the combo index.
	/// </summary>
	private List<LabelDetails> LabelListe = new List<LabelDetails>();

	private List<RoboterConFigClass> _AktuelleRoboter = new List<RoboterConFigClass>();

	/// <summary>
	/// MedienTyp, SingleRoboter and VolumeName are copied from the controls in btn_start_Click
	/// before the job is written.
	/// </summary>
	private string MedienTyp = "";

	private string SingleRoboter = "";

	private string VolumeName = "";

	/// <summary>
	/// Template .std file name; set at start and also whenever ShowPreviewPicture resolves a
	/// template.
	/// </summary>
	private string LabelName = "";

	/// <summary>
	/// Capacity in bytes, computed as the bar maximum in decimal megabytes times 1,000,000.
	/// </summary>
	private long MaxSize = 0L;

	/// <summary>
	/// Same span as the 30 seconds TPrintPreviewMethod waits for a merged preview.
	/// </summary>
	private const int VorschauTimeoutSekunden = 30;

	private IContainer? components = null;

	private TextBox? tb_Druckdatei;

	private Button? btn_print;

	private Button? btn_start;

	private Label? label1;

	private NumericUpDown? num_copies;

	private ComboBox? cb_medientypen;

	private ProgressBar? pg_datenmenge;

	private Label? lb_0MB;

	private Label? lb_maxMB;

	private Label? lb_megabyte;

	private GroupBox? groupBox1;

	private RadioButton? rb_print_form;

	private RadioButton? rb_print_self;

	private RadioButton? rb_print_no;

	private GroupBox? grp_DruckFormular;

	private TextBox? tb_z1;

	private GroupBox? grp_DruckBild;

	private Label? lbl_z4;

	private TextBox? tb_z4;

	private Label? lbl_z3;

	private TextBox? tb_z3;

	private Label? lbl_z2;

	private TextBox? tb_z2;

	private Label? lbl_z1;

	private GroupBox? groupBoxAddData;

	private TextBox? tb_VolumeName;

	private Label? labelVolume;

	private Label? label6;

	private ComboBox? cb_printfile;

	private Label? lbl_z5;

	private TextBox? tb_z5;

	private ComboBox? cb_RoboterNamen;

	private RadioButton? radio_LoadBalancing;

	private RadioButton? radio_singleRobot;

	private GroupBox? groupBox2;

	/// <summary>
	/// Ticks every 1000 ms while an own .std preview is pending.
	/// </summary>
	private System.Windows.Forms.Timer? PreviewTimer;

	private PictureBox? pictureBox1;

	private SplitContainer? splitContainer1;

	public BackgroundWorker? backgroundWorkerDirSize;

	private Label? lb_tooMuch;

	private AuftragsOrdnerView auftragsOrdnerView1;

	private Label? labelDragFiles;

	private ProgressBar? pg_datasizeWork;

	private Label? lb_DataSizeWork;

	/// <summary>
	/// Drives the back-and-forth animation of pg_datasizeWork while the size worker runs.
	/// </summary>
	private BackgroundWorker? KitRunner;

	private Button? btn_selectFiles;

	private Label? lbl_z6;

	private TextBox? tb_z6;

	private Button? btn_preview;

	public DataJobFrm(List<RoboterConFigClass> RoboterConfigs)
	{
		// ZeitDatei is computed before anything else because the title and every path below depend
		// on it.
		ZeitDatei = AdjustPath(DateTime.Now.ToString());
		InitializeComponent();
		labelDragFiles.Text = sprache.JobFrmDragOver;
		FormatHinweisAnlegen();
		_RoboterConfigs = RoboterConfigs;
		Text = sprache.JobFrm_JobTitle + ": " + ZeitDatei;
		// Lists every configured robot; RoboterListeFuellen later replaces this list with the
		// robots that match the chosen medium.
		for (int i = 0; i < _RoboterConfigs.Count; i++)
		{
			cb_RoboterNamen.Items.Add(_RoboterConfigs[i].RoboterName);
		}
		// Selecting index 0 of an empty list throws, which is how the no-robot case is detected.
		try
		{
			cb_RoboterNamen.SelectedIndex = 0;
		}
		catch (Exception)
		{
			IxnotorDialog.Show(sprache.JobFrm_NoRobotAvailable, sprache.MsgBox_Warnung);
		}
		Workdir = StartForm.PTBurnPfad + "\\" + ZeitDatei;
		if (Settings.Default.DataCDTmpOnServer)
		{
			TmpDir = StartForm.PTBurnPfad + "\\" + ZeitDatei;
		}
		else
		{
			TmpDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Ixnotor\\" + ZeitDatei;
		}
		// An existing TmpDir ends the constructor early, so Workdir is not created here in that
		// case.
		if (Directory.Exists(TmpDir))
		{
			return;
		}
		if (!Settings.Default.DataCDTmpOnServer)
		{
			try
			{
				// Creates the parent folder first; a failure is ignored because the
				// CreateDirectory call below reports its own error.
				Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Ixnotor");
			}
			catch (Exception)
			{
			}
		}
		try
		{
			Directory.CreateDirectory(TmpDir);
		}
		catch (Exception)
		{
			IxnotorDialog.Show(sprache.MsgBox_CreateDir, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			Close();
		}
		try
		{
			Directory.CreateDirectory(Workdir);
		}
		catch (Exception)
		{
			IxnotorDialog.Show(sprache.MsgBox_CreateDir, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			Close();
		}
	}

	/// <summary>
	/// Removes every character that is not a digit, so the result contains no separators or spaces;
	/// "14:05:09" becomes "140509".
	/// </summary>
	private string AdjustPath(string Input)
	{
		return Regex.Replace(Input, "[^0-9]", string.Empty);
	}

	/// <summary>
	/// A .jpg or .bmp is shown directly. A .std is copied into a ZeitDatei.tmp folder, and a
	/// GENERATE_PREVIEW request is written as a .ptm file beside it; PreviewTimer then polls for
	/// the JPG.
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
			// Only a name ending in .std, in any case, goes on to request a preview.
			if (!(Path.GetExtension(tb_Druckdatei.Text).ToLower() == ".std"))
			{
				return;
			}
			try
			{
				Directory.CreateDirectory(_PTBurnPfad + "\\" + ZeitDatei + ".tmp");
				// A second .std picked in the same form replaces the first.
				File.Copy(tb_Druckdatei.Text, _PTBurnPfad + "\\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".std", true);
				using StreamWriter streamWriter = new StreamWriter(_PTBurnPfad + "\\" + ZeitDatei + ".ptm", append: false, PtburnText.Ansi);
				streamWriter.WriteLine("Message = GENERATE_PREVIEW");
				streamWriter.WriteLine("PathFrom = " + _PTBurnPfad + "\\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".STD");
				streamWriter.WriteLine("PathTo = " + _PTBurnPfad + "\\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".JPG");
				streamWriter.WriteLine("DPI = 200");
				streamWriter.Close();
				// The progress image stays until PreviewTimer_Tick finds the JPG named on the next
				// line.
				pictureBox1.Image = Bilder.progressbar;
				_EigenePreviewStdJpgVorschauTmp = _PTBurnPfad + "\\" + ZeitDatei + ".tmp\\" + ZeitDatei + ".JPG";
				PreviewTimer.Enabled = true;
			}
			catch (Exception)
			{
				IxnotorDialog.Show(sprache.PrintPreviewError, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}

	/// <summary>
	/// Maps the medium to the bar maximum in MB and to MaxSize; for DVD, 4600 gives 4,600,000,000
	/// bytes. Unknown names fall back to the CD value and leave lb_maxMB unchanged. The robot list
	/// is then refilled for the new medium.
	/// </summary>
	private void cb_medientypen_SelectedIndexChanged(object sender, EventArgs e)
	{
		switch (cb_medientypen.SelectedItem.ToString())
		{
		case "CD":
			pg_datenmenge.Maximum = 690;
			lb_maxMB.Text = "690 MB";
			MaxSize = (long)pg_datenmenge.Maximum * 1000000;
			break;
		case "DVD":
			pg_datenmenge.Maximum = 4600;
			lb_maxMB.Text = "4,7 GB";
			MaxSize = (long)pg_datenmenge.Maximum * 1000000;
			break;
		case "DVD-DL":
			pg_datenmenge.Maximum = 8600;
			lb_maxMB.Text = "8,6 GB";
			MaxSize = (long)pg_datenmenge.Maximum * 1000000;
			break;
		case "BD":
			pg_datenmenge.Maximum = 24600;
			lb_maxMB.Text = "24,6 GB";
			MaxSize = (long)pg_datenmenge.Maximum * 1000000;
			break;
		case "BD-DL":
			pg_datenmenge.Maximum = 44600;
			lb_maxMB.Text = "44,6 GB";
			MaxSize = (long)pg_datenmenge.Maximum * 1000000;
			break;
		default:
			pg_datenmenge.Maximum = 690;
			MaxSize = (long)pg_datenmenge.Maximum * 1000000;
			break;
		}
		RoboterListeFuellen();
		// Liegen schon Daten im Auftragsordner, wird ihre Größe gegen das neue Medium geprüft.
		if (Directory.Exists(TmpDir) && Directory.EnumerateFileSystemEntries(TmpDir).Any())
		{
			auftragsOrdnerView1_InhaltGeaendert(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Legt unterhalb von groupBoxAddData einen Hinweis zu den Datenformaten an,
	/// mit Tooltip auf dem Hinweis und auf dem Dateiauswahl-Button.
	/// </summary>
	private void FormatHinweisAnlegen()
	{
		// The hint fills the gap between groupBoxAddData and groupBox1 minus small margins, so
		// this must run after InitializeComponent has placed both boxes.
		Label lbl = new Label
		{
			Name = "lbl_FormatHinweis",
			AutoSize = false,
			AutoEllipsis = true,
			Text = sprache.JobFrm_DataFormatsShort,
			Tag = "hint",
			Location = new System.Drawing.Point(groupBoxAddData.Left + 4, groupBoxAddData.Bottom + 3),
			Size = new System.Drawing.Size(groupBoxAddData.Width - 8, groupBox1.Top - groupBoxAddData.Bottom - 4),
			Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
			TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
		};
		Controls.Add(lbl);
		// The tooltip joins components, so Dispose releases it with the form.
		ToolTip tt = new ToolTip(components ?? (components = new Container()));
		tt.AutoPopDelay = 15000;
		tt.SetToolTip(lbl, sprache.JobFrm_DataFormatsHint);
		tt.SetToolTip(btn_selectFiles, sprache.JobFrm_DataFormatsHint);
	}

	/// <summary>
	/// Reads Labels.xml into a DataSet and turns each row into a LabelDetails. A row that fails to
	/// parse, such as a non-numeric field count, switches printing to none, while the remaining
	/// rows still load.
	/// </summary>
	private void JobFrm_Load(object sender, EventArgs e)
	{
		try
		{
			DataSet dataSet = new DataSet();
			dataSet.ReadXml(StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
			foreach (DataRow row in dataSet.Tables[0].Rows)
			{
				LabelDetails labelDetails = new LabelDetails();
				try
				{
					labelDetails.StdName = LabelDetails.Wert(row, sprache.Formulare_StdFile);
					labelDetails.AnzahlFelder = Convert.ToInt16(LabelDetails.Wert(row, sprache.Formulare_AnzahlEingabeFelder));
					labelDetails.Feld1 = LabelDetails.Wert(row, sprache.Formulare_Feld1);
					labelDetails.Feld2 = LabelDetails.Wert(row, sprache.Formulare_Feld2);
					labelDetails.Feld3 = LabelDetails.Wert(row, sprache.Formulare_Feld3);
					labelDetails.Feld4 = LabelDetails.Wert(row, sprache.Formulare_Feld4);
					labelDetails.Feld5 = LabelDetails.Wert(row, sprache.Formulare_Feld5);
					labelDetails.Feld6 = LabelDetails.Wert(row, sprache.Formulare_Feld6);
					labelDetails.Beschreibung = LabelDetails.Wert(row, sprache.Formulare_Beschreibung);
					LabelListe.Add(labelDetails);
					cb_printfile.Items.Add(LabelDetails.Wert(row, sprache.Formulare_Beschreibung));
					// Runs for every row but always reads LabelListe[0], so the field captions
					// show the first template; only the first assignment of index 0 changes the
					// selection.
					cb_printfile.SelectedIndex = 0;
					lbl_z1.Text = LabelListe[0].Feld1;
					lbl_z2.Text = LabelListe[0].Feld2;
					lbl_z3.Text = LabelListe[0].Feld3;
					lbl_z4.Text = LabelListe[0].Feld4;
					lbl_z5.Text = LabelListe[0].Feld5;
					lbl_z6.Text = LabelListe[0].Feld6;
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
			// A missing or unreadable Labels.xml also falls back to printing nothing.
			rb_print_form.Checked = false;
			rb_print_self.Checked = false;
			rb_print_no.Checked = true;
		}
		tb_VolumeName.Text = Settings.Default.VolumeName;
		// After these two lines every later robot lookup sees only robots with a status file.
		RoboterListeEinlesen();
		_RoboterConfigs = _AktuelleRoboter;
		// Medientypen aus Bin0Media/Bin1Media aller Roboter, in Reihenfolge des ersten Auftretens, ohne Duplikate.
		var medienSet = new List<string>();
		for (int ri = 0; ri < _RoboterConfigs.Count; ri++)
		{
			foreach (string media in new[] { _RoboterConfigs[ri].Bin0Media, _RoboterConfigs[ri].Bin1Media })
			{
				if (!string.IsNullOrWhiteSpace(media) && !medienSet.Contains(media))
				{
					medienSet.Add(media);
				}
			}
		}
		MoeglicheMedien = medienSet.ToArray();
		foreach (string medium in MoeglicheMedien)
		{
			cb_medientypen.Items.Add(medium);
		}
		// With no media the assignment throws and is ignored; the form opens with no medium and
		// MaxSize stays 0.
		try
		{
			// Selecting index 0 raises cb_medientypen_SelectedIndexChanged, which sets the capacity
			// and fills the robot list.
			cb_medientypen.SelectedIndex = 0;
		}
		catch (Exception)
		{
		}
		// The view shows TmpDir. Drag events on the overlay label are forwarded to it, so files
		// dropped onto the hint land in the job folder.
		auftragsOrdnerView1.RootFolder = TmpDir;
		labelDragFiles.AllowDrop = true;
		labelDragFiles.DragEnter += delegate(object? sender_, DragEventArgs ev)
		{
			auftragsOrdnerView1.HandleDragEnter(ev);
		};
		labelDragFiles.DragOver += delegate(object? sender_, DragEventArgs ev)
		{
			auftragsOrdnerView1.HandleDragEnter(ev);
		};
		labelDragFiles.DragDrop += delegate(object? sender_, DragEventArgs ev)
		{
			auftragsOrdnerView1.HandleDragDrop(ev);
		};
	}

	/// <summary>
	/// Builds a config from each robot's status XML; robots without that file are left out. It
	/// appends, so it is meant to run once.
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
	/// Keeps only robots with both bins set and one bin holding the chosen medium. With more than
	/// one match, the setting picks the copy-splitting or the load-balancing text for the
	/// preselected multi-robot radio; otherwise only single-robot mode is possible.
	/// </summary>
	private void RoboterListeFuellen()
	{
		cb_RoboterNamen.Items.Clear();
		for (int i = 0; i < _RoboterConfigs.Count; i++)
		{
			if (_RoboterConfigs[i].Bin0Media != null && _RoboterConfigs[i].Bin1Media != null && (_RoboterConfigs[i].Bin0Media == cb_medientypen.Text || _RoboterConfigs[i].Bin1Media == cb_medientypen.Text))
			{
				cb_RoboterNamen.Items.Add(_RoboterConfigs[i].RoboterName);
			}
		}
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
			// Both texts insert the count of robots that carry the chosen medium.
			radio_LoadBalancing.Text = sprache.JobFrm_LoadBalancing.Replace("%s", cb_RoboterNamen.Items.Count.ToString());
			radio_singleRobot.Checked = false;
		}
		else
		{
			radio_LoadBalancing.Enabled = false;
			radio_LoadBalancing.Checked = false;
			radio_singleRobot.Checked = true;
		}
		if (cb_RoboterNamen.Items.Count > 0)
		{
			cb_RoboterNamen.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// If form labels are chosen but the first four fields are empty, printing is switched to none
	/// with a notice, and the job still goes ahead.
	/// </summary>
	private void btn_start_Click(object sender, EventArgs e)
	{
		if (tb_z1.Text == "" && tb_z2.Text == "" && tb_z3.Text == "" && tb_z4.Text == "" && rb_print_form.Checked)
		{
			rb_print_form.Checked = false;
			rb_print_no.Checked = true;
			IxnotorDialog.Show(sprache.Audio_NoFormText, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		if (rb_print_form.Checked)
		{
			if (cb_printfile.SelectedItem == null)
			{
				IxnotorDialog.Show("Bitte wähle eine Etikettenvorlage aus.", sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			LabelName = cb_printfile.SelectedItem.ToString()!;
			// The combo shows descriptions, so the description is mapped back to the template to
			// get its .std name and merge field count.
			int LabelIndex = LabelListe.FindIndex((LabelDetails lbl) => lbl.Beschreibung == LabelName);
			if (LabelIndex < 0)
			{
				IxnotorDialog.Show("Bitte wähle eine Etikettenvorlage aus.", sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			LabelName = LabelListe[LabelIndex].StdName;
			MergeFieldAnzahl = LabelListe[LabelIndex].AnzahlFelder;
		}
		// Start stays disabled from here on; the form closes once the job is written.
		btn_start.Enabled = false;
		MedienTyp = cb_medientypen.Text;
		SingleRoboter = cb_RoboterNamen.Text;
		VolumeName = tb_VolumeName.Text;
		// Here TmpDir is Workdir, so the files are already in place and the job is written at
		// once.
		if (Settings.Default.DataCDTmpOnServer)
		{
			JobAnlegen();
			JobAngelegt = true;
			Close();
			return;
		}
		// Otherwise TmpDir is copied into Workdir asynchronously with a progress dialog, and the
		// job is written in Kopierer_EV_copyComplete.
		CopyFiles.CopyFiles DatenKopieren = new CopyFiles.CopyFiles(TmpDir, Workdir);
		DIA_CopyFiles copyDialog = new DIA_CopyFiles();
		copyDialog.SynchronizationObject = this;
		DatenKopieren.EV_copyComplete += Kopierer_EV_copyComplete;
		DatenKopieren.EV_copyCanceled += Kopierer_EV_copyCanceled;
		DatenKopieren.CopyAsync(copyDialog);
	}

	/// <summary>
	/// Unless the copy was cancelled, it deletes the local temp folder, writes the job and marks it
	/// written before closing, so FormClosing keeps Workdir. Close is queued with BeginInvoke so it
	/// runs on the form's UI thread.
	/// </summary>
	private void Kopierer_EV_copyComplete()
	{
		if (!Abbruch)
		{
			try
			{
				Directory.Delete(TmpDir, recursive: true);
			}
			catch (Exception)
			{
			}
			JobAnlegen();
			JobAngelegt = true;
			BeginInvoke((MethodInvoker)delegate
			{
				Close();
			});
		}
	}

	/// <summary>
	/// Files copied so far stay in Workdir until FormClosing deletes it, because JobAngelegt
	/// remains false.
	/// </summary>
	private void Kopierer_EV_copyCanceled(List<CopyFiles.CopyFiles.ST_CopyFileDetails> filescopied)
	{
		Abbruch = true;
	}

	/// <summary>
	/// Returns the configured speed for the medium as text; an unknown medium gives "100".
	/// </summary>
	private string GetBurnSpeed(string Medium)
	{
		string result = "";
		switch (Medium)
		{
		case "CD":
			result = Settings.Default.SPEED_CD.ToString();
			break;
		case "DVD":
			result = Settings.Default.SPEED_DVD.ToString();
			break;
		case "DVD-DL":
			result = Settings.Default.SPEED_DVDDL.ToString();
			break;
		case "BD":
			result = Settings.Default.SPEED_BD.ToString();
			break;
		case "BD-DL":
			result = Settings.Default.SPEED_BDDL.ToString();
			break;
		default:
			result = "100";
			break;
		}
		return result;
	}

	/// <summary>
	/// Builds the list of robots that can burn the medium, decides how many job files to write, and
	/// writes each one with target, data path, burn options and label lines.
	/// </summary>
	private void JobAnlegen()
	{
		string EigeneEndung = "";
		// Number of robots offered in the combo, that is, those matching the medium; used as the
		// threshold for splitting copies.
		int AnzahlRoboter = cb_RoboterNamen.Items.Count;
		List<RoboterVerwenden> RoboterListe = new List<RoboterVerwenden>();
		// Uses the same filter as RoboterListeFuellen, so list positions match the combo order.
		foreach (RoboterConFigClass roboterConfig in _RoboterConfigs)
		{
			if (roboterConfig.Bin0Media != null && roboterConfig.Bin1Media != null && (roboterConfig.Bin0Media == MedienTyp || roboterConfig.Bin1Media == MedienTyp))
			{
				RoboterVerwenden roboterVerwenden = new RoboterVerwenden();
				roboterVerwenden.RoboterName = roboterConfig.RoboterName;
				roboterVerwenden.NutzePrintParameter = roboterConfig.UsePrintOptions;
				// Robot type "6" counts as one drive, every other type as two.
				if (roboterConfig.RoboterTyp != "6")
				{
					roboterVerwenden.AnzahlDrives = 2;
				}
				else
				{
					roboterVerwenden.AnzahlDrives = 1;
				}
				roboterVerwenden.Kioskmode = roboterConfig.KioskModus;
				// In kiosk mode, both bins holding the medium give BIN "0", only Bin0 gives "2"
				// and only Bin1 gives "1"; type "6" is then set to "x", which suppresses the BinID
				// line.
				if (roboterConfig.KioskModus)
				{
					if (roboterConfig.Bin1Media == MedienTyp && roboterConfig.Bin0Media == MedienTyp)
					{
						roboterVerwenden.BIN = "0";
					}
					else if (roboterConfig.Bin0Media == MedienTyp)
					{
						roboterVerwenden.BIN = "2";
					}
					else
					{
						roboterVerwenden.BIN = "1";
					}
				}
				if (roboterConfig.RoboterTyp == "6")
				{
					roboterVerwenden.BIN = "x";
				}
				RoboterListe.Add(roboterVerwenden);
			}
		}
		int AnzahlJobs = 1;
		int[]? KopienJeRoboter = null;
		// Splitting applies only when there are more copies than matching robots; with three
		// robots and two copies, a single job goes to the selected robot. Each array entry is the
		// copy count for the robot at the same list position.
		if (radio_LoadBalancing.Checked && !Settings.Default.LoadBalancing && num_copies.Value > AnzahlRoboter)
		{
			KopienJeRoboter = KopienVerteilung.VerteileKopien((int)num_copies.Value, RoboterListe.Select((RoboterVerwenden r) => r.AnzahlDrives).ToList());
			AnzahlJobs = KopienJeRoboter.Length;
		}
		else if (Settings.Default.LoadBalancing)
		{
			// With the global setting, one job per copy is written, each with Copies = 1 and no
			// RobotName.
			AnzahlJobs = (int)num_copies.Value;
		}
		else
		{
			AnzahlJobs = 1;
		}
		for (int i = 0; i < AnzahlJobs; i++)
		{
			// Entries below one produce no file, but i still names the files, so the job numbers
			// can have gaps.
			if (KopienJeRoboter != null && KopienJeRoboter[i] < 1)
			{
				continue;
			}
			using JrqDatei jrqDatei = new JrqDatei(_PTBurnPfad + "\\" + ZeitDatei + "_" + i + ".jrq", PtburnText.Ansi);
			jrqDatei.WriteLine("JobID = " + ZeitDatei + "_" + i);
			if (Settings.Default.LoadBalancing)
			{
				jrqDatei.WriteLine("Copies = 1");
				// Jobs that share one Data folder write Deletefiles = NO; only the single-job
				// branch writes YES.
				jrqDatei.WriteLine("Deletefiles = NO");
			}
			else if (radio_LoadBalancing.Checked && !Settings.Default.LoadBalancing && num_copies.Value > AnzahlRoboter)
			{
				jrqDatei.WriteLine("Deletefiles = NO");
				jrqDatei.WriteLine("Copies = " + KopienJeRoboter[i]);
				jrqDatei.WriteLine("RobotName = " + RoboterListe[i].RoboterName);
				if (RoboterListe[i].BIN != "x")
				{
					jrqDatei.WriteLine("BinID = " + RoboterListe[i].BIN);
				}
			}
			else
			{
				jrqDatei.WriteLine("Copies = " + num_copies.Value);
				jrqDatei.WriteLine("Deletefiles = YES");
				jrqDatei.WriteLine("RobotName = " + SingleRoboter);
				foreach (RoboterVerwenden roboter in RoboterListe)
				{
					if (roboter.RoboterName == SingleRoboter && roboter.BIN != "x")
					{
						jrqDatei.WriteLine("BinID = " + roboter.BIN);
					}
				}
				// Moves i past the loop bound, so this branch writes exactly one file.
				i = (int)num_copies.Value;
			}
			// Data uses the server's path to the work folder, not the local _PTBurnPfad.
			jrqDatei.WriteLine("Data = " + _ServerPTBurn + "\\" + ZeitDatei);
			jrqDatei.WriteLine("BurnSpeed = " + GetBurnSpeed(MedienTyp));
			jrqDatei.WriteLine("ClientID = " + Environment.MachineName);
			if (tb_VolumeName.Text.Length > 0)
			{
				jrqDatei.WriteLine("VolumeName = " + VolumeName);
			}
			if (Settings.Default.CloseDisc)
			{
				jrqDatei.WriteLine("CloseDisc = YES");
			}
			else
			{
				jrqDatei.WriteLine("CloseDisc = NO");
			}
			if (Settings.Default.TestBurn)
			{
				jrqDatei.WriteLine("TESTRECORD = YES");
			}
			if (!rb_print_no.Checked)
			{
				// The own label file is copied next to the job as ZeitDatei plus its extension and
				// is referenced through the server path.
				if (rb_print_self.Checked && File.Exists(tb_Druckdatei.Text))
				{
					FileInfo fileInfo = new FileInfo(tb_Druckdatei.Text);
					EigeneEndung = fileInfo.Extension;
					File.Copy(tb_Druckdatei.Text, _PTBurnPfad + "\\" + ZeitDatei + EigeneEndung, true);
					jrqDatei.WriteLine("PrintLabel = " + Settings.Default.ServerPTBurn + "\\" + ZeitDatei + EigeneEndung);
					if (Settings.Default.usePrinterSettings)
					{
						jrqDatei.WriteLine("PrintQuality = " + Settings.Default.PrintQuality);
						jrqDatei.WriteLine("PrintInnerDiam = " + Settings.Default.PrintInnerDiam);
						jrqDatei.WriteLine("PrintOuterMargin = " + Settings.Default.PrintOuterMargin);
					}
				}
				// A missing own label only warns; the job is still written without a PrintLabel
				// line.
				if (rb_print_self.Checked && !File.Exists(tb_Druckdatei.Text))
				{
					IxnotorDialog.Show(sprache.Audio_LabelNotFound, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				if (rb_print_form.Checked)
				{
					try
					{
						// A template that is not in the Labels folder is replaced by Standard.std.
						if (LabelName != "" && File.Exists(_PTBurnPfad + "\\Labels\\" + LabelName))
						{
							jrqDatei.WriteLine("PrintLabel = " + Settings.Default.ServerPTBurn + "\\Labels\\" + LabelName);
						}
						else
						{
							jrqDatei.WriteLine("PrintLabel = " + Settings.Default.ServerPTBurn + "\\Labels\\Standard.std");
						}
						// Writes one MergeField line per field up to the template's count, in
						// field order; a count of 3 writes fields 1 to 3.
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
						if (Settings.Default.usePrinterSettings)
						{
							jrqDatei.WriteLine("PrintQuality = " + Settings.Default.PrintQuality);
							jrqDatei.WriteLine("PrintInnerDiam = " + Settings.Default.PrintInnerDiam);
							jrqDatei.WriteLine("PrintOuterMargin = " + Settings.Default.PrintOuterMargin);
						}
					}
					catch (Exception ex)
					{
						IxnotorDialog.Show(ex.Message);
					}
				}
			}
			jrqDatei.Commit();
		}
	}

	/// <summary>
	/// Each print-mode handler resets the preview state and stops PreviewTimer, so a pending
	/// own-label preview cannot replace the picture later.
	/// </summary>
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

	private void rb_print_form_CheckedChanged(object sender, EventArgs e)
	{
		// Form mode shows the stored template preview instead of clearing the picture.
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

	private void JobFrm_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\u001b')
		{
			Close();
		}
	}

	/// <summary>
	/// Indexes LabelListe by the combo index, which relies on both being filled together. Fields up
	/// to AnzahlFelder are enabled and the rest disabled; a count of 2 enables fields 1 and 2 and
	/// disables 3 to 6.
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
	/// Looks up the selected template by description and sets LabelName. Its preview image has the
	/// same name with the last three characters replaced by "jpg", so "Foo.std" gives "Foo.jpg". If
	/// that file is missing, the current picture stays.
	/// </summary>
	private void ShowPreviewPicture()
	{
		if (cb_printfile.SelectedItem == null)
		{
			return;
		}
		string Beschreibung = cb_printfile.SelectedItem.ToString()!;
		int LabelIndex = LabelListe.FindIndex((LabelDetails lbl) => lbl.Beschreibung == Beschreibung);
		if (LabelIndex < 0)
		{
			return;
		}
		LabelName = LabelListe[LabelIndex].StdName;
		if (File.Exists(_PTBurnPfad + "\\Labels\\" + LabelName.Substring(0, LabelName.Length - 3) + "jpg"))
		{
			pictureBox1.ImageLocation = _PTBurnPfad + "\\Labels\\" + LabelName.Substring(0, LabelName.Length - 3) + "jpg";
		}
	}

	/// <summary>
	/// Opens the current image location in a PreviewLabel dialog; InitializeComponent wires both
	/// Click and DoubleClick of the picture to this handler.
	/// </summary>
	private void pictureBox1_DoubleClick(object sender, EventArgs e)
	{
		new PreviewLabel(pictureBox1.ImageLocation!).ShowDialog();
	}

	private void pictureBox1_Click(object sender, EventArgs e)
	{
		new PreviewLabel(pictureBox1.ImageLocation!).ShowDialog();
	}

	/// <summary>
	/// Checks once a second for the requested JPG; when it appears, the picture is shown and
	/// polling stops.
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

	/// <summary>
	/// Clicking the robot combo while several robots are offered switches to single-robot mode.
	/// </summary>
	private void cb_RoboterNamen_MouseClick(object sender, MouseEventArgs e)
	{
		if (cb_RoboterNamen.Items.Count > 1)
		{
			radio_singleRobot.Checked = true;
		}
	}

	/// <summary>
	/// Stops both workers and deletes the local temp folder, ignoring every error. Unless a job was
	/// written, Workdir is deleted too; with DataCDTmpOnServer that is also where the collected
	/// files were.
	/// </summary>
	private void DataJobFrm_FormClosing(object sender, FormClosingEventArgs e)
	{
		try
		{
			if (backgroundWorkerDirSize!.IsBusy)
			{
				backgroundWorkerDirSize.CancelAsync();
			}
			if (KitRunner!.IsBusy)
			{
				KitRunner.CancelAsync();
			}
			if (!Settings.Default.DataCDTmpOnServer)
			{
				Directory.Delete(TmpDir, recursive: true);
			}
		}
		catch (Exception)
		{
		}
		if (JobAngelegt || string.IsNullOrEmpty(ZeitDatei))
		{
			return;
		}
		try
		{
			if (Directory.Exists(Workdir))
			{
				Directory.Delete(Workdir, recursive: true);
			}
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Shows the busy indicators and starts a size count; a change made while a count is running
	/// does not start another.
	/// </summary>
	private void auftragsOrdnerView1_InhaltGeaendert(object sender, EventArgs e)
	{
		labelDragFiles.Visible = false;
		lb_DataSizeWork.Visible = true;
		pg_datasizeWork.Visible = true;
		if (!backgroundWorkerDirSize!.IsBusy)
		{
			backgroundWorkerDirSize.RunWorkerAsync();
		}
	}

	/// <summary>
	/// Runs on a worker thread, so UI updates go through Invoke. Bytes are converted to decimal MB,
	/// like the bar maximum; 700,000,000 bytes gives 700 MB, which is above the CD maximum of 690.
	/// </summary>
	private void backgroundWorkerDirSize_DoWork(object? sender, DoWorkEventArgs e)
	{
		if (!KitRunner!.IsBusy)
			KitRunner.RunWorkerAsync();
		BackgroundWorker backgroundWorker = sender as BackgroundWorker;
		long directorySize = GetDirectorySize(backgroundWorker, TmpDir, includeSubDirectories: true, MaxSize);
		// A cancelled count measured only part of the data: no size is shown and Start stays off.
		if (backgroundWorker.CancellationPending)
		{
			try { Invoke((MethodInvoker)delegate { btn_start.Enabled = false; }); } catch (Exception) { }
			return;
		}
		int MegaBytes = Convert.ToInt32(directorySize / 1000000);
		// When the data is too large, the bar is shown full, start is disabled and the excess
		// appears in lb_tooMuch.
		if (MegaBytes > pg_datenmenge.Maximum)
		{
			IxnotorDialog.Show(sprache.Data_TooBig, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			MethodInvoker method = delegate
			{
				int ZuVielMegaBytes = MegaBytes - pg_datenmenge.Maximum;
				btn_start.Enabled = false;
				lb_megabyte.Text = MegaBytes + "MB";
				pg_datenmenge.Value = pg_datenmenge.Maximum;
				lb_megabyte.ForeColor = IxnotorTheme.Danger;
				lb_tooMuch.Text = ZuVielMegaBytes + "MB" + sprache.JobFrmTooMuch;
				lb_tooMuch.ForeColor = IxnotorTheme.Danger;
			};
			try
			{
				// Invoke can fail when the form is closing; the failure is ignored.
				Invoke(method);
			}
			catch (Exception)
			{
			}
		}
		else
		{
			MethodInvoker method2 = delegate
			{
				pg_datenmenge.Value = MegaBytes;
				lb_megabyte.Text = MegaBytes + "MB";
				lb_megabyte.ForeColor = IxnotorTheme.Text;
				lb_tooMuch.Text = "";
				lb_tooMuch.ForeColor = IxnotorTheme.Text;
				btn_start.Enabled = true;
			};
			try
			{
				Invoke(method2);
			}
			catch (Exception)
			{
			}
		}
		// Ends the bar animation once the count is finished.
		if (KitRunner.IsBusy)
		{
			KitRunner.CancelAsync();
		}
	}

	/// <summary>
	/// Raised after DoWork finishes; it hides the busy indicators.
	/// </summary>
	private void backgroundWorkerDirSize_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
	{
		pg_datasizeWork.Visible = false;
		lb_DataSizeWork.Visible = false;
	}

	/// <summary>
	/// Moves the value up and down between 0 and 100 by one step every 50 ms, so one sweep takes
	/// about five seconds, until cancellation is requested.
	/// </summary>
	private void KitRunner_DoWork(object sender, DoWorkEventArgs e)
	{
		bool aufwaerts = true;
		int wert = 0;
		while (!KitRunner!.CancellationPending)
		{
			if (aufwaerts)
			{
				wert++;
			}
			else
			{
				wert--;
			}
			Thread.Sleep(50);
			if (wert == 100)
			{
				aufwaerts = false;
			}
			if (wert == 0)
			{
				aufwaerts = true;
			}
			if (!KitRunner.CancellationPending)
			{
				KitRunner.ReportProgress(wert);
			}
		}
	}

	private void KitRunner_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		MethodInvoker method = delegate
		{
			pg_datasizeWork.Value = e.ProgressPercentage;
		};
		Invoke(method);
	}

	/// <summary>
	/// Clicking the busy bar cancels both the size count and its animation.
	/// </summary>
	private void pg_datasizeWork_Click(object sender, EventArgs e)
	{
		if (backgroundWorkerDirSize!.IsBusy)
		{
			backgroundWorkerDirSize.CancelAsync();
		}
		if (KitRunner!.IsBusy)
		{
			KitRunner.CancelAsync();
		}
	}

	/// <summary>
	/// Adds up file lengths recursively; folders that cannot be read count as zero. Once
	/// cancellation is pending, each remaining subfolder resets the running total to zero instead
	/// of being read.
	/// </summary>
	public static long GetDirectorySize(BackgroundWorker bw, string path, bool includeSubDirectories, long Maximal)
	{
		long groesse = 0L;
		if (includeSubDirectories)
		{
			try
			{
				string[] directories = Directory.GetDirectories(path);
				foreach (string unterordner in directories)
				{
					if (!bw.CancellationPending)
					{
						groesse += GetDirectorySize(bw, unterordner, includeSubDirectories, Maximal);
					}
					else
					{
						groesse = 0L;
					}
				}
			}
			catch
			{
			}
		}
		try
		{
			string[] files = Directory.GetFiles(path);
			foreach (string fileName in files)
			{
				FileInfo fileInfo = new FileInfo(fileName);
				groesse += fileInfo.Length;
			}
		}
		catch
		{
		}
		return groesse;
	}

	/// <summary>
	/// Shows a hint, then opens Explorer so the user can drag files onto the job folder view.
	/// </summary>
	private void btn_selectFiles_Click(object sender, EventArgs e)
	{
		IxnotorDialog.Show(sprache.dataJob_explorer, sprache.dataJob_explorer_title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		new Process
		{
			StartInfo = new ProcessStartInfo("explorer.exe")
			{
				UseShellExecute = true
			}
		}.Start();
	}

	/// <summary>
	/// Wired to Leave of all six fields and to the preview button. It runs only when field 1 has
	/// more than three characters.
	/// </summary>
	private void tb_z1_Leave(object sender, EventArgs e)
	{
		if (tb_z1.Text.Length <= 3)
		{
			return;
		}
		// Dropping the last three characters keeps the dot: "Foo.std" becomes "Foo.", so the
		// extensions below are appended directly.
		string LabelPurerName = LabelName.Substring(0, LabelName.Length - 3);
		string CsvZeile = tb_z1.Text + ";" + tb_z2.Text + ";" + tb_z3.Text + ";" + tb_z4.Text + ";" + tb_z5.Text + ";" + tb_z6.Text;
		// The preview is waited for on a background thread so the form stays responsive.
		new Thread(() => TPrintPreviewMethod(LabelPurerName, CsvZeile))
		{
			IsBackground = true
		}.Start();
	}

	/// <summary>
	/// Deletes the old preview, writes the field values as a CSV line next to the template and a
	/// GENERATE_PREVIEW request named after the template, shows a loading image, and then polls
	/// every 100 ms for up to 30 seconds.
	/// </summary>
	private void TPrintPreviewMethod(string PurerName, string CsvZeile)
	{
		string vorschauBild = _PTBurnPfad + "\\Labels\\Tmp" + PurerName + "jpg";
		string csvPath = _PTBurnPfad + "\\Labels\\" + PurerName + "CSV";
		string PtmDatei = _PTBurnPfad + "\\" + PurerName + "PTM";
		try
		{
			File.Delete(vorschauBild);
		}
		catch (Exception)
		{
		}
		try
		{
			using (StreamWriter streamWriter = new StreamWriter(csvPath, append: false, PtburnText.Ansi))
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
		// If the form can no longer be reached, the request and CSV files are removed and no
		// waiting takes place.
		if (!VorschauUiSetzen(delegate
		{
			pictureBox1.Image = Properties.Resources.big_loading_indicator;
		}))
		{
			try
			{
				File.Delete(PtmDatei);
			}
			catch (Exception)
			{
			}
			try
			{
				File.Delete(csvPath);
			}
			catch (Exception)
			{
			}
			return;
		}
		DateTime Frist = DateTime.Now.AddSeconds(VorschauTimeoutSekunden);
		while (!File.Exists(vorschauBild))
		{
			// On timeout or a disposed form, the request, its .tmp variant and the CSV are
			// removed, and the hint image replaces the loading image.
			if (IsDisposed || DateTime.Now > Frist)
			{
				try
				{
					File.Delete(PtmDatei);
				}
				catch (Exception)
				{
				}
				try
				{
					File.Delete(PtmDatei + ".tmp");
				}
				catch (Exception)
				{
				}
				try
				{
					File.Delete(csvPath);
				}
				catch (Exception)
				{
				}
				VorschauUiSetzen(VorschauHinweisAnzeigen);
				return;
			}
			Thread.Sleep(100);
		}
		// Waits a further 500 ms after the file appears before the picture box loads it.
		Thread.Sleep(500);
		VorschauUiSetzen(delegate
		{
			pictureBox1.ImageLocation = vorschauBild;
		});
	}

	/// <summary>
	/// Fuehrt eine GUI-Aktion aus dem Vorschau-Worker im UI-Thread aus.
	/// Liefert false, wenn die Form bereits freigegeben ist oder kein Handle hat.
	/// </summary>
	private bool VorschauUiSetzen(MethodInvoker Aktion)
	{
		// Invoke runs the action synchronously on the UI thread; a form that is disposed or
		// closing during the call yields false instead of an exception.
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
	/// Rendert den Hinweis "Vorschau nicht verfuegbar" direkt in die Vorschau-Box.
	/// Muss im UI-Thread laufen (Aufrufer: VorschauUiSetzen).
	/// </summary>
	private void VorschauHinweisAnzeigen()
	{
		// Minimum sizes of 100 by 60 keep the text rectangle positive when the box is collapsed; a
		// width of 0 gives a 92-pixel-wide text area.
		int breite = Math.Max(pictureBox1.Width, 100);
		int hoehe = Math.Max(pictureBox1.Height, 60);
		Bitmap bild = new Bitmap(breite, hoehe);
		using (Graphics g = Graphics.FromImage(bild))
		{
			using Font font = new Font(Font.FontFamily, 9f);
			using StringFormat format = new StringFormat
			{
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Center
			};
			g.Clear(Color.White);
			g.DrawString("Vorschau nicht verfügbar – läuft der PTBurn-Dienst?", font, Brushes.DarkRed, new RectangleF(4f, 4f, breite - 8, hoehe - 8), format);
		}
		pictureBox1.Image = bild;
	}

	/// <summary>
	/// components holds PreviewTimer and the format hint tooltip, so both are released here.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates and lays out the controls and wires the events: all six field Leave events and the
	/// preview button go to tb_z1_Leave, both picture clicks open the preview dialog, copies start
	/// at a minimum of 1, and PreviewTimer ticks every second.
	/// </summary>
	private void InitializeComponent()
    {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataJobFrm));
			splitContainer1 = new System.Windows.Forms.SplitContainer();
			auftragsOrdnerView1 = new RoboNetBurner.AuftragsOrdnerView();
			tb_Druckdatei = new System.Windows.Forms.TextBox();
			btn_print = new System.Windows.Forms.Button();
			btn_start = new System.Windows.Forms.Button();
			label1 = new System.Windows.Forms.Label();
			num_copies = new System.Windows.Forms.NumericUpDown();
			cb_medientypen = new System.Windows.Forms.ComboBox();
			pg_datenmenge = new System.Windows.Forms.ProgressBar();
			lb_0MB = new System.Windows.Forms.Label();
			lb_maxMB = new System.Windows.Forms.Label();
			lb_megabyte = new System.Windows.Forms.Label();
			groupBox1 = new System.Windows.Forms.GroupBox();
			label6 = new System.Windows.Forms.Label();
			cb_printfile = new System.Windows.Forms.ComboBox();
			rb_print_form = new System.Windows.Forms.RadioButton();
			rb_print_self = new System.Windows.Forms.RadioButton();
			rb_print_no = new System.Windows.Forms.RadioButton();
			grp_DruckFormular = new System.Windows.Forms.GroupBox();
			btn_preview = new System.Windows.Forms.Button();
			lbl_z6 = new System.Windows.Forms.Label();
			tb_z6 = new System.Windows.Forms.TextBox();
			lbl_z5 = new System.Windows.Forms.Label();
			tb_z5 = new System.Windows.Forms.TextBox();
			lbl_z4 = new System.Windows.Forms.Label();
			tb_z4 = new System.Windows.Forms.TextBox();
			lbl_z3 = new System.Windows.Forms.Label();
			tb_z3 = new System.Windows.Forms.TextBox();
			lbl_z2 = new System.Windows.Forms.Label();
			tb_z2 = new System.Windows.Forms.TextBox();
			lbl_z1 = new System.Windows.Forms.Label();
			tb_z1 = new System.Windows.Forms.TextBox();
			grp_DruckBild = new System.Windows.Forms.GroupBox();
			groupBoxAddData = new System.Windows.Forms.GroupBox();
			btn_selectFiles = new System.Windows.Forms.Button();
			lb_DataSizeWork = new System.Windows.Forms.Label();
			pg_datasizeWork = new System.Windows.Forms.ProgressBar();
			labelDragFiles = new System.Windows.Forms.Label();
			lb_tooMuch = new System.Windows.Forms.Label();
			tb_VolumeName = new System.Windows.Forms.TextBox();
			labelVolume = new System.Windows.Forms.Label();
			cb_RoboterNamen = new System.Windows.Forms.ComboBox();
			radio_LoadBalancing = new System.Windows.Forms.RadioButton();
			radio_singleRobot = new System.Windows.Forms.RadioButton();
			groupBox2 = new System.Windows.Forms.GroupBox();
			PreviewTimer = new System.Windows.Forms.Timer(components);
			pictureBox1 = new System.Windows.Forms.PictureBox();
			backgroundWorkerDirSize = new System.ComponentModel.BackgroundWorker();
			KitRunner = new System.ComponentModel.BackgroundWorker();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)num_copies).BeginInit();
			groupBox1.SuspendLayout();
			grp_DruckFormular.SuspendLayout();
			grp_DruckBild.SuspendLayout();
			groupBoxAddData.SuspendLayout();
			groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			resources.ApplyResources(splitContainer1, "splitContainer1");
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1Collapsed = true;
			splitContainer1.Panel2.Controls.Add(auftragsOrdnerView1);
			auftragsOrdnerView1.Dock = System.Windows.Forms.DockStyle.Fill;
			auftragsOrdnerView1.Location = new System.Drawing.Point(0, 0);
			auftragsOrdnerView1.Name = "auftragsOrdnerView1";
			auftragsOrdnerView1.TabIndex = 36;
			auftragsOrdnerView1.InhaltGeaendert += new System.EventHandler(auftragsOrdnerView1_InhaltGeaendert);
			resources.ApplyResources(tb_Druckdatei, "tb_Druckdatei");
			tb_Druckdatei.Name = "tb_Druckdatei";
			resources.ApplyResources(btn_print, "btn_print");
			btn_print.Name = "btn_print";
			btn_print.UseVisualStyleBackColor = true;
			btn_print.Click += new System.EventHandler(btn_print_Click);
			resources.ApplyResources(btn_start, "btn_start");
			btn_start.Name = "btn_start";
			btn_start.Tag = "primary";
			btn_start.UseVisualStyleBackColor = true;
			btn_start.Click += new System.EventHandler(btn_start_Click);
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			resources.ApplyResources(num_copies, "num_copies");
			num_copies.Minimum = new decimal(new int[4] { 1, 0, 0, 0 });
			num_copies.Name = "num_copies";
			num_copies.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			cb_medientypen.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			cb_medientypen.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			cb_medientypen.FormattingEnabled = true;
			resources.ApplyResources(cb_medientypen, "cb_medientypen");
			cb_medientypen.Name = "cb_medientypen";
			cb_medientypen.SelectedIndexChanged += new System.EventHandler(cb_medientypen_SelectedIndexChanged);
			resources.ApplyResources(pg_datenmenge, "pg_datenmenge");
			pg_datenmenge.Name = "pg_datenmenge";
			resources.ApplyResources(lb_0MB, "lb_0MB");
			lb_0MB.Name = "lb_0MB";
			resources.ApplyResources(lb_maxMB, "lb_maxMB");
			lb_maxMB.Name = "lb_maxMB";
			resources.ApplyResources(lb_megabyte, "lb_megabyte");
			lb_megabyte.Name = "lb_megabyte";
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(cb_printfile);
			groupBox1.Controls.Add(rb_print_form);
			groupBox1.Controls.Add(rb_print_self);
			groupBox1.Controls.Add(rb_print_no);
			groupBox1.Controls.Add(grp_DruckFormular);
			groupBox1.Controls.Add(grp_DruckBild);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			cb_printfile.FormattingEnabled = true;
			resources.ApplyResources(cb_printfile, "cb_printfile");
			cb_printfile.Name = "cb_printfile";
			cb_printfile.SelectedIndexChanged += new System.EventHandler(cb_printfile_SelectedIndexChanged);
			resources.ApplyResources(rb_print_form, "rb_print_form");
			rb_print_form.Checked = true;
			rb_print_form.Name = "rb_print_form";
			rb_print_form.TabStop = true;
			rb_print_form.UseVisualStyleBackColor = true;
			rb_print_form.CheckedChanged += new System.EventHandler(rb_print_form_CheckedChanged);
			resources.ApplyResources(rb_print_self, "rb_print_self");
			rb_print_self.Name = "rb_print_self";
			rb_print_self.TabStop = true;
			rb_print_self.UseVisualStyleBackColor = true;
			rb_print_self.CheckedChanged += new System.EventHandler(rb_print_self_CheckedChanged);
			resources.ApplyResources(rb_print_no, "rb_print_no");
			rb_print_no.Name = "rb_print_no";
			rb_print_no.UseVisualStyleBackColor = true;
			rb_print_no.CheckedChanged += new System.EventHandler(rb_print_no_CheckedChanged);
			grp_DruckFormular.Controls.Add(btn_preview);
			grp_DruckFormular.Controls.Add(lbl_z6);
			grp_DruckFormular.Controls.Add(tb_z6);
			grp_DruckFormular.Controls.Add(lbl_z5);
			grp_DruckFormular.Controls.Add(tb_z5);
			grp_DruckFormular.Controls.Add(lbl_z4);
			grp_DruckFormular.Controls.Add(tb_z4);
			grp_DruckFormular.Controls.Add(lbl_z3);
			grp_DruckFormular.Controls.Add(tb_z3);
			grp_DruckFormular.Controls.Add(lbl_z2);
			grp_DruckFormular.Controls.Add(tb_z2);
			grp_DruckFormular.Controls.Add(lbl_z1);
			grp_DruckFormular.Controls.Add(tb_z1);
			resources.ApplyResources(grp_DruckFormular, "grp_DruckFormular");
			grp_DruckFormular.Name = "grp_DruckFormular";
			grp_DruckFormular.TabStop = false;
			resources.ApplyResources(btn_preview, "btn_preview");
			btn_preview.Name = "btn_preview";
			btn_preview.UseVisualStyleBackColor = true;
			btn_preview.Click += new System.EventHandler(tb_z1_Leave);
			resources.ApplyResources(lbl_z6, "lbl_z6");
			lbl_z6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			lbl_z6.Name = "lbl_z6";
			resources.ApplyResources(tb_z6, "tb_z6");
			tb_z6.Name = "tb_z6";
			tb_z6.Leave += new System.EventHandler(tb_z1_Leave);
			resources.ApplyResources(lbl_z5, "lbl_z5");
			lbl_z5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			lbl_z5.Name = "lbl_z5";
			resources.ApplyResources(tb_z5, "tb_z5");
			tb_z5.Name = "tb_z5";
			tb_z5.Leave += new System.EventHandler(tb_z1_Leave);
			resources.ApplyResources(lbl_z4, "lbl_z4");
			lbl_z4.Name = "lbl_z4";
			resources.ApplyResources(tb_z4, "tb_z4");
			tb_z4.Name = "tb_z4";
			tb_z4.Leave += new System.EventHandler(tb_z1_Leave);
			resources.ApplyResources(lbl_z3, "lbl_z3");
			lbl_z3.Name = "lbl_z3";
			resources.ApplyResources(tb_z3, "tb_z3");
			tb_z3.Name = "tb_z3";
			tb_z3.Leave += new System.EventHandler(tb_z1_Leave);
			resources.ApplyResources(lbl_z2, "lbl_z2");
			lbl_z2.Name = "lbl_z2";
			resources.ApplyResources(tb_z2, "tb_z2");
			tb_z2.Name = "tb_z2";
			tb_z2.Leave += new System.EventHandler(tb_z1_Leave);
			resources.ApplyResources(lbl_z1, "lbl_z1");
			lbl_z1.Name = "lbl_z1";
			resources.ApplyResources(tb_z1, "tb_z1");
			tb_z1.Name = "tb_z1";
			tb_z1.Leave += new System.EventHandler(tb_z1_Leave);
			grp_DruckBild.Controls.Add(tb_Druckdatei);
			grp_DruckBild.Controls.Add(btn_print);
			resources.ApplyResources(grp_DruckBild, "grp_DruckBild");
			grp_DruckBild.Name = "grp_DruckBild";
			grp_DruckBild.TabStop = false;
			resources.ApplyResources(groupBoxAddData, "groupBoxAddData");
			groupBoxAddData.Controls.Add(btn_selectFiles);
			groupBoxAddData.Controls.Add(lb_DataSizeWork);
			groupBoxAddData.Controls.Add(pg_datasizeWork);
			groupBoxAddData.Controls.Add(labelDragFiles);
			groupBoxAddData.Controls.Add(lb_tooMuch);
			groupBoxAddData.Controls.Add(splitContainer1);
			groupBoxAddData.Controls.Add(lb_megabyte);
			groupBoxAddData.Controls.Add(lb_maxMB);
			groupBoxAddData.Controls.Add(pg_datenmenge);
			groupBoxAddData.Controls.Add(lb_0MB);
			groupBoxAddData.Name = "groupBoxAddData";
			groupBoxAddData.TabStop = false;
			resources.ApplyResources(btn_selectFiles, "btn_selectFiles");
			btn_selectFiles.Name = "btn_selectFiles";
			btn_selectFiles.UseVisualStyleBackColor = true;
			btn_selectFiles.Click += new System.EventHandler(btn_selectFiles_Click);
			resources.ApplyResources(lb_DataSizeWork, "lb_DataSizeWork");
			lb_DataSizeWork.Name = "lb_DataSizeWork";
			resources.ApplyResources(pg_datasizeWork, "pg_datasizeWork");
			pg_datasizeWork.Name = "pg_datasizeWork";
			pg_datasizeWork.Click += new System.EventHandler(pg_datasizeWork_Click);
			resources.ApplyResources(labelDragFiles, "labelDragFiles");
			labelDragFiles.BackColor = System.Drawing.Color.White;
			labelDragFiles.Name = "labelDragFiles";
			resources.ApplyResources(lb_tooMuch, "lb_tooMuch");
			lb_tooMuch.Name = "lb_tooMuch";
			resources.ApplyResources(tb_VolumeName, "tb_VolumeName");
			tb_VolumeName.Name = "tb_VolumeName";
			resources.ApplyResources(labelVolume, "labelVolume");
			labelVolume.Name = "labelVolume";
			cb_RoboterNamen.FormattingEnabled = true;
			resources.ApplyResources(cb_RoboterNamen, "cb_RoboterNamen");
			cb_RoboterNamen.Name = "cb_RoboterNamen";
			cb_RoboterNamen.MouseClick += new System.Windows.Forms.MouseEventHandler(cb_RoboterNamen_MouseClick);
			resources.ApplyResources(radio_LoadBalancing, "radio_LoadBalancing");
			radio_LoadBalancing.Name = "radio_LoadBalancing";
			radio_LoadBalancing.UseVisualStyleBackColor = true;
			resources.ApplyResources(radio_singleRobot, "radio_singleRobot");
			radio_singleRobot.Checked = true;
			radio_singleRobot.Name = "radio_singleRobot";
			radio_singleRobot.TabStop = true;
			radio_singleRobot.UseVisualStyleBackColor = true;
			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Controls.Add(cb_RoboterNamen);
			groupBox2.Controls.Add(radio_LoadBalancing);
			groupBox2.Controls.Add(radio_singleRobot);
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			PreviewTimer.Interval = 1000;
			PreviewTimer.Tick += new System.EventHandler(PreviewTimer_Tick);
			resources.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			pictureBox1.Click += new System.EventHandler(pictureBox1_DoubleClick);
			pictureBox1.DoubleClick += new System.EventHandler(pictureBox1_DoubleClick);
			backgroundWorkerDirSize.WorkerSupportsCancellation = true;
			backgroundWorkerDirSize.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerDirSize_DoWork);
			backgroundWorkerDirSize.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerDirSize_RunWorkerCompleted);
			KitRunner.WorkerReportsProgress = true;
			KitRunner.WorkerSupportsCancellation = true;
			KitRunner.DoWork += new System.ComponentModel.DoWorkEventHandler(KitRunner_DoWork);
			KitRunner.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(KitRunner_ProgressChanged);
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(pictureBox1);
			Controls.Add(groupBox2);
			Controls.Add(tb_VolumeName);
			Controls.Add(groupBoxAddData);
			Controls.Add(groupBox1);
			Controls.Add(labelVolume);
			Controls.Add(cb_medientypen);
			Controls.Add(num_copies);
			Controls.Add(label1);
			Controls.Add(btn_start);
			HelpButton = true;
			KeyPreview = true;
			Name = "DataJobFrm";
			ShowInTaskbar = false;
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(DataJobFrm_FormClosing);
			Load += new System.EventHandler(JobFrm_Load);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(JobFrm_KeyPress);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)num_copies).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			grp_DruckFormular.ResumeLayout(false);
			grp_DruckFormular.PerformLayout();
			grp_DruckBild.ResumeLayout(false);
			grp_DruckBild.PerformLayout();
			groupBoxAddData.ResumeLayout(false);
			groupBoxAddData.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
}
