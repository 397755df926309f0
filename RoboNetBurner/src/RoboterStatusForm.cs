/*
 * Wraps the RoboterStatus control in a form. The constructor sets the control up for one robot and
 * subscribes to its configuration-change event, which the form re-raises as RoboterFrmChangedEvent
 * with itself as sender. When the form loads, the last entry of its system menu is removed.
 * SetRobotKiosk passes the kiosk flag straight through to the control.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/*
 * Klasse: RoboterStatusForm.cs 
 * Programmfenster zur Steuerung und Visualisierung des Roboterzustands
 * Blendet das dll-Projekt RoboterStatus ein
 */
namespace RoboNetBurner
{
   public partial class RoboterStatusForm : RoboterStatus.IxnotorForm
   {
      /// <summary>
      /// Makes RemoveMenu read its position argument as a zero-based index rather than a command
      /// ID.
      /// </summary>
      private const int MF_BYPOSITION = 0x400;

      public event RoboterStatus.RoboterConfigChanged RoboterFrmChangedEvent;

      #region cTor+dTor
      public RoboterStatusForm(string _PTBurnPfad, string _RoboterName, string _RoboterTyp, string _RoboterIniFile, int _TimerTime)
      {
         InitializeComponent();
         this.roboterStatus1.DruckkonfigEinblenden = false;
         this.roboterStatus1.PTBurnPfad = _PTBurnPfad;
         this.roboterStatus1.RoboterName = _RoboterName;
         this.roboterStatus1.TimerTime = _TimerTime;
         roboterStatus1.XMLLaden();
         // Convert.ToInt16 throws if _RoboterTyp is not a number within short range, so the form
         // cannot be constructed.
         this.roboterStatus1.SetRobotType = Convert.ToInt16(_RoboterTyp);
         this.roboterStatus1.RoboterIniFile = _RoboterIniFile;
         this.roboterStatus1.TimerEnabled = true;

         //Ausgelöstes Event von Roboterstatus abfangen...
         this.roboterStatus1.RoboterConfigChangedEvent += new RoboterStatus.RoboterConfigChanged(roboterStatus1_RoboterConfigChangedEvent);
      }

      private void roboterStatus1_RoboterConfigChangedEvent(object sender, RoboterStatus.MyEventArgs e)
      {
         // The control's own event arguments are dropped, so subscribers always receive this fixed
         // message.
         OnRoboterFrmChangedEvent(new RoboterStatus.MyEventArgs("XML's neu einlesen"));
      }
      #endregion cTor+dTor
      #region properties
      /// <summary>
      /// Übergibt nach dem Auslesen des Robotertyps andere Funktionen an den RoboterControls (KioskMode)
      /// </summary>
      [System.ComponentModel.DesignerSerializationVisibilityAttribute
                           (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
      public bool SetRobotKiosk
      {
         get 
         { 
            return this.roboterStatus1.KioskModus; 
         }
         set { this.roboterStatus1.KioskModus = value;}
      }
      #endregion properties
      #region Double-Use
      [DllImport("User32")]
      private static extern int RemoveMenu(IntPtr hMenu, Int32 nPosition, Int32 wFlags);

      [DllImport("User32")]
      private static extern IntPtr GetSystemMenu(IntPtr hWnd, Boolean bRevert);

      [DllImport("User32")]
      private static extern int GetMenuItemCount(IntPtr hWnd);

      private void RoboterStatusForm_Load(object sender, EventArgs e)
      {
         IntPtr MyIntPtr = GetSystemMenu(this.Handle, false);
         int MyMenuCount = GetMenuItemCount(MyIntPtr);
         // Removes the last item, at index count minus one; with 7 items, index 6 is removed.
         RemoveMenu(MyIntPtr, MyMenuCount - 1, MF_BYPOSITION);
      }
      protected virtual void OnRoboterFrmChangedEvent(RoboterStatus.MyEventArgs e)
      {
         // With no subscribers the event is null, and this check keeps the call from throwing.
         if (RoboterFrmChangedEvent != null)
         {
            RoboterFrmChangedEvent(this, e);
         }
      }
      #endregion Double-Use
   }

}
