/*
 * Installs the chosen parts on a pool thread. Each part is a folder of the zip at
 * InstallOptions.PayloadPfad, extracted into its own target directory. After that the code may
 * start the PTBurn setup, grant rights on the install folder, create shortcuts and write an
 * uninstall entry under HKLM. Every extracted file and the copied setup program are recorded in
 * _dateien. That list and the shortcut paths are stored in the uninstall entry, so the entry has
 * to be written after all of them exist. Warnings is filled on the worker thread; read it only
 * after the task from InstallAsync has completed.
 */
using System.Diagnostics;
using System.IO.Compression;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;

namespace RoboNetBurner.Setup.Logic;

/// <summary>
/// Installiert die gewählten Teile aus dem Installationspaket. Läuft außerhalb des UI-Threads und
/// meldet jeden Schritt einmal. Ein fehlender Teil oder ein Schritt, den die Plattform verweigert,
/// wird eine Zeile in Warnings; jeder andere Fehler bricht die Installation ab.
/// </summary>
public class InstallLogic
{
    /// <summary>
    /// File name of the setup copy placed in the program folder; the uninstall string calls it with
    /// /uninstall.
    /// </summary>
    internal const string SetupName = "RoboNetBurnerSetup.exe";

    private readonly InstallOptions _options;
    private readonly IProgress<(int Percent, string Label)> _progress;
    /// <summary>
    /// Full paths of all extracted files plus the setup copy, in the order they were written.
    /// </summary>
    private readonly List<string> _dateien = new List<string>();

    public InstallLogic(InstallOptions options, IProgress<(int Percent, string Label)> progress)
    {
        _options = options;
        _progress = progress;
    }

    public List<string> Warnings { get; } = new List<string>();

    public Task InstallAsync() => Task.Run(Installieren);

    private void Installieren()
    {
        var o = _options;
        var teile = new List<(bool Gewaehlt, string Ordner, string Ziel)>
        {
            (o.InstallRoboNetBurner, "RoboNetBurner", o.ProgramDir),
            (o.InstallCalibrate, "Calibrate", Path.Combine(o.InstallDir, "Calibrate")),
            (o.InstallPtBurnFiles, "PTBurnServer", Path.Combine(o.InstallDir, "PTBurnServer")),
            (o.InstallH, "RoboNetBurnerH", Path.Combine(o.InstallDir, "RoboNetBurnerH")),
            (o.InstallWatcher, "RobotWatcher", Path.Combine(o.InstallDir, "RobotWatcher")),
            (o.InstallLocalJob, "LocalJob", Path.Combine(o.InstallDir, "LocalJob")),
        };
        // Five fixed steps plus one for each chosen part. With three parts chosen, schritte is 8
        // and Melde is called 8 times, reporting 12, 25, 37 … 100 percent. The counter is
        // incremented before the division, so the last report is exactly 100.
        int schritte = teile.Count(t => t.Gewaehlt) + 5, schritt = 0;
        void Melde(string text) => _progress.Report((100 * ++schritt / schritte, text));

        Melde("Öffne das Installationspaket");
        Directory.CreateDirectory(o.InstallDir);
        // The archive is opened once for all parts and closed before the later steps. A missing or
        // unreadable package throws and stops the whole installation.
        using (ZipArchive zip = ZipFile.OpenRead(InstallOptions.PayloadPfad))
        {
            foreach (var teil in teile.Where(t => t.Gewaehlt))
            {
                Melde("Installiere " + teil.Ordner + " nach " + teil.Ziel);
                Entpacken(zip, teil.Ordner, teil.Ziel);
            }
        }

        Melde("PTBurn-Setup und Rechte");
        if (o.StartPtBurnSetup)
        {
            PtBurnSetupStarten();
        }
        if (o.GrantRights)
        {
            RechteVergeben();
        }

        Melde("Verknüpfungen");
        var verknuepfungen = new List<string>();
        string programm = Path.Combine(o.ProgramDir, "RoboNetBurner.exe");
        if (o.CreateStartMenu)
        {
            Verknuepfung(Environment.GetFolderPath(Environment.SpecialFolder.Programs), programm, verknuepfungen);
        }
        if (o.CreateDesktopIcon)
        {
            Verknuepfung(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), programm, verknuepfungen);
        }

