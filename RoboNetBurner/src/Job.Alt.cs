/*
 * Holds one burn job as read from a job file. Its public properties become the grid's columns, and
 * its status comes from the file's extension. JobFuellen fills the ID and fields first; after
 * that, SetStatus alone is called again when the same job shows up under a new extension.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RoboNetBurner
{
    class Job
    {
        public string JobID { get; set; }
        public string Copies { get; set; }
        public string Robotname { get; set; }
        public string ClientID { get; set; }
        public string Status { get; set; }
        
        public string JobTyp = "PrintJob";
        string Dateiname = "";
        string Endung = ".jrq";
        public void JobFuellen(string[] DateiInhalt,String _DateiName)
        {
        	 Dateiname = _DateiName;
        	 Endung = Path.GetExtension(Dateiname).ToLower();
        	 SetStatus(Endung);
        	  
        	 foreach (string zeile in DateiInhalt)
        	 {
        	 	// Keys match case-insensitively but need exactly one space on each side of '='.
        	 	// The value is lowercased too, e.g. 'ClientID = PC7' gives 'pc7'.
        	 	if (zeile.ToLower().StartsWith("robotname = "))
        	 	{
        	 		Robotname = zeile.ToLower().Replace("robotname = ","");
        	 	}	
        	 	if (zeile.ToLower().StartsWith("copies = "))
        	 	{
        	 		Copies = zeile.ToLower().Replace("copies = ","");
        	 	}
        	 	if (zeile.ToLower().StartsWith("clientid = "))
        	 	{
        	 		ClientID = zeile.ToLower().Replace("clientid = ","");
        	 	}	
        	 	if (zeile.ToLower().StartsWith("jobid = "))
        	 	{
        	 		JobID = zeile.ToLower().Replace("jobid = ","");
        	 	}	
        	 	
        	 	// Among data, audio and image lines the last match sets the type; if none matches,
        	 	// the type stays PrintJob.
        	 	if (zeile.ToLower().StartsWith("data = "))
        	 	{
        	 		JobTyp = "DatenJob";
        	 	}
        	 	if (zeile.ToLower().StartsWith("audiofile = "))
        	 	{
					JobTyp = "Audio";        	 		
        	 	}
        	 	if (zeile.ToLower().StartsWith("imagefile = "))
        	 	{
        	 		JobTyp = "Image";
        	 	}       	 		
        	 	
        	 	
        	 	// Checked after every line: until a jobid line is seen, the ID falls back to the
        	 	// file name minus its last four characters, e.g. A1.jrq gives A1. A later jobid
        	 	// line still overwrites it, and an empty file leaves JobID null.
        	 	if (JobID == "" || JobID == null)
        	 	{
        	 		FileInfo burnfilename = new FileInfo(Dateiname);
        	 		JobID = burnfilename.Name.Substring(0,(burnfilename.Name.Length - 4));
        	 	}   	   	 	
        	 }    			
        }
        
        /// <summary>
        /// Any other extension, including an empty one, gets the same status text as .jrq.
        /// </summary>
        public void SetStatus(String Endung)
        {
        	switch (Endung.ToLower())
        	{        			
        		case ".jrq":
        			Status = Resources.sprache.Jobs_jrq;
        			break;
        		case ".qrj":
        			Status = Resources.sprache.Jobs_qrj;
        			break;
        		case ".inp":
        			Status = Resources.sprache.Jobs_inp;
        			break;
        		case ".don":
        			Status = Resources.sprache.Jobs_don;
        			break;
        		case ".err":
        			Status = Resources.sprache.Jobs_err;
        			break;
        		default:
        			Status = Resources.sprache.Jobs_jrq;
        			break;
        	}
        }
    }
}
