/*
 * Shows installer progress as a bar, a current-action line and a timestamped log. Both public
 * methods may be called from a worker thread, and each first moves itself onto the UI thread.
 */
namespace RoboNetBurner.Setup.Pages;

/// <summary>Seite mit Fortschrittsbalken und Meldungsliste.</summary>
public class ProgressPage : UserControl
{
    private ProgressBar _progressBar = null!;
    private ListBox _lstMessages = null!;
    private Label _lblCurrentAction = null!;

    public ProgressPage()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        BackColor = Color.White;
        Dock = DockStyle.Fill;

        var lblTitle = new Label
        {
            Text = "Installation läuft...",
            Font = new Font("Segoe UI", 14F, FontStyle.Bold),
            ForeColor = SetupStyle.Accent,
            AutoSize = false,
            Location = new Point(30, 15),
            Size = new Size(580, 32)
        };

        var lblDesc = new Label
        {
            Text = "Bitte warte, während RoboNetBurner installiert wird.",
            Font = new Font("Segoe UI", 9.5F),
            ForeColor = SetupStyle.Text,
            AutoSize = false,
            Location = new Point(30, 55),
            Size = new Size(580, 25)
        };

        _lblCurrentAction = new Label
        {
            Text = "Warte auf Start...",
            Font = new Font("Segoe UI", 9F),
            ForeColor = SetupStyle.AccentDark,
            AutoSize = false,
            Location = new Point(30, 100),
            Size = new Size(580, 22)
        };

        _progressBar = new ProgressBar
        {
            Location = new Point(30, 126),
            Size = new Size(580, 24),
            Minimum = 0,
            Maximum = 100,
            Value = 0,
            Style = ProgressBarStyle.Continuous
        };

        var lblProgHeader = new Label
        {
            Text = "Installationsprotokoll:",
            Font = new Font("Segoe UI", 9F, FontStyle.Bold),
            AutoSize = false,
            Location = new Point(30, 166),
            Size = new Size(200, 20)
        };

        _lstMessages = new ListBox
        {
            Location = new Point(30, 190),
            Size = new Size(580, 200),
            Font = new Font("Consolas", 8.5F),
            ScrollAlwaysVisible = false,
            BorderStyle = BorderStyle.FixedSingle,
            BackColor = SetupStyle.Background,
            SelectionMode = SelectionMode.None
        };

        Controls.AddRange(new Control[]
        {
            lblTitle, lblDesc, _lblCurrentAction, _progressBar, lblProgHeader, _lstMessages
        });
    }

    /// <summary>
    /// Setzt Fortschritt und zeigt Meldung an.
    /// </summary>
    public void UpdateProgress(int percent, string message)
    {
        if (InvokeRequired)
        {
            // Invoke blocks the caller until the UI thread has run the update, so log lines appear
            // in the order the calls were made.
            Invoke(new Action(() => UpdateProgress(percent, message)));
            return;
        }

        // ProgressBar.Value throws outside its 0 to 100 range, so an input of 120 becomes 100 and
        // -5 becomes 0.
        _progressBar.Value = Math.Clamp(percent, 0, 100);
        _lblCurrentAction.Text = message;
        _lstMessages.Items.Add($"[{DateTime.Now:HH:mm:ss}] {message}");
        if (_lstMessages.Items.Count > 0)
        {
            _lstMessages.TopIndex = _lstMessages.Items.Count - 1;
        }
    }

    /// <summary>
    /// Setzt zurück.
    /// </summary>
    public void Reset()
    {
        if (InvokeRequired)
        {
            Invoke(new Action(Reset));
            return;
        }

        _progressBar.Value = 0;
        _lblCurrentAction.Text = "Warte auf Start...";
        _lstMessages.Items.Clear();
    }
}
