using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RoboNetBurner.Tests
{
    /// <summary>
    /// Hilfen fuer Tests der Fenster: private Felder lesen, Methoden aufrufen, modale Fenster
    /// bedienen, waehrend der Test in ShowDialog wartet.
    /// </summary>
    internal static class Helfer
    {
        public static T Feld<T>(object obj, string name) =>
            (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);

        public static object Rufe(object obj, string name, params object[] args) =>
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);

        public static IEnumerable<T> Alle<T>(Control c) where T : Control =>
            c.Controls.Cast<Control>().SelectMany(k => (k is T t ? new[] { t } : new T[0]).Concat(Alle<T>(k)));

        private static readonly System.Collections.Concurrent.BlockingCollection<Action> _Auftraege = new System.Collections.Concurrent.BlockingCollection<Action>();
        private static readonly Lazy<Thread> _UiThread = new Lazy<Thread>(() =>
        {
            Thread thread = new Thread(() =>
            {
                // Mono leitet alle Posts des SynchronizationContext an das Fenster, das zuerst
                // angelegt wurde: darum laufen alle Fenstertests auf diesem einen Thread.
                using (new Control()) { }
                foreach (Action auftrag in _Auftraege.GetConsumingEnumerable())
                    auftrag();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        });

        /// <summary>Fuehrt den Test auf dem UI-Thread der Tests aus.</summary>
        public static void ImThread(Action test) => Auf(() => _UiThread.Value, test);

        /// <summary>
        /// Fuehrt den Test in einem eigenen, neuen Thread aus (fuer Application.Exit, das die
        /// Nachrichtenschleife seines Threads beendet).
        /// </summary>
        public static void ImNeuenThread(Action test) => Auf(null, test);

        private static void Auf(Func<Thread> ui, Action test)
        {
            Exception fehler = null;
            using ManualResetEventSlim fertig = new ManualResetEventSlim();
            Action auftrag = () =>
            {
                try { test(); }
                catch (Exception ex) { fehler = ex; }
                finally { fertig.Set(); }
            };
            if (ui != null)
            {
                ui();
                _Auftraege.Add(auftrag);
            }
            else
            {
                _ = _UiThread.Value;
                Thread thread = new Thread(() => auftrag());
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
            fertig.Wait();
            if (ui == null)
            {
                // Application.Exit hinterlaesst unter Mono eine Beenden-Nachricht, die die naechste
                // modale Schleife des UI-Threads sofort enden liesse: ein kurzer Dialog nimmt sie auf.
                ImThread(() =>
                {
                    using Form schlucker = new Form();
                    System.Windows.Forms.Timer zu = new System.Windows.Forms.Timer { Interval = 300 };
                    zu.Tick += (s, e) => { zu.Stop(); schlucker.Close(); };
                    zu.Start();
                    schlucker.ShowDialog();
                });
            }
            if (fehler != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(fehler).Throw();
        }

        /// <summary>Laesst die Nachrichten laufen, bis die Bedingung gilt (hoechstens 25 s).</summary>
        public static void Warte(Func<bool> bis)
        {
            DateTime ende = DateTime.Now.AddSeconds(25);
            while (!bis() && DateTime.Now < ende)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(bis());
        }

        /// <summary>Klickt den Menuepunkt mit diesem Text in einem der Menues des Fensters.</summary>
        public static void Menue(Form form, string text) =>
            form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
                .Single(i => i.Text == text).PerformClick();

        /// <summary>Waehlt im Dateidialog (Mono: FileDialogForm) die Datei und drueckt Open.</summary>
        public static void DateiWaehlen(Form dialog, string datei)
        {
            Alle<ComboBox>(dialog).Single(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = datei;
            Alle<Button>(dialog).Single(b => b.Text == "Open").PerformClick();
        }

        /// <summary>Text eines Meldungsfensters (Mono: MessageBoxForm) oder eines Formulars.</summary>
        public static string Meldung(Form f)
        {
            FieldInfo feld = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return feld != null ? (string)feld.GetValue(f) : f.Text;
        }

        /// <summary>
        /// Wartet (im laufenden Nachrichtenfluss) auf ein weiteres offenes Fenster, gibt es an die
        /// Aktion und schliesst es, falls die Aktion es offen liess; gibt die Aktion true zurueck,
        /// wartet er auf das naechste. Die gesehenen Meldungen landen in der Liste.
        /// </summary>
        public static List<string> Bediene(Func<Form, bool> aktion = null)
        {
            List<string> gesehen = new List<string>();
            HashSet<Form> vorher = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => !vorher.Contains(x) && x.Visible && !x.IsMdiContainer && !x.IsMdiChild).ToList())
                {
                    vorher.Add(f);
                    gesehen.Add(Meldung(f));
                    bool weiter = aktion?.Invoke(f) ?? false;
                    if (!f.IsDisposed && f.Visible)
                        f.Close();
                    if (!weiter)
                        timer.Stop();
                }
            };
            timer.Start();
            return gesehen;
        }
    }

    /// <summary>Ein leerer PTBurn-Ordner im Temp-Verzeichnis.</summary>
    public class JobOrdner : IDisposable
    {
        public readonly string Pfad = Path.Combine(Path.GetTempPath(), "ptb" + Guid.NewGuid().ToString("N"));

        public JobOrdner()
        {
            Directory.CreateDirectory(Path.Combine(Pfad, "Status"));
            Directory.CreateDirectory(Path.Combine(Pfad, "Settings"));
        }

        public string Datei(string relativ, string inhalt)
        {
            string p = Path.Combine(Pfad, relativ);
            Directory.CreateDirectory(Path.GetDirectoryName(p));
            File.WriteAllText(p, inhalt, RoboterStatus.PtburnText.Ansi);
            return p;
        }

        /// <summary>SystemStatus.txt mit den Robotern Name:Typ.</summary>
        public void System(string sysFehler, params string[] roboter)
        {
            string s = "[RobotList]\r\n";
            for (int i = 0; i < 4; i++)
                s += "Robot" + i + "=" + (i < roboter.Length ? roboter[i].Split(':')[0] : "") + "\r\n";
            s += "[System]\r\nSysErrorNumber=" + (sysFehler == "" ? "0" : "5") + "\r\nSysErrorString=" + sysFehler + "\r\nServerTickCount=42\r\nPtburnSWVer=3.1\r\nServerTime=12/18/2026 10:00:00\r\n";
            foreach (string r in roboter)
            {
                string[] t = r.Split(':');
                s += "[" + t[0] + "]\r\nStatusFile=" + t[0] + ".txt\r\nRobotType=" + t[1] + "\r\nCartridgeType0=1\r\nCartridgeFill0=73\r\nSysErrorNumber=0\r\nDiscsInLeftBin=50\r\nDiscsInRightBin=20\r\n";
            }
            Datei("Status\\SystemStatus.txt".Replace('\\', Path.DirectorySeparatorChar), s);
        }

        /// <summary>Settings\PTSETUP.INI, wie PTBurn sie schreibt (LocalPath mit Backslash am Ende).</summary>
        public void Ptsetup(string localPath) => Datei("Settings/PTSETUP.INI", "[PTBurn_Settings]\r\nLocalPath=" + localPath + "\\\r\n");

        /// <summary>Status\Name.xml, die Roboterkonfiguration.</summary>
        public void RoboterXml(string name, string rechts, string links, bool kiosk = true) =>
            Datei("Status/" + name + ".xml", "<RoboterConfig><KioskModus>" + kiosk + "</KioskModus><cb_binRight>" + rechts + "</cb_binRight><cb_binLeft>" + links
                + "</cb_binLeft><checkBoxSetPrinterSettings>False</checkBoxSetPrinterSettings><comboBoxQuality>4</comboBoxQuality>"
                + "<numericUpDownInnerDiam>260</numericUpDownInnerDiam><numericUpDownOuterMargin>15</numericUpDownOuterMargin></RoboterConfig>");

        public void Dispose()
        {
            try { Directory.Delete(Pfad, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Das Programm liest seine Vorlagen aus Application.StartupPath\Resources; im Test ist das
    /// der Ordner des Testhosts: dorthin die Vorlagen legen, die neben RoboNetBurner.exe liegen.
    /// </summary>
    public class ProgrammVorlagen : IDisposable
    {
        private readonly string _Ordner = Path.Combine(Application.StartupPath, "Resources");
        private readonly bool _Angelegt;

        public ProgrammVorlagen()
        {
            if (Directory.Exists(_Ordner))
                return;
            _Angelegt = true;
            Directory.CreateDirectory(_Ordner);
            foreach (string datei in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources")))
                File.Copy(datei, Path.Combine(_Ordner, Path.GetFileName(datei)));
        }

        public void Dispose()
        {
            if (_Angelegt)
                Directory.Delete(_Ordner, true);
        }
    }
}
