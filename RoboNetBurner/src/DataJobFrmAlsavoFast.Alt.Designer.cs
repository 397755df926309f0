namespace RoboNetBurner
{
    partial class DataJobFrmAlsavoFast
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.BtnStart = new DevComponents.DotNetBar.ButtonX();
            this.lbl_selectFolder = new System.Windows.Forms.Label();
            this.DatumsEingabe = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lbl_z2 = new System.Windows.Forms.Label();
            this.tb_QuellVerzeichnis = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_selectFiles = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_medientypen = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.DatumsEingabe)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new System.Drawing.Point(11, 50);
            this.treeView1.Margin = new System.Windows.Forms.Padding(2);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowLines = false;
            this.treeView1.ShowPlusMinus = false;
            this.treeView1.ShowRootLines = false;
            this.treeView1.Size = new System.Drawing.Size(246, 355);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // BtnStart
            // 
            this.BtnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnStart.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnStart.Location = new System.Drawing.Point(182, 453);
            this.BtnStart.Name = "BtnStart";
            this.BtnStart.Size = new System.Drawing.Size(75, 23);
            this.BtnStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnStart.TabIndex = 2;
            this.BtnStart.Text = "Starten";
            this.BtnStart.Click += new System.EventHandler(this.BtnStart_Click);
            // 
            // lbl_selectFolder
            // 
            this.lbl_selectFolder.AutoSize = true;
            this.lbl_selectFolder.Location = new System.Drawing.Point(12, 35);
            this.lbl_selectFolder.Name = "lbl_selectFolder";
            this.lbl_selectFolder.Size = new System.Drawing.Size(94, 13);
            this.lbl_selectFolder.TabIndex = 3;
            this.lbl_selectFolder.Text = "Ordner Auswählen";
            // 
            // DatumsEingabe
            // 
            this.DatumsEingabe.BackgroundStyle.Class = "DateTimeInputBackground";
            this.DatumsEingabe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DatumsEingabe.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.DatumsEingabe.ButtonDropDown.Visible = true;
            this.DatumsEingabe.IsPopupCalendarOpen = false;
            this.DatumsEingabe.Location = new System.Drawing.Point(83, 413);
            this.DatumsEingabe.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DatumsEingabe.MinDate = new System.DateTime(1950, 1, 1, 0, 0, 0, 0);
            this.DatumsEingabe.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DatumsEingabe.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.DatumsEingabe.MonthCalendar.ClearButtonVisible = true;
            this.DatumsEingabe.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.DatumsEingabe.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.DatumsEingabe.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.DatumsEingabe.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.DatumsEingabe.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.DatumsEingabe.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.DatumsEingabe.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DatumsEingabe.MonthCalendar.DisplayMonth = new System.DateTime(2015, 8, 1, 0, 0, 0, 0);
            this.DatumsEingabe.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.DatumsEingabe.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.DatumsEingabe.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.DatumsEingabe.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.DatumsEingabe.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.DatumsEingabe.MonthCalendar.TodayButtonVisible = true;
            this.DatumsEingabe.Name = "DatumsEingabe";
            this.DatumsEingabe.Size = new System.Drawing.Size(174, 20);
            this.DatumsEingabe.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.DatumsEingabe.TabIndex = 5;
            // 
            // lbl_z2
            // 
            this.lbl_z2.AutoSize = true;
            this.lbl_z2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_z2.Location = new System.Drawing.Point(12, 420);
            this.lbl_z2.Name = "lbl_z2";
            this.lbl_z2.Size = new System.Drawing.Size(65, 13);
            this.lbl_z2.TabIndex = 6;
            this.lbl_z2.Text = "Lieferdatum:";
            this.lbl_z2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tb_QuellVerzeichnis
            // 
            this.tb_QuellVerzeichnis.BackColor = System.Drawing.Color.White;
            this.tb_QuellVerzeichnis.Border.Class = "TextBoxBorder";
            this.tb_QuellVerzeichnis.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tb_QuellVerzeichnis.DisabledBackColor = System.Drawing.Color.White;
            this.tb_QuellVerzeichnis.ForeColor = System.Drawing.Color.Black;
            this.tb_QuellVerzeichnis.Location = new System.Drawing.Point(56, 12);
            this.tb_QuellVerzeichnis.Name = "tb_QuellVerzeichnis";
            this.tb_QuellVerzeichnis.PreventEnterBeep = true;
            this.tb_QuellVerzeichnis.ReadOnly = true;
            this.tb_QuellVerzeichnis.Size = new System.Drawing.Size(138, 20);
            this.tb_QuellVerzeichnis.TabIndex = 41;
            this.tb_QuellVerzeichnis.TabStop = false;
            // 
            // btn_selectFiles
            // 
            this.btn_selectFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_selectFiles.Location = new System.Drawing.Point(212, 12);
            this.btn_selectFiles.Name = "btn_selectFiles";
            this.btn_selectFiles.Size = new System.Drawing.Size(45, 20);
            this.btn_selectFiles.TabIndex = 40;
            this.btn_selectFiles.Text = "...";
            this.btn_selectFiles.UseVisualStyleBackColor = true;
            this.btn_selectFiles.Click += new System.EventHandler(this.btn_selectFiles_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "Stamm:";
            // 
            // cb_medientypen
            // 
            this.cb_medientypen.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cb_medientypen.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cb_medientypen.FormattingEnabled = true;
            this.cb_medientypen.Location = new System.Drawing.Point(15, 453);
            this.cb_medientypen.Name = "cb_medientypen";
            this.cb_medientypen.Size = new System.Drawing.Size(121, 21);
            this.cb_medientypen.TabIndex = 43;
            // 
            // DataJobFrmAlsavoFast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 483);
            this.Controls.Add(this.cb_medientypen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_QuellVerzeichnis);
            this.Controls.Add(this.btn_selectFiles);
            this.Controls.Add(this.DatumsEingabe);
            this.Controls.Add(this.lbl_z2);
            this.Controls.Add(this.lbl_selectFolder);
            this.Controls.Add(this.BtnStart);
            this.Controls.Add(this.treeView1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataJobFrmAlsavoFast";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "DataJobFrmAlsavoFast";
            this.Load += new System.EventHandler(this.DataJobFrmAlsavoFast_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataJobFrmAlsavoFast_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DatumsEingabe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private DevComponents.DotNetBar.ButtonX BtnStart;
        private System.Windows.Forms.Label lbl_selectFolder;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput DatumsEingabe;
        private System.Windows.Forms.Label lbl_z2;
        private DevComponents.DotNetBar.Controls.TextBoxX tb_QuellVerzeichnis;
        private System.Windows.Forms.Button btn_selectFiles;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_medientypen;
    }
}
