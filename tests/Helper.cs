using AJBauer;
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuataRen.Tests
{
    // Each test starts from empty Global lists, its own settings file, log folder and drives file.
    static class Helper
    {
        public static string Folder = Path.Combine(Path.GetTempPath(), "QuataRen.Tests");
        public static string Devices = Path.Combine(Folder, "devices.ini");
        public static string LogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "QuataRen_LOG");

        public static void Reset(string settings = null)
        {
            foreach (FieldInfo field in typeof(Global).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.GetValue(null) is IList list && !field.FieldType.IsArray)
                    list.Clear();
            }
            Global.combine_hdd_info = new _COMBINE_HDD_INFO[Global.combine_hdd_info.Length];
            Global.NeedToScan = Global.BuzzerEvent = Global.StarFail = false;
            Global.TemperatureInfo = true;
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            if (Directory.Exists(LogFolder))
                Directory.Delete(LogFolder, true);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.ini"), Devices, true);
            Environment.SetEnvironmentVariable("VALROREX_DEVICES", Devices);
            Sub_WRconfig.INI_FILE = Path.Combine(Folder, "settings.ini");
            File.Delete(Sub_WRconfig.INI_FILE);
            if (settings != null)
                File.WriteAllText(Sub_WRconfig.INI_FILE, settings);
        }

        // Sets Field=value inside the drive's [drive] section of the drives file; a field such as
        // "Attribute=0xC5 " names the one line that starts so.
        public static void SetDevice(int drive, string field, string value)
        {
            string start = field.Contains("=") ? field : field + "=";
            string[] sections = Regex.Split(File.ReadAllText(Devices), @"(?=^\[drive\])", RegexOptions.Multiline);
            sections[drive + 1] = Regex.Replace(sections[drive + 1], "^" + Regex.Escape(start) + ".*$", start + value, RegexOptions.Multiline);
            File.WriteAllText(Devices, string.Concat(sections));
        }

        public static Form_Main Start()
        {
            Form_Main form = new Form_Main();
            form.Show();
            return form;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static ToolStripMenuItem Menu(Form form, string name)
        {
            return form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(x => x.DropDownItems.Cast<ToolStripItem>()).OfType<ToolStripMenuItem>().First(x => x.Name == name);
        }

        public static string Text(Control form, string name)
        {
            return Find<Control>(form, name).Text.Replace("\0", "").Trim();
        }

        // Runs the action on the first open form of type T once it is shown, e.g. inside a modal dialog's loop.
        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            Timer timer = new Timer() { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault();
                if (form != null && form.Visible)
                {
                    timer.Dispose();
                    action(form);
                }
            };
            timer.Start();
        }

        // Whether a message box (under Mono a form holding its text in a field) shows the text.
        public static bool Says(Form message, string text)
        {
            return message.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Any(x => text.Equals(x.GetValue(message)));
        }

        // Everything logged today under one log folder (a device code name or "System").
        public static string Log(string folder)
        {
            string path = Path.Combine(LogFolder, folder, DateTime.Now.ToString("yyyy-MM-dd") + ".csv");
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }
    }

    // The RS232 stand-in enclosure (stubs/enclosure.py) on a pseudo-terminal linked as Port (or another port).
    sealed class Enclosure : IDisposable
    {
        public const string Port = "/dev/ttyUSB9";
        Process process;

        public Enclosure(string port = Port)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            process = Process.Start(new ProcessStartInfo("python3", "enclosure.py " + port + " enclosure.ini")
            {
                WorkingDirectory = folder, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            });
            process.StandardOutput.ReadLine();
        }

        public void Send(string line)
        {
            process.StandardInput.WriteLine(line);
            System.Threading.Thread.Sleep(300);
        }

        public void Dispose()
        {
            process.StandardInput.Close();
            process.WaitForExit();
        }
    }
}
