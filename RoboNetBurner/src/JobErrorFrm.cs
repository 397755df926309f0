/*
 * Shows one disc job's details in two panes. The load handler reads the job's section from each
 * matching robot status file into the upper box right away. It then hands the job id and the start
 * and completion time strings to a background worker inside an Uebergabe object. The worker scans
 * the log file line by line and keeps each line that contains the job id or whose leading
 * timestamp falls within the job's time window. Its completed handler puts the collected text into
 * the lower box, and ZeitConvert parses both the status-file times and the log-line timestamps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Text;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RoboNetBurner
{
    public partial class JobErrorFrm : RoboterStatus.IxnotorForm
    {

        #region private

        private string _JobID = "";
        private string _RoboterName = "";
        private string _Startzeit = "";
        private string _Endzeit = "";
        private List<RoboterConFigClass> _Roboterliste;
        #endregion
        ///Konstruktor
        public JobErrorFrm(List<RoboterConFigClass> RoboterConFigs, string RoboterName, string JobID)
        {
            InitializeComponent();
            this._Roboterliste = RoboterConFigs;
            this._RoboterName = RoboterName;
            // Trimmed so that surrounding spaces do not defeat the later Contains match against
            // log lines.
            this._JobID = JobID.Trim();
            // With an empty robot name the title keeps the text set by the designer.
            if (_RoboterName != "")
            {
                this.Text = this._RoboterName + " : " + this._JobID;
            }
          
        }

        private void JobErrorFrm_Load(object sender, EventArgs e)
        {
            Uebergabe PtLog = new Uebergabe();

   
            foreach (RoboterConFigClass RoboterEntry in _Roboterliste)
            {
                // Names are compared case-insensitively, and an empty robot name matches every
                // configured robot.
                if (RoboterEntry.RoboterName.ToLower() == this._RoboterName.ToLower() || this._RoboterName.Length == 0)  // hier suche nach Fehlern in den Roboter.ini  Files
                {
                    CfgFile RoboterIni = new CfgFile(RoboNetBurner.StartForm.PTBurnPfad + "\\Status\\" + RoboterEntry.RoboterIniFile);
                    string JobsAhead = RoboterIni.getValue(this._JobID, "JobsAhead");
                    // Without a robot name only a robot whose status file holds the job counts, so
                    // a robot that does not know it cannot overwrite its values.
                    if (this._RoboterName.Length == 0 && JobsAhead == "")
                        continue;
                    // The plain assignment resets the box, so when several entries match only the
                    // last one's fields stay visible, and its start and end times are the ones
                    // kept below.
                    tb_errorListe.Text = "CurrentStatus      : " + RoboterIni.getValue(this._JobID, "CurrentStatus") + Environment.NewLine;
                    tb_errorListe.Text += "JobState           : " + RoboterIni.getValue(this._JobID, "JobState") + Environment.NewLine;
                    tb_errorListe.Text += "CurrentStatusState : " + RoboterIni.getValue(this._JobID, "CurrentStatusState") + Environment.NewLine;
                    tb_errorListe.Text += "JobsAhead          : " + RoboterIni.getValue(this._JobID, "JobsAhead") + Environment.NewLine;
                    tb_errorListe.Text += "TimeStarted        : " + RoboterIni.getValue(this._JobID, "TimeStarted") + Environment.NewLine;
                    tb_errorListe.Text += "DiscsRemaining     : " + RoboterIni.getValue(this._JobID, "DiscsRemaining") + Environment.NewLine;
                    tb_errorListe.Text += "DiscsAhead         : " + RoboterIni.getValue(this._JobID, "DiscsAhead") + Environment.NewLine;
                    tb_errorListe.Text += "TimeCompleted      : " + RoboterIni.getValue(this._JobID, "TimeCompleted") + Environment.NewLine;
                    tb_errorListe.Text += "GoodDiscs          : " + RoboterIni.getValue(this._JobID, "GoodDiscs") + Environment.NewLine;
                    tb_errorListe.Text += "BadDiscs           : " + RoboterIni.getValue(this._JobID, "BadDiscs") + Environment.NewLine;
                    tb_errorListe.Text += "JobErrorString     : " + RoboterIni.getValue(this._JobID, "JobErrorString") + Environment.NewLine;
                    tb_errorListe.Text += "JobErrorNumber     : " + RoboterIni.getValue(this._JobID, "JobErrorNumber") + Environment.NewLine;

                    this._Startzeit = RoboterIni.getValue(_JobID, "TimeStarted");
                    this._Endzeit = RoboterIni.getValue(_JobID, "TimeCompleted");
                }
            }

            // The values are copied into their own object so the worker thread reads these strings
            // instead of the form's fields.
            PtLog._Endzeit = this._Endzeit;
            PtLog._Startzeit = this._Startzeit;
            PtLog._JobID = this._JobID;
            
            PTLogReader.RunWorkerAsync(PtLog);
           
        }

        private void PTLogReader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this on the UI thread after DoWork finishes, so the text box
            // can be set directly here.
            tb_ptBox.Text = (String)e.Result;
        }

        private void PTLogReader_DoWork(object sender, DoWorkEventArgs e)
        {
            Uebergabe PtLog = (Uebergabe)e.Argument;
            string ergebnis = "";
            try
            {
                // A null start means no usable start time, and then only lines containing the job
                // id are collected.
                DateTime? Start = null;
                try { Start = ZeitConvert(PtLog._Startzeit); }
                catch (Exception) { }
                DateTime Ende;
                // If the completion time cannot be parsed, the window runs up to the current
                // moment.
                try { Ende = ZeitConvert(PtLog._Endzeit); }
                catch (Exception) {Ende = DateTime.Now;}

                StringBuilder newstringbuilder = new StringBuilder();
                // The share flags let the file be opened while another process still has it open
                // for writing or deleting.
                using (StreamReader sr = new StreamReader(
                    new FileStream(PtLog.PtBurnPath + "\\Log\\PTLog.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite | System.IO.FileShare.Delete),
                    RoboterStatus.PtburnText.Ansi))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // A job id match ignores the time window. The length check stops an empty
                        // id from matching, because Contains with an empty string is true for
                        // every line.
                        if ((PtLog._JobID.Length > 0) && line.Contains(PtLog._JobID))
                        {
                            newstringbuilder.AppendLine(line);
                        }
                        else if (Start != null )
                        {
                            // The first 19 characters are taken as the timestamp, and shorter
                            // lines or lines whose prefix does not parse are skipped without
                            // notice.
                            if (line.Length >= 19)
                            {
                                try
                                {
                                    DateTime ptlogzeit = ZeitConvert(line.Substring(0, 19));
                                    // Both bounds are inclusive, so a line stamped exactly at the
                                    // start or the end time is kept.
                                    if( (Start.Value.CompareTo(ptlogzeit) <= 0) && (ptlogzeit.CompareTo(Ende) <=0))
                                    {
                                        newstringbuilder.AppendLine(line);
                                    }
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                }
                // An empty match set shows the localized no-information text instead of a blank
                // box.
                ergebnis = newstringbuilder.Length>0? newstringbuilder.ToString() :  RoboNetBurner.Resources.sprache.JobError_NoInfomation; 

            }
            catch (Exception)
            {
                // Any failure, such as a missing log file, replaces everything with the same
                // message, so partial results are dropped.
                ergebnis =  RoboNetBurner.Resources.sprache.JobError_NoInfomation;
            }
            e.Result = ergebnis;

        }

        private void JobErrorFrm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape, and KeyPreview lets the form see it even while a text box
            // has focus.
            if (e.KeyChar == 27) { this.Close(); }

        }

        /// <summary>
        /// Month comes from characters 0–1, day from 3–4, year from 6–9, and hour, minute and
        /// second from 11–12, 14–15 and 17–18. Input shorter than 19 characters, non-digit fields
        /// or an impossible date throw, and every caller catches this.
        /// </summary>
        public DateTime ZeitConvert(string Zeit)
        {
            return new DateTime(Convert.ToInt16(Zeit.Substring(6, 4)),
                                Convert.ToInt16(Zeit.Substring(0, 2)), Convert.ToInt16(Zeit.Substring(3, 2)),
                                Convert.ToInt16(Zeit.Substring(11, 2)), Convert.ToInt16(Zeit.Substring(14, 2)), Convert.ToInt16(Zeit.Substring(17, 2)));
        }            


    
    }
    /// <summary>
    /// Carries the worker's input between threads; all fields default to empty strings.
    /// </summary>
    class Uebergabe
    {
        public string _Startzeit = "";
        public string _Endzeit = "";
        public string _JobID = "";
        /// <summary>
        /// Read from StartForm.PTBurnPfad when each instance is created.
        /// </summary>
        public string PtBurnPath = StartForm.PTBurnPfad;
    }


}
