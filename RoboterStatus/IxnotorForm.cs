namespace RoboterStatus
{
    /// <summary>
    /// Grundform fast aller Fenster von RoboNetBurner und RobotWatcher.
    /// </summary>
    public class IxnotorForm : Form
    {
        public IxnotorForm()
        {
        }
    }
}
