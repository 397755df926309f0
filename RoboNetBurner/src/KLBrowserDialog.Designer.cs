namespace RoboNetBurner
{
	partial class KLBrowserDialog
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btn_select;
		private System.Windows.Forms.Button btn_cancel;
		private Jam.Shell.ShellListView shellListView1;
		private Jam.Shell.ShellTreeView shellTreeView1;
		private Jam.Shell.ShellControlConnector shellControlConnector1;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.btn_select = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.shellListView1 = new Jam.Shell.ShellListView();
			this.shellControlConnector1 = new Jam.Shell.ShellControlConnector();
			this.shellTreeView1 = new Jam.Shell.ShellTreeView();
			((System.ComponentModel.ISupportInitialize)(this.shellListView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shellTreeView1)).BeginInit();
			this.SuspendLayout();
			// 
			// btn_select
			// 
			this.btn_select.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_select.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_select.Location = new System.Drawing.Point(634, 311);
			this.btn_select.Name = "btn_select";
			this.btn_select.Size = new System.Drawing.Size(75, 23);
			this.btn_select.TabIndex = 3;
			this.btn_select.Text = "&Speichern";
			this.btn_select.UseVisualStyleBackColor = true;
			this.btn_select.Click += new System.EventHandler(this.btn_select_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_cancel.Location = new System.Drawing.Point(732, 311);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 4;
			this.btn_cancel.Text = "&Abbruch";
			this.btn_cancel.UseVisualStyleBackColor = true;
			// 
			// shellListView1
			// 
			this.shellListView1.AllowColumnReorder = true;
			this.shellListView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.shellListView1.CheckBoxes = true;
			this.shellListView1.CopyMode = System.Windows.Forms.DragDropEffects.Copy;
			this.shellListView1.Filter = "";
			this.shellListView1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.shellListView1.FullRowSelect = true;
			this.shellListView1.IsDropTarget = false;
			this.shellListView1.LabelEdit = true;
			this.shellListView1.Location = new System.Drawing.Point(217, 0);
			this.shellListView1.Name = "shellListView1";
			this.shellListView1.Path = "C:\\Users\\user.IXNOTOR\\Desktop\\";
			this.shellListView1.ShellControlConnector = this.shellControlConnector1;
			this.shellListView1.ShowColorCompressed = System.Drawing.Color.Empty;
			this.shellListView1.ShowColorEncrypted = System.Drawing.Color.Empty;
			this.shellListView1.ShowItemToolTips = true;
			this.shellListView1.Size = new System.Drawing.Size(590, 290);
			this.shellListView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.shellListView1.SpecialFolder = Jam.Shell.ShellFolder.Desktop;
			this.shellListView1.TabIndex = 38;
			this.shellListView1.ThumbnailBorderColor = System.Drawing.Color.LightGray;
			this.shellListView1.ThumbnailSize = new System.Drawing.Size(96, 96);
			this.shellListView1.UseCompatibleStateImageBehavior = false;
			// 
			// shellControlConnector1
			// 
			this.shellControlConnector1.Enabled = true;
			// 
			// shellTreeView1
			// 
			this.shellTreeView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left)));
			this.shellTreeView1.ChangeDelay = 500;
			this.shellTreeView1.CheckBoxes = true;
			this.shellTreeView1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.shellTreeView1.LabelEdit = true;
			this.shellTreeView1.Location = new System.Drawing.Point(0, 0);
			this.shellTreeView1.Name = "shellTreeView1";
			this.shellTreeView1.RootedAt = Jam.Shell.ShellFolder.Desktop;
			this.shellTreeView1.RootedAtFileSystemFolder = "";
			this.shellTreeView1.SelectedPath = "";
			this.shellTreeView1.ShellControlConnector = this.shellControlConnector1;
			this.shellTreeView1.ShowColorCompressed = System.Drawing.Color.Empty;
			this.shellTreeView1.ShowColorEncrypted = System.Drawing.Color.Empty;
			this.shellTreeView1.ShowLines = false;
			this.shellTreeView1.Size = new System.Drawing.Size(211, 290);
			this.shellTreeView1.Sorted = true;
			this.shellTreeView1.SpecialFolder = Jam.Shell.ShellFolder.Desktop;
			this.shellTreeView1.TabIndex = 37;
			// 
			// KLBrowserDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(815, 348);
			this.Controls.Add(this.shellListView1);
			this.Controls.Add(this.shellTreeView1);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.btn_select);
            this.KeyPreview = true;
			this.Name = "KLBrowserDialog";
			this.ShowIcon = false;
			this.Text = "Select Files";
			this.Load += new System.EventHandler(this.KLBrowserDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KLBrowserDialog_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.shellListView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shellTreeView1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
