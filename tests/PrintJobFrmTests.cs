/*
 * Drive the print job form opened from StartForm's menu, against a folder with three robots: Robo1
 * (type 4, CD right, DVD left), Robo2 (type 6, CD in both bins) and Robo3 (type 4, DVD in both
 * bins), plus one label template named Standard. The first test picks CD, sees only Robo1 and
 * Robo2 offered, and checks that five copies become two job files. The second removes the template
 * list and checks that printing the own image needs a file before any job is written.
 */
using RoboNetBurner.Resources;
using Xunit;
using Settings = RoboNetBurner.Properties.Settings;

namespace RoboNetBurner.Tests
{
    public class PrintJobFrmTests : IDisposable
    {
        private readonly JobOrdner _Ordner = new JobOrdner();

        public PrintJobFrmTests()
        {
            Settings.Default.PTBurnPath = _Ordner.Pfad;
            // The path as the robots see it; it, not the local folder, appears in each PrintLabel
            // line.
            Settings.Default.ServerPTBurn = "D:\\PTBurnJobs";
            Settings.Default.LoadBalancing = false;
            Settings.Default.usePrinterSettings = false;
            _Ordner.Ptsetup(_Ordner.Pfad);
            _Ordner.System("", "Robo1:4", "Robo2:6", "Robo3:4");
            _Ordner.RoboterXml("Robo1", "CD", "DVD", kiosk: true);
            _Ordner.RoboterXml("Robo2", "CD", "CD", kiosk: false);
            _Ordner.RoboterXml("Robo3", "DVD", "DVD", kiosk: false);
            _Ordner.Datei("Labels/Labels.xml", "<Labels><Label><StdFile>standard.std</StdFile><AnzahlEingabeFelder>0</AnzahlEingabeFelder>"
                + "<Beschreibung>Standard</Beschreibung><Feld1 /><Feld2 /><Feld3 /><Feld4 /><Feld5 /><Feld6 /></Label></Labels>");
        }

        public void Dispose() => _Ordner.Dispose();

        [Fact]
        public void Druckjob_filtert_nach_Medium_und_verteilt_Kopien_nach_Laufwerken()
        {
            // Only text, not a real JPEG; the test checks nothing but the paths that are written.
            string etikett = _Ordner.Datei("Ablage/etikett.jpg", "jpg");
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                Helfer.Menue(form, "Dr&uckjob");
                // The form is found among all open forms, not among the MDI children; Menue
                // returns while it is open, so it is not modal.
                PrintJobFrm job = Application.OpenForms.OfType<PrintJobFrm>().Single();
                ComboBox medien = Helfer.Feld<ComboBox>(job, "cb_medientypen");
                Assert.Equal(new[] { "CD", "DVD" }, medien.Items.Cast<string>());
                medien.SelectedItem = "CD";
                Assert.Equal(new[] { "Robo1", "Robo2" }, Helfer.Feld<ComboBox>(job, "cb_RoboterNamen").Items.Cast<string>());
                Helfer.Feld<ComboBox>(job, "cb_printfile").SelectedItem = "Standard";
                Helfer.Feld<RadioButton>(job, "rb_print_self").Checked = true;
                Helfer.Feld<TextBox>(job, "tb_Druckdatei").Text = etikett;
                Helfer.Feld<NumericUpDown>(job, "num_copies").Value = 5;
                // The job files are named from this field: ZeitDatei plus _0 for Robo1 and _1 for
                // Robo2.
                string zeit = Helfer.Feld<string>(job, "ZeitDatei");
                Helfer.Feld<Button>(job, "btn_start").PerformClick();
                // A successful start closes and disposes the form.
                Assert.True(job.IsDisposed);

                string[] robo1 = File.ReadAllLines(Path.Combine(_Ordner.Pfad, zeit + "_0.jrq"));
                string[] robo2 = File.ReadAllLines(Path.Combine(_Ordner.Pfad, zeit + "_1.jrq"));
                // Five copies are split into 4 for Robo1, with BinID = 2 as the fourth line, and 1
                // for Robo2.
                Assert.Equal(new[] { "JobID = " + zeit + "_0", "Copies = 4", "RobotName = Robo1", "BinID = 2" }, robo1.Take(4));
                Assert.Equal(new[] { "JobID = " + zeit + "_1", "Copies = 1", "RobotName = Robo2" }, robo2.Take(3));
                Assert.Contains("PrintLabel = D:\\PTBurnJobs\\" + zeit + ".jpg", robo1);
                Assert.Contains("PrintLabel = D:\\PTBurnJobs\\" + zeit + ".jpg", robo2);
                // Exactly two job files, so Robo3 gets none.
                Assert.Equal(2, Directory.GetFiles(_Ordner.Pfad, "*.jrq").Length);
            });
        }

        [Fact]
        public void Ohne_Vorlagenliste_druckt_das_eigene_Bild_erst_mit_Druckdatei()
        {
            File.Delete(Path.Combine(_Ordner.Pfad, "Labels", "Labels.xml"));
            string etikett = _Ordner.Datei("Ablage/etikett.jpg", "jpg");
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                Helfer.Menue(form, "Dr&uckjob");
                PrintJobFrm job = Application.OpenForms.OfType<PrintJobFrm>().Single();
                Assert.True(Helfer.Feld<RadioButton>(job, "rb_print_self").Checked);
                // With no action, Bediene just records and closes the message box shown on the
                // failed start.
                List<string> meldung = Helfer.Bediene();
                Helfer.Feld<Button>(job, "btn_start").PerformClick();
                Assert.Equal(sprache.Audio_LabelNotFound, meldung.Single());
                Assert.Empty(Directory.GetFiles(_Ordner.Pfad, "*.jrq"));

                Helfer.Feld<TextBox>(job, "tb_Druckdatei").Text = etikett;
                Helfer.Feld<Button>(job, "btn_start").PerformClick();
                Assert.True(job.IsDisposed);
                // The private field can still be read after the form is disposed.
                Assert.Contains("PrintLabel = D:\\PTBurnJobs\\" + Helfer.Feld<string>(job, "ZeitDatei") + ".jpg", File.ReadAllLines(Directory.GetFiles(_Ordner.Pfad, "*.jrq").First()));
            });
        }
    }
}
