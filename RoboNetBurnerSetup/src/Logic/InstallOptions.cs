using System.IO.Compression;

namespace RoboNetBurner.Setup.Logic;

/// <summary>
/// Was auf der Optionsseite gewählt wurde.
/// </summary>
public class InstallOptions
{
    public string InstallDir { get; set; } = "";
    public string Variant { get; set; } = "Client";
    public bool InstallRoboNetBurner { get; set; }
    public bool InstallCalibrate { get; set; }
    public bool InstallPtBurnFiles { get; set; }
    public bool StartPtBurnSetup { get; set; }
    public bool InstallH { get; set; }
    public bool InstallWatcher { get; set; }
    public bool InstallLocalJob { get; set; }
    public bool GrantRights { get; set; }
    public bool CreateStartMenu { get; set; }
    public bool CreateDesktopIcon { get; set; }

    /// <summary>
    /// Mit Kalibrierung oder PTBurn-Dateien liegt RoboNetBurner im Unterordner "RoboNetBurner",
    /// sonst direkt im Zielordner.
    /// </summary>
    public string ProgramDir => InstallCalibrate || InstallPtBurnFiles ? Path.Combine(InstallDir, "RoboNetBurner") : InstallDir;

    public bool AnythingSelected =>
        InstallRoboNetBurner || InstallCalibrate || InstallPtBurnFiles || StartPtBurnSetup
        || InstallH || InstallWatcher || InstallLocalJob;

    /// <summary>Das Installationspaket neben dem Setup.</summary>
    internal static string PayloadPfad => Path.Combine(AppContext.BaseDirectory, "RoboNetBurner_payload.zip");

    /// <summary>
    /// Die Ordner der obersten Ebene im Installationspaket; leer, wenn es fehlt oder nicht lesbar ist.
    /// </summary>
    public static ISet<string> ReadPayloadFolders(string? zipPath)
    {
        var ordner = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        try
        {
            using var zip = ZipFile.OpenRead(zipPath ?? PayloadPfad);
            foreach (var eintrag in zip.Entries)
            {
                int ende = eintrag.FullName.IndexOfAny(new[] { '/', '\\' });
                if (ende > 0)
                {
                    ordner.Add(eintrag.FullName.Substring(0, ende));
                }
            }
        }
        catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is UnauthorizedAccessException)
        {
            ordner.Clear();
        }
        return ordner;
    }
}
