/*
 * Builds the main monitor window. The constructor tidies the server folder, copies the shared
 * status ini into a temp folder, creates one RoboterStatus view per named robot and arranges the
 * views in panel1 with nested SplitContainers. IniCopyTimer_Tick repeats the copy on every tick.
 * It reads the server's System section for error text and tick count, then, for each view, copies
 * that robot's own status file and pushes ink, bin, drive, job and error values into it.
 * RobotIniIndex, Ansichten and AnzahlRoboter are set once in the constructor and read by every
 * tick, so panel i always reads ini section Robot{RobotIniIndex[i]}. Server and robot errors share
 * the one matrix banner, and each error found calls SetText on it again.
 */
using System.Reflection;

using RoboterStatus;

using MatrixLib;

using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RobotWatcher
{
    public partial class Form1 : IxnotorForm
    {
        /// <summary>
        /// Number of non-empty robot entries in the RobotList section, 0 to 4; it bounds the tick
        /// loop and picks the layout case.
        /// </summary>
        private int AnzahlRoboter;
	
	/// <summary>
	/// Full path of the local copy of the shared status ini; every CfgFile read in this form goes
	/// through this copy, not the server's file.
	/// </summary>
	private string MainINI = "";
	/// <summary>
	/// Folder and file name of the server's status ini below PTBurnPfad; the source for every copy
	/// is PTBurnPfad\StatusDir\StatusIni.
	/// </summary>
	private string StatusDir = Properties.Settings.Default.StatusDir;
	private string StatusIni = Properties.Settings.Default.StatusIni;
	private string PTBurnPfad = "";
	/// <summary>
	/// Subfolder below PTBurnPfad that holds MainINI; it is created on demand in the constructor
	/// and in each tick.
	/// </summary>
	private string TmpWorkDir = Properties.Settings.Default.TmpPfad;

       	/// <summary>
       	/// Newline-separated "Key: value" lines from the System section, built once at start-up and
       	/// shown by the server information menu.
       	/// </summary>
       	private string PTBurnInformation = "";

	/// <summary>
	/// Panel views indexed by panel position; only the first AnzahlRoboter slots are filled, the
	/// rest stay null.
	/// </summary>
	private RoboterStatus.RoboterStatus[] Ansichten = new RoboterStatus.RoboterStatus[4];

	// Mapping: Panel-Index (0–3) zum RobotN-Sektion im gemeinsamen ini (0–3) – überspringt leere Robot-Zeilen
	private readonly List<int> RobotIniIndex = new List<int>();

	// Dauerhafter Fehlerzustand pro Panel (null = kein aktiver Fehler) – verhindert Fehlerflut im Log
	private readonly string?[] LetzterRobotFehler = new string?[4];

	    /// <summary>
	    /// Order matters here: the folder check, temp folder and cleanup come first, then the first
	    /// copy of the status ini, which must exist before the robot list can be read to size and
	    /// lay out the views. The timer is enabled only at the end, once Ansichten and
	    /// RobotIniIndex are filled.
	    /// </summary>
	    public Form1()
        {
            // Set when the server folder is missing, so that the whole setup block below and the
            // timer start are skipped.
            bool bKillForm = false;
            InitializeComponent();
            
            if (Directory.Exists(Properties.Settings.Default.PTBurnPath))
            {
		// Save PT-Burn Pfad
		PTBurnPfad = Properties.Settings.Default.PTBurnPath;
            }

		// Example: PTBurnPath "C:\Srv", TmpPfad "Tmp" and StatusIni "Status.ini" give
		// "C:\Srv\Tmp\Status.ini". The path is built even when the folder does not exist.
		MainINI = Properties.Settings.Default.PTBurnPath + "\\" + 
			Properties.Settings.Default.TmpPfad + "\\" +
			Properties.Settings.Default.StatusIni;

            if (Directory.Exists(Properties.Settings.Default.PTBurnPath))
            {
                try
                {
                    // A failure to create the temp folder only shows the rights message; start-up
                    // continues, and the copy below then fails on its own.
                    if (!Directory.Exists(PTBurnPfad + "\\" + TmpWorkDir))
                        Directory.CreateDirectory(PTBurnPfad + "\\" + TmpWorkDir);
                }
                catch
                {
                    IxnotorDialog.Show(sprache.form1_msg_rights);
                }

                // Cleanup of the top level of the server folder. Files with a job extension are
                // collected first, because the second pass needs the full list to decide whether
                // any other file still belongs to a job.
                DirectoryInfo mydir = new DirectoryInfo(Properties.Settings.Default.PTBurnPath);
                FileInfo[] myfiles = mydir.GetFiles();
                List<FileInfo> Jobs = new List<FileInfo>();

                foreach (FileInfo fl in myfiles)
                {
                    if (IstJobEndung(fl.Extension))
                        Jobs.Add(fl);
                }

                foreach (FileInfo fl in myfiles)
                {
                    if (!IstJobEndung(fl.Extension))
                    {
                        bool isWorked = false;
                        foreach (FileInfo fl1 in Jobs)
                        {
                            // The match is on the base name, without case. "Order7.jrq" keeps
                            // "ORDER7.txt" alive, while "Old.log" has no partner and is a deletion
                            // candidate.
                            if (string.Equals(Path.GetFileNameWithoutExtension(fl1.Name), Path.GetFileNameWithoutExtension(fl.Name), StringComparison.OrdinalIgnoreCase))
                                isWorked = true;
                        }

                        if (!isWorked)
                        {
                            // Only files unchanged for more than 10 minutes are removed. A
                            // matchless file written 3 minutes ago survives until a later start.
                            // Job-extension files are never deleted here.
                            if (fl.LastWriteTime < DateTime.Now.AddMinutes(-10))
                            {
                                // A file that cannot be deleted is only traced, so one locked file
                                // does not stop the loop.
                                try { fl.Delete(); }
                                catch (Exception ex) { Trace.WriteLine("Aufräumen von " + fl.FullName + " fehlgeschlagen: " + ex.Message); }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without the server folder the timer is switched off and the application is asked
                // to exit; bKillForm keeps the rest of the constructor from touching the missing
                // files.
                IxnotorDialog.Show("Please install PTBurn first, the program wil now stop! Restart it after you installed PTBurn");
                bKillForm = true;
                this.IniCopyTimer.Enabled = false;
                Application.Exit();
            }

            {
                if (!bKillForm)
                {
			try
			{ 
				// The overwrite flag lets this first copy replace a stale MainINI; a failure shows
				// a message, and reading goes on from whatever MainINI holds.
				File.Copy(PTBurnPfad + "\\" + StatusDir + "\\" + StatusIni, MainINI, true);
			}
			catch (Exception)
			{
                        	IxnotorDialog.Show(sprache.form1_msg_ptburnNotFound);
			}

				CfgFile myMainIni = new CfgFile(MainINI);

				// The RobotList section names up to four robots. Each name is also the section
				// name of that robot's data in the same ini.
				string sRobot0 = myMainIni.getValue("RobotList", "Robot0", false);
				string sRobot1 = myMainIni.getValue("RobotList", "Robot1", false);
				string sRobot2 = myMainIni.getValue("RobotList", "Robot2", false);
				string sRobot3 = myMainIni.getValue("RobotList", "Robot3", false);

			string[] robotNames = new string[] { sRobot0, sRobot1, sRobot2, sRobot3 };

			RobotIniIndex.Clear();
			// Entries of length 2 or less count as empty and are skipped, so panels are packed.
			// With Robot0 "Left", Robot1 "" and Robot2 "Right", RobotIniIndex becomes [0, 2],
			// AnzahlRoboter is 2, and panel 1 is named "Robot2".
			for (int mi = 0; mi < 4; mi++)
			{
				if (robotNames[mi].Length > 2)
					RobotIniIndex.Add(mi);
			}
			AnzahlRoboter = RobotIniIndex.Count;

			// 4 Robots / Ansichten Instanzieren (Panel-Index i entspricht RobotIniIndex[i] im gemeinsamen ini)
			if (AnzahlRoboter > 0)
			{
				// Each view gets the ini index in its Name, not the panel index, so the name
				// matches the RobotList key the tick reads for it. AnzahlRobots tells each view
				// how many siblings share the window.
				Ansichten[0] = new RoboterStatus.RoboterStatus();
				Ansichten[0].PTBurnPfad = PTBurnPfad;
				Ansichten[0].Name = "Robot" + RobotIniIndex[0];
				Ansichten[0].RoboterName = robotNames[RobotIniIndex[0]];
				Ansichten[0].AnzahlRobots = AnzahlRoboter;
				Ansichten[0].Dock = DockStyle.Fill;
			}
			if (AnzahlRoboter > 1)
			{
				Ansichten[1] = new RoboterStatus.RoboterStatus();
				Ansichten[1].PTBurnPfad = PTBurnPfad;
				Ansichten[1].Name = "Robot" + RobotIniIndex[1];
				Ansichten[1].RoboterName = robotNames[RobotIniIndex[1]];
				Ansichten[1].AnzahlRobots = AnzahlRoboter;
				Ansichten[1].Dock = DockStyle.Fill;
			}
			if (AnzahlRoboter > 2)
			{
				Ansichten[2] = new RoboterStatus.RoboterStatus();
				Ansichten[2].PTBurnPfad = PTBurnPfad;
				Ansichten[2].Name = "Robot" + RobotIniIndex[2];
				Ansichten[2].RoboterName = robotNames[RobotIniIndex[2]];
				Ansichten[2].AnzahlRobots = AnzahlRoboter;
				Ansichten[2].Dock = DockStyle.Fill;
			}
			if (AnzahlRoboter > 3)
			{
				Ansichten[3] = new RoboterStatus.RoboterStatus();
				Ansichten[3].PTBurnPfad = PTBurnPfad;
				Ansichten[3].Name = "Robot" + RobotIniIndex[3];
				Ansichten[3].RoboterName = robotNames[RobotIniIndex[3]];
				Ansichten[3].AnzahlRobots = AnzahlRoboter;
				Ansichten[3].Dock = DockStyle.Fill;
			}

                // The layout depends on the robot count. With 0 robots no case matches and panel1
                // stays empty.
                switch (AnzahlRoboter)
                {
                    case 1:
                        Ansichten[0].Size = new Size(panel1.Width, panel1.Height);
                        Ansichten[0].Location = panel1.Location;
                        panel1.Controls.Add(Ansichten[0]);
                        Ansichten[0].Dock = DockStyle.Fill;
                        break;

                    case 2:
                        // Two robots sit side by side, each with half the width.
                        SplitContainer myContainer2 = new SplitContainer();
                        myContainer2.Dock = DockStyle.Fill;
                        myContainer2.Size = panel1.Size;
                        myContainer2.SplitterDistance = panel1.Width / 2;
			panel1.Controls.Add(myContainer2);

                        myContainer2.Panel1.Controls.Add(Ansichten[0]);
                        myContainer2.Panel2.Controls.Add(Ansichten[1]);
                        break;

                    case 3:
                        // Three columns. The outer container splits at a third of the width and
                        // holds a second container in its right half that splits at the same
                        // distance. With a width of 900 the outer split is at 300, the inner
                        // container is 600 wide and also splits at 300, giving three columns of
                        // 300.
                        int nThird = panel1.Width / 3;

                        SplitContainer myContainer3 = new SplitContainer();
                        myContainer3.Dock = DockStyle.Fill;

                        myContainer3.Size = panel1.Size;
                        myContainer3.BorderStyle = BorderStyle.FixedSingle;
                        myContainer3.SplitterDistance = nThird;
                        panel1.Controls.Add(myContainer3);

                        SplitContainer myContainer32 = new SplitContainer();
                        myContainer32.Size = new Size(panel1.Width - nThird, panel1.Height);
                        myContainer32.SplitterDistance = nThird;
                        myContainer32.Dock = DockStyle.Fill;
                        myContainer32.BorderStyle = BorderStyle.FixedSingle;

                        myContainer3.Panel2.Controls.Add(myContainer32);

                        myContainer3.Panel1.Controls.Add(Ansichten[0]);
                        myContainer32.Panel1.Controls.Add(Ansichten[1]);
                        myContainer32.Panel2.Controls.Add(Ansichten[2]);

                        break;

                    case 4:
                        // A 2x2 grid. A horizontal split at half the height holds two vertical
                        // splits at half the width. View 0 is top left, 1 top right, 2 bottom
                        // left, 3 bottom right.
                        int nRowSplit = panel1.Height / 2;
                        int nColSplit = panel1.Width / 2;

                        SplitContainer myContainer = new SplitContainer();
                        myContainer.Dock = DockStyle.Fill;
                        myContainer.Size = panel1.Size;
                        myContainer.BorderStyle = BorderStyle.FixedSingle;
                        myContainer.Orientation = Orientation.Horizontal;
                        myContainer.SplitterDistance = nRowSplit;
                        panel1.Controls.Add(myContainer);

                        SplitContainer myContainer2a = new SplitContainer();
                        myContainer2a.Dock = DockStyle.Fill;
                        myContainer2a.Size = new Size(panel1.Width, nRowSplit);
                        myContainer2a.BorderStyle = BorderStyle.FixedSingle;
                        myContainer2a.Orientation = Orientation.Vertical;
                        myContainer2a.SplitterDistance = nColSplit;

                        myContainer.Panel1.Controls.Add(myContainer2a);

                        myContainer2a.Panel1.Controls.Add(Ansichten[0]);
                        myContainer2a.Panel2.Controls.Add(Ansichten[1]);

                        SplitContainer myContainer2b = new SplitContainer();
                        myContainer2b.Dock = DockStyle.Fill;
                        myContainer2b.Size = new Size(panel1.Width, nRowSplit);
                        myContainer2b.BorderStyle = BorderStyle.FixedSingle;
                        myContainer2b.Orientation = Orientation.Vertical;
                        myContainer2b.SplitterDistance = nColSplit;
                        myContainer.Panel2.Controls.Add(myContainer2b);

                        myContainer2b.Panel1.Controls.Add(Ansichten[2]);
                        myContainer2b.Panel2.Controls.Add(Ansichten[3]);
                        break;
                }

                    // Read once at start-up, so later changes on the server do not reach the
                    // server information dialog until a restart.
                    PTBurnInformation = "PtburnSWVer: " + myMainIni.getValue("System", "PtburnSWVer", false) + Environment.NewLine;
                    PTBurnInformation += "JobProcSWVer: " + myMainIni.getValue("System", "JobProcSWVer", false) + Environment.NewLine;
                    PTBurnInformation += "PTRobotVer: " + myMainIni.getValue("System", "PTRobotVer", false) + Environment.NewLine;
                    PTBurnInformation += "PxsdkSWVer: " + myMainIni.getValue("System", "PxsdkSWVer", false) + Environment.NewLine;
                    PTBurnInformation += "PxengSWVer: " + myMainIni.getValue("System", "PxengSWVer", false) + Environment.NewLine;
                    PTBurnInformation += "PxDrvSWVer: " + myMainIni.getValue("System", "PxDrvSWVer", false) + Environment.NewLine;
                    PTBurnInformation += "PxMasSWVer: " + myMainIni.getValue("System", "PxMasSWVer", false) + Environment.NewLine;
                    PTBurnInformation += "PxWaveSWVer: " + myMainIni.getValue("System", "PxWaveSWVer", false) + Environment.NewLine;
                    PTBurnInformation += "PxHelp20SWVer: " + myMainIni.getValue("System", "PxHelp20SWVer", false) + Environment.NewLine;
                    PTBurnInformation += "ServerTime: " + myMainIni.getValue("System", "ServerTime", false) + Environment.NewLine;
                    PTBurnInformation += "DriveSpace: " + myMainIni.getValue("System", "DriveSpace", false) + Environment.NewLine;

                    pTBurnInformationenToolStripMenuItem.Visible = true;

                    // Indexing attributes[0] requires the assembly to carry an
                    // AssemblyProductAttribute; without it this line throws. The title becomes
                    // "<product> V<version>".
                    object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                    this.Text = ((AssemblyProductAttribute)attributes[0]).Product + " V" + (Assembly.GetExecutingAssembly().GetName().Version?.ToString() ?? "");



                }

                // The timer starts only after the views exist, because every tick indexes
                // Ansichten and RobotIniIndex.
                if (!bKillForm)
                    IniCopyTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Compares with the leading dot and without case, matching FileInfo.Extension: ".JRQ" is a
        /// job extension, "jrq" is not.
        /// </summary>
        private static bool IstJobEndung(string endung)
        {
            return string.Equals(endung, ".jrq", StringComparison.OrdinalIgnoreCase)
                || string.Equals(endung, ".qrj", StringComparison.OrdinalIgnoreCase)
                || string.Equals(endung, ".inp", StringComparison.OrdinalIgnoreCase)
                || string.Equals(endung, ".don", StringComparison.OrdinalIgnoreCase)
                || string.Equals(endung, ".err", StringComparison.OrdinalIgnoreCase);
        }

        private void Form1_RoboterConfigChangedEvent(object sender, MyEventArgs e)
        {
        }

        /// <summary>
        /// Runs on every timer interval. It refreshes MainINI, updates the banner and status bar
        /// from the System section, then refreshes each view. A failure in one robot's block is
        /// caught per robot, so the other robots still update.
        /// </summary>
        private void IniCopyTimer_Tick(object sender, EventArgs e)
        {

            // If the server's status ini is missing, nothing is copied or read, and only the
            // status bar shows the not-found text.
            if (File.Exists(PTBurnPfad + "\\" + StatusDir + "\\" + StatusIni))
            {
                // Recreates the temp folder if it was removed while running; a failure is ignored
                // here and surfaces as a copy failure below.
                if(!Directory.Exists(PTBurnPfad + "\\" + TmpWorkDir))
                {
                    try
                    {
                        Directory.CreateDirectory(PTBurnPfad + "\\" + TmpWorkDir);
                    }
                    catch(Exception)
                    {
                    }
                }

                // The old copy is cleared first because the copy below has no overwrite flag.
                // Attributes are reset to Normal before deleting, so a read-only copy can still be
                // removed.
                if (File.Exists(MainINI))
                {
                    FileInfo myFile = new FileInfo(MainINI);
                    myFile.Attributes = FileAttributes.Normal;

                    try
                    {
                        File.Delete(MainINI);
                    }
                    catch (Exception)
                    {
                    }
                }	

                // If the copy fails, the banner switches to the goldenrod warning colours with the
                // generic status error, and the tick still goes on to read MainINI; the server
                // check below leaves that warning standing.
                bool bKopieFehler = false;
                try
                {
                    File.Copy(PTBurnPfad + "\\" + StatusDir + "\\" + StatusIni, MainINI);
                }
                catch (Exception)
                {
                    bKopieFehler = true;
                    matrixControl1.Visible = true;
                    toolStripStatusErrorLabel.Text = sprache.error_status;
                    matrixControl1.BkColor = Color.DarkGoldenrod;
                    matrixControl1.OnColor = Color.Red;
                    matrixControl1.OffColor = Color.CornflowerBlue;
                    matrixControl1.Refresh();
                    matrixControl1.SetText(sprache.error_status);
                }
                try
                {
                    // A server error counts only when SysErrorNumber is neither "0" nor empty.
                    // Then its SysErrorString scrolls upward on a black banner. Otherwise the
                    // banner is hidden, which also ends the start-up banner from Form1_Load on the
                    // first tick without a server error.
                    CfgFile myMainIni = new CfgFile(MainINI);

                    if (myMainIni.getValue("System", "SysErrorNumber", false) != "0" && myMainIni.getValue("System", "SysErrorNumber", false) != "")
                    {
                        toolStripStatusErrorLabel.Text = myMainIni.getValue("System", "SysErrorString", false);

                        matrixControl1.Visible = true;
                        matrixControl1.BkColor = Color.Black;
                        matrixControl1.OnColor = Color.Red;
                        matrixControl1.OffColor = Color.DarkRed;
                        matrixControl1.Refresh();
                        matrixControl1.SetText(toolStripStatusErrorLabel.Text);
                        matrixControl1.DoScroll(10, ScrollDirection.BOTTOM_TO_TOP);

                    }
                    else if (!bKopieFehler)
                        matrixControl1.Visible = false;


                    // After a good copy the status label gets the current SysErrorString, even
                    // when it is empty. IniTicker shows ServerTickCount, so a value that stops
                    // changing shows that the server no longer updates the file.
                    if (!bKopieFehler)
                        toolStripStatusErrorLabel.Text = myMainIni.getValue("System", "SysErrorString", false);
		    IniTicker.Text = myMainIni.getValue("System", "ServerTickCount", false);

		    // i is the panel index; RobotIniIndex[i] turns it into the ini key, so the section
		    // read is always the robot shown in that panel.
		    for (int i = 0; i < AnzahlRoboter; i++)
		    {
			    try
			    {
				// A robot error can show the banner again after the server check above hid it.
				// Several robots in error each call SetText in turn.
				if (myMainIni.getValue(myMainIni.getValue("RobotList", "Robot" + RobotIniIndex[i], false), "SysErrorNumber", false) != "0")
				{
				    if (myMainIni.getValue(myMainIni.getValue("RobotList", "Robot" + RobotIniIndex[i], false), "SysErrorNumber", false) != "")
				    {
					    matrixControl1.Visible = true;
					    matrixControl1.BkColor = Color.Black;
					    matrixControl1.OnColor = Color.Red;
					    matrixControl1.OffColor = Color.DarkRed;

					    matrixControl1.Refresh();
					    matrixControl1.SetText(myMainIni.getValue(myMainIni.getValue("RobotList", "Robot" + RobotIniIndex[i], false), "SysErrorString", false));
					    matrixControl1.DoScroll(10, ScrollDirection.BOTTOM_TO_TOP);
				    }
				}

			    Ansichten[i].Enabled = true;
			    Ansichten[i].RoboterName = myMainIni.getValue("RobotList", "Robot" + RobotIniIndex[i], false);
			    // StatusFile is used twice: as the file name of the local copy in the temp folder
			    // beside MainINI, and as the file name of the source below StatusDir.
			    Ansichten[i].RoboterIniFile = myMainIni.getValue(Ansichten[i].RoboterName, "StatusFile", false);
			    string sRoboterKopie = PTBurnPfad + "\\" + TmpWorkDir + "\\" + Ansichten[i].RoboterIniFile;

			    Ansichten[i].InkTyp0 = myMainIni.getValue(Ansichten[i].RoboterName, "CartridgeType0", false);
			    Ansichten[i].InkTyp1 = myMainIni.getValue(Ansichten[i].RoboterName, "CartridgeType1", false);
			    Ansichten[i].InkTyp2 = myMainIni.getValue(Ansichten[i].RoboterName, "CartridgeType2", false);
			    Ansichten[i].InkTyp3 = myMainIni.getValue(Ansichten[i].RoboterName, "CartridgeType3", false);
			    Ansichten[i].InkTyp4 = myMainIni.getValue(Ansichten[i].RoboterName, "CartridgeType4", false);

			    Ansichten[i].InkFill0 = myMainIni.getValue(Ansichten[i].RoboterName, "CartridgeFill0", false);
			    Ansichten[i].InkFill1 = myMainIni.getValue(Ansichten[i].RoboterName, "CartridgeFill1", false);
			    Ansichten[i].InkFill2 = myMainIni.getValue(Ansichten[i].RoboterName, "CartridgeFill2", false);
			    Ansichten[i].InkFill3 = myMainIni.getValue(Ansichten[i].RoboterName, "CartridgeFill3", false);
			    Ansichten[i].InkFill4 = myMainIni.getValue(Ansichten[i].RoboterName, "CartridgeFill4", false);

			    // A missing or non-numeric RobotType makes Convert.ToInt16 throw, which ends this
			    // robot's update for the tick in the catch at the end.
			    Ansichten[i].SetRobotType = Convert.ToInt16(myMainIni.getValue(Ansichten[i].RoboterName, "RobotType", false));
			    Ansichten[i].ErrorLabel = myMainIni.getValue(Ansichten[i].RoboterName, "SysErrorString", false);
			    Ansichten[i].DiscsInLeft = myMainIni.getValue(Ansichten[i].RoboterName, "DiscsInLeftBin", false);
			    Ansichten[i].DiscsInRight = myMainIni.getValue(Ansichten[i].RoboterName, "DiscsInRightBin", false);

				// The local copy is deleted before copying, because File.Copy here has no
				// overwrite flag and would fail on an existing file.
				if (File.Exists(sRoboterKopie))
				{
				    File.Delete(sRoboterKopie);
				}
			    File.Copy(PTBurnPfad + "\\" + StatusDir + "\\" + myMainIni.getValue(Ansichten[i].RoboterName, "StatusFile", false),
				sRoboterKopie);

			    CfgFile iRoboIni = new CfgFile(sRoboterKopie);

			    // From here on the values come from the robot's own status file, not the shared
			    // ini.
			    Ansichten[i].SystemStatus = iRoboIni.getValue("System", "SystemStatus", false);
			    Ansichten[i].ActionDrive0 = iRoboIni.getValue("System", "DriveState0", false);
			    Ansichten[i].ActionDrive1 = iRoboIni.getValue("System", "DriveState1", false);

                // The extra description and the drive tooltips are written only while the view
                // reports RoboterShowInfoHatWerte as false. Each assignment holds a "Key = value"
                // line, or an empty string when the key has no value.
                if(!Ansichten[i].RoboterShowInfoHatWerte)
			    {
				    Ansichten[i].RoboterZusatzInfo =
					    iRoboIni.getValue("System", "SystemDesc", false).Length > 0 ? "SystemDesc = " +
					    iRoboIni.getValue("System", "SystemDesc", false) + Environment.NewLine : "";

				    Ansichten[i].RoboterZusatzInfo =
					    iRoboIni.getValue("System", "RoboFWVer", false).Length > 0 ? "RoboFWVer = " +
					    iRoboIni.getValue("System", "RoboFWVer", false) + Environment.NewLine : "";

				    Ansichten[i].RoboterZusatzInfo =
					    iRoboIni.getValue("System", "DriveDesc0", false).Length > 0 ? "DriveDesc0 = " +
					    iRoboIni.getValue("System", "DriveDesc0", false) + Environment.NewLine : "";

				    Ansichten[i].SetLF1ToolTip =
					    iRoboIni.getValue("System", "DriveLocation0", false).Length > 0 ?
					    iRoboIni.getValue("System", "DriveLocation0", false) + " Drive 0 = " +
					    iRoboIni.getValue("System", "DriveDesc0", false) + Environment.NewLine : "";

				    Ansichten[i].RoboterZusatzInfo =
					    iRoboIni.getValue("System", "DriveDesc1", false).Length > 0 ? "DriveDesc1 = " +
					    iRoboIni.getValue("System", "DriveDesc1", false) + Environment.NewLine : "";

				    Ansichten[i].SetLF2ToolTip =
					    iRoboIni.getValue("System", "DriveLocation1", false).Length > 0 ?
					    iRoboIni.getValue("System", "DriveLocation1", false) + "Drive 1 = " +
					    iRoboIni.getValue("System", "DriveDesc1", false) + Environment.NewLine : "";

				    Ansichten[i].RoboterZusatzInfo =
					    iRoboIni.getValue("System", "SystemDrives", false).Length > 0 ? "SystemDrives = " +
					    iRoboIni.getValue("System", "SystemDrives", false) + Environment.NewLine : "";

				    Ansichten[i].RoboterZusatzInfo =
					    iRoboIni.getValue("System", "GoodDiscsLaunch", false).Length > 0 ? "GoodDiscsLaunch = " +
					    iRoboIni.getValue("System", "GoodDiscsLaunch", false) + Environment.NewLine : "";

				    Ansichten[i].RoboterZusatzInfo =
					    iRoboIni.getValue("System", "BadDiscsLaunch", false).Length > 0 ? "BadDiscsLaunch = " +
					    iRoboIni.getValue("System", "BadDiscsLaunch", false) + Environment.NewLine : "";

				    Ansichten[i].RoboterZusatzInfo =
					    iRoboIni.getValue("System", "GoodDiscsLife", false).Length > 0 ? "GoodDiscsLife = " +
					    iRoboIni.getValue("System", "GoodDiscsLife", false) + Environment.NewLine : "";

				    Ansichten[i].RoboterZusatzInfo =
					    iRoboIni.getValue("System", "BadDiscsLife", false).Length > 0 ? "BadDiscsLife = " +
					    iRoboIni.getValue("System", "BadDiscsLife", false) + Environment.NewLine : "";
			    }

			    // DrivePercent values that are empty, non-numeric or above 32767 make
			    // Convert.ToInt16 throw; here that only sets the progress to 0, instead of ending
			    // the robot's update.
			    try
			    {
				    Ansichten[i].ProgressDrive0 = Convert.ToInt16(iRoboIni.getValue("System", "DrivePercent0", false));
			    }
			    catch (Exception)
			    {
				    Ansichten[i].ProgressDrive0 = 0;
			    }

			    try
			    {
				    Ansichten[i].ProgressDrive1 = Convert.ToInt16(iRoboIni.getValue("System", "DrivePercent1", false));
			    }
			    catch (Exception)
			    {
				    Ansichten[i].ProgressDrive1 = 0;
			    }

			    // The three job slots are tracked the same way. A slot counts only when its name
			    // is longer than 1 character and is not "NONE", and an action line is logged only
			    // while JobState is "1".
			    Ansichten[i].SimpleJob1 = iRoboIni.getValue("JobList", "Job0", false);
			    Ansichten[i].SimpleJob2 = iRoboIni.getValue("JobList", "Job1", false);
			    Ansichten[i].SimpleJob3 = iRoboIni.getValue("JobList", "Job2", false);

			    // Change detection: SimpleJob1_Status holds the CurrentStatus from the previous
			    // tick. If it was "Burning" and is now "Printing", one line such as "GoodDiscs: 3
			    // BadDiscs: 0 DiscsRemaining: 7 Status: Printing " is added. The same status on
			    // the next tick adds nothing.
			    if (Ansichten[i].SimpleJob1.Length > 1 && Ansichten[i].SimpleJob1 != "NONE")
			    {
				    if (iRoboIni.getValue(Ansichten[i].SimpleJob1, "JobState", false) == "1")
				    {
					    if (Ansichten[i].SimpleJob1_Status != iRoboIni.getValue(Ansichten[i].SimpleJob1, "CurrentStatus", false))
					    {
						    string myAktion = "GoodDiscs: " + iRoboIni.getValue(Ansichten[i].SimpleJob1, "GoodDiscs", false) + " ";
						    myAktion += "BadDiscs: " + iRoboIni.getValue(Ansichten[i].SimpleJob1, "BadDiscs", false) + " ";
						    myAktion += "DiscsRemaining: " + iRoboIni.getValue(Ansichten[i].SimpleJob1, "DiscsRemaining", false) + " ";
						    myAktion += "Status: " + iRoboIni.getValue(Ansichten[i].SimpleJob1, "CurrentStatus", false) + " ";

						    Ansichten[i].AddAktion(Ansichten[i].SimpleJob1, myAktion);
					    }
				    }
			    }
			    // The stored status is updated on every tick, whether or not a line was logged, so
			    // each change is reported only once.
			    Ansichten[i].SimpleJob1_Status = iRoboIni.getValue(Ansichten[i].SimpleJob1, "CurrentStatus", false);

			    if (Ansichten[i].SimpleJob2.Length > 1 && Ansichten[i].SimpleJob2 != "NONE")
			    {
				    if (iRoboIni.getValue(Ansichten[i].SimpleJob2, "JobState", false) == "1")
				    {
					    if (Ansichten[i].SimpleJob2_Status != iRoboIni.getValue(Ansichten[i].SimpleJob2, "CurrentStatus", false))
					    {
						    string myAktion = "GoodDiscs: " + iRoboIni.getValue(Ansichten[i].SimpleJob2, "GoodDiscs", false) + " ";
						    myAktion += "BadDiscs: " + iRoboIni.getValue(Ansichten[i].SimpleJob2, "BadDiscs", false) + " ";
						    myAktion += "DiscsRemaining: " + iRoboIni.getValue(Ansichten[i].SimpleJob2, "DiscsRemaining", false) + " ";
						    myAktion += "Status: " + iRoboIni.getValue(Ansichten[i].SimpleJob2, "CurrentStatus", false) + " ";


						    Ansichten[i].AddAktion(Ansichten[i].SimpleJob2, myAktion);
					    }
				    }
			    }
			    Ansichten[i].SimpleJob2_Status = iRoboIni.getValue(Ansichten[i].SimpleJob2, "CurrentStatus", false);

			    if (Ansichten[i].SimpleJob3.Length > 1 && Ansichten[i].SimpleJob3 != "NONE")
			   
                    {
				    if (iRoboIni.getValue(Ansichten[i].SimpleJob3, "JobState", false) == "1")
				    {
					    if (Ansichten[i].SimpleJob3_Status != iRoboIni.getValue(Ansichten[i].SimpleJob3, "CurrentStatus", false))
					    {
						    string myAktion = "GoodDiscs: " + iRoboIni.getValue(Ansichten[i].SimpleJob3, "GoodDiscs", false) + " ";
						    myAktion += "BadDiscs: " + iRoboIni.getValue(Ansichten[i].SimpleJob3, "BadDiscs", false) + " ";
						    myAktion += "DiscsRemaining: " + iRoboIni.getValue(Ansichten[i].SimpleJob3, "DiscsRemaining", false) + " ";
						    myAktion += "Status: " + iRoboIni.getValue(Ansichten[i].SimpleJob3, "CurrentStatus", false) + " ";


						    Ansichten[i].AddAktion(Ansichten[i].SimpleJob3, myAktion);
					    }
				    }
			    }
			    Ansichten[i].SimpleJob3_Status = iRoboIni.getValue(Ansichten[i].SimpleJob3, "CurrentStatus", false);

			    // Reaching this point means the robot updated without error, so the remembered
			    // error is cleared and a later failure is traced again.
			    LetzterRobotFehler[i] = null;
			    }
			    catch (Exception exRobot)
			    {
				    // The same error text is traced only once in a row. For example, "Robot2: file
				    // not found" on five ticks writes one trace line. After a successful tick or a
				    // different message it is written again.
				    string fehlerText = "Robot" + RobotIniIndex[i] + ": " + exRobot.Message;
				    if (LetzterRobotFehler[i] != fehlerText)
				    {
					    LetzterRobotFehler[i] = fehlerText;
					    Trace.WriteLine(fehlerText);
				    }
			    }
		    }
                }
                catch (Exception ex)
                {
                    // Errors outside the per-robot blocks, such as reading the System section, are
                    // only traced; the timer keeps running and retries on the next tick.
                    Trace.WriteLine("IniCopyTimer_Tick: " + ex.Message);
                }
            }
            else
            {
                toolStripStatusErrorLabel.Text = sprache.form1_msg_ptburnNotFound;
            }

        }

        /// <summary>
        /// Shows the start-up banner text scrolling left to right. The first tick without a server
        /// error hides it.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Without the server folder the constructor's Application.Exit finds no message loop
            // yet, so the form closes itself here, before it is shown.
            if (PTBurnPfad == "")
            {
                Close();
                return;
            }
            matrixControl1.Visible = true;
            matrixControl1.BackColor = Color.Chartreuse;
            matrixControl1.ForeColor = Color.Blue;

            matrixControl1.SetText(sprache.banner_ad1);
            matrixControl1.DoScroll(200, ScrollDirection.LEFT_TO_RIGHT);
        }

        private void beendenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// After the settings dialog closes, the base path and MainINI are read again and the timer
        /// restarts with the new TimeOut interval. StatusDir, StatusIni, TmpWorkDir and the robot
        /// views keep the values set in the constructor.
        /// </summary>
        private void einstellungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KonfigFrm myForm = new KonfigFrm();
            myForm.ShowDialog();
            PTBurnPfad = Properties.Settings.Default.PTBurnPath;
		MainINI = Properties.Settings.Default.PTBurnPath + "\\" + 
			Properties.Settings.Default.TmpPfad + "\\" +
			Properties.Settings.Default.StatusIni;

		IniCopyTimer.Enabled = false;
		IniCopyTimer.Interval = Properties.Settings.Default.TimeOut;
		IniCopyTimer.Enabled = true;
        }

        /// <summary>
        /// Shows the version and system lines collected in the constructor.
        /// </summary>
        private void serverInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IxnotorDialog.Show(PTBurnInformation, sprache.form1_msg_ptburnInfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens Settings\PTSETUP.INI below the configured server path in a viewer whose title
        /// marks it as display only.
        /// </summary>
        private void pTBurnIniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormIniShow myInfo = new FormIniShow(Properties.Settings.Default.PTBurnPath + "\\Settings\\PTSETUP.INI",
                "PT Setup.INI - SHOW ONLY");
               myInfo.ShowDialog();
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 myForm = new AboutBox1();
            myForm.ShowDialog();
        }

        /// <summary>
        /// Opens two shop pages through the shell's default browser. If either start throws, one
        /// message points to the shop's site instead.
        /// </summary>
        private void verbrauchsmaterialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://www.shop.example/medien-und-duplizierer/speichermedien") { UseShellExecute = true });
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://www.shop.example/medien-und-duplizierer/primera-zubehoer-") { UseShellExecute = true });
            }
            catch (Exception)
            {
                IxnotorDialog.Show("Internet Error - Please go to www.shop.example to see the products");
            }
        }

    }
}
