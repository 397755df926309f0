/*
 * Edits the list of label forms kept in the Labels folder under StartForm.PTBurnPfad. On load, a
 * default Labels.xml and standard.std are seeded from the Resources folder if needed, and the grid
 * is filled from the first table of Labels.xml. button2 copies a chosen .std file into the Labels
 * folder, and btn_add then appends a grid row holding its file name, the field count, the title
 * and the six field texts. btn_safe rebuilds an XML table from the grid, writes a CSV and a PTM
 * preview request for each row, saves Labels.xml and closes the form. The grid's column names are
 * the sprache strings, and both loading and saving look cells up by those names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using RoboNetBurner.Resources;

namespace RoboNetBurner
{
    public partial class FormulareFrm : RoboterStatus.IxnotorForm
    {
        private IContainer components;
        private DataGridView dataGridView1;
        private GroupBox GrpBox;
        private Button btn_add;
        private Button button2;
        /// <summary>
        /// Holds the full path of the .std file picked in button2_Click, or empty after a refusal
        /// or failure; btn_add_Click reads it.
        /// </summary>
        private TextBox tb_labelfrm;
        private Label label1;
        /// <summary>
        /// Number of input fields for the form; numericUpDown1_ValueChanged enables that many of
        /// the six field boxes.
        /// </summary>
        private NumericUpDown AnzFelder_UPDOWN;
        private Label label2;
        private TextBox tb_feld1;
        private Label lbl_feld1;
        private TextBox tb_feld5;
        private Label lbl_feld5;
        private TextBox tb_feld4;
        private Label lbl_feld4;
        private TextBox tb_feld3;
        private Label lbl_feld3;
        private TextBox tb_feld2;
        private Label lbl_feld2;
        private Button btn_safe;
        private Button button1;
        private TextBox tb_formulartitel;
        private Label lbl_beschreibgun;
        private HelpProvider helpProvider1;
        private TextBox tb_feld6;
        private Label lbl_feld6;

        public FormulareFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Field n is enabled when the value is greater than n−1. For example, a value of 3 enables
        /// fields 1 to 3 and disables fields 4 to 6, 0 disables all six, and any value of 6 or more
        /// enables all six.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (this.AnzFelder_UPDOWN.Value > 0M)
            {
                this.lbl_feld1.Enabled = true;
                this.tb_feld1.Enabled = true;
            }
            else
            {
                this.lbl_feld1.Enabled = false;
                this.tb_feld1.Enabled = false;
            }
            if (this.AnzFelder_UPDOWN.Value > 1M)
            {
                this.lbl_feld2.Enabled = true;
                this.tb_feld2.Enabled = true;
            }
            else
            {
                this.lbl_feld2.Enabled = false;
                this.tb_feld2.Enabled = false;
            }
            if (this.AnzFelder_UPDOWN.Value > 2M)
            {
                this.lbl_feld3.Enabled = true;
                this.tb_feld3.Enabled = true;
            }
            else
            {
                this.lbl_feld3.Enabled = false;
                this.tb_feld3.Enabled = false;
            }
            if (this.AnzFelder_UPDOWN.Value > 3M)
            {
                this.lbl_feld4.Enabled = true;
                this.tb_feld4.Enabled = true;
            }
            else
            {
                this.lbl_feld4.Enabled = false;
                this.tb_feld4.Enabled = false;
            }
            if (this.AnzFelder_UPDOWN.Value > 4M)
            {
                this.lbl_feld5.Enabled = true;
                this.tb_feld5.Enabled = true;
            }
            else
            {
                this.lbl_feld5.Enabled = false;
                this.tb_feld5.Enabled = false;
            }
            if (this.AnzFelder_UPDOWN.Value > 5M)
            {
                this.lbl_feld6.Enabled = true;
                this.tb_feld6.Enabled = true;
            }
            else
            {
                this.lbl_feld6.Enabled = false;
                this.tb_feld6.Enabled = false;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            
                FileDialog fileDialog = new OpenFileDialog();
                fileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                fileDialog.Filter = "Surething files (*.std)|*.std";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = fileDialog.FileName;
                    FileInfo stdFile = new FileInfo(fileDialog.FileName);
                    // Directories are compared case-insensitively. A file picked from inside the
                    // Labels folder is not copied: only a notice is shown, and tb_labelfrm keeps
                    // its previous text.
                    if (stdFile.DirectoryName.ToLower() != (StartForm.PTBurnPfad + "\\Labels").ToLower())
                    {
                        try
                        {
                            if (!System.IO.Directory.Exists(StartForm.PTBurnPfad + "\\Labels"))
                                System.IO.Directory.CreateDirectory(StartForm.PTBurnPfad + "\\Labels");
                            // File.Copy without overwrite throws when the target exists, so on Yes
                            // the old copy is deleted first.
                            if (File.Exists(StartForm.PTBurnPfad + "\\Labels\\" + stdFile.Name))
                            {
                                if (MessageBox.Show(sprache.MsgBox_FileExists, sprache.MsgBox_Warnung, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    File.Delete(StartForm.PTBurnPfad + "\\Labels\\" + stdFile.Name);
                                    File.Copy(fileName, StartForm.PTBurnPfad + "\\Labels\\" + stdFile.Name);
                                    this.tb_labelfrm.Text = fileDialog.FileName;
                                }
                                else
                                {
                                    MessageBox.Show(sprache.Formulare_Rename, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // Clearing the path makes btn_add_Click find no file, so no
                                    // row can be added for the refused file.
                                    this.tb_labelfrm.Text = "";
                                }
                            }
                            else
                            {
                                File.Copy(fileName, StartForm.PTBurnPfad + "\\Labels\\" + stdFile.Name);
                                this.tb_labelfrm.Text = fileDialog.FileName;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            this.tb_labelfrm.Text = "";
                        }
                    }
                    else
                        MessageBox.Show(sprache.Formulare_SamDir, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
           
        }

        /// <summary>
        /// A row is added only when tb_labelfrm names an existing file, and it stores just the file
        /// name, for example "front.std", which refers to the copy in the Labels folder. All six
        /// field texts are stored, including those in boxes the count has disabled. The values
        /// follow the column order set up in FormulareFrm_Load.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {


            string xyz = "";
            if (File.Exists(this.tb_labelfrm.Text))
            {
                FileInfo labelstd = new FileInfo(this.tb_labelfrm.Text);
                xyz = labelstd.Name;
                new DataSet();
                DataSet dataSource = (DataSet)this.dataGridView1.DataSource;
                this.dataGridView1.Rows.Add(xyz, this.AnzFelder_UPDOWN.Value.ToString(), this.tb_formulartitel.Text, 
                                            this.tb_feld1.Text, 
                                            this.tb_feld2.Text, 
                                            this.tb_feld3.Text, 
                                            this.tb_feld4.Text, 
                                            this.tb_feld5.Text, 
                                            this.tb_feld6.Text);
            }
        }

        /// <summary>
        /// Escape closes the form without saving the grid.
        /// </summary>
        private void FormulareFrm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();

        }

        private void FormulareFrm_Load(object sender, EventArgs e)
        {

            // Labels.xml is seeded from the Resources folder only when it is missing and the
            // resource exists. standard.std is copied only inside this branch, and only when
            // absent. CreateDirectory does nothing if the folder already exists.
            if (!File.Exists(StartForm.PTBurnPfad + "\\Labels\\Labels.xml") && File.Exists(Application.StartupPath + "\\Resources\\Labels.xml"))
            {
                Directory.CreateDirectory(StartForm.PTBurnPfad + "\\Labels");
                File.Copy(Application.StartupPath + "\\Resources\\Labels.xml", StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
                if (!File.Exists(StartForm.PTBurnPfad + "\\Labels\\standard.std"))
                    File.Copy(Application.StartupPath + "\\Resources\\standard.std", StartForm.PTBurnPfad + "\\Labels\\standard.std");
            }
            // A read-only Labels.xml could not be saved later by btn_safe_Click, so the user is
            // warned and the form is closed.
            if (File.Exists(StartForm.PTBurnPfad + "\\Labels\\Labels.xml") && (File.GetAttributes(StartForm.PTBurnPfad + "\\Labels\\Labels.xml") & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                MessageBox.Show(sprache.File_NotWriteable, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Close();
            }
            try
            {
                // Each column's name and header are both the sprache string, and btn_safe_Click
                // finds cells by these names, so the two lists must stay in the same order with
                // the same strings.
                this.dataGridView1.Columns.Add(sprache.Formulare_StdFile, sprache.Formulare_StdFile);
                this.dataGridView1.Columns.Add(sprache.Formulare_AnzahlEingabeFelder, sprache.Formulare_AnzahlEingabeFelder);
                this.dataGridView1.Columns.Add(sprache.Formulare_Beschreibung, sprache.Formulare_Beschreibung);
                this.dataGridView1.Columns.Add(sprache.Formulare_Feld1, sprache.Formulare_Feld1);
                this.dataGridView1.Columns.Add(sprache.Formulare_Feld2, sprache.Formulare_Feld2);
                this.dataGridView1.Columns.Add(sprache.Formulare_Feld3, sprache.Formulare_Feld3);
                this.dataGridView1.Columns.Add(sprache.Formulare_Feld4, sprache.Formulare_Feld4);
                this.dataGridView1.Columns.Add(sprache.Formulare_Feld5, sprache.Formulare_Feld5);
                this.dataGridView1.Columns.Add(sprache.Formulare_Feld6, sprache.Formulare_Feld6);
                // Column 2, the description, fills the remaining width of the grid.
                this.dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                DataSet xyz = new DataSet();
                // A missing or malformed file throws here and is reported by the catch below,
                // leaving the grid with its columns but no rows.
                xyz.ReadXml(StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
                if (xyz.Tables.Count > 0)
                foreach (DataRow row in xyz.Tables[0].Rows)
                {
                    // The first two values are read by column name, which must equal the current
                    // sprache strings as btn_safe_Click writes them, and the remaining seven by
                    // position 2 to 8. A row lacking any of these throws into the catch below, so
                    // the rows added before it stay in the grid.
                    this.dataGridView1.Rows.Add(row[sprache.Formulare_StdFile].ToString(), row[sprache.Formulare_AnzahlEingabeFelder].ToString(), row[2].ToString(), row[3].ToString(), row[4].ToString(), row[5].ToString(), row[6].ToString(), row[7].ToString(), row[8].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }

       }

        /// <summary>
        /// DataSet.WriteXml writes a root element Labels holding one Label element per row, with
        /// one child element per column named by its sprache string. This is the shape
        /// FormulareFrm_Load reads back.
        /// </summary>
        private void btn_safe_Click(object sender, EventArgs e)
        {
            DataSet dataSet = new DataSet();
            dataSet.DataSetName = "Labels";
            DataTable table = new DataTable();
            table.TableName = "Label";
            table.Columns.Add(sprache.Formulare_StdFile);
            table.Columns.Add(sprache.Formulare_AnzahlEingabeFelder);
            table.Columns.Add(sprache.Formulare_Beschreibung);
            table.Columns.Add(sprache.Formulare_Feld1);
            table.Columns.Add(sprache.Formulare_Feld2);
            table.Columns.Add(sprache.Formulare_Feld3);
            table.Columns.Add(sprache.Formulare_Feld4);
            table.Columns.Add(sprache.Formulare_Feld5);
            table.Columns.Add(sprache.Formulare_Feld6);
            // The last grid row is skipped; with the grid's default settings this is the empty row
            // for new entries.
            for (int i = 0; i < this.dataGridView1.Rows.Count - 1; ++i)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                // Convert.ToString turns a null cell into "", so rows without an .std file are
                // left out of the XML and get no CSV or PTM file.
                if (Convert.ToString(row.Cells[sprache.Formulare_StdFile].Value) == "")
                    continue;
                string StdFile = row.Cells[sprache.Formulare_StdFile].Value.ToString();
                // Empty cells hold null, and each one becomes "" so that string concatenation and
                // table.Rows.Add get a value.
                string AnzEingaben = (row.Cells[sprache.Formulare_AnzahlEingabeFelder].Value != null) ? row.Cells[sprache.Formulare_AnzahlEingabeFelder].Value.ToString() : "";
                string Beschreibung = (row.Cells[sprache.Formulare_Beschreibung].Value != null) ? row.Cells[sprache.Formulare_Beschreibung].Value.ToString() : "";
                string Feld1 = (row.Cells[sprache.Formulare_Feld1].Value != null) ? row.Cells[sprache.Formulare_Feld1].Value.ToString() : "";
                string Feld2 = (row.Cells[sprache.Formulare_Feld2].Value != null) ? row.Cells[sprache.Formulare_Feld2].Value.ToString() : "";
                string Feld3 = (row.Cells[sprache.Formulare_Feld3].Value != null) ? row.Cells[sprache.Formulare_Feld3].Value.ToString() : "";
                string Feld4 = (row.Cells[sprache.Formulare_Feld4].Value != null) ? row.Cells[sprache.Formulare_Feld4].Value.ToString() : "";
                string Feld5 = (row.Cells[sprache.Formulare_Feld5].Value != null) ? row.Cells[sprache.Formulare_Feld5].Value.ToString() : "";
                string Feld6 = (row.Cells[sprache.Formulare_Feld6].Value != null) ? row.Cells[sprache.Formulare_Feld6].Value.ToString() : "";
                table.Rows.Add(StdFile, AnzEingaben, Beschreibung, Feld1, Feld2, Feld3, Feld4, Feld5, Feld6);
                // The base name keeps its trailing dot so that extensions can be appended. For
                // example, "front.std" gives "front.", which then becomes front.CSV, front.PTM,
                // front.STD and front.JPG. Windows file names ignore case, so front.STD names the
                // copied front.std.
                string filename = Path.GetFileNameWithoutExtension(row.Cells[sprache.Formulare_StdFile].Value.ToString()) + ".";

                try
                {
                    using StreamWriter writer1 = new StreamWriter(StartForm.PTBurnPfad + "\\Labels\\" + filename + "CSV", false, Encoding.Default);
                    writer1.WriteLine(Feld1 + ";" + Feld2 + ";" + Feld3 + ";" + Feld4 + ";" + Feld5 + ";" + Feld6);
                    writer1.Close();

                    using StreamWriter writer2 = new StreamWriter(StartForm.PTBurnPfad + "\\" + filename + "PTM", false, Encoding.Default);
                    writer2.WriteLine("Message = GENERATE_PREVIEW");
                    writer2.WriteLine("PathFrom = " + StartForm.PTBurnPfad + "\\Labels\\" + filename + "STD");
                    writer2.WriteLine("PathTo = "+ StartForm.PTBurnPfad + "\\Labels\\" + filename + "JPG");
                    writer2.WriteLine("DPI = 200");
                    writer2.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }


            dataSet.Tables.Add(table);

            // When Labels.xml is read-only it is not written, but the CSV and PTM files above have
            // already been written.
            if (File.Exists(StartForm.PTBurnPfad + "\\Labels\\Labels.xml") && (File.GetAttributes(StartForm.PTBurnPfad + "\\Labels\\Labels.xml") & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                MessageBox.Show(sprache.File_NotWriteable, sprache.MsgBox_Warnung, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                dataSet.WriteXml(StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
            
            dataSet.Dispose();
            if (!File.Exists(StartForm.PTBurnPfad + "\\Labels\\Labels.xml"))
                File.Copy(Application.StartupPath + "\\Labels.xml", StartForm.PTBurnPfad + "\\Labels\\Labels.xml");
            // The form closes after a save attempt, whether or not the XML was written.
            this.Close();

        }

        /// <summary>
        /// Closes without saving, so grid changes since the last save are lost.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
