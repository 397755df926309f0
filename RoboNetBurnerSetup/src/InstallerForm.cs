/*
 * Runs the four-step setup wizard: licence and target folder, components, progress and finish,
 * with all pages stacked in one content panel and switched by visibility. The Next button drives
 * the flow. It validates the current page, and on the component page it builds the install options
 * and starts the asynchronous install, whose progress reports reach the progress page on the UI
 * thread. After each page change the navigation buttons are recomputed from the page index and the
 * running flag. When the install ends, the finish page shows success or error, and closing it can
 * launch the manual, calibration or program.
 */
using System.Reflection;
using RoboNetBurner.Setup.Logic;
using RoboNetBurner.Setup.Pages;

namespace RoboNetBurner.Setup;

/// <summary>
/// Assistenten-Hauptfenster des Setups.
/// </summary>
public class InstallerForm : Form
{
    private Panel _headerPanel = null!;
    private Label _lblHeaderTitle = null!;
    private Label _lblHeaderVersion = null!;
    private Panel _contentPanel = null!;
    private Panel _navPanel = null!;
    private Button _btnBack = null!;
    private Button _btnNext = null!;
    private Button _btnCancel = null!;

    private WelcomePage _welcomePage = null!;
    private OptionsPage _optionsPage = null!;
    private ProgressPage _progressPage = null!;
    private FinishPage _finishPage = null!;
    /// <summary>
    /// Order is fixed at 0 welcome, 1 options, 2 progress, 3 finish; UpdateNavigationButtons and
    /// BtnNext_Click test these indices directly.
    /// </summary>
    private List<UserControl> _pages = null!;
    private int _currentPageIndex;

    /// <summary>
    /// True only while InstallAsync is awaited; it disables Cancel and makes OnFormClosing refuse
    /// to close.
    /// </summary>
    private bool _installationRunning;
    private bool _installationCompleted;
    /// <summary>
    /// Set only after a successful install, so ExecutePostInstallActions does nothing after a
    /// failure.
    /// </summary>
    private InstallOptions? _installedOptions;

    public InstallerForm()
    {
        InitializeComponent();
        InitializePages();
        ShowPage(0);
    }

    /// <summary>
    /// Lays out header, content and button bar by hand: header 0 to 80, content 80 to 494 (414
    /// high), a 1-pixel separator at 494, and the bar from 495 to 550, exactly filling the 550-high
    /// client area.
    /// </summary>
    private void InitializeComponent()
    {
        Text = "RoboNetBurner Setup";
        ClientSize = new Size(640, 550);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = true;
        StartPosition = FormStartPosition.CenterScreen;
        BackColor = Color.White;
        Font = new Font("Segoe UI", 9F);

        try
        {
            Icon = Icon.ExtractAssociatedIcon(Environment.ProcessPath ?? "") ?? Icon;
        }
        catch
        {
        }

        _headerPanel = new Panel
        {
            Dock = DockStyle.Top,
            Height = 80,
            BackColor = SetupStyle.Accent,
        };

        _lblHeaderTitle = new Label
        {
            Text = "RoboNetBurner Setup",
            Font = new Font("Segoe UI", 16F, FontStyle.Bold),
            ForeColor = Color.White,
            AutoSize = false,
            Location = new Point(20, 14),
            Size = new Size(500, 32),
            BackColor = Color.Transparent,
        };

        var version = Assembly.GetExecutingAssembly().GetName().Version?.ToString(3) ?? "2.0.0";
        _lblHeaderVersion = new Label
        {
            Text = $"Version {version} | Ixnotor Deutschland GmbH",
            Font = new Font("Segoe UI", 8.5F),
            ForeColor = Color.White,
            AutoSize = false,
            Location = new Point(20, 50),
            Size = new Size(500, 20),
            BackColor = Color.Transparent,
        };

        _headerPanel.Controls.AddRange(new Control[] { _lblHeaderTitle, _lblHeaderVersion });

        _contentPanel = new Panel
        {
            Location = new Point(0, 80),
            Size = new Size(640, 414),
            BackColor = Color.White,
        };

        var separator = new Panel
        {
            BackColor = SetupStyle.Border,
            Location = new Point(0, 494),
            Size = new Size(640, 1),
        };

        _navPanel = new Panel
        {
            Location = new Point(0, 495),
            Size = new Size(640, 55),
            BackColor = SetupStyle.Background,
        };

        _btnCancel = new Button
        {
            Text = "Abbrechen",
            FlatStyle = FlatStyle.System,
            Size = new Size(95, 30),
            Location = new Point(12, 12),
        };
        _btnCancel.Click += BtnCancel_Click;

        _btnBack = new Button
        {
            Text = "< Zurück",
            FlatStyle = FlatStyle.System,
            Size = new Size(95, 30),
            Location = new Point(420, 12),
            Enabled = false,
        };
        _btnBack.Click += BtnBack_Click;

        _btnNext = new Button
        {
            Text = "Weiter >",
            FlatStyle = FlatStyle.System,
            Font = new Font("Segoe UI", 9F, FontStyle.Bold),
            Size = new Size(110, 30),
            Location = new Point(518, 12),
        };
        _btnNext.Click += BtnNext_Click;

        _navPanel.Controls.AddRange(new Control[] { _btnCancel, _btnBack, _btnNext });

        Controls.AddRange(new Control[] { _headerPanel, _contentPanel, separator, _navPanel });
    }

