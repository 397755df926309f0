/*
 * Shows one job's status values from the robot status files and, below them, the log lines written
 * during the job. The load handler reads the job's section from each matching robot's file into
 * tb_errorListe and keeps the last match's start and completion times. These strings travel in an
 * Uebergabe object to the PTLogReader worker, which keeps each log line whose leading timestamp
 * lies in that window. The completed handler puts the collected text into tb_ptBox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using RoboNetBurner.Resources;

namespace RoboNetBurner
{
    public partial class JobErrorFrm : RoboterStatus.IxnotorForm
    {
        private string _JobID = "";
        private string _RoboterName = "";
        private string _Startzeit = "";
        private string _Endzeit = "";
        private List<RoboterConFigClass> _Roboterliste;
        /// <summary>
        /// The job id is trimmed before it is used as the section key; with an empty robot name the
        /// title keeps the designer's text.
        /// </summary>
        public JobErrorFrm(List<RoboterConFigClass> RoboterConFigs, string RoboterName, string JobID)
        {
            InitializeComponent();
            _Roboterliste = RoboterConFigs;
            _RoboterName = RoboterName;
            _JobID = JobID.Trim();
            if (_RoboterName != "")
            {
                this.Text = _RoboterName+" : "+_JobID;
            }
        }

        private void JobErrorFrm_Load(object sender, EventArgs e)
        {
            foreach (RoboterConFigClass conClass in _Roboterliste)
            {
                // Names are compared case-insensitively, and an empty robot name matches every
                // configured robot.
                if (conClass.RoboterName.ToLower() == _RoboterName.ToLower() || _RoboterName.Length == 0)
                {
                    CfgFile cfg = new CfgFile(StartForm.PTBurnPfad + "\\Status\\" + conClass.RoboterIniFile);
                    // Without a robot name, a robot whose file has no JobsAhead value for this job
                    // is skipped, so robots that do not know the job are passed over.
                    if (_RoboterName.Length == 0 && cfg.getValue(_JobID, "JobsAhead", false) == "")
                        continue;
                    // The plain assignment resets the box, so when several robots match, only the
                    // last one's values and times remain.
                    tb_errorListe.Text = "CurrentStatus      : " + cfg.getValue(_JobID, "CurrentStatus", false) + Environment.NewLine;
                    tb_errorListe.Text += "JobState           : " + cfg.getValue(_JobID, "JobState", false) + Environment.NewLine;
                    tb_errorListe.Text += "CurrentStatusState : " + cfg.getValue(_JobID, "CurrentStatusState", false) + Environment.NewLine;
                    tb_errorListe.Text += "JobsAhead          : " + cfg.getValue(_JobID, "JobsAhead", false) + Environment.NewLine;
                    tb_errorListe.Text += "TimeStarted        : " + cfg.getValue(_JobID, "TimeStarted", false) + Environment.NewLine;
                    tb_errorListe.Text += "DiscsRemaining     : " + cfg.getValue(_JobID, "DiscsRemaining", false) + Environment.NewLine;
                    tb_errorListe.Text += "DiscsAhead         : " + cfg.getValue(_JobID, "DiscsAhead", false) + Environment.NewLine;
                    tb_errorListe.Text += "TimeCompleted      : " + cfg.getValue(_JobID, "TimeCompleted", false) + Environment.NewLine;
                    tb_errorListe.Text += "GoodDiscs          : " + cfg.getValue(_JobID, "GoodDiscs", false) + Environment.NewLine;
                    tb_errorListe.Text += "BadDiscs           : " + cfg.getValue(_JobID, "BadDiscs", false) + Environment.NewLine;
                    tb_errorListe.Text += "JobErrorString     : " + cfg.getValue(_JobID, "JobErrorString", false) + Environment.NewLine;
                    tb_errorListe.Text += "JobErrorNumber     : " + cfg.getValue(_JobID, "JobErrorNumber", false) + Environment.NewLine;
                    _Startzeit = cfg.getValue(_JobID, "TimeStarted",false);
                    _Endzeit = cfg.getValue(_JobID, "TimeCompleted", false);
                }
              
            }
            // Creating the object here reads StartForm.PTBurnPfad on the UI thread, and the worker
            // uses only this object's copies.
            Uebergabe ue = new Uebergabe();
            ue._Endzeit = _Endzeit;
            ue._Startzeit = _Startzeit;
            PTLogReader.RunWorkerAsync(ue);
            
            
        }
        
        /// <summary>
        /// BackgroundWorker raises this on the UI thread, so the text box can be set directly.
        /// </summary>
        private void PTLogReader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tb_ptBox.Text =(string) e.Result;
        }
        private void PTLogReader_DoWork(object sender, DoWorkEventArgs e)
        {
            Uebergabe ue = new Uebergabe();
            ue = (Uebergabe)e.Argument;
            string logGetext = "";
            try
            {
                // A start time that does not parse, for example "" when no robot matched, throws
                // into the outer catch, and the no-information text is shown.
                DateTime start = ZeitConvert(ue._Startzeit);
                DateTime end;
                try
                {
                    // If the completion time does not parse, for example while the job is still
                    // running, the window runs up to the current moment.
                    end = ZeitConvert(ue._Endzeit);
                }
                catch (Exception)
                {
                    end = DateTime.Now;
                }
                
                // If the log cannot be opened, the outer catch replaces the whole result with the
                // no-information text.
                StreamReader log = new StreamReader(ue.PtBurnPath+"\\Log\\PTLog.txt");
                string LogLine = "";
                while ((LogLine = log.ReadLine()) !=null)
                {
                    try
                    {
                        // Lines shorter than 19 characters or whose prefix does not parse throw
                        // here and are skipped without notice.
                        DateTime LogTime = ZeitConvert(LogLine.Substring(0,19));
                        // Both bounds are inclusive, so lines stamped exactly at the start or the
                        // end are kept. If no line matches, the result is an empty string and the
                        // lower box stays blank.
                        if ((DateTime.Compare(start, LogTime) <= 0) && (DateTime.Compare(LogTime, end) <= 0))
                        {
                            logGetext += LogLine + Environment.NewLine;
                        }
                    }
                    catch (Exception)
                    {}
                }
                log.Close();
                log.Dispose();
            }
            catch (Exception)
            {
                logGetext = sprache.JobError_NoInfomation;
            }
            e.Result = logGetext;
           
        }


        private void JobErrorFrm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Month is taken from characters 0–1, day from 3–4, year from 6–9, and hour, minute and
        /// second from 11–12, 14–15 and 17–18. Input that is too short, non-numeric fields or an
        /// impossible date throw, and every caller catches this.
        /// </summary>
        public DateTime ZeitConvert(string Zeit)
        {            
            return new DateTime((int)Convert.ToInt16(Zeit.Substring(6, 4)), (int)Convert.ToInt16(Zeit.Substring(0, 2)), (int)Convert.ToInt16(Zeit.Substring(3, 2)), (int)Convert.ToInt16(Zeit.Substring(11, 2)), (int)Convert.ToInt16(Zeit.Substring(14, 2)), (int)Convert.ToInt16(Zeit.Substring(17, 2)));
        }
    }

    class Uebergabe
    {
       public string _Startzeit = "";
       public string _Endzeit = "";
       /// <summary>
       /// Read from StartForm.PTBurnPfad each time an instance is created.
       /// </summary>
       public string PtBurnPath = StartForm.PTBurnPfad;
    }
}
