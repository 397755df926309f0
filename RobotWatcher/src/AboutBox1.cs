/*
 * Builds a small about dialog in code, taking product, version and company from the attributes of
 * the running assembly.
 */
using System.Reflection;
using RoboterStatus;

namespace RobotWatcher
{
    /// <summary>
    /// Info-Fenster: Produkt, Version und Firma aus den Angaben der Assembly.
    /// </summary>
    public class AboutBox1 : IxnotorForm
    {
        public AboutBox1()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // A missing product attribute gives "", so the title becomes just "Info ".
            string produkt = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "";
            Text = "Info " + produkt;
            ClientSize = new Size(320, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // A missing company attribute concatenates as "", which leaves the third line empty.
            Label lb_info = new Label
            {
                Location = new Point(12, 12),
                Size = new Size(296, 70),
                Text = produkt + Environment.NewLine
                    + "Version " + assembly.GetName().Version + Environment.NewLine
                    + assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company
            };
            // Because DialogResult is OK, a click closes the modal dialog without a Click handler.
            Button btn_ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(218, 92), Size = new Size(90, 26) };
            Controls.AddRange(new Control[] { lb_info, btn_ok });
            // Enter also closes the dialog through this button.
            AcceptButton = btn_ok;
        }
    }
}
