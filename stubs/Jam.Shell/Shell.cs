// STAND-IN: the shell tree and list controls of a commercial shell-browser component that
// KLBrowserDialog uses and that cannot be had here. Only the members the dialog uses: a folder tree
// and a file list over the real file system (the desktop is the user's home folder), both with
// check boxes; whatever is checked in either gathers in the connector's SelectionList.
using System.ComponentModel;
using Jam.Shell.Codeguru;

namespace Jam.Shell
{
    public enum ShellFolder
    {
        Desktop
    }

    /// <summary>Joins a tree and a list: the tree's folder is shown in the list, checks gather here.</summary>
    public class ShellControlConnector : Component
    {
        internal ShellListView List;

        public bool Enabled { get; set; } = true;

        public PathSelectionList SelectionList { get; } = new PathSelectionList();

        internal void Check(string path, bool checkedNow)
        {
            if (!Enabled)
                return;
            SelectionList.Remove(path);
            if (checkedNow)
                SelectionList.Add(path);
        }

        internal static string Folder(ShellFolder folder) => Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
    }

    public class ShellTreeView : TreeView, ISupportInitialize
    {
        private ShellFolder _RootedAt;

        public ShellTreeView()
        {
            BeforeExpand += (s, e) => Fill(e.Node);
            AfterSelect += (s, e) => { if (ShellControlConnector?.List != null) ShellControlConnector.List.Path = (string)e.Node.Tag; };
            AfterCheck += (s, e) => ShellControlConnector?.Check((string)e.Node.Tag, e.Node.Checked);
        }

        public ShellControlConnector ShellControlConnector { get; set; }
        public int ChangeDelay { get; set; }
        public string RootedAtFileSystemFolder { get; set; } = "";
        public string SelectedPath { get; set; } = "";
        public Color ShowColorCompressed { get; set; }
        public Color ShowColorEncrypted { get; set; }
        public ShellFolder SpecialFolder { get; set; }

        public ShellFolder RootedAt
        {
            get { return _RootedAt; }
            set { _RootedAt = value; Root(); }
        }

        private void Root()
        {
            Nodes.Clear();
            string path = ShellControlConnector.Folder(_RootedAt);
            TreeNode root = new TreeNode(System.IO.Path.GetFileName(path)) { Tag = path };
            root.Nodes.Add("");
            Nodes.Add(root);
        }

        /// <summary>Loads a folder's subfolders when it is opened.</summary>
        private static void Fill(TreeNode node)
        {
            node.Nodes.Clear();
            try
            {
                foreach (string dir in Directory.GetDirectories((string)node.Tag).OrderBy(d => d))
                {
                    TreeNode child = new TreeNode(System.IO.Path.GetFileName(dir)) { Tag = dir };
                    child.Nodes.Add("");
                    node.Nodes.Add(child);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ShellListView : ListView, ISupportInitialize
    {
        private string _Path = "";
        private ShellControlConnector _Connector;

        public ShellListView()
        {
            View = System.Windows.Forms.View.Details;
            Columns.Add("Name", 300);
            Columns.Add("Size", 100);
            ItemChecked += (s, e) => _Connector?.Check((string)e.Item.Tag, e.Item.Checked);
        }

        public ShellControlConnector ShellControlConnector
        {
            get { return _Connector; }
            set { _Connector = value; if (value != null) value.List = this; }
        }

        public DragDropEffects CopyMode { get; set; }
        public string Filter { get; set; } = "";
        public bool IsDropTarget { get; set; }
        public Color ShowColorCompressed { get; set; }
        public Color ShowColorEncrypted { get; set; }
        public Color ThumbnailBorderColor { get; set; }
        public Size ThumbnailSize { get; set; }

        public ShellFolder SpecialFolder
        {
            get { return ShellFolder.Desktop; }
            set { Path = ShellControlConnector.Folder(value); }
        }

        /// <summary>The folder shown: its subfolders, then its files.</summary>
        public string Path
        {
            get { return _Path; }
            set
            {
                _Path = value;
                BeginUpdate();
                Items.Clear();
                if (Directory.Exists(value))
                {
                    foreach (string dir in Directory.GetDirectories(value).OrderBy(d => d))
                        Items.Add(new ListViewItem(new[] { System.IO.Path.GetFileName(dir), "" }) { Tag = dir });
                    foreach (FileInfo file in new DirectoryInfo(value).GetFiles().OrderBy(f => f.Name))
                        Items.Add(new ListViewItem(new[] { file.Name, file.Length.ToString() }) { Tag = file.FullName });
                }
                EndUpdate();
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Jam.Shell.Codeguru
{
    /// <summary>The checked paths; its text lists them, one a line.</summary>
    public class PathSelectionList : List<string>
    {
        public override string ToString() => string.Join(Environment.NewLine, this);
    }
}