        Melde("Deinstallation einrichten");
        // ProgramDir only exists after extraction if RoboNetBurner itself was chosen, so it is
        // created here before the copy.
        Directory.CreateDirectory(o.ProgramDir);
        string setup = Path.Combine(o.ProgramDir, SetupName);
        // Overwrites an earlier copy, so installing again replaces the setup program left by a
        // previous run.
        File.Copy(typeof(InstallLogic).Assembly.Location, setup, true);
        _dateien.Add(setup);
        // Must come last, because the entry stores _dateien and the shortcut list as they stand at
        // this point.
        EintragSchreiben(setup, verknuepfungen);
        Melde("Fertig");
    }

    /// <summary>Entpackt den Ordner <paramref name="ordner"/> des Pakets nach <paramref name="ziel"/>.</summary>
    private void Entpacken(ZipArchive zip, string ordner, string ziel)
    {
        // The trailing slash stops "RoboNetBurner" from also matching the entries of
        // "RoboNetBurnerH". Because the comparison ignores case and backslashes become slashes,
        // "robonetburner\bin\a.dll" still belongs to the RoboNetBurner part.
        string praefix = ordner + "/";
        var eintraege = zip.Entries.Where(e => e.FullName.Replace('\\', '/').StartsWith(praefix, StringComparison.OrdinalIgnoreCase)).ToList();
        if (eintraege.Count == 0)
        {
            Warnings.Add("Der Teil " + ordner + " fehlt im Installationspaket und wurde nicht installiert.");
            return;
        }
        foreach (ZipArchiveEntry eintrag in eintraege)
        {
            string relativ = eintrag.FullName.Replace('\\', '/').Substring(praefix.Length);
            // The folder entry itself and any directory entries have nothing to extract.
            if (relativ.Length == 0 || relativ.EndsWith("/"))
            {
                continue;
            }
            // Slashes are turned into the platform separator and the combined path is normalised.
            // Its directory is created first because ExtractToFile does not create folders;
            // existing files are overwritten.
            string datei = Path.GetFullPath(Path.Combine(ziel, relativ.Replace('/', Path.DirectorySeparatorChar)));
            Directory.CreateDirectory(Path.GetDirectoryName(datei)!);
            eintrag.ExtractToFile(datei, true);
            _dateien.Add(datei);
        }
    }

    private void PtBurnSetupStarten()
    {
        string ordner = Path.Combine(_options.InstallDir, "PTBurnServer");
        // Takes the first .exe anywhere below PTBurnServer whose name contains "setup" in any
        // case. The folder is only there if that part has been installed, now or earlier.
        string? setup = Directory.Exists(ordner)
            ? Directory.GetFiles(ordner, "*.exe", SearchOption.AllDirectories)
                .FirstOrDefault(f => Path.GetFileName(f).IndexOf("setup", StringComparison.OrdinalIgnoreCase) >= 0)
            : null;
        if (setup == null)
        {
            Warnings.Add("Das PTBurn-Setup liegt nicht im Installationspaket und wurde nicht gestartet.");
            return;
        }
        // Started through the shell and not waited for, so the installation continues while that
        // setup runs.
        Process.Start(new ProcessStartInfo(setup) { UseShellExecute = true, WorkingDirectory = Path.GetDirectoryName(setup)! });
    }

    private void RechteVergeben()
    {
        try
        {
            var info = new DirectoryInfo(_options.InstallDir);
            DirectorySecurity sicherheit = info.GetAccessControl();
            // Adds a full-control rule for the world SID (Everyone) to the existing rules,
            // inherited by subfolders and files.
            sicherheit.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None, AccessControlType.Allow));
            info.SetAccessControl(sicherheit);
        }
        catch (Exception ex) when (ex is PlatformNotSupportedException || ex is NotSupportedException || ex is NotImplementedException
                                   || ex is UnauthorizedAccessException || ex is System.Security.SecurityException)
        {
            Warnings.Add("Die Rechte für alle Benutzer auf " + _options.InstallDir + " konnten nicht gesetzt werden: " + ex.Message);
        }
    }

    /// <summary>Legt über das Windows-Script-Host-Objekt eine Verknüpfung auf das Programm an.</summary>
    private void Verknuepfung(string ordner, string ziel, List<string> angelegt)
    {
        // GetFolderPath returns an empty string when the special folder does not exist on the
        // system.
        if (string.IsNullOrEmpty(ordner))
        {
            Warnings.Add("Für Verknüpfungen gibt es hier keinen Ordner; " + Path.GetFileName(ziel) + " bekam keine.");
            return;
        }
        try
        {
            Directory.CreateDirectory(ordner);
            string pfad = Path.Combine(ordner, "RoboNetBurner.lnk");
            // Uses late binding to the WScript.Shell COM object. Any failure here, including a
            // missing COM server, becomes a warning, and then no shortcut path is recorded.
            dynamic shell = Microsoft.VisualBasic.Interaction.CreateObject("WScript.Shell");
            dynamic link = shell.CreateShortcut(pfad);
            link.TargetPath = ziel;
            link.WorkingDirectory = Path.GetDirectoryName(ziel);
            link.Description = "RoboNetBurner";
            link.Save();
            angelegt.Add(pfad);
        }
        catch (Exception ex)
        {
            Warnings.Add("Die Verknüpfung in " + ordner + " konnte nicht angelegt werden: " + ex.Message);
        }
    }

    /// <summary>Der Deinstallationseintrag, mit den installierten Dateien für die Deinstallation.</summary>
    private void EintragSchreiben(string setup, List<string> verknuepfungen)
    {
        try
        {
            using RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryManager.UninstallPfad + "\\" + RegistryManager.EintragName);
            // Writing under HKLM needs administrator rights. A refusal becomes a warning, and the
            // installation task still finishes normally.
            key.SetValue("DisplayName", "RoboNetBurner");
            key.SetValue("DisplayVersion", typeof(InstallLogic).Assembly.GetName().Version!.ToString(3));
            key.SetValue("Publisher", "Ixnotor Deutschland GmbH");
            key.SetValue("InstallLocation", _options.InstallDir);
            key.SetValue("UninstallString", "\"" + setup + "\" /uninstall");
            key.SetValue("Files", _dateien.ToArray(), RegistryValueKind.MultiString);
            key.SetValue("Shortcuts", verknuepfungen.ToArray(), RegistryValueKind.MultiString);
        }
        catch (Exception ex) when (ex is UnauthorizedAccessException || ex is System.Security.SecurityException || ex is IOException)
        {
            Warnings.Add("Der Deinstallationseintrag konnte nicht geschrieben werden: " + ex.Message);
        }
    }
}
