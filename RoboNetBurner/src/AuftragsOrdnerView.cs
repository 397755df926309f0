/*
 * Lists the top-level entries of a folder and copies any files or folders dropped on the control
 * into it. The list view covers the whole control, so both get the same drag handlers. These
 * handlers are public, so a parent form can forward its own drag events here. Each drop copies
 * every path, refreshes the list and then raises InhaltGeaendert. Setting RootFolder is the only
 * other thing that refreshes the list.
 */
namespace RoboNetBurner
{
    /// <summary>
    /// Zeigt den Inhalt des Auftragsordners (RootFolder) und nimmt Dateien und Ordner an, die
    /// darauf gezogen oder von HandleDragEnter/HandleDragDrop weitergereicht werden: sie werden mit
    /// ihrem Baum hineinkopiert, danach kommt InhaltGeaendert. Hält keine Datei offen.
    /// </summary>
    public class AuftragsOrdnerView : UserControl
    {
        private readonly ListView lv_inhalt = new ListView();
        private string _RootFolder = "";

        public event EventHandler InhaltGeaendert;

        public AuftragsOrdnerView()
        {
            lv_inhalt.Dock = DockStyle.Fill;
            lv_inhalt.View = View.List;
            lv_inhalt.AllowDrop = true;
            // The list view fills the control and receives drags itself, so it is wired to the
            // same handlers. DragOver repeats the FileDrop check.
            lv_inhalt.DragEnter += (s, e) => HandleDragEnter(e);
            lv_inhalt.DragOver += (s, e) => HandleDragEnter(e);
            lv_inhalt.DragDrop += (s, e) => HandleDragDrop(e);
            Controls.Add(lv_inhalt);
            AllowDrop = true;
            DragEnter += (s, e) => HandleDragEnter(e);
            DragDrop += (s, e) => HandleDragDrop(e);
        }

        public string RootFolder
        {
            get { return _RootFolder; }
            set { _RootFolder = value; Anzeigen(); }
        }

        public void HandleDragEnter(DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        public void HandleDragDrop(DragEventArgs e)
        {
            if (!(e.Data.GetData(DataFormats.FileDrop) is string[] pfade))
                return;
            foreach (string pfad in pfade)
            {
                // The trailing separator is trimmed so that a folder path such as D:\in\Auftrag\
                // still yields the name Auftrag. A target of the same name is overwritten, or
                // merged for folders. With RootFolder empty, Path.Combine returns the bare name,
                // which is relative to the working directory.
                string ziel = Path.Combine(_RootFolder, Path.GetFileName(pfad.TrimEnd(Path.DirectorySeparatorChar)));
                if (Directory.Exists(pfad))
                    OrdnerKopieren(pfad, ziel);
                else if (File.Exists(pfad))
                    File.Copy(pfad, ziel, true);
            }
            Anzeigen();
            InhaltGeaendert?.Invoke(this, EventArgs.Empty);
        }

        private static void OrdnerKopieren(string quelle, string ziel)
        {
            Directory.CreateDirectory(ziel);
            foreach (string datei in Directory.GetFiles(quelle))
                File.Copy(datei, Path.Combine(ziel, Path.GetFileName(datei)), true);
            foreach (string ordner in Directory.GetDirectories(quelle))
                OrdnerKopieren(ordner, Path.Combine(ziel, Path.GetFileName(ordner)));
        }

        private void Anzeigen()
        {
            lv_inhalt.Items.Clear();
            if (!Directory.Exists(_RootFolder))
                return;
            // Only direct children are listed, by name, and sorted with the default string
            // comparer. A missing or empty RootFolder leaves the list empty.
            foreach (string eintrag in Directory.GetFileSystemEntries(_RootFolder).OrderBy(x => x))
                lv_inhalt.Items.Add(Path.GetFileName(eintrag));
        }
    }
}
