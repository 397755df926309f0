/*
 * Searches the machine-wide and then the per-user uninstall branch of the registry for an Inno
 * Setup entry that mentions RoboNetBurner, and returns its display name. The two constants also
 * give UninstallLogic the path to this setup's own uninstall entry.
 */
using Microsoft.Win32;

namespace RoboNetBurner.Setup.Logic;

/// <summary>
/// Der Deinstallationseintrag von RoboNetBurner und ältere Inno-Setup-Installationen.
/// </summary>
public static class RegistryManager
{
    internal const string UninstallPfad = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
    internal const string EintragName = "RoboNetBurner";

    /// <summary>
    /// Der Anzeigename einer älteren Inno-Setup-Installation von RoboNetBurner (Schlüssel "…_is1"), sonst null.
    /// </summary>
    public static string? DetectLegacyInnoInstallation()
    {
        // LocalMachine is searched before CurrentUser, so a machine-wide legacy installation is
        // reported when both branches hold one.
        foreach (RegistryKey basis in new[] { Registry.LocalMachine, Registry.CurrentUser })
        {
            // Each branch has its own try, so an unreadable LocalMachine key still lets the
            // CurrentUser branch be searched.
            try
            {
                using RegistryKey? uninstall = basis.OpenSubKey(UninstallPfad);
                if (uninstall == null)
                {
                    continue;
                }
                // Only subkeys whose names end in "_is1" are considered, ignoring case, so
                // "RoboNetBurner_IS1" also counts.
                foreach (string name in uninstall.GetSubKeyNames().Where(n => n.EndsWith("_is1", StringComparison.OrdinalIgnoreCase)))
                {
                    using RegistryKey? key = uninstall.OpenSubKey(name);
                    // If DisplayName is missing or not a string, the key name is used both for the
                    // match and as the result.
                    string anzeige = key?.GetValue("DisplayName") as string ?? name;
                    // A match in either the display name or the key name is enough, and the first
                    // match ends the whole search.
                    if (anzeige.IndexOf("RoboNetBurner", StringComparison.OrdinalIgnoreCase) >= 0
                        || name.IndexOf("RoboNetBurner", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return anzeige;
                    }
                }
            }
            catch (Exception ex) when (ex is System.Security.SecurityException || ex is UnauthorizedAccessException || ex is IOException)
            {
                // nicht lesbar: weiter mit dem nächsten Zweig
            }
        }
        // Reached when no branch held a match or every branch was unreadable.
        return null;
    }
}
