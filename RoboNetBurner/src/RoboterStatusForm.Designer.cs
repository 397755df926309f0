namespace RoboNetBurner
{
   partial class RoboterStatusForm
   {
      /// <summary>
      /// Erforderliche Designervariable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Verwendete Ressourcen bereinigen.
      /// </summary>
      /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Vom Windows Form-Designer generierter Code

      /// <summary>
      /// Erforderliche Methode für die Designerunterstützung.
      /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoboterStatusForm));
         this.roboterStatus1 = new RoboterStatus.RoboterStatus();
         this.SuspendLayout();
         // 
         // roboterStatus1
         // 
         resources.ApplyResources(this.roboterStatus1, "roboterStatus1");
         this.roboterStatus1.KioskModus = true;
         this.roboterStatus1.MaximumSize = new System.Drawing.Size(840, 620);
         this.roboterStatus1.Name = "roboterStatus1";
         this.roboterStatus1.PTBurnPfad = "";
         this.roboterStatus1.RoboterIniFile = "";
         this.roboterStatus1.RoboterName = "";
         this.roboterStatus1.SetRobotType = ((short)(1));
         this.roboterStatus1.TimerEnabled = false;
         // 
         // RoboterStatusForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.roboterStatus1);
         this.Name = "RoboterStatusForm";
         this.Load += new System.EventHandler(this.RoboterStatusForm_Load);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion

      private RoboterStatus.RoboterStatus roboterStatus1;
   }
}
