// STAND-IN: the PTBurn service and its disc robots, which cannot be had here (a server that drives
// devices). It speaks the file protocol that RoboNetBurner and RobotWatcher use in the job folder:
// it takes *.jrq job files and renames them .qrj -> .inp -> .don/.err while "burning" one disc per
// few seconds, writes Status\SystemStatus.txt and one status file per robot, appends Log\PTLog.txt,
// keeps Settings\PTSETUP.INI, answers *.PTM messages (ABORT, GENERATE_PREVIEW) and, for a job with
// Deletefiles = YES, removes the Data folder and audio files it names once it is done.
// Start: MONO_IOMAP=all mono PTBurn.exe <folder> <name>:<type> [<name>:<type> ...]
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Text;

namespace PTBurnStandIn
{
    class Robot
    {
        public string Name;
        public int Type;
        public int Drives => Type == 6 ? 1 : 2;
        public Job[] Drive = new Job[2];
        public int[] Percent = new int[2];
        public List<Job> Queue = new List<Job>();
        public List<Job> Finished = new List<Job>();
        public int DiscsLeft = 100, DiscsRight = 100, Good, Bad, Printed;
    }

    class Job
    {
        public string Id, Path, Status = "Job queued", Error = "", Started = "", Completed = "";
        public Robot Robot;
        public int Copies = 1, Good, State; // JobState: 0 not started, 1 running, 2 done, 3 failed
        public bool Print, Burn;
    }

