/*
 * Shows the wizard's final outcome. SetSuccess or SetError rewrites the title, message and notes
 * labels and decides which follow-up check boxes are visible. Each then sets _isSuccess and
 * invalidates the icon panel, so its paint handler redraws a tick or a cross. The three public
 * flags are read afterwards and count a box only if it is both checked and visible, so options
 * hidden by the last Set call never show up as chosen.
 */
namespace RoboNetBurner.Setup.Pages;

/// <summary>Letzte Seite: Ergebnis und optionale Nachfolge-Schritte.</summary>
public class FinishPage : UserControl
{
    private Label _lblTitle = null!;
    private Label _lblMessage = null!;
    private Label _lblNotes = null!;
    private Panel _iconPanel = null!;
    private CheckBox _cbStartApp = null!;
    private CheckBox _cbStartCalibration = null!;
    private CheckBox _cbOpenHandbuch = null!;
    /// <summary>
    /// Read only by IconPanel_Paint. Each Set method changes it and then invalidates the panel,
    /// because the panel does not repaint on its own when the flag changes.
    /// </summary>
    private bool _isSuccess = true;

    public FinishPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Control.Visible also reads false while the page itself is not shown, so these flags must be
    /// read while the page is still displayed.
    /// </summary>
    public bool StartApp => _cbStartApp.Checked && _cbStartApp.Visible;
    public bool StartCalibration => _cbStartCalibration.Checked && _cbStartCalibration.Visible;
    public bool OpenHandbuch => _cbOpenHandbuch.Checked && _cbOpenHandbuch.Visible;

    private void InitializeComponent()
    {
        BackColor = Color.White;
        Dock = DockStyle.Fill;

        _iconPanel = new Panel
        {
            Location = new Point(30, 18),
            Size = new Size(50, 50),
            BackColor = Color.Transparent
        };
        _iconPanel.Paint += IconPanel_Paint;

        _lblTitle = new Label
        {
            Text = "Installation abgeschlossen",
            Font = new Font("Segoe UI", 14F, FontStyle.Bold),
            ForeColor = SetupStyle.Accent,
            AutoSize = false,
            Location = new Point(90, 26),
            Size = new Size(520, 35)
        };

        _lblMessage = new Label
        {
            Font = new Font("Segoe UI", 9.5F),
            ForeColor = SetupStyle.Text,
            AutoSize = false,
            Location = new Point(30, 80),
            Size = new Size(580, 70)
        };

        _lblNotes = new Label
        {
            Font = new Font("Segoe UI", 9F),
            ForeColor = SetupStyle.AccentDark,
            BackColor = SetupStyle.AccentLight,
            AutoSize = false,
            Padding = new Padding(8, 6, 8, 6),
            Location = new Point(30, 156),
            Size = new Size(580, 112),
            Visible = false
        };

        var lblNext = new Label
        {
            Text = "Nach dem Schließen:",
            Font = new Font("Segoe UI", 9.5F, FontStyle.Bold),
            AutoSize = false,
            Location = new Point(30, 282),
            Size = new Size(300, 22)
        };

        _cbStartApp = new CheckBox
        {
            Text = "RoboNetBurner starten",
            Font = new Font("Segoe UI", 9.5F),
            Checked = true,
            AutoSize = false,
            Location = new Point(45, 308),
            Size = new Size(540, 24)
        };

        _cbStartCalibration = new CheckBox
        {
            Text = "Kalibrierung starten (Laufwerke erkennen lassen)",
            Font = new Font("Segoe UI", 9.5F),
            Checked = false,
            AutoSize = false,
            Location = new Point(45, 334),
            Size = new Size(540, 24)
        };

        _cbOpenHandbuch = new CheckBox
        {
            Text = "Handbuch öffnen",
            Font = new Font("Segoe UI", 9.5F),
            Checked = false,
            AutoSize = false,
            Location = new Point(45, 360),
            Size = new Size(540, 24)
        };

        Controls.AddRange(new Control[]
        {
            _iconPanel, _lblTitle, _lblMessage, _lblNotes, lblNext,
            _cbStartApp, _cbStartCalibration, _cbOpenHandbuch
        });
    }

    private void IconPanel_Paint(object? sender, PaintEventArgs e)
    {
        var g = e.Graphics;
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        // The circle is 44 pixels wide at offset 2 inside the 50-pixel panel, which leaves room
        // for antialiased edges; the tick and cross coordinates below stay within it.
        using var bg = new SolidBrush(_isSuccess ? Color.FromArgb(76, 175, 80) : Color.FromArgb(244, 67, 54));
        g.FillEllipse(bg, 2, 2, 44, 44);

        using var pen = new Pen(Color.White, 3.5f) { StartCap = System.Drawing.Drawing2D.LineCap.Round, EndCap = System.Drawing.Drawing2D.LineCap.Round };
        if (_isSuccess)
        {
            g.DrawLine(pen, 12, 25, 21, 34);
            g.DrawLine(pen, 21, 34, 36, 14);
        }
        else
        {
            g.DrawLine(pen, 14, 14, 34, 34);
            g.DrawLine(pen, 34, 14, 14, 34);
        }
    }

    /// <summary>
    /// Zeigt Erfolgsseite mit Nachbereitungs-Hinweisen.
    /// </summary>
    public void SetSuccess(string message, string notes, bool canStartApp, bool canCalibrate, bool hasHandbuch)
    {
        _isSuccess = true;
        _lblTitle.Text = "Installation abgeschlossen";
        _lblTitle.ForeColor = SetupStyle.Accent;
        _lblMessage.Text = message;
        _lblNotes.Text = notes;
        // An empty notes string hides the notes box instead of leaving an empty tinted panel on
        // the page.
        _lblNotes.Visible = notes.Length > 0;
        _cbStartApp.Visible = canStartApp;
        _cbStartCalibration.Visible = canCalibrate;
        _cbOpenHandbuch.Visible = hasHandbuch;
        _iconPanel.Invalidate();
    }

    /// <summary>
    /// Zeigt Fehlerseite.
    /// </summary>
    public void SetError(string errorMessage)
    {
        _isSuccess = false;
        _lblTitle.Text = "Installation fehlgeschlagen";
        _lblTitle.ForeColor = Color.FromArgb(180, 0, 0);
        _lblMessage.Text = "Bei der Installation ist ein Fehler aufgetreten:\n\n" + errorMessage;
        _lblNotes.Text = "Prüfe die Meldung und versuche es erneut. Bei anhaltenden Problemen wende dich an den Support.";
        _lblNotes.Visible = true;
        _cbStartApp.Visible = false;
        _cbStartCalibration.Visible = false;
        _cbOpenHandbuch.Visible = false;
        _iconPanel.Invalidate();
    }
}
