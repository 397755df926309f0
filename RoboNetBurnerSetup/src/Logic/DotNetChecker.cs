/*
 * Decides whether .NET Framework 4.8 is missing and, if so, downloads and runs its installer.
 * GetMissingRuntimes reads the Release value of the v4 Full key under HKLM and returns either an
 * empty list or a single entry that says "not installed" or "older". The caller passes that list
 * to DownloadAndInstallAsync, which uses it only for the names in its progress text; the download
 * address comes from the DotNetRuntimeUrl app setting.
 */
using System.Configuration;
using System.Diagnostics;
using System.Net.Http;
using Microsoft.Win32;

namespace RoboNetBurner.Setup.Logic;

public record MissingRuntime(string DisplayName, string Reason);

/// <summary>
/// Prüft, ob die Laufzeit da ist, die RoboNetBurner braucht (.NET Framework 4.8), und installiert
/// sie nach.
/// </summary>
public static class DotNetChecker
{
    /// <summary>
    /// Lowest Release value that is accepted; any smaller value counts as an older version.
    /// </summary>
    private const int Net48Release = 528040;

    public static List<MissingRuntime> GetMissingRuntimes()
    {
        var fehlend = new List<MissingRuntime>();
        // Unter Mono stellt die laufende Mono-Laufzeit das Framework bereit.
        if (Type.GetType("Mono.Runtime") != null)
        {
            return fehlend;
        }
        using RegistryKey? ndp = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full");
        // A missing key, a missing value, or a value that is not stored as a DWORD (boxed as int)
        // all count as not installed.
        if (ndp?.GetValue("Release") is not int release)
        {
            fehlend.Add(new MissingRuntime(".NET Framework 4.8", "nicht installiert"));
        }
        else if (release < Net48Release)
        {
            fehlend.Add(new MissingRuntime(".NET Framework 4.8", "installierte Version ist älter"));
        }
        return fehlend;
    }

    /// <summary>
    /// Lädt den Installer von der Adresse aus der Konfiguration (DotNetRuntimeUrl), meldet den
    /// Fortschritt und startet ihn; true, wenn er mit 0 endet.
    /// </summary>
    public static async Task<bool> DownloadAndInstallAsync(List<MissingRuntime> missing, IProgress<(int Percent, string Label)> progress)
    {
        try
        {
            string url = ConfigurationManager.AppSettings["DotNetRuntimeUrl"];
            string datei = Path.Combine(Path.GetTempPath(), "RoboNetBurner_Runtime_" + Guid.NewGuid().ToString("N") + ".exe");
            string name = string.Join(", ", missing.Select(m => m.DisplayName));
            using (var client = new HttpClient())
            using (HttpResponseMessage antwort = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
            {
                antwort.EnsureSuccessStatusCode();
                long gesamt = antwort.Content.Headers.ContentLength ?? 0;
                using Stream quelle = await antwort.Content.ReadAsStreamAsync().ConfigureAwait(false);
                using FileStream ziel = File.Create(datei);
                var puffer = new byte[81920];
                long gelesen = 0;
                int n;
                progress.Report((0, "Lade " + name + " herunter..."));
                while ((n = await quelle.ReadAsync(puffer, 0, puffer.Length).ConfigureAwait(false)) > 0)
                {
                    await ziel.WriteAsync(puffer, 0, n).ConfigureAwait(false);
                    gelesen += n;
                    // With 1,000,000 bytes announced and 81,920 read so far, this reports
                    // 81920*100/1000000 = 8 percent. Without a Content-Length header, every report
                    // stays at 0 until the install step sets 100.
                    progress.Report((gesamt > 0 ? (int)(gelesen * 100 / gesamt) : 0, "Lade " + name + " herunter..."));
                }
            }

            progress.Report((100, "Installiere " + name + "..."));
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("chmod", "+x \"" + datei + "\"")?.WaitForExit();
            }
            using Process installer = Process.Start(new ProcessStartInfo(datei, "/q /norestart") { UseShellExecute = false })!;
            // The wait runs on a pool thread, so the caller is not blocked while the installer
            // runs.
            await Task.Run(() => installer.WaitForExit()).ConfigureAwait(false);
            File.Delete(datei);
            return installer.ExitCode == 0;
        }
        catch (Exception)
        {
            // Every failure ends up here as false and its message is dropped. That includes a
            // missing URL, an HTTP error status, a write error or a failed start.
            return false;
        }
    }
}