    static class Program
    {
        static readonly Encoding Ansi = Encoding.GetEncoding(1252);
        static readonly CultureInfo Us = CultureInfo.InvariantCulture;
        static string Folder;
        static readonly List<Robot> Robots = new List<Robot>();
        static readonly Dictionary<string, Job> Jobs = new Dictionary<string, Job>(StringComparer.OrdinalIgnoreCase);
        static long Tick;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: PTBurn.exe <folder> <name>:<type> [<name>:<type> ...] (at most 4 robots)");
                return 2;
            }
            Folder = System.IO.Path.GetFullPath(args[0]);
            foreach (string a in args.Skip(1).Take(4))
            {
                string[] p = a.Split(':');
                Robots.Add(new Robot { Name = p[0], Type = p.Length > 1 ? int.Parse(p[1], Us) : 4 });
            }
            foreach (string d in new[] { "Settings", "Status", "Log" })
                Directory.CreateDirectory(System.IO.Path.Combine(Folder, d));
            Console.WriteLine("PTBurn stand-in serving " + Folder + " with " + string.Join(", ", Robots.Select(r => r.Name + " (type " + r.Type + ")")));
            while (true)
            {
                try { Step(); }
                catch (Exception ex) { Console.Error.WriteLine(ex); }
                Thread.Sleep(1000);
            }
        }

        static string P(params string[] parts) => System.IO.Path.Combine(new[] { Folder }.Concat(parts).ToArray());

        static void Step()
        {
            Tick++;
            string ini = P("Settings", "PTSETUP.INI");
            if (!File.Exists(ini))
                File.WriteAllText(ini, "[PTBurn_Settings]\r\nLocalPath=" + Folder + "\\\r\n", Ansi);

            foreach (string f in Directory.GetFiles(Folder))
            {
                string ext = System.IO.Path.GetExtension(f).ToLowerInvariant();
                if (ext == ".ptm") Message(f);
                else if (ext == ".jrq") Take(f, false);
                else if ((ext == ".qrj" || ext == ".inp") && !Jobs.ContainsKey(System.IO.Path.GetFileNameWithoutExtension(f))) Take(f, true);
            }
            foreach (Robot r in Robots) Work(r);
            foreach (Robot r in Robots) WriteRobot(r);
            WriteSystem();
        }

        static Dictionary<string, List<string>> Read(string file)
        {
            var d = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadAllLines(file, Ansi))
            {
                int i = line.IndexOf('=');
                if (i <= 0) continue;
                string k = line.Substring(0, i).Trim();
                if (!d.ContainsKey(k)) d[k] = new List<string>();
                d[k].Add(line.Substring(i + 1).Trim());
            }
            return d;
        }

        static string First(Dictionary<string, List<string>> d, string k) => d.TryGetValue(k, out var v) ? v[0] : "";

        // A server path from a job file; on this machine the server's LocalPath is the folder itself.
        static string Local(string path) => path.Replace('\\', '/');

        static void Log(string text)
        {
            File.AppendAllText(P("Log", "PTLog.txt"), DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", Us) + " " + text + "\r\n", Ansi);
            Console.WriteLine(text);
        }

        static string Rename(Job j, string ext)
        {
            string to = System.IO.Path.ChangeExtension(j.Path, ext);
            File.Move(j.Path, to);
            j.Path = to;
            return to;
        }

        static void Take(string file, bool again)
        {
            var d = Read(file);
            var job = new Job { Id = System.IO.Path.GetFileNameWithoutExtension(file), Path = file };
            int.TryParse(First(d, "Copies"), NumberStyles.Integer, Us, out job.Copies);
            if (job.Copies < 1) job.Copies = 1;
            job.Print = d.ContainsKey("PrintLabel");
            job.Burn = d.ContainsKey("Data") || d.ContainsKey("AudioFile") || d.ContainsKey("ImageFile");
            string robot = First(d, "RobotName");
            job.Robot = robot == "" ? Robots.OrderBy(r => r.Queue.Count + r.Drive.Count(x => x != null)).First()
                                    : Robots.FirstOrDefault(r => r.Name.Equals(robot, StringComparison.OrdinalIgnoreCase));
            Jobs[job.Id] = job;
            string missing = d.TryGetValue("Data", out var data) ? data.FirstOrDefault(x => !Directory.Exists(Local(x))) : null;
            missing ??= d.TryGetValue("AudioFile", out var audio) ? audio.Select(x => x.Split(',')[0]).FirstOrDefault(x => !File.Exists(Local(x))) : null;
            if (job.Robot == null)
            {
                job.Robot = Robots[0];
                Fail(job, 101, "Robot " + robot + " not found");
            }
            else if (missing != null)
                Fail(job, 102, "Path not found: " + missing);
            else
            {
                if (!again) Rename(job, ".qrj");
                job.Robot.Queue.Add(job);
                Log("Job " + job.Id + " queued on " + job.Robot.Name + ", " + job.Copies + " copies");
            }
        }

        static void Fail(Job j, int number, string text)
        {
            Rename(j, ".err");
            j.State = 3;
            j.Status = "Job failed";
            j.Error = number + ";" + text;
            j.Completed = Now();
            Done(j);
            Log("Job " + j.Id + " failed: " + text);
        }

        static void Done(Job j)
        {
            Robot r = j.Robot;
            r.Queue.Remove(j);
            for (int i = 0; i < 2; i++)
                if (r.Drive[i] == j) { r.Drive[i] = null; r.Percent[i] = 0; }
            r.Finished.Insert(0, j);
            if (r.Finished.Count > 10) r.Finished.RemoveAt(10);
        }

        static string Now() => DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", Us);

        static void Work(Robot r)
        {
            for (int i = 0; i < r.Drives; i++)
            {
                Job j = r.Drive[i];
                if (j != null && !File.Exists(j.Path)) { Done(j); continue; }
                if (j == null)
                {
                    j = r.Queue.FirstOrDefault(x => File.Exists(x.Path));
                    r.Queue.RemoveAll(x => !File.Exists(x.Path));
                    if (j == null) continue;
                    r.Queue.Remove(j);
                    r.Drive[i] = j;
                    Rename(j, ".inp");
                    j.State = 1;
                    j.Started = Now();
                    Log("Job " + j.Id + " started on " + r.Name + " drive " + i);
                }
                j.Status = (j.Burn ? "Recording" : "Printing") + " disc " + (j.Good + 1) + " of " + j.Copies;
                // Progress is simulated: each Step, about one second apart, adds 25 percent to the
                // drive, so a disc finishes on every fourth pass and a job of 3 copies on one
                // drive takes 12 passes; the real service reports the progress the drive actually
                // makes.
                r.Percent[i] += 25;
                if (r.Percent[i] < 100) continue;
                r.Percent[i] = 0;
                j.Good++;
                r.Good++;
                if (j.Print) r.Printed++;
                if (r.DiscsRight > 0) r.DiscsRight--; else if (r.DiscsLeft > 0) r.DiscsLeft--;
                Log("Job " + j.Id + " disc " + j.Good + " of " + j.Copies + " done");
                if (j.Good < j.Copies) continue;
                DeleteFiles(j);
                Rename(j, ".don");
                j.State = 2;
                j.Status = "Job completed";
                j.Completed = Now();
                Done(j);
                Log("Job " + j.Id + " completed, " + j.Good + " good discs");
            }
        }

        // Deletefiles = YES: the Data folders and audio files that the job names go once it is done.
        static void DeleteFiles(Job j)
        {
            var d = Read(j.Path);
            if (!First(d, "Deletefiles").Equals("YES", StringComparison.OrdinalIgnoreCase)) return;
            foreach (string data in d.TryGetValue("Data", out var folders) ? folders : new List<string>())
                if (Directory.Exists(Local(data))) Directory.Delete(Local(data), true);
            foreach (string audio in d.TryGetValue("AudioFile", out var files) ? files : new List<string>())
                File.Delete(Local(audio.Split(',')[0]));
            Log("Job " + j.Id + " files deleted");
        }

        static void Message(string file)
        {
            var d = Read(file);
            string id = System.IO.Path.GetFileNameWithoutExtension(file);
            string msg = First(d, "Message").ToUpperInvariant();
            if (msg == "ABORT" && Jobs.TryGetValue(id, out Job j) && j.State < 2 && File.Exists(j.Path))
                Fail(j, 200, "Job aborted by " + First(d, "ClientID"));
            else if (msg == "GENERATE_PREVIEW")
                Preview(Local(First(d, "PathFrom")), Local(First(d, "PathTo")));
            File.Delete(file);
        }

        static void Preview(string from, string to)
        {
            string csv = System.IO.Path.ChangeExtension(from, ".CSV");
            string[] fields = File.Exists(csv) ? File.ReadAllText(csv, Ansi).Trim().Split(';').Where(x => x != "").ToArray() : new string[0];
            using (var bmp = new Bitmap(400, 400))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 14))
            {
                g.Clear(Color.White);
                g.FillEllipse(Brushes.LightSteelBlue, 10, 10, 380, 380);
                g.FillEllipse(Brushes.White, 170, 170, 60, 60);
                float y = 60;
                foreach (string line in new[] { System.IO.Path.GetFileName(from) }.Concat(fields))
                {
                    g.DrawString(line, font, Brushes.Black, new RectangleF(60, y, 280, 30), new StringFormat { Alignment = StringAlignment.Center });
                    y += y == 120 ? 120 : 30;
                }
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(to));
                string tmp = to + ".part";
                bmp.Save(tmp, ImageFormat.Jpeg);
                if (File.Exists(to)) File.Delete(to);
                File.Move(tmp, to);
            }
            Log("Preview " + System.IO.Path.GetFileName(to) + " generated from " + System.IO.Path.GetFileName(from) + ", " + fields.Length + " merge fields");
        }

        static void Write(string file, StringBuilder sb)
        {
            string tmp = file + ".tmp";
            File.WriteAllText(tmp, sb.ToString(), Ansi);
            if (File.Exists(file)) File.Replace(tmp, file, null); else File.Move(tmp, file);
        }

        static void WriteRobot(Robot r)
        {
            var sb = new StringBuilder();
            sb.Append("[System]\r\n");
            sb.Append("SystemStatus=" + (r.Drive.Any(x => x != null) ? "Busy" : "Idle") + "\r\n");
            for (int i = 0; i < 2; i++)
            {
                sb.Append("DriveState" + i + "=" + (i >= r.Drives ? "" : r.Drive[i] == null ? "0" : r.Drive[i].Burn ? "1" : "4") + "\r\n");
                sb.Append("DrivePercent" + i + "=" + r.Percent[i] + "\r\n");
                sb.Append("DriveDesc" + i + "=" + (i < r.Drives ? "Stand-in drive " + i : "") + "\r\n");
                sb.Append("DriveLocation" + i + "=" + (i < r.Drives ? (i == 0 ? "Top" : "Bottom") : "") + "\r\n");
            }
            sb.Append("SystemDesc=" + r.Name + " (RobotType " + r.Type + ")\r\n");
            sb.Append("RoboFWVer=" + typeof(Program).Assembly.GetName().Version + "\r\n");
            sb.Append("SystemDrives=" + r.Drives + "\r\n");
            sb.Append("GoodDiscsLaunch=" + r.Good + "\r\nBadDiscsLaunch=" + r.Bad + "\r\nGoodDiscsLife=" + r.Good + "\r\nBadDiscsLife=" + r.Bad + "\r\n");
            var active = r.Drive.Where(x => x != null).Concat(r.Queue).ToList();
            sb.Append("[JobList]\r\n");
            for (int i = 0; i < 3; i++)
                sb.Append("Job" + i + "=" + (i < active.Count ? active[i].Id : "NONE") + "\r\n");
            int ahead = 0, discsAhead = 0;
            foreach (Job j in active.Concat(r.Finished))
            {
                int remaining = j.State >= 2 ? 0 : j.Copies - j.Good;
                int drive = Array.IndexOf(r.Drive, j);
                string[] err = j.Error.Split(new[] { ';' }, 2);
                sb.Append("[" + j.Id + "]\r\n");
                sb.Append("CurrentStatus=" + j.Status + "\r\n");
                sb.Append("JobState=" + j.State + "\r\n");
                sb.Append("CurrentStatusState=" + (drive >= 0 ? r.Percent[drive] : 0) + "\r\n");
                sb.Append("JobsAhead=" + (j.State == 0 ? ahead : 0) + "\r\n");
                sb.Append("TimeStarted=" + j.Started + "\r\n");
                sb.Append("DiscsRemaining=" + remaining + "\r\n");
                sb.Append("DiscsAhead=" + (j.State == 0 ? discsAhead : 0) + "\r\n");
                sb.Append("TimeCompleted=" + j.Completed + "\r\n");
                sb.Append("GoodDiscs=" + j.Good + "\r\n");
                // This stub always writes 0 here and never raises the robot's Bad counter, because
                // it never rejects a disc; the real service counts the discs that fail.
                sb.Append("BadDiscs=0\r\n");
                sb.Append("JobErrorString=" + (err.Length > 1 ? err[1] : "") + "\r\n");
                sb.Append("JobErrorNumber=" + (err.Length > 1 ? err[0] : "0") + "\r\n");
                if (j.State < 2) { ahead++; discsAhead += remaining; }
            }
            Write(P("Status", r.Name + ".txt"), sb);
        }

        static void WriteSystem()
        {
            var sb = new StringBuilder("[RobotList]\r\n");
            for (int i = 0; i < 4; i++)
                sb.Append("Robot" + i + "=" + (i < Robots.Count ? Robots[i].Name : "") + "\r\n");
            string version = typeof(Program).Assembly.GetName().Version.ToString();
            long space = 0;
            try { space = new DriveInfo(Folder).AvailableFreeSpace / (1024 * 1024); } catch (Exception) { }
            // The system error is fixed at 0 with No Error in this stub; the real service reports
            // its device and server faults in these keys.
            sb.Append("[System]\r\nSysErrorNumber=0\r\nSysErrorString=No Error\r\nServerTickCount=" + Tick + "\r\n");
            // Every version key gets this program's own assembly version, whereas the real service
            // gives each component's own version.
            foreach (string k in new[] { "PtburnSWVer", "JobProcSWVer", "PTRobotVer", "PxsdkSWVer", "PxengSWVer", "PxDrvSWVer", "PxMasSWVer", "PxWaveSWVer", "PxHelp20SWVer" })
                sb.Append(k + "=" + version + "\r\n");
            sb.Append("ServerTime=" + Now() + "\r\nDriveSpace=" + space + "\r\n");
            foreach (Robot r in Robots)
            {
                sb.Append("[" + r.Name + "]\r\nStatusFile=" + r.Name + ".txt\r\nRobotType=" + r.Type + "\r\n");
                for (int i = 0; i < 5; i++)
                {
                    // Cartridge 0 colour, 1 black; each printed disc uses one percent of both.
                    sb.Append("CartridgeType" + i + "=" + (i < 2 ? (i + 1).ToString(Us) : "0") + "\r\n");
                    // In this stub the fill depends only on the count of printed discs and stops
                    // at 0: after 30 printed discs both cartridges read 70, and after 120 they
                    // read 0; the real service reports the ink level the printer measures.
                    sb.Append("CartridgeFill" + i + "=" + (i < 2 ? Math.Max(0, 100 - r.Printed) : 0) + "\r\n");
                }
                sb.Append("SysErrorNumber=0\r\nSysErrorString=No Error\r\n");
                sb.Append("DiscsInLeftBin=" + r.DiscsLeft + "\r\nDiscsInRightBin=" + r.DiscsRight + "\r\n");
            }
            Write(P("Status", "SystemStatus.txt"), sb);
        }
    }
}
