/*
 * Collects the target folder and the licence acceptance. The constructor loads the licence text
 * from the payload zip next to the setup executable and shows a notice if an older installation is
 * detected. InstallDir returns the trimmed folder text. LicenseAcceptedChanged fires on every
 * toggle of the accept box, so listeners can check LicenseAccepted again.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using RoboNetBurner.Setup.Logic;

namespace RoboNetBurner.Setup.Pages;

/// <summary>Begrüßungsseite mit Lizenz und Zielordner.</summary>
public class WelcomePage : UserControl
{
    private TextBox _txtInstallDir = null!;
    private Button _btnBrowse = null!;
    private TextBox _txtLicense = null!;
    private CheckBox _cbAccept = null!;
    private Label _lblLegacy = null!;

    public event EventHandler? LicenseAcceptedChanged;

    public WelcomePage()
    {
        InitializeComponent();
        LoadLicense();
        ShowLegacyHint();
    }

    public string InstallDir => _txtInstallDir.Text.Trim();
    public bool LicenseAccepted => _cbAccept.Checked;

    private void InitializeComponent()
    {
        BackColor = Color.White;
        Dock = DockStyle.Fill;

        var lblTitle = new Label
        {
            Text = "Willkommen beim RoboNetBurner-Setup",
            Font = new Font("Segoe UI", 14F, FontStyle.Bold),
            ForeColor = SetupStyle.Accent,
            AutoSize = false,
            Location = new Point(30, 15),
            Size = new Size(580, 32)
        };

        var lblDesc = new Label
        {
            Text = "Dieses Programm installiert RoboNetBurner, die Steuerung für Primera-Brennroboter über PTBurn. Auf der nächsten Seite wählst du aus, was installiert wird.",
            Font = new Font("Segoe UI", 9.5F),
            ForeColor = SetupStyle.Text,
            AutoSize = false,
            Location = new Point(30, 50),
            Size = new Size(580, 40)
        };

        var lblDir = new Label
        {
            Text = "Zielordner:",
            Font = new Font("Segoe UI", 9.5F, FontStyle.Bold),
            AutoSize = false,
            Location = new Point(30, 98),
            Size = new Size(200, 22)
        };

        _txtInstallDir = new TextBox
        {
            Text = @"C:\PTBurnJobs",
            Font = new Font("Segoe UI", 9.5F),
            Location = new Point(30, 122),
            Size = new Size(470, 25)
        };

        _btnBrowse = new Button
        {
            Text = "Ändern...",
            Font = new Font("Segoe UI", 9F),
            Location = new Point(510, 121),
            Size = new Size(100, 28),
            FlatStyle = FlatStyle.System
        };
        _btnBrowse.Click += BtnBrowse_Click;

        var lblLicense = new Label
        {
            Text = "Lizenz:",
            Font = new Font("Segoe UI", 9.5F, FontStyle.Bold),
            AutoSize = false,
            Location = new Point(30, 158),
            Size = new Size(200, 22)
        };

        _txtLicense = new TextBox
        {
            Location = new Point(30, 182),
            Size = new Size(580, 88),
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Vertical,
            Font = new Font("Segoe UI", 9F),
            BackColor = SetupStyle.Background,
            TabStop = false
        };

        _cbAccept = new CheckBox
        {
            Text = "Ich habe die Lizenz gelesen und akzeptiere sie.",
            Font = new Font("Segoe UI", 9.5F),
            AutoSize = false,
            Location = new Point(30, 276),
            Size = new Size(580, 24)
        };
        _cbAccept.CheckedChanged += (_, _) => LicenseAcceptedChanged?.Invoke(this, EventArgs.Empty);

        _lblLegacy = new Label
        {
            Font = new Font("Segoe UI", 9F),
            ForeColor = SetupStyle.AccentDark,
            BackColor = SetupStyle.AccentLight,
            AutoSize = false,
            Padding = new Padding(8, 5, 8, 5),
            Location = new Point(30, 308),
            Size = new Size(580, 46),
            Visible = false
        };

        var lblHinweis = new Label
        {
            Text = "Hinweis: Nach der PTBurn-Installation erkennt das Kalibrierungstool die Laufwerke, danach startest du den Rechner neu. Den PTBurn-Dienst stellst du unter Windows-Dienste auf ein Administrator-Konto. SureThing installierst du bei Bedarf separat (www.primera.com).",
            Font = new Font("Segoe UI", 8.5F),
            ForeColor = SetupStyle.TextMuted,
            AutoSize = false,
            Location = new Point(30, 358),
            Size = new Size(580, 46)
        };

        Controls.AddRange(new Control[]
        {
            lblTitle, lblDesc, lblDir, _txtInstallDir, _btnBrowse,
            lblLicense, _txtLicense, _cbAccept, _lblLegacy, lblHinweis
        });
    }

    /// <summary>Lädt den Lizenztext (license.txt) aus dem Installationspaket.</summary>
    private void LoadLicense()
    {
        string text;
        try
        {
            // Any failure in this block, including a missing or unreadable archive, lands in the
            // catch below and shows its fixed message.
            using var zip = ZipFile.OpenRead(InstallOptions.PayloadPfad);
            ZipArchiveEntry? lic = zip.GetEntry("license.txt");
            if (lic == null)
            {
                text = "Der Lizenztext (license.txt) ist im Installationspaket nicht enthalten.";
            }
            else
            {
                using var reader = new StreamReader(lic.Open(), Encoding.Latin1);
                text = reader.ReadToEnd();
            }
        }
        catch
        {
            text = "Der Lizenztext konnte nicht gelesen werden, weil das Installationspaket (RoboNetBurner_payload.zip) neben dem Setup fehlt.";
        }

        // Line endings are unified to CRLF, which a multiline TextBox needs to break lines. For
        // example, a CRLF b LF c first becomes a LF b LF c and then a CRLF b CRLF c. Replacing LF
        // alone would turn each existing CRLF into CR CR LF.
        _txtLicense.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
    }

    /// <summary>Zeigt einen Hinweis, wenn noch eine alte Setup-Installation (Inno Setup) vorhanden ist.</summary>
    private void ShowLegacyHint()
    {
        // A null result means no older installation was found, so the notice stays hidden.
        string? other = RegistryManager.DetectLegacyInnoInstallation();
        if (other == null)
        {
            return;
        }

        _lblLegacy.Text = $"Es ist noch eine alte Installation ({other}) vorhanden. Entferne sie bitte danach in der Windows-Systemsteuerung unter Apps. Jobdaten in PTBurnJobs bleiben dabei erhalten.";
        _lblLegacy.Visible = true;
    }

    private void BtnBrowse_Click(object? sender, EventArgs e)
    {
        using var dlg = new FolderBrowserDialog
        {
            Description = "Zielordner auswählen",
            SelectedPath = Directory.Exists(_txtInstallDir.Text) ? _txtInstallDir.Text : @"C:\PTBurnJobs",
            ShowNewFolderButton = true
        };
        if (dlg.ShowDialog() == DialogResult.OK)
        {
            _txtInstallDir.Text = dlg.SelectedPath;
        }
    }
}
