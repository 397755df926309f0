/*
 * Either uninstalls, when the first argument is /uninstall, or checks for the required .NET
 * runtime before opening the setup wizard. Missing runtimes can be downloaded and installed under
 * a modal progress window. Declining the offer, a failed install, or a runtime still undetected
 * afterwards each end the program before the wizard appears.
 */
using RoboNetBurner.Setup.Logic;

namespace RoboNetBurner.Setup;

internal static class Program
{
    /// <summary>
    /// Windows Forms needs the single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
        ApplicationConfiguration.Initialize();

        // Deinstallation
        if (args.Length > 0 && args[0].Equals("/uninstall", StringComparison.OrdinalIgnoreCase))
        {
            // /uninstall counts only as the first argument, but /quiet is accepted at any position
            // and suppresses both the confirmation and the closing message.
            bool quiet = args.Any(a => a.Equals("/quiet", StringComparison.OrdinalIgnoreCase));

            if (!quiet)
            {
                var result = MessageBox.Show(
                    "Möchtest du RoboNetBurner wirklich deinstallieren?\n\n"
                    + "Die Programmdateien werden entfernt. Der Ordner PTBurnJobs, PTBurnServer "
                    + "und alle Jobdaten bleiben erhalten. Den PTBurn-Dienst entfernst du über "
                    + "dessen eigene Deinstallation.",
                    "RoboNetBurner deinstallieren",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                if (result != DialogResult.Yes)
                {
                    return;
                }
            }

            new UninstallLogic().RunUninstall();

            if (!quiet)
            {
                MessageBox.Show(
                    "RoboNetBurner wurde deinstalliert.\n\n"
                    + "Die letzten Dateien (auch dieses Setup) werden nach dem Schließen dieses "
                    + "Fensters gelöscht.",
                    "Deinstallation abgeschlossen",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            return;
        }

        // Voraussetzungsprüfung: .NET 10 Runtime. Ohne sie startet RoboNetBurner gar nicht –
        // daher zuerst nachinstallieren.
        var missingRuntimes = DotNetChecker.GetMissingRuntimes();
        if (missingRuntimes.Count > 0)
        {
            var missingList = string.Join("\n",
                missingRuntimes.Select(m => $"  - {m.DisplayName} ({m.Reason})"));
            var result = MessageBox.Show(
                $"RoboNetBurner benötigt folgende .NET 10 Runtime:\n\n{missingList}\n\n"
                + "Soll sie jetzt automatisch heruntergeladen und installiert werden?",
                "Fehlende Voraussetzungen",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (result != DialogResult.Yes)
            {
                return;
            }

            bool installed = RunDotNetInstall(missingRuntimes);
            if (!installed)
            {
                MessageBox.Show(
                    "Die .NET 10 Runtime konnte nicht installiert werden.\n\n"
                    + "Bitte lade sie manuell herunter:\n"
                    + "https://dotnet.microsoft.com/download/dotnet/10.0",
                    "Installation fehlgeschlagen",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // A reported success is checked again, because a runtime installed in this session may
            // still not be detected; the user is then asked to restart.
            if (DotNetChecker.GetMissingRuntimes().Count > 0)
            {
                MessageBox.Show(
                    "Die .NET 10 Runtime wurde nicht erkannt.\n\n"
                    + "Bitte starte den PC neu und führe das Setup erneut aus.",
                    "Neustart erforderlich",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
        }

        Application.Run(new InstallerForm());
    }

    /// <summary>
    /// Shows a modal window while the download runs and returns whether DotNetChecker reported
    /// success; any exception counts as failure.
    /// </summary>
    private static bool RunDotNetInstall(List<MissingRuntime> missingRuntimes)
    {
        // With ControlBox off there is no close button, so the window ends only when the Shown
        // handler closes it.
        using var progressForm = new Form
        {
            Text = ".NET 10 Runtime installieren",
            Size = new Size(450, 160),
            StartPosition = FormStartPosition.CenterScreen,
            FormBorderStyle = FormBorderStyle.FixedDialog,
            MaximizeBox = false,
            MinimizeBox = false,
            ControlBox = false,
        };

        var label = new Label
        {
            Text = "Lade .NET 10 Runtime herunter...",
            Location = new Point(20, 15),
            Size = new Size(400, 25),
            Font = new Font(progressForm.Font.FontFamily, 9.5f),
        };

        var progressBar = new ProgressBar
        {
            Location = new Point(20, 45),
            Size = new Size(395, 28),
            Style = ProgressBarStyle.Continuous,
        };

        var percentLabel = new Label
        {
            Text = "",
            Location = new Point(20, 80),
            Size = new Size(400, 20),
            ForeColor = Color.Gray,
        };

        progressForm.Controls.AddRange([label, progressBar, percentLabel]);

        bool success = false;
        var progress = new Progress<(int Percent, string Label)>(update =>
        {
            // The bar is capped at its maximum of 100, while the label shows the reported value
            // unchanged.
            progressBar.Value = Math.Min(update.Percent, 100);
            label.Text = update.Label;
            percentLabel.Text = $"{update.Percent}%";
        });

        // The work starts only once the dialog is visible; ShowDialog keeps the message loop
        // running, so the awaited download and progress updates proceed on the UI thread.
        progressForm.Shown += async (_, _) =>
        {
            try
            {
                success = await DotNetChecker.DownloadAndInstallAsync(missingRuntimes, progress);
            }
            catch
            {
                success = false;
            }
            progressForm.Close();
        };

        // Blocks until the handler's Close, so success is final when it is returned.
        progressForm.ShowDialog();
        return success;
    }
}