    private void InitializePages()
    {
        _welcomePage = new WelcomePage();
        _optionsPage = new OptionsPage(InstallOptions.ReadPayloadFolders(null));
        _progressPage = new ProgressPage();
        _finishPage = new FinishPage();

        // Checkbox "Ich akzeptiere" → Weiter-Button aktualisieren.
        _welcomePage.LicenseAcceptedChanged += (_, _) => UpdateNavigationButtons();

        _pages = new List<UserControl> { _welcomePage, _optionsPage, _progressPage, _finishPage };
        // Every page fills the content panel and starts hidden; ShowPage makes exactly one
        // visible.
        foreach (var page in _pages)
        {
            page.Visible = false;
            page.Dock = DockStyle.Fill;
            _contentPanel.Controls.Add(page);
        }
    }

    private void ShowPage(int index)
    {
        _currentPageIndex = index;
        foreach (var page in _pages)
        {
            page.Visible = false;
        }
        _pages[index].Visible = true;
        UpdateNavigationButtons();
    }

    /// <summary>
    /// Derives button text, visibility and enabled state from the page index alone, so it must run
    /// again whenever the page, the licence checkbox or the running flag changes.
    /// </summary>
    private void UpdateNavigationButtons()
    {
        bool isLast = _currentPageIndex == _pages.Count - 1;
        bool isFirst = _currentPageIndex == 0;
        bool isProgress = _currentPageIndex == 2;

        // Back is available only on the options page, since the welcome page has nothing before it
        // and progress and finish cannot be left backwards.
        _btnBack.Enabled = !isFirst && !isProgress && !isLast;
        _btnCancel.Enabled = !_installationRunning;

        if (isLast)
        {
            _btnNext.Text = "Schließen";
            _btnNext.Enabled = !_installationRunning;
            _btnCancel.Visible = false;
            _btnBack.Visible = false;
            return;
        }

        if (_currentPageIndex == 1)
        {
            _btnNext.Text = "Installieren";
            _btnNext.Enabled = true;
            _btnCancel.Visible = true;
            _btnBack.Visible = true;
        }
        else if (isProgress)
        {
            _btnNext.Enabled = false;
            _btnNext.Text = "Weiter >";
            _btnCancel.Visible = true;
            _btnBack.Visible = true;
        }
        else
        {
            _btnNext.Text = "Weiter >";
            // On the welcome page Next stays disabled until the licence is accepted.
            _btnNext.Enabled = _welcomePage.LicenseAccepted;
            _btnCancel.Visible = true;
            _btnBack.Visible = true;
        }
    }

