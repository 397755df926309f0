/*
 * Edits the list of disc label templates kept in Labels.xml inside the Labels subfolder of
 * StartForm.PTBurnPfad. On load, the XML is seeded from the application's Resources folder if it
 * is missing, nine grid columns are built from localized resource strings, and the grid is filled
 * from the XML's first table. The import button copies a .std file into the Labels folder, and the
 * add button then appends a grid row built from that file name, the field count, the description
 * and the six field texts. Saving rebuilds a DataSet from the grid, writes a .CSV field list and a
 * .PTM preview job for each row, overwrites Labels.xml unless it is read-only, and closes the
 * form. Column names serve as both cell keys and XML element names, so Load and btn_safe_Click
 * must use the same localized strings in the same order.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Text;
using RoboterStatus;
using RoboNetBurner.Resources;



namespace RoboNetBurner
{
    /// <summary>
    /// Zusammenfassung für Formulare.
    /// </summary>
    public class FormulareFrm : RoboterStatus.IxnotorForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// One row per template; the column order set in FormulareFrm_Load must match the object
        /// arrays added in btn_add_Click and in Load.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox GrpBox;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox tb_labelfrm;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Number of input fields, limited to 0 to 6 by the Maximum set in InitializeComponent; its
        /// value decides which field boxes are enabled.
        /// </summary>
        private System.Windows.Forms.NumericUpDown AnzFelder_UPDOWN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_feld1;
        private System.Windows.Forms.Label lbl_feld1;
        private System.Windows.Forms.TextBox tb_feld5;
        private System.Windows.Forms.Label lbl_feld5;
        private System.Windows.Forms.TextBox tb_feld4;
        private System.Windows.Forms.Label lbl_feld4;
        private System.Windows.Forms.TextBox tb_feld3;
        private System.Windows.Forms.Label lbl_feld3;
        private System.Windows.Forms.TextBox tb_feld2;
        private System.Windows.Forms.Label lbl_feld2;
        /// <summary>
        /// Disabled by FormulareFrm_Load when Labels.xml cannot be parsed.
        /// </summary>
        private System.Windows.Forms.Button btn_safe;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tb_formulartitel;
        private System.Windows.Forms.Label lbl_beschreibgun;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TextBox tb_feld6;
        private System.Windows.Forms.Label lbl_feld6;

        public FormulareFrm()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
        }

        /// <summary>
        /// Enables the first N label and textbox pairs, where N is the spinner value, and disables
        /// the rest; for example, a value of 3 enables fields 1 to 3 and disables 4 to 6. Disabled
        /// boxes keep their text, and btn_add_Click still reads all six boxes.
        /// </summary>
        private void AnzFelder_UPDOWN_ValueChanged(object sender, System.EventArgs e)
        {

            if (AnzFelder_UPDOWN.Value > 0)
            {
                lbl_feld1.Enabled = true;
                tb_feld1.Enabled = true;
            }
            else
            {
                {
                    lbl_feld1.Enabled = false;
                    tb_feld1.Enabled = false;
                }
            }

            if (AnzFelder_UPDOWN.Value > 1)
            {
                lbl_feld2.Enabled = true;
                tb_feld2.Enabled = true;
            }
            else
            {
                {
                    lbl_feld2.Enabled = false;
                    tb_feld2.Enabled = false;
                }
            }

            if (AnzFelder_UPDOWN.Value > 2)
            {
                lbl_feld3.Enabled = true;
                tb_feld3.Enabled = true;
            }
            else
            {
                {
                    lbl_feld3.Enabled = false;
                    tb_feld3.Enabled = false;
                }
            }

            if (AnzFelder_UPDOWN.Value > 3)
            {
                lbl_feld4.Enabled = true;
                tb_feld4.Enabled = true;
            }
            else
            {
                {
                    lbl_feld4.Enabled = false;
                    tb_feld4.Enabled = false;
                }
            }

            if (AnzFelder_UPDOWN.Value > 4)
            {
                lbl_feld5.Enabled = true;
                tb_feld5.Enabled = true;
            }
            else
            {
                {
                    lbl_feld5.Enabled = false;
                    tb_feld5.Enabled = false;
                }
            }

            if (AnzFelder_UPDOWN.Value > 5)
            {
                lbl_feld6.Enabled = true;
                tb_feld6.Enabled = true;
            }
            else
            {
                {
                    lbl_feld6.Enabled = false;
                    tb_feld6.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Lets the user choose a .std file and copies it into the Labels folder, leaving the
        /// original path in tb_labelfrm; btn_add_Click later uses only the file name from that
        /// path.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
             FileDialog fd = new OpenFileDialog();


             fd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
         
             fd.Filter = "Surething files (*.std)|*.std";
             if (fd.ShowDialog() == DialogResult.OK)
             {
                 string fn = fd.FileName;
                 FileInfo fi = new FileInfo(fd.FileName);
                 // Both paths are lower-cased, so the comparison ignores case; a file that is
                 // already in the Labels folder is not copied, and only a notice is shown.
                 if (fi.DirectoryName.ToLower() != (StartForm.PTBurnPfad + "\\Labels").ToLower())
                 {
                     try
                     {
                         if (!Directory.Exists(StartForm.PTBurnPfad + "\\Labels")) Directory.CreateDirectory(StartForm.PTBurnPfad + "\\Labels");
                         // When the name already exists, the user must confirm replacing it;
                         // declining clears tb_labelfrm, so a following add appends nothing.
                         if (File.Exists(StartForm.PTBurnPfad + "\\Labels\\" + fi.Name))
                         {
                             if (IxnotorDialog.Show(sprache.MsgBox_FileExists, sprache.MsgBox_Warnung, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                             {
                                 // The old file is deleted first because File.Copy without an
                                 // overwrite flag throws when the target exists.
                                 File.Delete(StartForm.PTBurnPfad + "\\Labels\\" + fi.Name);
                                 File.Copy(fn, StartForm.PTBurnPfad + "\\Labels\\" + fi.Name);
                                 tb_labelfrm.Text = fd.FileName;
                             }
                             else
                             {
                                 IxnotorDialog.Show(sprache.Formulare_Rename, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                 tb_labelfrm.Text = "";
                             }
                         }
                         else
                         {
                             File.Copy(fn, StartForm.PTBurnPfad + "\\Labels\\" + fi.Name);
                             tb_labelfrm.Text = fd.FileName;
                         }
                     }
                     catch (Exception ex)
                     {
                         IxnotorDialog.Show(ex.Message, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                         tb_labelfrm.Text = "";
                     }
                 }
                 else IxnotorDialog.Show(sprache.Formulare_SamDir, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Information);
             }
        }

        /// <summary>
        /// Appends a row only if the path in tb_labelfrm exists, storing the bare file name; for
        /// example, C:\x\cd.std with a count of 2 becomes the row "cd.std", "2", description,
        /// field1 to field6.
        /// </summary>
        private void btn_add_Click(object sender, System.EventArgs e)
        {
            string file = "";
            if (File.Exists(tb_labelfrm.Text))
            {
                FileInfo fi = new FileInfo(tb_labelfrm.Text);

                file = fi.Name;

                dataGridView1.Rows.Add(new object[] {file , 
                    AnzFelder_UPDOWN.Value.ToString(), tb_formulartitel.Text, tb_feld1.Text, tb_feld2.Text , 
                    tb_feld3.Text , tb_feld4.Text , tb_feld5.Text, tb_feld6.Text });
            }
        }

        /// <summary>
        /// Escape closes the form; this works from any child control because KeyPreview is set to
        /// true in InitializeComponent.
        /// </summary>
        private void FormulareFrm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void FormulareFrm_Load(object sender, System.EventArgs e)
        {

            //* Wenn Labels.xml nicht existiert, in den Data-Ordner der zertifizierten Labelvorlagen von PTBurn-net
            //* kopieren und für die Eingabefelder entsprechend eintragen.
            if (!File.Exists(StartForm.PTBurnPfad + "\\Labels\\Labels.xml") && File.Exists((Application.StartupPath + "\\Resources\\Labels.xml")))
            {
                // Seeds standard.std together with the XML, so the seeded list has a template file
                // to refer to. The Labels folder is created first, as on import; a standard.std
                // that is already there is kept.
                Directory.CreateDirectory(StartForm.PTBurnPfad + "\\Labels");
                File.Copy(Application.StartupPath + "\\Resources\\Labels.xml", StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
                if (!File.Exists(StartForm.PTBurnPfad + "\\Labels\\standard.std"))
                    File.Copy(Application.StartupPath + "\\Resources\\standard.std", StartForm.PTBurnPfad + "\\Labels\\standard.std");
            }

            // A read-only Labels.xml could not be saved, so the user is warned and the form is
            // asked to close. A missing one is reported by the read below.
            if (File.Exists(StartForm.PTBurnPfad + "\\Labels\\Labels.xml") && (File.GetAttributes(StartForm.PTBurnPfad + "\\Labels\\Labels.xml") & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                IxnotorDialog.Show(sprache.File_NotWriteable, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

            try
            {
                // Each column's name and header are the same localized string; btn_safe_Click
                // looks up cells by these names and uses them as the XML column names.
                dataGridView1.Columns.Add(sprache.Formulare_StdFile, sprache.Formulare_StdFile);
                dataGridView1.Columns.Add(sprache.Formulare_AnzahlEingabeFelder, sprache.Formulare_AnzahlEingabeFelder);
                dataGridView1.Columns.Add(sprache.Formulare_Beschreibung, sprache.Formulare_Beschreibung);
                dataGridView1.Columns.Add(sprache.Formulare_Feld1, sprache.Formulare_Feld1);
                dataGridView1.Columns.Add(sprache.Formulare_Feld2, sprache.Formulare_Feld2);
                dataGridView1.Columns.Add(sprache.Formulare_Feld3, sprache.Formulare_Feld3);
                dataGridView1.Columns.Add(sprache.Formulare_Feld4, sprache.Formulare_Feld4);
                dataGridView1.Columns.Add(sprache.Formulare_Feld5, sprache.Formulare_Feld5);
                dataGridView1.Columns.Add(sprache.Formulare_Feld6, sprache.Formulare_Feld6);
                // Column 2 holds the description and takes up the remaining width.
                dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView1.Columns[2].MinimumWidth = 150;
                DataSet ds = new DataSet();

                // ReadXml infers the schema from the file; the rows of Tables[0] are the repeated
                // template elements. Each value is fetched through LabelDetails.Wert, keyed by the
                // same localized name, in grid column order. A list saved without templates reads
                // back without any table.
                ds.ReadXml(StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
                if (ds.Tables.Count > 0)
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {

                    dataGridView1.Rows.Add(new object[] {LabelDetails.Wert(dr, sprache.Formulare_StdFile), 
                        LabelDetails.Wert(dr, sprache.Formulare_AnzahlEingabeFelder), LabelDetails.Wert(dr, sprache.Formulare_Beschreibung), 
                        LabelDetails.Wert(dr, sprache.Formulare_Feld1), LabelDetails.Wert(dr, sprache.Formulare_Feld2) , 
                        LabelDetails.Wert(dr, sprache.Formulare_Feld3) , LabelDetails.Wert(dr, sprache.Formulare_Feld4) , 
                        LabelDetails.Wert(dr, sprache.Formulare_Feld5), LabelDetails.Wert(dr, sprache.Formulare_Feld6) });
                }
            }
            catch (Exception ex)
            {
                // Saving is blocked so that a grid left empty by the failed read cannot overwrite
                // the existing templates.
                this.btn_safe.Enabled = false;
                IxnotorDialog.Show("Die Druckvorlagen (Labels.xml) konnten nicht gelesen werden. " +
                    "Speichern ist gesperrt, damit keine Vorlagen verloren gehen.\r\n\r\n" + ex.Message,
                    sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


        }

        // Anhand der Angaben im Formular werden die xx.CSV Dateien erzeugt
        private void btn_safe_Click(object sender, System.EventArgs e)
        {
            DataSet ds = new DataSet();
            ds.DataSetName = "Labels";
         
            DataTable dt = new DataTable();
            dt.TableName = "Label";

            
            dt.Columns.Add(sprache.Formulare_StdFile);
            dt.Columns.Add(sprache.Formulare_AnzahlEingabeFelder);
            dt.Columns.Add(sprache.Formulare_Beschreibung);
            dt.Columns.Add(sprache.Formulare_Feld1);
            dt.Columns.Add(sprache.Formulare_Feld2);
            dt.Columns.Add(sprache.Formulare_Feld3);
            dt.Columns.Add(sprache.Formulare_Feld4);
            dt.Columns.Add(sprache.Formulare_Feld5);
            dt.Columns.Add(sprache.Formulare_Feld6);
           

            // Count-1 skips the grid's trailing new-row placeholder; for example, three templates
            // give a Count of 4, and the loop runs for i = 0 to 2.
            for (int i = 0; i < (dataGridView1.Rows.Count-1); i++)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                // A row typed into the grid without a template file is no template (btn_add adds
                // none without a file), so it is not saved.
                if (Convert.ToString(row.Cells[sprache.Formulare_StdFile].Value) == "")
                    continue;
                string StdFile = row.Cells[sprache.Formulare_StdFile].Value.ToString();
                // Except for StdFile, a null cell becomes an empty string, so untouched cells are
                // saved as empty values.
                string AnzFelder = (row.Cells[sprache.Formulare_AnzahlEingabeFelder].Value != null) ? row.Cells[sprache.Formulare_AnzahlEingabeFelder].Value.ToString() : "";
                string Beschreibung = (row.Cells[sprache.Formulare_Beschreibung].Value != null) ? row.Cells[sprache.Formulare_Beschreibung].Value.ToString() : "";
                string Feld1 = (row.Cells[sprache.Formulare_Feld1].Value != null) ? row.Cells[sprache.Formulare_Feld1].Value.ToString() : "";
                string Feld2 = (row.Cells[sprache.Formulare_Feld2].Value != null) ? row.Cells[sprache.Formulare_Feld2].Value.ToString() : "";
                string Feld3 = (row.Cells[sprache.Formulare_Feld3].Value != null) ? row.Cells[sprache.Formulare_Feld3].Value.ToString() : "";
                string Feld4 = (row.Cells[sprache.Formulare_Feld4].Value != null) ? row.Cells[sprache.Formulare_Feld4].Value.ToString() : "";
                string Feld5 = (row.Cells[sprache.Formulare_Feld5].Value != null) ? row.Cells[sprache.Formulare_Feld5].Value.ToString() : "";
             
                string Feld6 = (row.Cells[sprache.Formulare_Feld6].Value != null) ? row.Cells[sprache.Formulare_Feld6].Value.ToString() : "";


                // The argument order matches the order in which the columns of dt were added.
                dt.Rows.Add(StdFile, AnzFelder, Beschreibung, Feld1, Feld2, Feld3, Feld4, Feld5, Feld6);

                // Keeps the trailing dot after removing the extension: "cd.std" becomes "cd.", so
                // the files below are named cd.CSV, cd.PTM, cd.STD and cd.jpg (the name the job
                // forms look for).
                string shortstdname = Path.GetFileNameWithoutExtension(StdFile) + ".";
                try
                {
                    // Overwrites the CSV with a single line holding all six field texts joined by
                    // semicolons, whatever the field count; for example, fields A and B with the
                    // rest empty give "A;B;;;;".
                    using StreamWriter sw = new StreamWriter(StartForm.PTBurnPfad + "\\Labels\\" + shortstdname + "CSV", false, PtburnText.Ansi);
                    sw.WriteLine(Feld1 + ";" + Feld2 + ";" + Feld3 + ";" + Feld4 + ";" + Feld5 + ";" + Feld6);
                    sw.Close();
					// The preview job is written to the base folder, not to Labels: key = value
					// lines that ask for a 200 DPI JPG of the template's .STD file, placed next to
					// it in Labels.
					using StreamWriter swp = new StreamWriter(StartForm.PTBurnPfad + "\\" + shortstdname + "PTM", false, PtburnText.Ansi);
					swp.WriteLine("Message = GENERATE_PREVIEW");
					swp.WriteLine("PathFrom = " + StartForm.PTBurnPfad + "\\Labels\\" + shortstdname + "STD");
					swp.WriteLine("PathTo = " + StartForm.PTBurnPfad + "\\Labels\\" + shortstdname + "jpg");
					swp.WriteLine("DPI = 200");
					swp.Close();
	            }
                catch (Exception ex)
                {
                    IxnotorDialog.Show(ex.Message, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // The table is attached only after the loop; WriteXml uses "Labels" as the root
            // element and "Label" for each row.
            ds.Tables.Add(dt);


            // Seeds Labels.xml again if it is missing at save time, using the same check as
            // FormulareFrm_Load.
            if (!File.Exists(StartForm.PTBurnPfad + "\\Labels\\Labels.xml") && File.Exists((Application.StartupPath + "\\Resources\\Labels.xml")))
            {
                File.Copy(Application.StartupPath + "\\Resources\\Labels.xml", StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
            }

            // If the file is read-only, an error is shown and the XML is not written; CSV and PTM
            // files already written stay, and the form still closes below.
            if (File.Exists(StartForm.PTBurnPfad + "\\Labels\\Labels.xml")
                && (File.GetAttributes(StartForm.PTBurnPfad + "\\Labels\\Labels.xml") & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                IxnotorDialog.Show(sprache.File_NotWriteable, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Replaces the whole file with the grid contents, so rows deleted from the grid
                // are gone from the XML.
                ds.WriteXml(StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
            }
            ds.Dispose();


            this.Close();
        }

        /// <summary>
        /// Closes without saving, so any grid edits are discarded.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only when Dispose() is called from code, and only then are the
            // designer components released.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormulareFrm));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.GrpBox = new System.Windows.Forms.GroupBox();
            this.tb_feld6 = new System.Windows.Forms.TextBox();
            this.lbl_feld6 = new System.Windows.Forms.Label();
            this.tb_formulartitel = new System.Windows.Forms.TextBox();
            this.lbl_beschreibgun = new System.Windows.Forms.Label();
            this.tb_feld1 = new System.Windows.Forms.TextBox();
            this.lbl_feld1 = new System.Windows.Forms.Label();
            this.tb_feld5 = new System.Windows.Forms.TextBox();
            this.lbl_feld5 = new System.Windows.Forms.Label();
            this.tb_feld4 = new System.Windows.Forms.TextBox();
            this.lbl_feld4 = new System.Windows.Forms.Label();
            this.tb_feld3 = new System.Windows.Forms.TextBox();
            this.lbl_feld3 = new System.Windows.Forms.Label();
            this.tb_feld2 = new System.Windows.Forms.TextBox();
            this.lbl_feld2 = new System.Windows.Forms.Label();
            this.AnzFelder_UPDOWN = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.tb_labelfrm = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_safe = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.GrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AnzFelder_UPDOWN)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Name = "dataGridView1";
            this.helpProvider1.SetShowHelp(this.dataGridView1, ((bool)(resources.GetObject("dataGridView1.ShowHelp"))));
            // 
            // GrpBox
            // 
            this.GrpBox.Controls.Add(this.tb_feld6);
            this.GrpBox.Controls.Add(this.lbl_feld6);
            this.GrpBox.Controls.Add(this.tb_formulartitel);
            this.GrpBox.Controls.Add(this.lbl_beschreibgun);
            this.GrpBox.Controls.Add(this.tb_feld1);
            this.GrpBox.Controls.Add(this.lbl_feld1);
            this.GrpBox.Controls.Add(this.tb_feld5);
            this.GrpBox.Controls.Add(this.lbl_feld5);
            this.GrpBox.Controls.Add(this.tb_feld4);
            this.GrpBox.Controls.Add(this.lbl_feld4);
            this.GrpBox.Controls.Add(this.tb_feld3);
            this.GrpBox.Controls.Add(this.lbl_feld3);
            this.GrpBox.Controls.Add(this.tb_feld2);
            this.GrpBox.Controls.Add(this.lbl_feld2);
            this.GrpBox.Controls.Add(this.AnzFelder_UPDOWN);
            this.GrpBox.Controls.Add(this.label2);
            this.GrpBox.Controls.Add(this.button2);
            this.GrpBox.Controls.Add(this.tb_labelfrm);
            this.GrpBox.Controls.Add(this.label1);
            this.GrpBox.Controls.Add(this.btn_add);
            resources.ApplyResources(this.GrpBox, "GrpBox");
            this.GrpBox.Name = "GrpBox";
            this.helpProvider1.SetShowHelp(this.GrpBox, ((bool)(resources.GetObject("GrpBox.ShowHelp"))));
            this.GrpBox.TabStop = false;
            // 
            // tb_feld6
            // 
            resources.ApplyResources(this.tb_feld6, "tb_feld6");
            this.tb_feld6.Name = "tb_feld6";
            this.helpProvider1.SetShowHelp(this.tb_feld6, ((bool)(resources.GetObject("tb_feld6.ShowHelp"))));
            // 
            // lbl_feld6
            // 
            resources.ApplyResources(this.lbl_feld6, "lbl_feld6");
            this.lbl_feld6.Name = "lbl_feld6";
            this.helpProvider1.SetShowHelp(this.lbl_feld6, ((bool)(resources.GetObject("lbl_feld6.ShowHelp"))));
            // 
            // tb_formulartitel
            // 
            resources.ApplyResources(this.tb_formulartitel, "tb_formulartitel");
            this.tb_formulartitel.Name = "tb_formulartitel";
            this.helpProvider1.SetShowHelp(this.tb_formulartitel, ((bool)(resources.GetObject("tb_formulartitel.ShowHelp"))));
            // 
            // lbl_beschreibgun
            // 
            resources.ApplyResources(this.lbl_beschreibgun, "lbl_beschreibgun");
            this.lbl_beschreibgun.Name = "lbl_beschreibgun";
            this.helpProvider1.SetShowHelp(this.lbl_beschreibgun, ((bool)(resources.GetObject("lbl_beschreibgun.ShowHelp"))));
            // 
            // tb_feld1
            // 
            resources.ApplyResources(this.tb_feld1, "tb_feld1");
            this.tb_feld1.Name = "tb_feld1";
            this.helpProvider1.SetShowHelp(this.tb_feld1, ((bool)(resources.GetObject("tb_feld1.ShowHelp"))));
            // 
            // lbl_feld1
            // 
            resources.ApplyResources(this.lbl_feld1, "lbl_feld1");
            this.lbl_feld1.Name = "lbl_feld1";
            this.helpProvider1.SetShowHelp(this.lbl_feld1, ((bool)(resources.GetObject("lbl_feld1.ShowHelp"))));
            // 
            // tb_feld5
            // 
            resources.ApplyResources(this.tb_feld5, "tb_feld5");
            this.tb_feld5.Name = "tb_feld5";
            this.helpProvider1.SetShowHelp(this.tb_feld5, ((bool)(resources.GetObject("tb_feld5.ShowHelp"))));
            // 
            // lbl_feld5
            // 
            resources.ApplyResources(this.lbl_feld5, "lbl_feld5");
            this.lbl_feld5.Name = "lbl_feld5";
            this.helpProvider1.SetShowHelp(this.lbl_feld5, ((bool)(resources.GetObject("lbl_feld5.ShowHelp"))));
            // 
            // tb_feld4
            // 
            resources.ApplyResources(this.tb_feld4, "tb_feld4");
            this.tb_feld4.Name = "tb_feld4";
            this.helpProvider1.SetShowHelp(this.tb_feld4, ((bool)(resources.GetObject("tb_feld4.ShowHelp"))));
            // 
            // lbl_feld4
            // 
            resources.ApplyResources(this.lbl_feld4, "lbl_feld4");
            this.lbl_feld4.Name = "lbl_feld4";
            this.helpProvider1.SetShowHelp(this.lbl_feld4, ((bool)(resources.GetObject("lbl_feld4.ShowHelp"))));
            // 
            // tb_feld3
            // 
            resources.ApplyResources(this.tb_feld3, "tb_feld3");
            this.tb_feld3.Name = "tb_feld3";
            this.helpProvider1.SetShowHelp(this.tb_feld3, ((bool)(resources.GetObject("tb_feld3.ShowHelp"))));
            // 
            // lbl_feld3
            // 
            resources.ApplyResources(this.lbl_feld3, "lbl_feld3");
            this.lbl_feld3.Name = "lbl_feld3";
            this.helpProvider1.SetShowHelp(this.lbl_feld3, ((bool)(resources.GetObject("lbl_feld3.ShowHelp"))));
            // 
            // tb_feld2
            // 
            resources.ApplyResources(this.tb_feld2, "tb_feld2");
            this.tb_feld2.Name = "tb_feld2";
            this.helpProvider1.SetShowHelp(this.tb_feld2, ((bool)(resources.GetObject("tb_feld2.ShowHelp"))));
            // 
            // lbl_feld2
            // 
            resources.ApplyResources(this.lbl_feld2, "lbl_feld2");
            this.lbl_feld2.Name = "lbl_feld2";
            this.helpProvider1.SetShowHelp(this.lbl_feld2, ((bool)(resources.GetObject("lbl_feld2.ShowHelp"))));
            // 
            // AnzFelder_UPDOWN
            // 
            resources.ApplyResources(this.AnzFelder_UPDOWN, "AnzFelder_UPDOWN");
            this.AnzFelder_UPDOWN.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.AnzFelder_UPDOWN.Name = "AnzFelder_UPDOWN";
            this.helpProvider1.SetShowHelp(this.AnzFelder_UPDOWN, ((bool)(resources.GetObject("AnzFelder_UPDOWN.ShowHelp"))));
            this.AnzFelder_UPDOWN.ValueChanged += new System.EventHandler(this.AnzFelder_UPDOWN_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.helpProvider1.SetShowHelp(this.button2, ((bool)(resources.GetObject("button2.ShowHelp"))));
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // tb_labelfrm
            // 
            this.helpProvider1.SetHelpKeyword(this.tb_labelfrm, resources.GetString("tb_labelfrm.HelpKeyword"));
            this.helpProvider1.SetHelpString(this.tb_labelfrm, resources.GetString("tb_labelfrm.HelpString"));
            resources.ApplyResources(this.tb_labelfrm, "tb_labelfrm");
            this.tb_labelfrm.Name = "tb_labelfrm";
            this.helpProvider1.SetShowHelp(this.tb_labelfrm, ((bool)(resources.GetObject("tb_labelfrm.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // btn_add
            // 
            resources.ApplyResources(this.btn_add, "btn_add");
            this.btn_add.Name = "btn_add";
            this.helpProvider1.SetShowHelp(this.btn_add, ((bool)(resources.GetObject("btn_add.ShowHelp"))));
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_safe
            // 
            resources.ApplyResources(this.btn_safe, "btn_safe");
            this.btn_safe.Name = "btn_safe";
            this.btn_safe.Tag = "primary";
            this.helpProvider1.SetShowHelp(this.btn_safe, ((bool)(resources.GetObject("btn_safe.ShowHelp"))));
            this.btn_safe.UseVisualStyleBackColor = true;
            this.btn_safe.Click += new System.EventHandler(this.btn_safe_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.helpProvider1.SetShowHelp(this.button1, ((bool)(resources.GetObject("button1.ShowHelp"))));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // FormulareFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btn_safe);
            this.Controls.Add(this.GrpBox);
            this.Controls.Add(this.dataGridView1);
            this.KeyPreview = true;
            this.Name = "FormulareFrm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FormulareFrm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormulareFrm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.GrpBox.ResumeLayout(false);
            this.GrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AnzFelder_UPDOWN)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
