/*
 * Keeps a grid of burn jobs in step with the job files in one folder. Jobs enter through AddJobs
 * by three routes: a full scan on load, watcher events for created or renamed files, and a rescan
 * on a background worker at every timer tick. Each file is parsed into a Job. A job already listed
 * by JobID only has its status replaced from the file's extension, so one job moving through
 * several extensions stays a single row. The context-menu handlers read the selected row's first
 * cell as the job name and act on the matching files in the same folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RoboNetBurner
{
    public partial class JobsFrm : RoboterStatus.IxnotorForm
    {
        /// <summary>
        /// Folder of job files, set by the constructor; the scans, the watcher and the file lookups
        /// all build their paths from it with a backslash.
        /// </summary>
        String PTBurnPfad = "";
        /// <summary>
        /// Robot list passed unchanged to the log dialog.
        /// </summary>
        List<RoboterConFigClass> _Roboterliste;
        /// <summary>
        /// Single backing list for the grid. AddJobs is the only code that adds to it, and nothing
        /// removes jobs, so rows stay after their files are gone.
        /// </summary>
        BindingList<Job> JobListe = new BindingList<Job>();

   #region Fenster schließen
    /// <summary>
    /// Tells RemoveMenu that the position argument is an index into the menu, not a command ID.
    /// </summary>
    const Int32 MF_BYPOSITION = 0x400;
    [DllImport("User32")]
    private static extern int RemoveMenu(IntPtr hMenu, Int32 nPosition,Int32 wFlags);
    [DllImport("User32")]
    private static extern IntPtr GetSystemMenu(IntPtr hWnd,bool bRevert);
    [DllImport("User32")]
    private static extern int GetMenuItemCount(IntPtr hWnd);
	#endregion

 		/// <summary>
 		/// Sits between JobListe and the grid; AddJobs reassigns both data sources on every add or
 		/// update.
 		/// </summary>
 		BindingSource GridBinder = new BindingSource();		
		
		/// <summary>
		/// Only stores its arguments; the folder is not touched until Load.
		/// </summary>
		public JobsFrm(string _PTBurnPfad, List<RoboterConFigClass> RoboterListe)
		{
			InitializeComponent();		
			PTBurnPfad = _PTBurnPfad;
            _Roboterliste = RoboterListe;
		}
		
		/// <summary>
		/// Runs once when the form first loads: it takes the last entry off the system menu, starts
		/// the watcher on the job folder and loads the files already there. Nothing here catches
		/// exceptions, so a missing or invalid folder throws out of this handler.
		/// </summary>
		void JobsFrm_Load(object sender, EventArgs e)
		{
			IntPtr hwnd ;
			IntPtr hmenu ;
			Int32 menuItemCount ;
			// Get this form's handle
			hwnd = this.Handle;
			// Get the hWnd of the System menu
			hmenu = GetSystemMenu(hwnd, false);
			// Determine the number of items in the menu
			menuItemCount = GetMenuItemCount(hmenu);

			// Remove the last menu item, which is the Close command.
			RemoveMenu(hmenu, menuItemCount - 1, MF_BYPOSITION);
			
			FSWNewJob.Path = PTBurnPfad;
			FSWNewJob.EnableRaisingEvents = true; 
						
			// Extensions are scanned in this order: .inp, .jrq, .qrj, .err, .don. For a job with
			// files under several extensions, the last one that AddJobs accepts sets its status.
			string[] inpjobs = Directory.GetFiles(PTBurnPfad,"*.inp");
		    string[] jrqjobs = Directory.GetFiles(PTBurnPfad,"*.jrq");
		    string[] qrjjobs = Directory.GetFiles(PTBurnPfad,"*.qrj");
            string[] errjobs = Directory.GetFiles(PTBurnPfad, "*.err");
            string[] donJobs = Directory.GetFiles(PTBurnPfad, "*.don");
     		
			foreach(string datei in inpjobs)
        	{
        		// Keeps the text after the last backslash, e.g. C:\jobs\A1.jrq gives A1.jrq;
        		// AddJobs uses this name only for its extension test.
        		string dateiname = datei.Substring(datei.LastIndexOf("\\")+1);
        		AddJobs(dateiname, datei);
        	} 	
            foreach (string datei in jrqjobs)
        	{
        		string dateiname = datei.Substring(datei.LastIndexOf("\\")+1);
        		AddJobs(dateiname,datei);
        	} 
            foreach (string datei in qrjjobs)
        	{
        		string dateiname = datei.Substring(datei.LastIndexOf("\\")+1);
        		AddJobs(dateiname,datei);
        	}
            foreach (string datei in errjobs)
            {
                string dateiname = datei.Substring(datei.LastIndexOf("\\") + 1);
                AddJobs(dateiname, datei);
            }
            foreach (string datei in donJobs)
            {
                string dateiname = datei.Substring(datei.LastIndexOf("\\") + 1);
                AddJobs(dateiname, datei);
            }
		}
		
		/// <summary>
		/// Parses one job file and merges it into JobListe, keyed by JobID. Only names ending in
		/// .jrq, .qrj, .inp, .don or .err pass the test below, case-insensitively; any other name returns
		/// at once.
		/// </summary>
		void AddJobs(String DateiName, String VollerPfad)
		{
			if (DateiName.ToLower().EndsWith(".jrq") || DateiName.ToLower().EndsWith(".qrj") || DateiName.ToLower().EndsWith(".inp") || DateiName.ToLower().EndsWith(".don") || DateiName.ToLower().EndsWith(".err"))
        	{
        		if (DateiName.Length > 0)
        		{
					Job NeuerJob = new Job();
        			bool datei_geoeffnet = false;
        			string[] dateiinhalt = new string[1];
        			// A file that is locked, deleted or unreadable between listing and reading
        			// throws here and is skipped; the next timer scan tries it again.
        			try
        			{
        				dateiinhalt = File.ReadAllLines(VollerPfad,Encoding.Default);
        				NeuerJob.JobFuellen(dateiinhalt,VollerPfad);
        				datei_geoeffnet = true;
        			}
        			catch (Exception)
        			{
        				datei_geoeffnet = false;
        			}
        			
        			if (datei_geoeffnet)
        			{  				
		        		// For a new JobID, the add and the grid rebinding run through Invoke so
		        		// that they happen on the UI thread, even when the background worker calls
		        		// this method.
		        		if (!JobexistiertInListe(JobListe, NeuerJob.JobID))
		        		{      				
		       				MethodInvoker myInvoke = delegate
		        			{
			        			JobListe.Add(NeuerJob);
								GridBinder.DataSource = JobListe;
								dataGridView1.AutoGenerateColumns = true;
								dataGridView1.DataSource = GridBinder;								
          						// Columns are generated from Job's public properties; the first is
          						// sized to its content and the last fills the remaining width.
          						dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
          						dataGridView1.Columns[(dataGridView1.Columns.Count-1)].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;         						
		        			};
		        			try
		        			{
		        				// If Invoke throws, the exception is swallowed and the job is not
		        				// added.
		        				this.Invoke(myInvoke);
		        			}
		        			catch (Exception)
		        			{	        				
		        			}
		        		}
		        		else
		        		{
		        			for (int i =0;i < JobListe.Count;i++)
		        			{
		        				if (JobListe[i].JobID == NeuerJob.JobID)
		        				{
		        					// Only the status is replaced; copies, robot and client keep
		        					// the values read from the first file seen for this JobID.
		        					JobListe[i].SetStatus(Path.GetExtension(VollerPfad).ToLower());
		        					// Setting i to Count ends the loop after the first match.
		        					i = JobListe.Count;
			          					// The rebinding and the refresh go through Invoke so that
			          					// the grid repaints the changed status on the UI thread.
			          					MethodInvoker myInvoke1 = delegate
			        					{
									GridBinder.DataSource = JobListe;
										dataGridView1.DataSource = GridBinder;								
										dataGridView1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			          					dataGridView1.Columns[(dataGridView1.Columns.Count-1)].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			        						dataGridView1.Refresh();
			        					};
			             				try
				        				{
				        					this.Invoke(myInvoke1);
				        				}
				        				catch (Exception)
				        				{	        				
				        				}
		        				}
		        			}
		        		}
        			}
		        }    		
        	}
		}
		
		/// <summary>
		/// The watcher's SynchronizingObject is this form, so these events arrive on the UI thread.
		/// </summary>
		void FSWNewJob_Created(object sender, FileSystemEventArgs e)
		{
			AddJobs(e.Name,e.FullPath);
		}
		
		/// <summary>
		/// A rename is handled like a new file, so when a job file changes extension, e.g. A1.jrq
		/// to A1.inp, the existing row's status is updated.
		/// </summary>
		void FSWNewJob_Renamed(object sender, RenamedEventArgs e)
		{
			AddJobs(e.Name,e.FullPath);
		}
		
		/// <summary>
		/// Linear, exact and case-sensitive match on JobID. JobFuellen lowercases IDs read from
		/// file content, while IDs taken from the file name keep their case.
		/// </summary>
		bool JobexistiertInListe(BindingList<Job> _JobListe, String _JobName)
		{
			bool Exists = false;
			foreach (Job job in _JobListe)
			{
				if (job.JobID == _JobName)
				Exists = true;
			}
			return Exists;
		}
			
		
		/// <summary>
		/// Opens the log dialog modally for the current row.
		/// </summary>
		void FehlerAnzeigenToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (dataGridView1.Rows.Count > 0)
			{				
				string HereName = "";
				string JobName = "";
				try
				{
					// A null third cell makes ToString throw; the exception is caught and HereName
					// stays empty.
					HereName = dataGridView1.CurrentRow.Cells[2].Value.ToString();
				}
				catch
				{			
				}

			   JobName = dataGridView1.CurrentRow.Cells[0].Value.ToString();
			   JobErrorFrm FehlerForm = new JobErrorFrm(this._Roboterliste,HereName,JobName);
               FehlerForm.ShowDialog();
			}
			else
			{
                MessageBox.Show(Resources.sprache.JobsFrm_NoJobSelected, Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		
		/// <summary>
		/// Finds the extension the selected job's file has now and opens that file in a non-modal
		/// window under the same MDI parent.
		/// </summary>
		void JobFileAnzeigenToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (dataGridView1.Rows.Count > 0)
			{
				string JobName = dataGridView1.CurrentRow.Cells[0].Value.ToString();
				string Endung = "";
				bool Dateiexistiert = false;
				
				// Each check overwrites the previous one, so when several files exist the last in
				// the order .jrq, .inp, .qrj, .don, .err wins; e.g. A1.inp together with A1.err
				// opens A1.err.
				if (File.Exists(this.PTBurnPfad+"\\"+JobName+".jrq"))
				{
					Endung = ".jrq";
					Dateiexistiert = true;
				}
				if (File.Exists(this.PTBurnPfad+"\\"+JobName+".inp"))
				{
					Endung = ".inp";
					Dateiexistiert = true;
				}
				if (File.Exists(this.PTBurnPfad+"\\"+JobName+".qrj"))
				{
					Endung = ".qrj";
					Dateiexistiert = true;
				}
                if (File.Exists(this.PTBurnPfad + "\\" + JobName + ".don"))
                {
                    Endung = ".don";
                    Dateiexistiert = true;
                }
                if (File.Exists(this.PTBurnPfad + "\\" + JobName + ".err"))
                {
                    Endung = ".err";
                    Dateiexistiert = true;
                }
                if (Dateiexistiert == true)
                {
                    // Only the file name with its extension is passed, not the folder path.
                    JobFileFrm JobInhaltsForm = new JobFileFrm(JobName + Endung);
                    JobInhaltsForm.Text = "Job: " + JobName;
                    JobInhaltsForm.MdiParent = this.MdiParent;
                    JobInhaltsForm.Show();
                }
                else
                {
                    MessageBox.Show(Resources.sprache.JobsFrm_NotExistsAnyMore, Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(Resources.sprache.JobsFrm_NoJobSelected, Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
		}
		
		/// <summary>
		/// Cancels the selected job in a way that depends on which of its files exists.
		/// </summary>
		void JobAbbrechenToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (dataGridView1.Rows.Count > 0)
			{
				string JobName = dataGridView1.CurrentRow.Cells[0].Value.ToString();	
			
				if (dataGridView1.Rows.Count > 0)
				{
					// With an .inp or .qrj file, a .ptm file holding an ABORT line is written next
					// to the job; StreamWriter creates it or overwrites an existing one.
					if (File.Exists(this.PTBurnPfad+"\\"+JobName+".inp") ||File.Exists(this.PTBurnPfad+"\\"+JobName+".qrj"))
					{
						StreamWriter writer = new StreamWriter(this.PTBurnPfad+"\\"+JobName+".ptm");
						writer.WriteLine("Message = ABORT");
						writer.WriteLine("ClientID = ADMINISTRATOR");
						writer.Close();
						writer.Dispose();					
					}
					else
					if (File.Exists(this.PTBurnPfad+"\\"+JobName+".jrq"))
					{
						try
						{
						File.Delete(this.PTBurnPfad+"\\"+JobName+".jrq");
						}  
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message, Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
					else
					{
						// Reached when no .inp, .qrj or .jrq file exists, which includes jobs that
						// have only .don or .err files.
						MessageBox.Show(Resources.sprache.JobsFrm_DeleteError, Resources.sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
		}
		
		/// <summary>
		/// Fires every 10000 ms. The IsBusy check skips the tick while the previous scan is still
		/// running, because RunWorkerAsync throws on a busy worker.
		/// </summary>
		void JobTimerTick(object sender, EventArgs e)
		{		
			if (!JobTimerBackgroudWorker.IsBusy)			
			{
				JobTimerBackgroudWorker.RunWorkerAsync();
			}
		}
		
		/// <summary>
		/// Runs on a thread-pool thread and performs the same five-extension scan as Load. Any
		/// exception, such as one from a missing folder, is swallowed so that the timer keeps
		/// ticking.
		/// </summary>
		void JobTimerBackgroudWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				string[] inpjobs = Directory.GetFiles(this.PTBurnPfad,"*.inp");
			    string[] jrqjobs = Directory.GetFiles(this.PTBurnPfad,"*.jrq");
			    string[] qrjjobs = Directory.GetFiles(this.PTBurnPfad,"*.qrj");
			    string[] errjobs = Directory.GetFiles(this.PTBurnPfad,"*.err");
			    string[] donJobs = Directory.GetFiles(this.PTBurnPfad,"*.don");			     		
				foreach(string datei in inpjobs)
	        	{
	        		string dateiname = datei.Substring(datei.LastIndexOf("\\")+1);
	        		AddJobs(dateiname, datei);
	        	} 	
	        	foreach (string datei in jrqjobs)
	        	{
	        		string dateiname = datei.Substring(datei.LastIndexOf("\\")+1);
	        		AddJobs(dateiname,datei);
	        	} 
	        	foreach (string datei in qrjjobs)
	        	{
	        		string dateiname = datei.Substring(datei.LastIndexOf("\\")+1);
	        		AddJobs(dateiname,datei);
	        	}
	        	foreach (string datei in errjobs)
	        	{
	        		string dateiname = datei.Substring(datei.LastIndexOf("\\")+1);
	        		AddJobs(dateiname,datei);
	        	}
	        	foreach (string datei in donJobs)
	        	{
	        		string dateiname = datei.Substring(datei.LastIndexOf("\\")+1);
	        		AddJobs(dateiname,datei);
	        	}
			} 
			catch (Exception)
			{
			}	
		}				
	}
}
