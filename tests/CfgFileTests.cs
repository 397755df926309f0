/*
 * Checks the INI reader CfgFile on a temporary file, and checks that PtburnText.Ansi writes German
 * umlauts one byte each and reads them back.
 */
using RoboterStatus;
using Xunit;

namespace RoboNetBurner.Tests
{
    public class CfgFileTests : IDisposable
    {
        private readonly string _Ordner = Path.Combine(Path.GetTempPath(), "cfg" + Guid.NewGuid().ToString("N"));

        public CfgFileTests() => Directory.CreateDirectory(_Ordner);
        public void Dispose() => Directory.Delete(_Ordner, true);

        [Fact]
        public void Fehlendes_gibt_Leer_und_Sektionen_ohne_Gross_Klein()
        {
            string ini = Path.Combine(_Ordner, "Robot1.txt");
            File.WriteAllText(ini, "[System]\r\nSystemStatus = Idle\r\n[Job_1]\r\nJobErrorString = Fehler: a = b\r\n");
            CfgFile cfg = new CfgFile(ini);

            Assert.Equal("Idle", cfg.getValue("System", "SystemStatus", false));
            // Section names match without regard to case ([Job_1] is found as job_1). The value
            // keeps its colon and the second "=" that follows the key's own "=".
            Assert.Equal("Fehler: a = b", cfg.getValue("job_1", "JobErrorString"));
            Assert.Equal("", cfg.getValue("System", "Fehlt"));
            Assert.Equal("", cfg.getValue("NONE", "SystemStatus"));
            // A missing key, a missing section and a missing file all give an empty string.
            Assert.Equal("", new CfgFile(Path.Combine(_Ordner, "gibtsnicht.txt")).getValue("System", "SystemStatus", false));
        }

        [Fact]
        public void PtburnText_behaelt_Umlaute()
        {
            string datei = Path.Combine(_Ordner, "job.jrq");
            File.WriteAllText(datei, "VolumeName = Übergrößen äöü", PtburnText.Ansi);
            // 27 characters give 27 bytes: one byte for each umlaut and no preamble. UTF-8 would
            // need 33 bytes.
            Assert.Equal(27, new FileInfo(datei).Length);
            Assert.Equal("VolumeName = Übergrößen äöü", File.ReadAllText(datei, PtburnText.Ansi));
        }
    }
}
