/*
 * Drives the label template window, FormulareFrm, from the StartForm menu. The constructor points
 * PTBurnPath at a temporary folder and copies in the Labels.xml found beside the test binary,
 * whose first row is standard.std. Handlers registered with Helfer.Bediene before the menu call
 * operate the window once it appears. The assertions after the menu call read what saving left in
 * the Labels folder: the copied template, Labels.xml, the CSV of field names and a preview
 * request.
 */
using Xunit;
using Settings = RoboNetBurner.Properties.Settings;

namespace RoboNetBurner.Tests
{
    public class FormulareFrmTests : IDisposable
    {
        private readonly JobOrdner _Ordner = new JobOrdner();

        public FormulareFrmTests()
        {
            Settings.Default.PTBurnPath = _Ordner.Pfad;
            _Ordner.Ptsetup(_Ordner.Pfad);
            _Ordner.System("", "Robo1:6");
            _Ordner.Datei("Labels/Labels.xml", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Labels.xml")));
        }

        public void Dispose() => _Ordner.Dispose();

        [Fact]
        public void Vorlage_wird_eingelesen_hinzugefuegt_und_gespeichert()
        {
            Helfer.ImThread(() =>
            {
                // The template file lies outside Labels; adding it must copy it there.
                string vorlage = _Ordner.Datei("Ablage/Hochzeit.std", "std");
                using StartForm form = new StartForm();
                form.Show();
                Helfer.Bediene(f =>
                {
                    DataGridView grid = Helfer.Feld<DataGridView>(f, "dataGridView1");
                    Assert.Equal("standard.std", grid.Rows[0].Cells[0].Value);
                    // Answers the file dialog that button2 opens with the path of the template.
                    Helfer.Bediene(d => { Helfer.DateiWaehlen(d, vorlage); return false; });
                    Helfer.Feld<Button>(f, "button2").PerformClick();
                    Assert.Equal(vorlage, Helfer.Feld<TextBox>(f, "tb_labelfrm").Text);

                    // Two fields enable tb_feld2 and leave tb_feld3 disabled.
                    Helfer.Feld<NumericUpDown>(f, "AnzFelder_UPDOWN").Value = 2;
                    Assert.True(Helfer.Feld<TextBox>(f, "tb_feld2").Enabled);
                    Assert.False(Helfer.Feld<TextBox>(f, "tb_feld3").Enabled);
                    Helfer.Feld<TextBox>(f, "tb_formulartitel").Text = "Hochzeit";
                    Helfer.Feld<TextBox>(f, "tb_feld1").Text = "Anna";
                    Helfer.Feld<TextBox>(f, "tb_feld2").Text = "Jörg";
                    // btn_add puts the entry into the grid; btn_safe then writes Labels.xml, the
                    // CSV and the preview request.
                    Helfer.Feld<Button>(f, "btn_add").PerformClick();
                    Helfer.Feld<Button>(f, "btn_safe").PerformClick();
                    return false;
                });
                Helfer.Menue(form, "E&tikettenvorlagen");

                Assert.True(File.Exists(Path.Combine(_Ordner.Pfad, "Labels", "Hochzeit.std")));
                string xml = File.ReadAllText(Path.Combine(_Ordner.Pfad, "Labels", "Labels.xml"));
                Assert.Contains("<StdFile>standard.std</StdFile>", xml);
                Assert.Contains("<StdFile>Hochzeit.std</StdFile>", xml);
                Assert.Contains("<AnzahlEingabeFelder>2</AnzahlEingabeFelder>", xml);
                Assert.Contains("<Feld2>Jörg</Feld2>", xml);
                // The field names are written as sample values: two filled, four empty, five
                // semicolons.
                Assert.Equal("Anna;Jörg;;;;", File.ReadAllText(Path.Combine(_Ordner.Pfad, "Labels", "Hochzeit.CSV"), RoboterStatus.PtburnText.Ansi).TrimEnd());
                // Unlike the data job preview, the image requested here is named Hochzeit.jpg,
                // without the Tmp prefix.
                Assert.Equal(new[]
                {
                    "Message = GENERATE_PREVIEW",
                    "PathFrom = " + _Ordner.Pfad + "\\Labels\\Hochzeit.STD",
                    "PathTo = " + _Ordner.Pfad + "\\Labels\\Hochzeit.jpg",
                    "DPI = 200"
                }, File.ReadAllLines(Path.Combine(_Ordner.Pfad, "Hochzeit.PTM")));
            });
        }

        [Fact]
        public void Ohne_Labels_Ordner_wird_die_Liste_angelegt_und_auch_leer_gespeichert()
        {
            // With the Labels folder gone, the first opening must report that Labels.xml could not
            // be read.
            Directory.Delete(Path.Combine(_Ordner.Pfad, "Labels"), true);
            Helfer.ImThread(() =>
            {
                using StartForm form = new StartForm();
                form.Show();
                // Mono zeigt das Fenster schon waehrend Load, vor einer Meldung daraus; schliessen
                // laesst es sich erst nach Load
                bool NachLoadSchliessen(Form f)
                {
                    // Closing from Shown waits until Load has finished; the returned test limits
                    // the handler to FormulareFrm.
                    f.Shown += (s, e) => f.Close();
                    return f is FormulareFrm;
                }
                // ohne Vorlage neben dem Programm: nur die Meldung, kein Absturz
                List<string> gesehen = Helfer.Bediene(NachLoadSchliessen);
                Helfer.Menue(form, "E&tikettenvorlagen");
                Assert.StartsWith("Die Druckvorlagen (Labels.xml) konnten nicht gelesen werden.", gesehen.Last());

                // Inside this block the window starts from a list whose first row is standard.std.
                using (new ProgrammVorlagen())
                {
                    Helfer.Bediene(f =>
                    {
                        DataGridView grid = Helfer.Feld<DataGridView>(f, "dataGridView1");
                        Assert.Equal("standard.std", grid.Rows[0].Cells[0].Value);
                        grid.Rows.RemoveAt(0);
                        // Adds a row with no file name; saving must leave it out, so the written
                        // list holds no label.
                        grid.Rows.Add(null, "1", "ohne Datei");
                        Helfer.Feld<Button>(f, "btn_safe").PerformClick();
                        return false;
                    });
                    Helfer.Menue(form, "E&tikettenvorlagen");
                }
                // Labels.xml exists again but contains no <Label>, so an empty list is saved as
                // well.
                Assert.DoesNotContain("<Label>", File.ReadAllText(Path.Combine(_Ordner.Pfad, "Labels", "Labels.xml")));
                bool speichern = false;
                // Because of &&, btn_safe is read only when f is the template window. speichern
                // records whether saving is possible when the saved empty list is opened again.
                Helfer.Bediene(f => NachLoadSchliessen(f) && !(speichern = Helfer.Feld<Button>(f, "btn_safe").Enabled));
                Helfer.Menue(form, "E&tikettenvorlagen");
                Assert.True(speichern);
            });
        }
    }
}
