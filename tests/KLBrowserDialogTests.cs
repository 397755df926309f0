/*
 * Checks the file-choosing dialog in two runs on the UI thread: with two of three files checked it
 * returns exactly those paths, and with nothing checked it shows a hint and returns an empty list.
 */
using Jam.Shell;
using Xunit;

namespace RoboNetBurner.Tests
{
    public class KLBrowserDialogTests
    {
        [Fact]
        public void Zwei_angehakte_Dateien_kommen_in_die_Rueckgabeliste_ohne_Haken_ein_Hinweis()
        {
            using JobOrdner ordner = new JobOrdner();
            string a = ordner.Datei("a.txt", "a"), b = ordner.Datei("b.txt", "b");
            ordner.Datei("c.txt", "c");
            Helfer.ImThread(() =>
            {
                using KLBrowserDialog dialog = new KLBrowserDialog();
                Helfer.Bediene(f =>
                {
                    ShellListView liste = Helfer.Feld<ShellListView>(f, "shellListView1");
                    // The list opens on the user profile before the test moves it to the temp
                    // folder.
                    Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), liste.Path);
                    liste.Path = ordner.Pfad;
                    foreach (ListViewItem eintrag in liste.Items)
                        eintrag.Checked = (string)eintrag.Tag == a || (string)eintrag.Tag == b;
                    Helfer.Feld<Button>(f, "btn_select").PerformClick();
                    return false;
                });
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(new[] { a, b }, dialog.ReturnListe.OrderBy(p => p));
                Assert.Equal(a + Environment.NewLine + b, dialog.ReturnListe.ToString());
            });
            Helfer.ImThread(() =>
            {
                using KLBrowserDialog dialog = new KLBrowserDialog();
                List<string> hinweis = null;
                Helfer.Bediene(f =>
                {
                    // Registered before the select click, so the hint box that opens over the
                    // dialog is recorded; the dialog itself is already in its list of known forms.
                    hinweis = Helfer.Bediene();
                    Helfer.Feld<Button>(f, "btn_select").PerformClick();
                    return false;
                });
                dialog.ShowDialog();
                Assert.Equal(new[] { "Nothing is currently checked." }, hinweis);
                Assert.Empty(dialog.ReturnListe);
            });
        }
    }
}
