/*
 * Holds one parsed job file. Its public properties become the grid's columns, JobFuellen fills
 * them from the file's lines, and SetStatus maps a file extension to localized status text;
 * JobsFrm also calls SetStatus directly when a known job's file changes extension.
 */
using System;

namespace RoboNetBurner
{
    internal class Job
    {
        public Job()
        {
        }
        #region internal property

        /// <summary>
        /// A public field rather than a property, so automatic grid column generation, which binds
        /// properties, gives it no column.
        /// </summary>
        public string JobTyp = "PrintJob";

        public string JobID { get; set; }

        public string Copies { get; set; }

        public string Robotname { get; set; }

        public string ClientID { get; set; }

        public string Status { get; set; }
        #endregion

        #region privat,-property

        private string Dateiname = "";
        private string Endung = ".jrq";

        #endregion

        #region eigene Funktionen
        /// <summary>
        /// Each line is lowercased before matching and the prefix is removed from the lowercased
        /// line, so values come out lowercased too: a line JobID = ABC_1 gives abc_1. Keys need
        /// exactly one space on each side of the equals sign, and a later matching line overwrites
        /// an earlier one.
        /// </summary>
        public void JobFuellen(string[] DateiInhalt, string _DateiName)
        {
            this.Dateiname = _DateiName;
            this.Endung = System.IO.Path.GetExtension(this.Dateiname).ToLower();
            this.SetStatus(this.Endung);

            // Jobinhalt in die property setzen
            foreach (string DateiZeile in DateiInhalt)
            {
                if (DateiZeile.ToLower().StartsWith(@"robotname = "))
                {
                    this.Robotname = DateiZeile.ToLower().Replace(@"robotname = ", "");
                }


                if (DateiZeile.ToLower().StartsWith(@"copies = "))
                {
                    this.Copies = DateiZeile.ToLower().Replace(@"copies = ", "");
                }

                if (DateiZeile.ToLower().StartsWith(@"clientid = "))
                {
                    this.ClientID = DateiZeile.ToLower().Replace(@"clientid = ", "");
                }

                if (DateiZeile.ToLower().StartsWith(@"jobid = "))
                {
                    this.JobID = DateiZeile.ToLower().Replace(@"jobid = ", "");
                }


                // FileTyp analysieren
                if (DateiZeile.ToLower().StartsWith(@"data = "))
                {
                    // When several data, audiofile or imagefile lines appear, the last one in the
                    // file decides the type.
                    this.JobTyp = "DatenJob";
                }

                if (DateiZeile.ToLower().StartsWith(@"audiofile = "))
                {
                    this.JobTyp = "Audio";
                }

                if (DateiZeile.ToLower().StartsWith(@"imagefile = "))
                {
                    this.JobTyp = "Image";
                }
            }

            // Falls der JobName nicht im Inhalt war. aus dem Dateinamen ziehen.
            if (string.IsNullOrEmpty(this.JobID))
            {
                System.IO.FileInfo info = new System.IO.FileInfo(_DateiName);
                // Drops the last four characters, that is a dot and a three-letter extension:
                // C:\burn\Abc_2.jrq gives Abc_2, which keeps the file name's case.
                this.JobID = info.Name.Substring(0, info.Name.Length - 4);
            }


        }

        /// <summary>
        /// Unknown extensions, including an empty one, fall back to the .jrq text.
        /// </summary>
        public void SetStatus(string Endung)
        {
            switch (Endung.ToLower())
            {
                case @".jrq":
                    this.Status = Resources.sprache.Jobs_jrq;
                    break;
                case @".qrj":
                    this.Status = Resources.sprache.Jobs_qrj;
                    break;
                case @".inp":
                    this.Status = Resources.sprache.Jobs_inp;
                    break;
                case @".don":
                    this.Status = Resources.sprache.Jobs_don;
                    break;
                case @".err":
                    this.Status = Resources.sprache.Jobs_err;
                    break;
                default:
                    this.Status = Resources.sprache.Jobs_jrq;
                    break;
            }
        }

        #endregion
    }
}
