/*
 * Builds the settings dialog in code and fills its fields from Properties.Settings.Default. The
 * values are written back and saved only when OK is clicked, and Abbrechen leaves them unchanged.
 * Zeile places each label and input pair in rows 30 pixels apart.
 */
using RoboterStatus;

namespace RobotWatcher
{
    /// <summary>
    /// Einstellungen von RobotWatcher: PTBurn-Ordner, Temp-Unterordner, Name der Status-Ini und
    /// Abfrageintervall. OK speichert sie; Form1 liest sie danach neu.
    /// </summary>
    public class KonfigFrm : IxnotorForm
    {
        private readonly TextBox tb_ptburn = new TextBox();
        private readonly TextBox tb_tmp = new TextBox();
        private readonly TextBox tb_statusIni = new TextBox();
        private readonly NumericUpDown num_timeout = new NumericUpDown();
        private readonly Button btn_select = new Button();
        private readonly Button btn_safe = new Button();
        private readonly Button btn_cancel = new Button();

        public KonfigFrm()
        {
            Text = "Einstellungen";
            ClientSize = new Size(460, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // Each Zeile call advances y by 30, so the four rows start at 12, 42, 72 and 102.
            int y = 12;
            Zeile("PTBurn-Ordner", tb_ptburn, ref y);
            // The field is narrowed after Zeile has set its width to 300. It then ends at 146 +
            // 230 = 376, which leaves room for the "..." button at x 380.
            tb_ptburn.Width = 230;
            // A top of 11 lines the button up with the first row at 12.
            btn_select.SetBounds(380, 11, 30, 22);
            btn_select.Text = "...";
            btn_select.Click += btn_select_Click;
            Zeile("Temp-Ordner", tb_tmp, ref y);
            Zeile("Status-Ini", tb_statusIni, ref y);
            // The interval is limited to 800 to 20000 ms, in steps of 100.
            num_timeout.Minimum = 800;
            num_timeout.Maximum = 20000;
            num_timeout.Increment = 100;
            Zeile("Intervall (ms)", num_timeout, ref y);
            btn_safe.SetBounds(260, 140, 90, 26);
            btn_safe.Text = "OK";
            btn_safe.Click += btn_safe_Click;
            btn_cancel.SetBounds(356, 140, 90, 26);
            btn_cancel.Text = "Abbrechen";
            // DialogResult Cancel closes the form without a handler, so nothing is saved.
            btn_cancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { btn_select, btn_safe, btn_cancel });
            AcceptButton = btn_safe;
            CancelButton = btn_cancel;

            tb_ptburn.Text = Properties.Settings.Default.PTBurnPath;
            tb_tmp.Text = Properties.Settings.Default.TmpPfad;
            tb_statusIni.Text = Properties.Settings.Default.StatusIni;
            // NumericUpDown.Value throws outside Minimum..Maximum, so the stored value is clamped
            // first. For example, a stored 500 is shown as 800 and a stored 30000 as 20000.
            num_timeout.Value = Math.Max(num_timeout.Minimum, Math.Min(num_timeout.Maximum, Properties.Settings.Default.TimeOut));
        }

        private void Zeile(string text, Control feld, ref int y)
        {
            Controls.Add(new Label { Text = text, Location = new Point(12, y + 3), Size = new Size(130, 18) });
            // Fields start at x 146, right of the 130-pixel label that begins at x 12.
            feld.SetBounds(146, y, 300, 22);
            Controls.Add(feld);
            y += 30;
        }

        private void btn_select_Click(object sender, EventArgs e)
        {
            using FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = tb_ptburn.Text };
            // The browser opens at the folder already typed, and the text changes only when OK is
            // chosen.
            if (dialog.ShowDialog(this) == DialogResult.OK)
                tb_ptburn.Text = dialog.SelectedPath;
        }

        private void btn_safe_Click(object sender, EventArgs e)
        {
            // Trailing backslashes are removed, so "C:\PTBurnJobs\" is stored as "C:\PTBurnJobs".
            // The temp folder and ini name are stored exactly as typed.
            Properties.Settings.Default.PTBurnPath = tb_ptburn.Text.TrimEnd('\\');
            Properties.Settings.Default.TmpPfad = tb_tmp.Text;
            Properties.Settings.Default.StatusIni = tb_statusIni.Text;
            Properties.Settings.Default.TimeOut = (int)num_timeout.Value;
            Properties.Settings.Default.Save();
            // Setting DialogResult closes the modal form and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
