/*
 * Checks that PreviewLabel shows a 200×200 placeholder while its JPEG is missing and swaps in the
 * real image once the file is written; ProgrammVorlagen puts the program's Resources templates
 * beside the test host.
 */
using Xunit;

namespace RoboNetBurner.Tests
{
    public class PreviewLabelTests
    {
        [Fact]
        public void Vorschau_ersetzt_den_Platzhalter_sobald_das_Bild_da_ist()
        {
            using JobOrdner ordner = new JobOrdner();
            using ProgrammVorlagen vorlagen = new ProgrammVorlagen();
            Helfer.ImThread(() =>
            {
                Directory.CreateDirectory(Path.Combine(ordner.Pfad, "Labels"));
                using PreviewLabel vorschau = new PreviewLabel(ordner.Pfad + "\\Labels\\Hochzeit.JPG");
                vorschau.Show();
                PictureBox bild = Helfer.Feld<PictureBox>(vorschau, "pictureBox1");
                Assert.Equal(new Size(200, 200), bild.Image.Size);

                using (Bitmap jpg = new Bitmap(120, 80))
                    jpg.Save(Path.Combine(ordner.Pfad, "Labels", "Hochzeit.JPG"), System.Drawing.Imaging.ImageFormat.Jpeg);
                // Warte pumps messages for up to 25 s while the form picks up the new 120×80 file.
                Helfer.Warte(() => bild.Image.Size == new Size(120, 80));
            });
        }
    }
}
