/*
 * File picker dialog: the tree and the list share one connector, and the select button copies the
 * connector's checked selection into ReturnListe before the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using Jam.Shell;
using Jam.Shell.Codeguru;
    

namespace RoboNetBurner
{
	public partial class KLBrowserDialog : RoboterStatus.IxnotorForm
	{
		public PathSelectionList ReturnListe;
		
	public KLBrowserDialog()
	{			
		InitializeComponent();
	}	

	private void btn_select_Click(object sender, System.EventArgs e)
	{
		String auswahl = shellControlConnector1.SelectionList.ToString();
		this.ReturnListe = shellControlConnector1.SelectionList;
		
		// An empty selection only shows a notice; ReturnListe has already been set, and the
		// button's OK result still applies.
		if (auswahl.Length == 0 )
		{
			MessageBox.Show("Nothing is currently checked.","Selectionlist");
			
		}


	}
		
	#region Tastendrücke	
	void KLBrowserDialog_KeyDown(object sender, KeyEventArgs e)
	{
		// KeyPreview lets the form see Escape before the focused control does.
		if( e.KeyData==Keys.Escape )
		{
			this.DialogResult=DialogResult.Cancel;
			this.Close();
		}
	}		
	#endregion		
    private void KLBrowserDialog_Load(object sender, EventArgs e)
    {
        this.Text = RoboNetBurner.Resources.sprache.dataJob_explorer_title;
    }
		
		
	}
}
