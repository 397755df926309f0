/*
 * Applies the configured culture to the main thread when enabled, then opens the start window on
 * that thread.
 */
using System;
using System.Windows.Forms;

namespace RoboNetBurner
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (Properties.Settings.Default.UseLanguageSettings == true)
            { 
                // Neue Sprache festlegen aus Settings (bool)
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Properties.Settings.Default.Language);
                // Set before any form exists so formats and localized resources follow the
                // setting; an unknown culture name throws here.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Properties.Settings.Default.Language);
            }
            ApplicationConfiguration.Initialize();
            Application.Run(new StartForm());
        }
    }
}
