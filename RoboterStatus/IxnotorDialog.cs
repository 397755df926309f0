/*
 * Wraps MessageBox.Show. The shorter overloads supply an empty caption, an OK button, no icon and
 * the first default button, and all of them end in the five-argument overload.
 */
namespace RoboterStatus
{
    /// <summary>
    /// Meldungsfenster der Programme. Ein Aufruf aus einem Hintergrund-Thread wird auf den
    /// Thread des ersten offenen Fensters umgeleitet, damit die Meldung dort erscheint.
    /// </summary>
    public static class IxnotorDialog
    {
        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // The first open form is the target for marshalling. With no form open, the box is
            // shown on the calling thread.
            Form besitzer = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            // IsHandleCreated is checked because InvokeRequired is false for a form without a
            // handle, and Invoke needs one.
            if (besitzer != null && besitzer.IsHandleCreated && besitzer.InvokeRequired)
            {
                // Invoke blocks until the box is closed and returns the result as object, hence
                // the cast.
                return (DialogResult)besitzer.Invoke(new Func<DialogResult>(
                    () => MessageBox.Show(text, caption, buttons, icon, defaultButton)));
            }
            // This path is also taken when the caller is already on the form's thread.
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }
}
