/*
 * Defines a delegate type and event arguments that carry a single message string, used by
 * RoboterStatus when its configuration has been saved.
 */
namespace RoboterStatus
{
    public delegate void RoboterConfigChanged(object sender, MyEventArgs e);

    public class MyEventArgs : EventArgs
    {
        public MyEventArgs(string nachricht)
        {
            Nachricht = nachricht;
        }

        public string Nachricht { get; }
    }
}
