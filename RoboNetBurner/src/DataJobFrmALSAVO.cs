/*
 * Creates print-and-burn job files for disc robots from a chosen source folder. On load the form
 * keeps only robots that have a status file and offers the media their bins hold; each medium
 * choice sets the size limit and the list of robots that can take it. Picking a folder derives the
 * order number and volume name, then starts a background size check that enables or disables the
 * start button. Starting copies the folder into a timestamped work directory. Only after the copy
 * completes without cancellation are the .jrq files written and the form closed, while the label
 * preview works separately by writing request files and polling for the resulting image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CopyFiles;
using RoboNetBurner.Properties;
using RoboNetBurner.Resources;
using System.Threading;
using System.Text.RegularExpressions;
using RoboterStatus;

namespace RoboNetBurner
{
	/// <summary>
	/// Form whose fields hold the job state shared by the UI handlers, the copy callbacks and the
	/// background workers.
	/// </summary>
	public class DataJobFrmALSAVO : IxnotorForm
	{

		#region Variables
		private string[] MoeglicheMedien;
		/// <summary>
		/// Digits-only timestamp taken at construction; it names the work directory, the window
		/// title and every job ID and .jrq file, so all files of one job share it.
		/// </summary>
		string ZeitDatei = "";
		/// <summary>
		/// Local copy target under the burn path; the job files point at the same folder through
		/// the server path instead.
		/// </summary>
		string Workdir = "";
		/// <summary>
		/// Stays empty until a folder is picked in the dialog; the size check and the copy both
		/// read it.
		/// </summary>
		string QuellDir = "";
		string _PTBurnPfad = StartForm.PTBurnPfad;
		string _ServerPTBurn = RoboNetBurner.Properties.Settings.Default.ServerPTBurn;
		List<LabelDetails> LabelListe = new List<LabelDetails>();
		List<RoboterConFigClass> _RoboterConfigs;
		/// <summary>
		/// Filled by RoboterListeEinlesen and then replaces _RoboterConfigs in Load.
		/// </summary>
		List<RoboterConFigClass> _AktuelleRoboter = new List<RoboterConFigClass>();
		string MedienTyp = "";
		string SingleRoboter = "";
		string VolumeName = "";
		string LabelName = "ALSAVO.std";
		string PreviewPicture = Path.Combine(StartForm.PTBurnPfad, @"Labels\ALSAVO.JPG");
		/// <summary>
		/// Set by the copy-cancel callback; once true, a later completion writes no job.
		/// </summary>
		bool Abbruch = false;
		/// <summary>
		/// Byte limit for the selected medium, megabytes times 1,000,000.
		/// </summary>
		long MaxSize;
		/// <summary>
		/// Digits, commas and underscores of the picked folder name; written as the first label
		/// merge field.
		/// </summary>
		string MINOVIA_OrderID = "";
		#endregion Variables

		#region Controls
		private System.ComponentModel.IContainer components;
		private Button btn_start;
		private Label label1;
		private NumericUpDown num_copies;
		private ComboBox cb_medientypen;
		private ProgressBar pg_datenmenge;
		private Label lb_0MB;
		private Label lb_maxMB;
		private Label lb_megabyte;
		private GroupBox grp_DruckFormular;
		private TextBox tb_z1;
		private Label lbl_z2;
		private Label lbl_z1;
		private GroupBox groupBoxAddData;
		private TextBox tb_VolumeName;
		private Label labelVolume;
		private ComboBox cb_RoboterNamen;
		private RadioButton radio_LoadBalancing;
		private RadioButton radio_singleRobot;
		private GroupBox groupBox2;
		private System.Windows.Forms.Timer PreviewTimer;
		private PictureBox pictureBox1;
		public BackgroundWorker backgroundWorkerDirSize;
		private Label lb_tooMuch;
		private ProgressBar pg_datasizeWork;
		private Label lb_DataSizeWork;
		private BackgroundWorker KitRunner;
		private Button btn_selectFiles;
		private TextBox tb_QuellVerzeichnis;
		private Button btn_preview;
		private DateTimePicker DatumsEingabe;
		private HelpProvider helpProvider1;
		#endregion Controls

		public DataJobFrmALSAVO(List<RoboterConFigClass> RoboterConfigs)
		{
			// The result depends on the current culture's date format but contains only digits, so
			// it can be used in folder and file names.
			ZeitDatei = AdjustPath(DateTime.Now.ToString());
			InitializeComponent();
			_RoboterConfigs = RoboterConfigs;
			Text = sprache.JobFrm_JobTitle + ": " + ZeitDatei;
			for (int i = 0; i < _RoboterConfigs.Count; i++)
			{
				cb_RoboterNamen.Items.Add(_RoboterConfigs[i].RoboterName);
			}

			// With no robots in the list, setting index 0 throws and the warning is shown instead.
			try
			{
				cb_RoboterNamen.SelectedIndex = 0;
			}
			catch (Exception)
			{
				IxnotorDialog.Show(sprache.JobFrm_NoRobotAvailable, sprache.MsgBox_Warnung);
			}

			// If the directory cannot be created, the form closes right from the constructor.
			Workdir = _PTBurnPfad + "\\" + ZeitDatei;
			try
			{
				System.IO.Directory.CreateDirectory(Workdir);
			}
			catch (Exception)
			{
				IxnotorDialog.Show(sprache.MsgBox_CreateDir, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
			}
		}

		/// <summary>
		/// Removes every non-digit character, e.g. "1.2.3 4:5:6" becomes "123456".
		/// </summary>
		private string AdjustPath(string Input)
		{
			return Regex.Replace(Input, @"[^0-9]", string.Empty);
		}

		/// <summary>
		/// Runs on every medium change, including the first selection in Load. Sets the progress
		/// bar scale in MB and MaxSize in bytes; e.g. DVD gives Maximum 4600 and MaxSize
		/// 4,600,000,000. An unknown medium falls back to the CD numbers but leaves the label text
		/// unchanged.
		/// </summary>
		private void cb_medientypen_SelectedIndexChanged(object sender, EventArgs e)
		{
			#region Select Media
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
			#endregion Select Media

			// Must follow the size update so the robot list matches the new medium.
			RoboterListeFuellen();
		}

		private void JobFrm_Load(object sender, EventArgs e)
		{
			#region Default Values
			tb_QuellVerzeichnis.Text = Settings.Default.ALSAVOPfad;
			tb_VolumeName.Text = Settings.Default.VolumeName;
			btn_start.Enabled = false;
			DatumsEingabe.Value = System.DateTime.Now;
			#endregion Default Values

			// Order matters: the filtered list must exist before it replaces _RoboterConfigs, and
			// the media list below is built from the filtered robots only.
			RoboterListeEinlesen();
			_RoboterConfigs = _AktuelleRoboter;
			// Mediententypen ermitteln

			List<string> AllMedia = new List<string>();

			for (int i = 0; i < _RoboterConfigs.Count; i++)
			{
				// Collects both bins' media of every robot, skipping blanks and duplicates, so
				// each medium appears once in the combo box.
				foreach (var media in new[] { _RoboterConfigs[i].Bin0Media, _RoboterConfigs[i].Bin1Media })
				{
					if (!string.IsNullOrWhiteSpace(media) && !AllMedia.Contains(media))
						AllMedia.Add(media);
				}
			}

			MoeglicheMedien = AllMedia.ToArray();
			foreach (string MediumsTyp in MoeglicheMedien)
			{
				cb_medientypen.Items.Add(MediumsTyp);
			}

			// Selecting the first medium fires the SelectedIndexChanged handler; with no media it
			// throws and the form stays without a medium or robots.
			try
			{
				cb_medientypen.SelectedIndex = 0;
			}
			catch (Exception)
			{
				// Zur Not einfach weiter - aber keine Medien konfiguriert!!!
			}

		}

		/// <summary>
		/// Einlesen der Roboter aus den Statusdateien
		/// </summary>
		private void RoboterListeEinlesen()
		{
			// Robots without a status XML in the Status folder are left out; the kept ones are
			// rebuilt with their status file path.
			foreach (RoboterConFigClass Roboter in _RoboterConfigs)
			{
				// Prüfen ob der Roboter in der Statusdatei vorhanden ist.
				if (File.Exists(_PTBurnPfad + "\\Status\\" + Roboter.RoboterName + ".xml"))
				{
					_AktuelleRoboter.Add(new RoboterConFigClass(_PTBurnPfad + "\\Status\\" + Roboter.RoboterName + ".xml", Roboter.RoboterName, Roboter.RoboterTyp, Roboter.RoboterIniFile));
				}
			}
		}

		/// <summary>
		/// Lists only robots whose bins are both set and where at least one bin holds the selected
		/// medium. With more than one such robot the multi-robot radio is enabled and preselected;
		/// its text depends on the LoadBalancing setting, with a count substituted for %s.
		/// Otherwise only single-robot mode is possible.
		/// </summary>
		private void RoboterListeFuellen()
		{
			cb_RoboterNamen.Items.Clear();
			for (int i = 0; i < _RoboterConfigs.Count; i++)
			{
				if (_RoboterConfigs[i].Bin0Media != null && _RoboterConfigs[i].Bin1Media != null)
				{
					if (_RoboterConfigs[i].Bin0Media == cb_medientypen.Text || _RoboterConfigs[i].Bin1Media == cb_medientypen.Text)
					{
						cb_RoboterNamen.Items.Add(_RoboterConfigs[i].RoboterName);
					}
				}
			}

			if (cb_RoboterNamen.Items.Count > 1 && !RoboNetBurner.Properties.Settings.Default.LoadBalancing)
			{
				radio_LoadBalancing.Enabled = true;
				radio_LoadBalancing.Checked = true;
				radio_LoadBalancing.Text = sprache.JobFrm_AudioSplitting.Replace("%s", cb_RoboterNamen.Items.Count.ToString());
				radio_singleRobot.Checked = false;
			}
			else if (cb_RoboterNamen.Items.Count > 1 && RoboNetBurner.Properties.Settings.Default.LoadBalancing)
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

			if (cb_RoboterNamen.Items.Count > 0)
			{
				cb_RoboterNamen.SelectedIndex = 0;
			}
		}


		/// <summary>
		/// Job wird angelegt
		/// </summary>
		private void btn_start_Click(object sender, EventArgs e)
		{
			// The folder path is saved before the copy starts, so it is remembered even if no job
			// gets created.
			Settings.Default.ALSAVOPfad = tb_QuellVerzeichnis.Text;
			Settings.Default.Save();

			// The choices are stored in fields here because JobAnlegen runs later from the copy
			// callback.
			btn_start.Enabled = false;
			MedienTyp = cb_medientypen.Text;
			SingleRoboter = cb_RoboterNamen.Text;
			VolumeName = tb_VolumeName.Text;

			CopyFiles.CopyFiles Kopierer = new CopyFiles.CopyFiles(QuellDir, Workdir);
			Kopierer.KopiereInternesImmer = false;
			DIA_CopyFiles CopyDiag = new DIA_CopyFiles();
			CopyDiag.SynchronizationObject = this;
			// The completion handler creates the jobs; the cancel handler only sets Abbruch.
			Kopierer.EV_copyComplete += new CopyFiles.CopyFiles.DEL_copyComplete(Kopierer_EV_copyComplete);
			Kopierer.EV_copyCanceled += new CopyFiles.CopyFiles.DEL_copyCanceled(Kopierer_EV_copyCanceled);
			Kopierer.CopyAsync(CopyDiag);
		}

		/// <summary>
		/// Called when copying ends. Removes any copied "Internes" folder from the work directory,
		/// writes the job files, then queues the form's closing through BeginInvoke on the form's
		/// thread. A failed delete only shows a message, and the job is still written.
		/// </summary>
		private void Kopierer_EV_copyComplete()
		{
			if (!Abbruch)
			{
				string InternesVerzeichnis = System.IO.Path.Combine(Workdir, "Internes");
				if (Directory.Exists(InternesVerzeichnis))
				{
					try
					{
						Directory.Delete(InternesVerzeichnis, true);
					}
					catch (Exception)
					{

						IxnotorDialog.Show("Konnte Internes Verzeichnis nicht löschen - Hast du Rechte auf das Verzeichnis?");
					}
				}

				JobAnlegen();
				// Statusfenster schließen
				this.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate
				{
					this.Close();
				}
				));
			}
		}

		private void Kopierer_EV_copyCanceled(List<CopyFiles.CopyFiles.ST_CopyFileDetails> filescopied)
		{
			Abbruch = true;
		}

		/// <summary>
		/// Maps the medium name to the configured speed; unknown names get "100".
		/// </summary>
		private string GetBurnSpeed(string Medium)
		{
			string IntGeschwindigkeit = "";
			switch (Medium)
			{
				case "CD":
					IntGeschwindigkeit = RoboNetBurner.Properties.Settings.Default.SPEED_CD.ToString();
					break;
				case "DVD":
					IntGeschwindigkeit = RoboNetBurner.Properties.Settings.Default.SPEED_DVD.ToString();
					break;
				case "DVD-DL":
					IntGeschwindigkeit = RoboNetBurner.Properties.Settings.Default.SPEED_DVDDL.ToString();
					break;
				case "BD":
					IntGeschwindigkeit = RoboNetBurner.Properties.Settings.Default.SPEED_BD.ToString();
					break;
				case "BD-DL":
					IntGeschwindigkeit = RoboNetBurner.Properties.Settings.Default.SPEED_BDDL.ToString();
					break;
				default:
					IntGeschwindigkeit = "100";
					break;
			}

			return IntGeschwindigkeit;
		}

		/// <summary>
		/// Der Job wird angelegt
		/// </summary>
		private void JobAnlegen()
		{
			// LW_gesamt counts the robots listed for the medium and is the threshold for splitting
			// copies.
			int LW_gesamt = cb_RoboterNamen.Items.Count;

			int[] KopienJeRoboter = null;
			List<RoboterVerwenden> RoboterNameQuelle = new List<RoboterVerwenden>();

			// Same filter as RoboterListeFuellen, so RoboterNameQuelle lines up with the robots
			// shown in the combo box.
			foreach (RoboterConFigClass MyRob in _RoboterConfigs)
			{
				if (MyRob.Bin0Media != null && MyRob.Bin1Media != null)
				{
					if (MyRob.Bin0Media == MedienTyp || MyRob.Bin1Media == MedienTyp)
					{
						RoboterVerwenden RobName = new RoboterVerwenden();
						RobName.RoboterName = MyRob.RoboterName;
						RobName.NutzePrintParameter = MyRob.UsePrintOptions;
						// Type "6" counts as one drive and every other type as two; these counts
						// are passed to the copy distribution.
						if (MyRob.RoboterTyp != "6")
						{
							// <<  Zwei LWs
							RobName.AnzahlDrives = 2;
						}
						else
						{
							// << Ein LW
							RobName.AnzahlDrives = 1;
						}

						// KioskModus definieren
						RobName.Kioskmode = MyRob.KioskModus;
						// Kiosk robots get a bin: "0" when both bins hold the medium, "2" when
						// only bin 0 does, otherwise "1".
						if (MyRob.KioskModus)
						{
							if (MyRob.Bin1Media == MedienTyp && MyRob.Bin0Media == MedienTyp)
							{
								RobName.BIN = "0";
							}
							else if (MyRob.Bin0Media == MedienTyp)
							{
								RobName.BIN = "2";
							}
							else
							{
								RobName.BIN = "1";
							}
						}

						// Type "6" is marked "x", which suppresses the BinID line in the job file.
						if (MyRob.RoboterTyp == "6")
						{
							RobName.BIN = "x";
						}

						// Eintrag in die Liste
						RoboterNameQuelle.Add(RobName);
					}
				}
			}

			// Three modes exist. Copies are split across robots when the multi-robot radio is
			// checked, the LoadBalancing setting is off and copies exceed LW_gesamt. With
			// LoadBalancing on, one single-copy file is written per copy. Otherwise a single file
			// is written. E.g. 5 copies with 2 listed robots and the radio checked take the split
			// path, while 2 copies with 2 robots write one file.
			int AnzahlJobs = 1;
			// Verteilung der Jobs je nach gewählter Option
			if (radio_LoadBalancing.Checked && !RoboNetBurner.Properties.Settings.Default.LoadBalancing && num_copies.Value > LW_gesamt) // Job auf die Roboter aufteilen
			{
				// KopienJeRoboter is indexed with the same i as RoboterNameQuelle below, so entry i
				// is the number of copies for robot i.
				KopienJeRoboter = KopienVerteilung.VerteileKopien((int)num_copies.Value, RoboterNameQuelle.Select(r => r.AnzahlDrives).ToList());
				AnzahlJobs = KopienJeRoboter.Length;
			}
			else if (RoboNetBurner.Properties.Settings.Default.LoadBalancing) // gleiche Anzahl von Kopien auf die jeweiligen Roboter
			{
				AnzahlJobs = (int)num_copies.Value;
			}
			else // jeweils nur ein Roboter muss bedient werden. --> es kann auch einen Robotergruppenauftrag geben, wenn die Anzahl der zu brennenden Kopien größer als die Anzahl der Geräte ist
			{
				AnzahlJobs = 1;
			}

			for (int i = 0; i < AnzahlJobs; i++)
			{
				// In split mode robots with fewer than one copy get no file; in the other modes
				// KopienJeRoboter is null and every iteration writes.
				if (KopienJeRoboter == null || KopienJeRoboter[i] >= 1)
				{
					// Named ZeitDatei_i.jrq in the burn path, so each loop index gives its own
					// job.
					using (JrqDatei DateiNeu = new JrqDatei(_PTBurnPfad + "\\" + ZeitDatei + "_" + i + ".jrq", PtburnText.Ansi))
					{
						DateiNeu.WriteLine("JobID = " + ZeitDatei + "_" + i);

						// LoadBalancing files name no robot and carry one copy each, so N copies
						// give N files.
						if (Settings.Default.LoadBalancing)
						{
							DateiNeu.WriteLine("Copies = 1");
							DateiNeu.WriteLine("Deletefiles = NO");
						}
						else if (radio_LoadBalancing.Checked && !Settings.Default.LoadBalancing && num_copies.Value > LW_gesamt) // Job auf die Roboter aufteilen
						{
							DateiNeu.WriteLine("Deletefiles = NO");
							DateiNeu.WriteLine("Copies = " + KopienJeRoboter[i]);
							DateiNeu.WriteLine("RobotName = " + RoboterNameQuelle[i].RoboterName);
							if (RoboterNameQuelle[i].BIN != "x")
							{
								DateiNeu.WriteLine("BinID = " + RoboterNameQuelle[i].BIN);
							}
						}
						else // jeweils nur ein Roboter muss bedient werden. --> es kann auch einen Robotergruppenauftrag geben, wenn die Anzahl der zu brennenden Kopien größer als die Anzahl der Geräte ist
						{
							// Single-robot path: all copies go to the robot chosen in the combo
							// box, with the bin of the matching entry if it has one.
							DateiNeu.WriteLine("Copies = " + num_copies.Value);
							DateiNeu.WriteLine("Deletefiles = YES");
							DateiNeu.WriteLine("RobotName = " + SingleRoboter);

							foreach (RoboterVerwenden Rob in RoboterNameQuelle)
							{
								if (Rob.RoboterName == SingleRoboter && Rob.BIN != "x")
								{
									DateiNeu.WriteLine("BinID = " + Rob.BIN);
								}
							}

							// Pushes i past AnzahlJobs, which is 1 here, so the loop ends after
							// this file.
							i = (int)num_copies.Value;
						}


						// Points at the work directory as seen through the server path, not the
						// local path the files were copied to.
						DateiNeu.WriteLine("Data = " + _ServerPTBurn + "\\" + ZeitDatei + "");
						DateiNeu.WriteLine("BurnSpeed = " + GetBurnSpeed(MedienTyp));
						DateiNeu.WriteLine("ClientID = " + Environment.MachineName);
						// The check reads the text box, but the line written uses the VolumeName
						// captured at start.
						if (tb_VolumeName.Text.Length > 0)
						{
							DateiNeu.WriteLine("VolumeName = " + VolumeName);
						}


						if (RoboNetBurner.Properties.Settings.Default.CloseDisc)
						{
							DateiNeu.WriteLine("CloseDisc = YES");
						}
						else
						{
							DateiNeu.WriteLine("CloseDisc = NO");
						}

						if (RoboNetBurner.Properties.Settings.Default.TestBurn)
						{
							DateiNeu.WriteLine("TESTRECORD = YES");
						}

						// A missing label file shows an error, but the job is still written
						// without PrintLabel.
						try
						{
							if (LabelName != "" && File.Exists(_PTBurnPfad + @"\Labels\" + LabelName))
							{
								DateiNeu.WriteLine("PrintLabel = " + RoboNetBurner.Properties.Settings.Default.ServerPTBurn + @"\Labels\" + LabelName);
							}
							else
							{
								IxnotorDialog.Show("Fehler: Die Formulardatei ist nicht zugreifbar!");
							}

							// Merge field order fixes the label fields: order number first, as it
							// stands in its box (and in the preview), then the delivery date.
							DateiNeu.WriteLine("MergeField = " + tb_z1.Text);
							DateiNeu.WriteLine("MergeField = " + BHHsdatum(DatumsEingabe.Value));

							if (RoboNetBurner.Properties.Settings.Default.usePrinterSettings)
							{
								DateiNeu.WriteLine("PrintQuality = " + RoboNetBurner.Properties.Settings.Default.PrintQuality);
								DateiNeu.WriteLine("PrintInnerDiam = " + RoboNetBurner.Properties.Settings.Default.PrintInnerDiam);
								DateiNeu.WriteLine("PrintOuterMargin = " + RoboNetBurner.Properties.Settings.Default.PrintOuterMargin);
							}

						}
						catch (Exception ex)
						{
							IxnotorDialog.Show(ex.Message);
						}

						// Each file is committed inside its using block, once per written job.
						DateiNeu.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Builds an English month name, the day without a leading zero and the year; e.g. month 6,
		/// day 3 gives "June 3, " followed by the four-digit year.
		/// </summary>
		private string BHHsdatum(DateTime Lieferdatum)
		{
			string ersatzdatum = "";

			switch (Lieferdatum.Month)
			{
				case 1:
					ersatzdatum = ersatzdatum + "January ";
					break;
				case 2:
					ersatzdatum = ersatzdatum + "February ";
					break;
				case 3:
					ersatzdatum = ersatzdatum + "March ";
					break;
				case 4:
					ersatzdatum = ersatzdatum + "April ";
					break;
				case 5:
					ersatzdatum = ersatzdatum + "May ";
					break;
				case 6:
					ersatzdatum = ersatzdatum + "June ";
					break;
				case 7:
					ersatzdatum = ersatzdatum + "July ";
					break;
				case 8:
					ersatzdatum = ersatzdatum + "August ";
					break;
				case 9:
					ersatzdatum = ersatzdatum + "September ";
					break;
				case 10:
					ersatzdatum = ersatzdatum + "October ";
					break;
				case 11:
					ersatzdatum = ersatzdatum + "November ";
					break;
				case 12:
					ersatzdatum = ersatzdatum + "December ";
					break;
				default:
					break;
			}

			ersatzdatum = ersatzdatum + Lieferdatum.Day.ToString() + ", " + Lieferdatum.Year.ToString();

			return ersatzdatum;
		}

		private void btn_cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void JobFrm_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Char 27 is Escape; KeyPreview lets the form see it before the focused control does.
			if (e.KeyChar == ((char)27))
			{ //Escape
				this.Close();
			}
		}

		/// <summary>
		/// Polls every second, as set in the designer, until the rendered preview image exists,
		/// then shows it and stops.
		/// </summary>
		private void PreviewTimer_Tick(object sender, EventArgs e)
		{
			if (File.Exists(PreviewPicture))
			{
				pictureBox1.ImageLocation = PreviewPicture;
				pictureBox1.Refresh();
				PreviewTimer.Enabled = false;
			}
		}

		/// <summary>
		/// Shows a loading picture and writes a CSV with the two merge fields joined by ";". It
		/// then deletes the old JPG and writes a GENERATE_PREVIEW request at 200 DPI from the .STD
		/// label to the JPG. Errors in these steps are swallowed, so the timer below still starts
		/// and polls.
		/// </summary>
		private void btn_preview_Click(object sender, EventArgs e)
		{
			pictureBox1.Image = Properties.Resources.big_loading_indicator;
			string CSVFile = _PTBurnPfad + @"\Labels\ALSAVO.CSV";
			string PTMFile = _PTBurnPfad + @"\ALSAVO.PTM";
			string JPGFile = _PTBurnPfad + @"\Labels\ALSAVO.JPG";
			string MergeField1 = "Auftragsnummer";
			string MergeField2 = "1st of June 2015";
			try
			{
				#region Schreibe CSV und PTM zur Konvertierung Std => Jpeg
				StreamWriter DieDatei = new StreamWriter(CSVFile, false, PtburnText.Ansi);
				// An empty order field leaves the placeholder text as the first field.
				if (tb_z1.Text != "")
				{
					MergeField1 = tb_z1.Text;
				}

				MergeField2 = BHHsdatum(DatumsEingabe.Value);
				DieDatei.WriteLine(MergeField1 + ";" + MergeField2);

				DieDatei.Close();
				// Deleting the old image first keeps the timer from showing the previous render.
				if (File.Exists(JPGFile))
				{
					try
					{
						File.Delete(JPGFile);
					}
					catch (Exception)
					{

						throw;
					}

				}

				StreamWriter DiePreviewDatei = new StreamWriter(PTMFile, false, PtburnText.Ansi);
				DiePreviewDatei.WriteLine("Message = " + "GENERATE_PREVIEW");
				DiePreviewDatei.WriteLine("PathFrom = " + _PTBurnPfad + @"\Labels\ALSAVO.STD");
				DiePreviewDatei.WriteLine("PathTo = " + _PTBurnPfad + @"\Labels\ALSAVO.JPG");
				DiePreviewDatei.WriteLine("DPI = " + "200");
				DiePreviewDatei.Close();
				#endregion  Schreibe CSV und PTM zur Konvertierung Std => Jpeg
			}
			catch (Exception ex)
			{
				// Without a request no image comes, so the timer is not started.
				pictureBox1.Image = null;
				IxnotorDialog.Show(ex.Message, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (File.Exists(JPGFile))
			{
				pictureBox1.ImageLocation = JPGFile;
				PreviewTimer.Stop();
				PreviewTimer.Enabled = false;
			}
			else
			{
				PreviewTimer.Enabled = true;
				PreviewTimer.Start();
			}
		}

		/// <summary>
		/// Clicking the robot list while several robots are offered switches to single-robot mode.
		/// </summary>
		private void cb_RoboterNamen_MouseClick(object sender, MouseEventArgs e)
		{
			if (cb_RoboterNamen.Items.Count > 1)
			{
				radio_singleRobot.Checked = true;
			}
		}

		/// <summary>
		/// Asks both workers to cancel if they are running; exceptions while doing so are ignored.
		/// </summary>
		private void DataJobFrm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (backgroundWorkerDirSize.IsBusy == true)
				{
					backgroundWorkerDirSize.CancelAsync();
				}

				if (KitRunner.IsBusy == true)
				{
					KitRunner.CancelAsync();
				}
			}
			catch (Exception)
			{

			}
		}

		#region Backgroundworker to check DataSize
		/// <summary>
		/// Runs off the UI thread, so every control update goes through Invoke. The size is divided
		/// by 1,000,000 and compared with the bar's Maximum. E.g. 750,000,000 bytes gives 750,
		/// above the CD limit of 690, so the bar is pinned full, an excess of 60 is shown and start
		/// is disabled. Otherwise the bar shows the size and start is enabled.
		/// </summary>
		private void backgroundWorkerDirSize_DoWork(object sender, DoWorkEventArgs e)
		{
			// Get the BackgroundWorker that raised this event.
			BackgroundWorker worker = sender as BackgroundWorker;

			long SizeVeri = GetDirectorySize(worker, QuellDir, true, MaxSize);
			int MegaBytes = Convert.ToInt32(SizeVeri / 1000000);

			if (MegaBytes > pg_datenmenge.Maximum)
			{
				IxnotorDialog.Show(sprache.Data_TooBig, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
				MethodInvoker inv = delegate
				{
					int ueber = (MegaBytes - pg_datenmenge.Maximum);
					btn_start.Enabled = false;
					lb_megabyte.Text = MegaBytes.ToString() + "MB";
					pg_datenmenge.Value = pg_datenmenge.Maximum;
					lb_megabyte.ForeColor = IxnotorTheme.Danger;
					lb_tooMuch.Text = ueber.ToString() + "MB" + sprache.JobFrmTooMuch;
					lb_tooMuch.ForeColor = IxnotorTheme.Danger;
				};
				try
				{
					Invoke(inv);
				}
				catch (Exception)
				{
				}

			}
			else
			{
				MethodInvoker inv = delegate
				{
					pg_datenmenge.Value = MegaBytes;
					lb_megabyte.Text = MegaBytes.ToString() + "MB";
					lb_megabyte.ForeColor = IxnotorTheme.Text;
					lb_tooMuch.Text = "";
					lb_tooMuch.ForeColor = IxnotorTheme.Text;
					btn_start.Enabled = true;
				};

				try
				{
					Invoke(inv);
				}
				catch (Exception)
				{
				}
			}
			if (KitRunner.IsBusy == true)
			{
				KitRunner.CancelAsync();
			}
		}

		/// <summary>
		/// Runs after either branch of DoWork; it hides the busy indicators. The start button
		/// keeps the state DoWork gave it.
		/// </summary>
		private void backgroundWorkerDirSize_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			pg_datasizeWork.Visible = false;
			lb_DataSizeWork.Visible = false;
		}

		/// <summary>
		/// Moves a percentage up to 100 and back down to 0, one step every 50 ms, until
		/// cancellation, reporting each value.
		/// </summary>
		private void KitRunner_DoWork(object sender, DoWorkEventArgs e)
		{
			bool go_higher = true;
			int Percent = 0;
			while (KitRunner.CancellationPending != true)
			{
				if (go_higher)
				{
					Percent++;
				}
				else
				{
					Percent--;
				}

				System.Threading.Thread.Sleep(50);              // 50ms = ca. 5 sec

				if (Percent == 100)
				{
					go_higher = false;
				}

				if (Percent == 0)
				{
					go_higher = true;
				}

				// Skips the report once cancellation is pending.
				if (!KitRunner.CancellationPending)
				{
					KitRunner.ReportProgress(Percent);      // Übermittlung der Fortschrittsinfos 
				}
			}
		}

		private void KitRunner_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Invoke moves the bar update to the UI thread.
			MethodInvoker inv = delegate
			{
				pg_datasizeWork.Value = e.ProgressPercentage;
			};

			Invoke(inv);
		}

		/// <summary>
		/// Clicking the busy bar cancels both the size check and the busy animation.
		/// </summary>
		private void pg_datasizeWork_Click(object sender, EventArgs e)
		{
			if (backgroundWorkerDirSize.IsBusy == true)
			{
				backgroundWorkerDirSize.CancelAsync();
			}

			if (KitRunner.IsBusy == true)
			{
				KitRunner.CancelAsync();
			}
		}

		/// <summary>
		/// Sums file lengths recursively, skipping any subfolder named "Internes" in any letter
		/// case. When cancellation is pending, the running total is reset to 0 for each remaining
		/// subfolder, but files of the current folder are still added. A folder listing that throws
		/// adds nothing from that point on.
		/// </summary>
		public static long GetDirectorySize(System.ComponentModel.BackgroundWorker bw, string path, bool includeSubDirectories, long Maximal)
		{
			long totalSize = 0;

			if (includeSubDirectories)
			{
				try
				{
					foreach (string subDirectoryPath in Directory.GetDirectories(path))
					{
						// Exit Loop From Code
						if (!bw.CancellationPending)
						{
							if (new DirectoryInfo(subDirectoryPath).Name.ToUpper() != "INTERNES")
							{
								totalSize += GetDirectorySize(bw, subDirectoryPath, includeSubDirectories, Maximal);
							}
						}
						else
						{
							totalSize = 0;          // Aktion abgebrochen, Wert zurückgeben
						}
					}
				}
				catch { }
			}

			try
			{
				foreach (string filePath in Directory.GetFiles(path))
				{
					FileInfo fileInfo = new FileInfo(filePath);
					totalSize += fileInfo.Length;
				}
			}
			catch { }
			return totalSize;
		}
		#endregion Backgroundworker to check DataSize

		/// <summary>
		/// Keeps only digits, commas and underscores, e.g. "Order_12,34" gives "_12,34".
		/// </summary>
		private string BHHSORDERNUMMER(string Pfad)
		{
			return Regex.Replace(Pfad, "[^\\d,_]", "");
		}

		private void btn_selectFiles_Click(object sender, EventArgs e)
		{
			// Starts in the current path if it exists, otherwise in the saved default.
			FolderBrowserDialog DataDir = new FolderBrowserDialog();
			DataDir.ShowNewFolderButton = false;
			if (Directory.Exists(tb_QuellVerzeichnis.Text))
			{
				DataDir.SelectedPath = tb_QuellVerzeichnis.Text;
			}
			else if (Directory.Exists(Settings.Default.ALSAVOPfad))
			{
				DataDir.SelectedPath = Settings.Default.ALSAVOPfad;
			}

			if (DataDir.ShowDialog() == DialogResult.OK)
			{
				QuellDir = DataDir.SelectedPath;
				string dirName = new DirectoryInfo(QuellDir).Name;
				tb_QuellVerzeichnis.Text = QuellDir;
				MINOVIA_OrderID = BHHSORDERNUMMER(dirName);
				tb_z1.Text = MINOVIA_OrderID;
				// Volume names are capped at 8 characters, e.g. "123456789" gives "12345678";
				// shorter IDs are used as they are.
				if (MINOVIA_OrderID.Length <= 8)
				{
					tb_VolumeName.Text = MINOVIA_OrderID;
					VolumeName = MINOVIA_OrderID;
				}
				else
				{
					tb_VolumeName.Text = MINOVIA_OrderID.Substring(0, 8);
					VolumeName = MINOVIA_OrderID.Substring(0, 8);
				}

				// Startet einen Hintergrundworker, der guckt, ob die Datenmenge stimmt
				if (backgroundWorkerDirSize.IsBusy == false)
				{
					backgroundWorkerDirSize.RunWorkerAsync();
				}
			}
		}

		#region Designer
		/// <summary>
		/// Disposes the designer container, which holds the preview timer.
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
		/// Designer layout. Wires the event handlers used above, sets the preview interval to 1000
		/// ms, enables cancellation for both workers and enables progress reports for KitRunner.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DataJobFrmALSAVO));
			btn_start = new Button();
			label1 = new Label();
			num_copies = new NumericUpDown();
			cb_medientypen = new ComboBox();
			pg_datenmenge = new ProgressBar();
			lb_0MB = new Label();
			lb_maxMB = new Label();
			lb_megabyte = new Label();
			grp_DruckFormular = new GroupBox();
			DatumsEingabe = new DateTimePicker();
			lbl_z2 = new Label();
			lbl_z1 = new Label();
			tb_z1 = new TextBox();
			groupBoxAddData = new GroupBox();
			tb_QuellVerzeichnis = new TextBox();
			btn_selectFiles = new Button();
			lb_DataSizeWork = new Label();
			pg_datasizeWork = new ProgressBar();
			lb_tooMuch = new Label();
			tb_VolumeName = new TextBox();
			labelVolume = new Label();
			cb_RoboterNamen = new ComboBox();
			radio_LoadBalancing = new RadioButton();
			radio_singleRobot = new RadioButton();
			groupBox2 = new GroupBox();
			PreviewTimer = new System.Windows.Forms.Timer(components);
			pictureBox1 = new PictureBox();
			backgroundWorkerDirSize = new BackgroundWorker();
			KitRunner = new BackgroundWorker();
			btn_preview = new Button();
			helpProvider1 = new HelpProvider();
			((ISupportInitialize)num_copies).BeginInit();
			grp_DruckFormular.SuspendLayout();
			groupBoxAddData.SuspendLayout();
			groupBox2.SuspendLayout();
			((ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			// 
			// btn_start
			// 
			resources.ApplyResources(btn_start, "btn_start");
			btn_start.Name = "btn_start";
			btn_start.Tag = "primary";
			btn_start.UseVisualStyleBackColor = true;
			btn_start.Click += new EventHandler(btn_start_Click);
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// num_copies
			// 
			resources.ApplyResources(num_copies, "num_copies");
			num_copies.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			num_copies.Name = "num_copies";
			num_copies.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// cb_medientypen
			// 
			cb_medientypen.AutoCompleteMode = AutoCompleteMode.Suggest;
			cb_medientypen.AutoCompleteSource = AutoCompleteSource.ListItems;
			cb_medientypen.FormattingEnabled = true;
			resources.ApplyResources(cb_medientypen, "cb_medientypen");
			cb_medientypen.Name = "cb_medientypen";
			cb_medientypen.SelectedIndexChanged += new EventHandler(cb_medientypen_SelectedIndexChanged);
			// 
			// pg_datenmenge
			// 
			resources.ApplyResources(pg_datenmenge, "pg_datenmenge");
			pg_datenmenge.Name = "pg_datenmenge";
			// 
			// lb_0MB
			// 
			resources.ApplyResources(lb_0MB, "lb_0MB");
			lb_0MB.Name = "lb_0MB";
			// 
			// lb_maxMB
			// 
			resources.ApplyResources(lb_maxMB, "lb_maxMB");
			lb_maxMB.Name = "lb_maxMB";
			// 
			// lb_megabyte
			// 
			resources.ApplyResources(lb_megabyte, "lb_megabyte");
			lb_megabyte.Name = "lb_megabyte";
			// 
			// grp_DruckFormular
			// 
			grp_DruckFormular.Controls.Add(DatumsEingabe);
			grp_DruckFormular.Controls.Add(lbl_z2);
			grp_DruckFormular.Controls.Add(lbl_z1);
			grp_DruckFormular.Controls.Add(tb_z1);
			resources.ApplyResources(grp_DruckFormular, "grp_DruckFormular");
			grp_DruckFormular.Name = "grp_DruckFormular";
			grp_DruckFormular.TabStop = false;
			// 
			// DatumsEingabe
			// 
			resources.ApplyResources(DatumsEingabe, "DatumsEingabe");
			DatumsEingabe.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
			DatumsEingabe.MinDate = new DateTime(1950, 1, 1, 0, 0, 0, 0);
			DatumsEingabe.Name = "DatumsEingabe";
			DatumsEingabe.Format = DateTimePickerFormat.Short;
			// 
			// lbl_z2
			// 
			resources.ApplyResources(lbl_z2, "lbl_z2");
			lbl_z2.Name = "lbl_z2";
			// 
			// lbl_z1
			// 
			resources.ApplyResources(lbl_z1, "lbl_z1");
			lbl_z1.Name = "lbl_z1";
			// 
			// tb_z1
			// 
			resources.ApplyResources(tb_z1, "tb_z1");
			tb_z1.Name = "tb_z1";
			// 
			// groupBoxAddData
			// 
			resources.ApplyResources(groupBoxAddData, "groupBoxAddData");
			groupBoxAddData.Controls.Add(tb_QuellVerzeichnis);
			groupBoxAddData.Controls.Add(btn_selectFiles);
			groupBoxAddData.Controls.Add(lb_DataSizeWork);
			groupBoxAddData.Controls.Add(pg_datasizeWork);
			groupBoxAddData.Controls.Add(lb_tooMuch);
			groupBoxAddData.Controls.Add(lb_megabyte);
			groupBoxAddData.Controls.Add(lb_maxMB);
			groupBoxAddData.Controls.Add(pg_datenmenge);
			groupBoxAddData.Controls.Add(lb_0MB);
			groupBoxAddData.Name = "groupBoxAddData";
			groupBoxAddData.TabStop = false;
			// 
			// tb_QuellVerzeichnis
			// 
			tb_QuellVerzeichnis.BackColor = System.Drawing.Color.White;
			tb_QuellVerzeichnis.ForeColor = System.Drawing.Color.Black;
			resources.ApplyResources(tb_QuellVerzeichnis, "tb_QuellVerzeichnis");
			tb_QuellVerzeichnis.Name = "tb_QuellVerzeichnis";
			tb_QuellVerzeichnis.ReadOnly = true;
			tb_QuellVerzeichnis.TabStop = false;
			// 
			// btn_selectFiles
			// 
			resources.ApplyResources(btn_selectFiles, "btn_selectFiles");
			btn_selectFiles.Name = "btn_selectFiles";
			btn_selectFiles.UseVisualStyleBackColor = true;
			btn_selectFiles.Click += new EventHandler(btn_selectFiles_Click);
			// 
			// lb_DataSizeWork
			// 
			resources.ApplyResources(lb_DataSizeWork, "lb_DataSizeWork");
			lb_DataSizeWork.Name = "lb_DataSizeWork";
			// 
			// pg_datasizeWork
			// 
			resources.ApplyResources(pg_datasizeWork, "pg_datasizeWork");
			pg_datasizeWork.Name = "pg_datasizeWork";
			pg_datasizeWork.Click += new EventHandler(pg_datasizeWork_Click);
			// 
			// lb_tooMuch
			// 
			resources.ApplyResources(lb_tooMuch, "lb_tooMuch");
			lb_tooMuch.Name = "lb_tooMuch";
			// 
			// tb_VolumeName
			// 
			resources.ApplyResources(tb_VolumeName, "tb_VolumeName");
			tb_VolumeName.Name = "tb_VolumeName";
			// 
			// labelVolume
			// 
			resources.ApplyResources(labelVolume, "labelVolume");
			labelVolume.Name = "labelVolume";
			// 
			// cb_RoboterNamen
			// 
			cb_RoboterNamen.FormattingEnabled = true;
			resources.ApplyResources(cb_RoboterNamen, "cb_RoboterNamen");
			cb_RoboterNamen.Name = "cb_RoboterNamen";
			cb_RoboterNamen.TabStop = false;
			cb_RoboterNamen.MouseClick += new MouseEventHandler(cb_RoboterNamen_MouseClick);
			// 
			// radio_LoadBalancing
			// 
			resources.ApplyResources(radio_LoadBalancing, "radio_LoadBalancing");
			radio_LoadBalancing.Name = "radio_LoadBalancing";
			radio_LoadBalancing.UseVisualStyleBackColor = true;
			// 
			// radio_singleRobot
			// 
			resources.ApplyResources(radio_singleRobot, "radio_singleRobot");
			radio_singleRobot.Checked = true;
			radio_singleRobot.Name = "radio_singleRobot";
			radio_singleRobot.TabStop = true;
			radio_singleRobot.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Controls.Add(cb_RoboterNamen);
			groupBox2.Controls.Add(radio_LoadBalancing);
			groupBox2.Controls.Add(radio_singleRobot);
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			// 
			// PreviewTimer
			// 
			PreviewTimer.Interval = 1000;
			PreviewTimer.Tick += new EventHandler(PreviewTimer_Tick);
			// 
			// pictureBox1
			// 
			resources.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.BorderStyle = BorderStyle.Fixed3D;
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			// 
			// backgroundWorkerDirSize
			// 
			backgroundWorkerDirSize.WorkerSupportsCancellation = true;
			backgroundWorkerDirSize.DoWork += new DoWorkEventHandler(backgroundWorkerDirSize_DoWork);
			backgroundWorkerDirSize.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerDirSize_RunWorkerCompleted);
			// 
			// KitRunner
			// 
			KitRunner.WorkerReportsProgress = true;
			KitRunner.WorkerSupportsCancellation = true;
			KitRunner.DoWork += new DoWorkEventHandler(KitRunner_DoWork);
			KitRunner.ProgressChanged += new ProgressChangedEventHandler(KitRunner_ProgressChanged);
			// 
			// btn_preview
			// 
			resources.ApplyResources(btn_preview, "btn_preview");
			btn_preview.Name = "btn_preview";
			btn_preview.UseVisualStyleBackColor = true;
			btn_preview.Click += new EventHandler(btn_preview_Click);
			// 
			// helpProvider1
			// 
			resources.ApplyResources(helpProvider1, "helpProvider1");
			// 
			// DataJobFrmALSAVO
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(btn_preview);
			Controls.Add(grp_DruckFormular);
			Controls.Add(pictureBox1);
			Controls.Add(groupBox2);
			Controls.Add(tb_VolumeName);
			Controls.Add(groupBoxAddData);
			Controls.Add(labelVolume);
			Controls.Add(cb_medientypen);
			Controls.Add(num_copies);
			Controls.Add(label1);
			Controls.Add(btn_start);
			DoubleBuffered = true;
			HelpButton = true;
			helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			helpProvider1.SetHelpNavigator(this, (HelpNavigator)resources.GetObject("$this.HelpNavigator"));
			helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
			KeyPreview = true;
			Name = "DataJobFrmALSAVO";
			helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
			ShowInTaskbar = false;
			FormClosing += new FormClosingEventHandler(DataJobFrm_FormClosing);
			Load += new EventHandler(JobFrm_Load);
			KeyPress += new KeyPressEventHandler(JobFrm_KeyPress);
			((ISupportInitialize)num_copies).EndInit();
			grp_DruckFormular.ResumeLayout(false);
			grp_DruckFormular.PerformLayout();
			groupBoxAddData.ResumeLayout(false);
			groupBoxAddData.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			((ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion Designer
	}
}
