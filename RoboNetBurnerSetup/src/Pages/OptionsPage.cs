/*
 * Builds the component choice from three variant radio buttons and from separate boxes for extra
 * programs, shortcuts and folder rights. Each variant's preset fills the component check boxes.
 * The constructor first hides extra programs that are missing from the package, then applies the
 * Client preset. ToOptions reads the current check states into InstallOptions, so any manual
 * change made after a preset wins.
 */
using RoboNetBurner.Setup.Logic;

namespace RoboNetBurner.Setup.Pages;

/// <summary>
/// Komponentenwahl: Variante (Vorgabe) und einzelne Komponenten, optional Verknüpfungen und Ordnerrechte.
/// </summary>
public class OptionsPage : UserControl
{
    private RadioButton _rbClient = null!;
    private RadioButton _rbServer = null!;
    private RadioButton _rbPtBurn = null!;
    private CheckBox _cbRoboNetBurner = null!;
    private CheckBox _cbCalibrate = null!;
    private CheckBox _cbPtBurnFiles = null!;
    private CheckBox _cbPtBurnSetup = null!;
    private CheckBox _cbH = null!;
    private CheckBox _cbWatcher = null!;
    private CheckBox _cbLocalJob = null!;
    private Label _lblExtra = null!;
    private CheckBox _cbStartMenu = null!;
    private CheckBox _cbDesktop = null!;
    private CheckBox _cbRights = null!;

    public OptionsPage(ISet<string> payloadFolders)
    {
        InitializeComponent();
        // ApplyPreset never touches the extra-program boxes, so the visibility and unchecked state
        // set here last through every later variant change.
        ZusatzprogrammeEinschraenken(payloadFolders);
        ApplyPreset("Client");
    }

    public InstallOptions ToOptions(string installDir)
    {
        return new InstallOptions
        {
            InstallDir = installDir,
            Variant = _rbServer.Checked ? "Server" : _rbPtBurn.Checked ? "PTBurn" : "Client",
            InstallRoboNetBurner = _cbRoboNetBurner.Checked,
            InstallCalibrate = _cbCalibrate.Checked,
            InstallPtBurnFiles = _cbPtBurnFiles.Checked,
            StartPtBurnSetup = _cbPtBurnSetup.Checked,
            InstallH = _cbH.Checked,
            InstallWatcher = _cbWatcher.Checked,
            InstallLocalJob = _cbLocalJob.Checked,
            GrantRights = _cbRights.Checked,
            CreateStartMenu = _cbStartMenu.Checked,
            CreateDesktopIcon = _cbDesktop.Checked
        };
    }

    /// <summary>
    /// Blendet Zusatzprogramme aus, deren Ordner nicht im Installationspaket liegt.
    /// </summary>
    private void ZusatzprogrammeEinschraenken(ISet<string> payloadFolders)
    {
        // An empty set skips filtering entirely, so all three extras stay visible at their
        // designer positions.
        if (payloadFolders.Count == 0)
        {
            return;
        }

        int y = _cbH.Top;
        (CheckBox Box, string Folder)[] optionale =
        [
            (_cbH, "RoboNetBurnerH"),
            (_cbWatcher, "RobotWatcher"),
            (_cbLocalJob, "LocalJob")
        ];

        // Visible boxes are packed upward in 26-pixel steps from the first slot. For example, with
        // only RobotWatcher and LocalJob present, RobotWatcher moves from 110 to 84 and LocalJob
        // from 136 to 110. Every box is unchecked, so nothing starts preselected.
        foreach ((CheckBox box, string folder) in optionale)
        {
            box.Visible = payloadFolders.Contains(folder);
            box.Checked = false;
            if (box.Visible)
            {
                box.Top = y;
                y += 26;
            }
        }

        // The section header is hidden when none of the extra programs is in the package.
        _lblExtra.Visible = _cbH.Visible || _cbWatcher.Visible || _cbLocalJob.Visible;
    }

