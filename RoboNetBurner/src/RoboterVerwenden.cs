/*
 * Plain data holder for how a robot is used, with no logic or validation.
 */
namespace RoboNetBurner
{
    public class RoboterVerwenden
    {
        public string RoboterName;
        public bool BeideBins=false;
        public string BIN = "x";
        public bool Kioskmode = false;
        public bool NutzePrintParameter = false;
        public int AnzahlDrives = 1;
    }
}
