/*
 * Reads this setup's uninstall entry under LocalMachine, deletes every recorded file and shortcut
 * it can, and removes the entry. It then passes the files still in use and the program folders to
 * a shell command. That command waits before deleting them, so they can be removed after this
 * process has ended. RunUninstall builds both lists, and NachEndeLoeschen turns them into that
 * deferred command.
 */
using System.Diagnostics;
using Microsoft.Win32;

namespace RoboNetBurner.Setup.Logic;

/// <summary>
/// Entfernt, was das Setup installiert hat, laut seinem Deinstallationseintrag. Jobordner,
/// PTBurnServer und alle Jobdaten bleiben. Die letzten Dateien, auch dieses Setup, löscht ein
/// Prozess, der nach diesem endet.
/// </summary>
public class UninstallLogic
{
    public void RunUninstall()
    {
        string pfad = RegistryManager.UninstallPfad + "\\" + RegistryManager.EintragName;
        using RegistryKey? key = Registry.LocalMachine.OpenSubKey(pfad);
        // Without the entry nothing is known to be installed, so nothing is deleted, not even this
        // setup.
        if (key == null)
        {
            return;
        }
        // A missing InstallLocation gives "", which turns the PTBurnServer prefix into the
        // relative "PTBurnServer\".
        string installDir = key.GetValue("InstallLocation") as string ?? "";
        // The trailing separator limits the exclusion to files inside the PTBurnServer folder, so
        // a sibling such as "PTBurnServerX\a.exe" is still deleted.
        string ptBurnServer = Path.Combine(installDir, "PTBurnServer") + Path.DirectorySeparatorChar;
        var dateien = ((key.GetValue("Files") as string[]) ?? new string[0])
            .Where(d => !d.StartsWith(ptBurnServer, StringComparison.OrdinalIgnoreCase)).ToList();
        // Dieses Setup selbst geht erst, wenn der Prozess endet.
        string setup = typeof(UninstallLogic).Assembly.Location;
        // Full paths are compared, so this assembly is still recognised when its entry is written
        // differently or in another case.
        var zuletzt = dateien.Where(d => string.Equals(Path.GetFullPath(d), Path.GetFullPath(setup), StringComparison.OrdinalIgnoreCase)).ToList();
        // Shortcuts are deleted here as well, but they are not in dateien, so their folders are
        // never scheduled for removal.
        foreach (string datei in dateien.Concat((key.GetValue("Shortcuts") as string[]) ?? new string[0]).Except(zuletzt))
        {
            try
            {
                File.Delete(datei);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // Locked or protected files join the deferred list and are retried after this
                // process has ended.
                zuletzt.Add(datei); // in Benutzung
            }
        }
        // The entry is removed before the deferred deletion runs. The false argument means no
        // exception is thrown if the key is already gone.
        Registry.LocalMachine.DeleteSubKeyTree(pfad, false);

        // Die leer gewordenen Programmordner gehen mit den letzten Dateien.
        var ordner = dateien.Select(Path.GetDirectoryName).Distinct().OrderByDescending(o => o!.Length)
            .Where(o => !string.Equals(o, installDir.TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase)).ToList();
        // Longer paths come first, so nested folders are removed before their parents. Because rd
        // and rmdir only remove empty folders, a folder that still holds kept data, such as
        // PTBurnServer, stays.
        NachEndeLoeschen(zuletzt, ordner!);
    }

    private static void NachEndeLoeschen(List<string> dateien, List<string> ordner)
    {
        // The Unix command uses this id to poll until the process is gone.
        int pid = Process.GetCurrentProcess().Id;
        if (Environment.OSVersion.Platform == PlatformID.Unix)
        {
            // kill -0 only tests whether the process still exists. The loop checks once a second,
            // then runs rm -f for each file and rmdir for each folder, with rmdir errors
            // suppressed.
            string befehl = "while kill -0 " + pid + " 2>/dev/null; do sleep 1; done; "
                + string.Concat(dateien.Select(d => "rm -f '" + d + "'; "))
                + string.Concat(ordner.Select(o => "rmdir '" + o + "' 2>/dev/null; "));
            Process.Start(new ProcessStartInfo("/bin/sh", "-c \"" + befehl + "\"") { UseShellExecute = false });
        }
        else
        {
            // Windows waits a fixed three seconds instead of watching the process id. The &
            // chaining runs each del and rd whether or not the previous one failed.
            string befehl = "timeout /t 3 /nobreak > nul"
                + string.Concat(dateien.Select(d => " & del /f /q \"" + d + "\""))
                + string.Concat(ordner.Select(o => " & rd \"" + o + "\""));
            // The command runs without a window and is not waited on, so this process can end
            // right away.
            Process.Start(new ProcessStartInfo("cmd.exe", "/c " + befehl) { UseShellExecute = false, CreateNoWindow = true });
        }
    }
}
