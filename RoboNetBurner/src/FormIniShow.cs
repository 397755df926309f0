/*
 * Shows a robot's ini file in a multiline text box, with the robot name in the title. On load the
 * file is opened read-only with sharing that lets other processes keep writing or deleting it. If
 * the read fails with an IO or access error, a notice with the error message replaces the content.
 * Escape closes the window.
 */
using RoboterStatus;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace RoboNetBurner
{
	public class FormIniShow : IxnotorForm
	{
		private IContainer components = null;

		private TextBox textBox1;

		private string _RoboterIniFile = "";

		private string _RoboterName = "";

		public FormIniShow(string RoboterIniFile, string RoboterName)
		{
			this.InitializeComponent();
			this._RoboterIniFile = RoboterIniFile;
			this._RoboterName = RoboterName;
			this.Text = "Ini: " + this._RoboterName;
		}

		private void FormIniShow_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Escape arrives here even when the text box has focus, because KeyPreview is set.
			if (e.KeyChar == '\u001B')
			{
				this.Close();
			}
		}

		private void FormIniShow_Load(object sender, EventArgs e)
		{
			try
			{
				// Sharing ReadWrite and Delete lets the file be read while the robot still has it
				// open.
				using (FileStream fileStream = new FileStream(this._RoboterIniFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
				{
					using (StreamReader streamReader = new StreamReader(fileStream))
					{
						this.textBox1.Text = streamReader.ReadToEnd();
					}
				}
			}
			catch (IOException oException)
			{
				// Only these two exception types are turned into a notice; any other exception
				// propagates.
				this.textBox1.Text = "Die Ini-Datei kann gerade nicht gelesen werden: " + oException.Message;
			}
			catch (UnauthorizedAccessException unauthorizedAccessException)
			{
				this.textBox1.Text = "Die Ini-Datei kann gerade nicht gelesen werden: " + unauthorizedAccessException.Message;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormIniShow));
			this.textBox1 = new TextBox();
			this.SuspendLayout();
			this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.textBox1.Location = new System.Drawing.Point(12, 21);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(772, 496);
			this.textBox1.TabIndex = 0;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(796, 565);
			this.Controls.Add(this.textBox1);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.KeyPreview = true;
			this.Name = "FormIniShow";
			this.ShowInTaskbar = false;
			this.Text = "FormIniShow";
			this.Load += new EventHandler(this.FormIniShow_Load);
			this.KeyPress += new KeyPressEventHandler(this.FormIniShow_KeyPress);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