    private void InitializeComponent()
    {
        BackColor = Color.White;
        Dock = DockStyle.Fill;

        var lblTitle = new Label
        {
            Text = "Was soll installiert werden?",
            Font = new Font("Segoe UI", 14F, FontStyle.Bold),
            ForeColor = SetupStyle.Accent,
            AutoSize = false,
            Location = new Point(30, 15),
            Size = new Size(580, 32)
        };

        var lblVariante = Header("Variante (Voreinstellung)", 30, 58);
        _rbClient = Radio("Client (nur RoboNetBurner)", 40, 84, 275);
        _rbServer = Radio("Server (mit Kalibrierung und PTBurn)", 40, 110, 275);
        _rbPtBurn = Radio("Nur PTBurn (z. B. Update)", 40, 136, 275);
        _rbClient.CheckedChanged += (_, _) => { if (_rbClient.Checked) ApplyPreset("Client"); };
        _rbServer.CheckedChanged += (_, _) => { if (_rbServer.Checked) ApplyPreset("Server"); };
        _rbPtBurn.CheckedChanged += (_, _) => { if (_rbPtBurn.Checked) ApplyPreset("PTBurn"); };

        var lblKomponenten = Header("Komponenten", 30, 180);
        _cbRoboNetBurner = Check("RoboNetBurner", 40, 206, 275);
        _cbCalibrate = Check("Kalibrierung (Calibrate)", 40, 232, 275);
        _cbPtBurnFiles = Check("PTBurn-Dateien (PTBurnServer)", 40, 258, 275);
        _cbPtBurnSetup = Check("PTBurn-Setup danach starten", 40, 284, 275);

        _lblExtra = Header("Zusatzprogramme (eigener Ordner)", 335, 58);
        _cbH = Check("RoboNetBurnerH (Fenbetix)", 345, 84, 265);
        _cbWatcher = Check("RobotWatcher", 345, 110, 265);
        _cbLocalJob = Check("LocalJob", 345, 136, 265);

        var lblShortcuts = Header("Verknüpfungen", 335, 180);
        _cbStartMenu = Check("Startmenü-Einträge", 345, 206, 265);
        _cbDesktop = Check("Desktop-Verknüpfung", 345, 232, 265);
        _cbStartMenu.Checked = true;

        var lblRights = Header("Ordnerrechte", 335, 272);
        _cbRights = Check("Vollzugriff für alle Benutzer auf den Zielordner", 345, 298, 265);
        _cbRights.Height = 40;

        var lblHint = new Label
        {
            Text = "Mit Kalibrierung oder PTBurn-Dateien liegt RoboNetBurner im Unterordner \"RoboNetBurner\" des Zielordners, sonst direkt im Zielordner. Zusatzprogramme bekommen jeweils einen eigenen Unterordner.",
            Font = new Font("Segoe UI", 8.5F),
            ForeColor = SetupStyle.TextMuted,
            AutoSize = false,
            Location = new Point(30, 346),
            Size = new Size(580, 40)
        };

        Controls.AddRange([lblTitle, lblVariante, _rbClient, _rbServer, _rbPtBurn,
            lblKomponenten, _cbRoboNetBurner, _cbCalibrate, _cbPtBurnFiles, _cbPtBurnSetup,
            _lblExtra, _cbH, _cbWatcher, _cbLocalJob,
            lblShortcuts, _cbStartMenu, _cbDesktop,
            lblRights, _cbRights, lblHint]);
    }

    /// <summary>
    /// Re-entrancy guard: setting a radio button's Checked inside ApplyPreset raises
    /// CheckedChanged, and that handler would otherwise call ApplyPreset again.
    /// </summary>
    private bool _applyingPreset;

    private void ApplyPreset(string variant)
    {
        if (_applyingPreset)
        {
            return;
        }

        _applyingPreset = true;
        try
        {
            // Only the four component boxes and the rights box follow a preset; shortcuts and
            // extras keep whatever the user set. Any unknown name gets the Client settings.
            switch (variant)
            {
                case "Server":
                    _cbRoboNetBurner.Checked = true;
                    _cbCalibrate.Checked = true;
                    _cbPtBurnFiles.Checked = true;
                    _cbPtBurnSetup.Checked = true;
                    _cbRights.Checked = true;
                    break;
                case "PTBurn":
                    _cbRoboNetBurner.Checked = false;
                    _cbCalibrate.Checked = false;
                    _cbPtBurnFiles.Checked = true;
                    _cbPtBurnSetup.Checked = true;
                    _cbRights.Checked = false;
                    break;
                default:
                    _cbRoboNetBurner.Checked = true;
                    _cbCalibrate.Checked = false;
                    _cbPtBurnFiles.Checked = false;
                    _cbPtBurnSetup.Checked = false;
                    _cbRights.Checked = false;
                    break;
            }

            // Keeps the radio buttons in sync when the preset comes from the constructor rather
            // than a click. The guard swallows the CheckedChanged events these assignments raise.
            _rbClient.Checked = variant == "Client";
            _rbServer.Checked = variant == "Server";
            _rbPtBurn.Checked = variant == "PTBurn";
        }
        finally
        {
            // Cleared in finally so an exception thrown by a handler cannot leave the guard set
            // and block every later preset.
            _applyingPreset = false;
        }
    }

    private static Label Header(string text, int x, int y)
    {
        return new Label
        {
            Text = text,
            Font = new Font("Segoe UI", 9.5F, FontStyle.Bold),
            ForeColor = SetupStyle.Text,
            AutoSize = false,
            Location = new Point(x, y),
            Size = new Size(285, 22)
        };
    }

    private static CheckBox Check(string text, int x, int y, int width)
    {
        return new CheckBox
        {
            Text = text,
            Font = new Font("Segoe UI", 9.5F),
            AutoSize = false,
            Location = new Point(x, y),
            Size = new Size(width, 24)
        };
    }

    private static RadioButton Radio(string text, int x, int y, int width)
    {
        return new RadioButton
        {
            Text = text,
            Font = new Font("Segoe UI", 9.5F),
            AutoSize = false,
            Location = new Point(x, y),
            Size = new Size(width, 24)
        };
    }
}