    private void BtnNext_Click(object? sender, EventArgs e)
    {
        // On the finish page Next reads "Schließen"; post-install actions run only if the install
        // succeeded.
        if (_currentPageIndex == _pages.Count - 1)
        {
            if (_installationCompleted)
            {
                ExecutePostInstallActions();
            }
            Close();
            return;
        }

        if (_currentPageIndex == 0)
        {
            var path = _welcomePage.InstallDir;
            // A relative entry such as "PTBurnJobs" is rejected here, so the wizard stays on the
            // welcome page.
            if (string.IsNullOrWhiteSpace(path) || !Path.IsPathRooted(path))
            {
                MessageBox.Show(
                    "Bitte gib einen gültigen Zielordner mit Laufwerksbuchstaben an, z. B. C:\\PTBurnJobs.",
                    "Zielordner",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
        }

        if (_currentPageIndex == 1)
        {
            var options = _optionsPage.ToOptions(_welcomePage.InstallDir);
            if (!options.AnythingSelected)
            {
                MessageBox.Show(
                    "Bitte wähle mindestens eine Komponente aus.",
                    "Keine Komponente gewählt",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            // Shows the progress page first; StartInstallation then disables Cancel itself and
            // returns to this handler at its first await.
            ShowPage(2);
            StartInstallation(options);
        }
        else
        {
            ShowPage(_currentPageIndex + 1);
        }
    }

    private void BtnBack_Click(object? sender, EventArgs e)
    {
        if (_currentPageIndex > 0)
        {
            ShowPage(_currentPageIndex - 1);
        }
    }

    private void BtnCancel_Click(object? sender, EventArgs e)
    {
        if (_installationRunning)
        {
            return;
        }

        var result = MessageBox.Show(
            "Möchtest du die Installation wirklich abbrechen?",
            "Installation abbrechen",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);

        if (result == DialogResult.Yes)
        {
            Close();
        }
    }

    private async void StartInstallation(InstallOptions options)
    {
        _installationRunning = true;
        _btnNext.Enabled = false;
        _btnBack.Enabled = false;
        _btnCancel.Enabled = false;
        _progressPage.Reset();

        // Progress<T> captures the UI synchronization context here, so UpdateProgress runs on the
        // UI thread even though InstallAsync reports from elsewhere.
        var progress = new Progress<(int Percent, string Label)>(report =>
        {
            _progressPage.UpdateProgress(report.Percent, report.Label);
        });

        var logic = new InstallLogic(options, progress);
        try
        {
            await logic.InstallAsync();
            _installationCompleted = true;
            _installedOptions = options;
            // The manual option is offered only when the program itself was installed and its PDF
            // actually exists in ProgramDir.
            _finishPage.SetSuccess(BuildSuccessMessage(options), BuildNotes(options, logic.Warnings),
                options.InstallRoboNetBurner,
                options.InstallCalibrate,
                options.InstallRoboNetBurner &&
                    File.Exists(Path.Combine(options.ProgramDir, "RoboNetBurner.pdf")));
        }
        catch (Exception ex)
        {
            _installationCompleted = false;
            _finishPage.SetError(ex.Message);
        }
        finally
        {
            // Cleared before ShowPage(3) so the finish page enables the Close button and the form
            // may close.
            _installationRunning = false;
        }
        ShowPage(3);
    }

    /// <summary>
    /// Builds a one-line summary from the chosen components; with the program and RobotWatcher
    /// selected it reads "Installiert: RoboNetBurner in &lt;ProgramDir&gt;; RobotWatcher in
    /// Unterordnern von &lt;InstallDir&gt;."
    /// </summary>
    private static string BuildSuccessMessage(InstallOptions o)
    {
        var parts = new List<string>();
        if (o.InstallRoboNetBurner)
        {
            parts.Add("RoboNetBurner in " + o.ProgramDir);
        }
        var jobApps = new List<string>();
        if (o.InstallH)
        {
            jobApps.Add("RoboNetBurnerH");
        }
        if (o.InstallWatcher)
        {
            jobApps.Add("RobotWatcher");
        }
        if (o.InstallLocalJob)
        {
            jobApps.Add("LocalJob");
        }
        if (jobApps.Count > 0)
        {
            parts.Add(string.Join(", ", jobApps) + " in Unterordnern von " + o.InstallDir);
        }
        if (o.InstallCalibrate)
        {
            parts.Add("Kalibrierung");
        }
        if (o.InstallPtBurnFiles)
        {
            parts.Add("PTBurn-Dateien");
        }
        return "RoboNetBurner wurde installiert.\n\nInstalliert: " + string.Join("; ", parts) + ".";
    }

    /// <summary>
    /// Adds the two service-setup hints when any PTBurn-related component was chosen, then appends
    /// the installer warnings, one per line; with neither the result is empty.
    /// </summary>
    private static string BuildNotes(InstallOptions o, List<string> warnings)
    {
        var notes = new List<string>();
        if (o.InstallCalibrate || o.InstallPtBurnFiles || o.StartPtBurnSetup)
        {
            notes.Add("PTBurn-Dienst: In den Windows-Diensten unter Eigenschaften > Anmelden als "
                      + "das Administrator-Konto eintragen.");
            notes.Add("Danach die Kalibrierung starten (Laufwerke erkennen lassen) "
                      + "und den Rechner einmal neu starten.");
        }
        notes.AddRange(warnings);
        return string.Join("\n", notes);
    }

    /// <summary>
    /// Runs after Close on a successful finish page, in the order manual, calibration, program;
    /// each missing file is skipped silently by TryStart.
    /// </summary>
    private void ExecutePostInstallActions()
    {
        var options = _installedOptions;
        if (options is null)
        {
            return;
        }

        if (_finishPage.OpenHandbuch)
        {
            string pdfPath = Path.Combine(options.ProgramDir, "RoboNetBurner.pdf");
            TryStart(pdfPath);
        }

        if (_finishPage.StartCalibration)
        {
            string calibPath = Path.Combine(options.InstallDir, "Calibrate", "CalibrationTool.exe");
            TryStart(calibPath);
        }

        if (_finishPage.StartApp)
        {
            string appPath = Path.Combine(options.ProgramDir, "RoboNetBurner.exe");
            TryStart(appPath);
        }
    }

    private static void TryStart(string path)
    {
        if (!File.Exists(path))
        {
            return;
        }

        try
        {
            // Shell execution lets the PDF open in its associated viewer, and the working
            // directory is set to the file's own folder.
            System.Diagnostics.Process.Start(
                new System.Diagnostics.ProcessStartInfo
                {
                    FileName = path,
                    UseShellExecute = true,
                    WorkingDirectory = Path.GetDirectoryName(path) ?? "",
                });
        }
        catch
        {
            // Programm lässt sich nicht starten – ignorieren, Setup ist fertig
        }
    }

    /// <summary>
    /// Also catches the title-bar close button, which the disabled Cancel button cannot block
    /// during installation.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        if (_installationRunning)
        {
            e.Cancel = true;
            MessageBox.Show(
                "Bitte warte, bis die Installation abgeschlossen ist.",
                "Installation läuft",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            return;
        }
        base.OnFormClosing(e);
    }
}
