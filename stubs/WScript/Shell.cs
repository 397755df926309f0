// STAND-IN: the Windows Script Host shell object ("WScript.Shell") that the Setup creates to make its
// Start-menu and desktop shortcuts. There is no COM here; Microsoft.VisualBasic.Interaction.CreateObject
// finds this class by its ProgId. A shortcut is written as a small text file naming its target.
using System.Runtime.InteropServices;

namespace WScript
{
    [ComVisible(true)]
    [ProgId("WScript.Shell")]
    public class Shell
    {
        public Shortcut CreateShortcut(string pfad) => new Shortcut { FullName = pfad };
    }

    [ComVisible(true)]
    public class Shortcut
    {
        public string FullName { get; set; }
        public string TargetPath { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";
        public string Description { get; set; } = "";

        public void Save()
        {
            File.WriteAllText(FullName, "[InternetShortcut]\r\nURL=file://" + TargetPath.Replace('\\', '/') + "\r\nWorkingDirectory="
                + WorkingDirectory + "\r\nDescription=" + Description + "\r\n");
        }
    }
}
