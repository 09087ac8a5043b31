using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HID_GARVIREL_Application;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GARVIREL.Tests
{
    /// <summary>
    /// The form as Main starts it, with the scale stand-in reading a file in a folder of the test's own.
    /// </summary>
    public sealed class FormRun : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "garvirel-" + Guid.NewGuid().ToString("N"));
        public GARVIREL Form { get; private set; }

        public FormRun(string scale = null)
        {
            ResetSettings();
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("GARVIREL_SCALE", Path.Combine(Folder, "scale.txt"));
            ScaleStatus(); // no scale yet: an earlier test's scale is unplugged
            if (scale != null)
            {
                Scale(scale);
                ScaleStatus(); // plugged in before the program starts, it shows its power-on display then
            }
            Form = Start();
        }

        /// <summary>Starts the form as Main does, with the options that the config file holds now.</summary>
        static GARVIREL Start()
        {
            GARVIREL form = new GARVIREL();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Closes the form and starts it again.</summary>
        public void Restart()
        {
            Form.Close();
            ReloadSettings();
            Form = Start();
        }

        /// <summary>Puts the saved settings back as shipped: every option off, the first model.</summary>
        static void ResetSettings()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            foreach (KeyValueConfigurationElement setting in config.AppSettings.Settings)
            {
                setting.Value = setting.Key == "IsUSPS" ? "1" : "0";
            }
            config.Save(ConfigurationSaveMode.Modified);
            ReloadSettings();
        }

        /// <summary>
        /// Reads the config file again, as a new process would. Mono's RefreshSection keeps the
        /// settings it read first, so its cached configuration is dropped too.
        /// </summary>
        static void ReloadSettings()
        {
            ConfigurationManager.RefreshSection("appSettings");
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
        }

        /// <summary>What the scale holds: grams, and optionally the model.</summary>
        public void Scale(string content)
        {
            File.WriteAllText(Path.Combine(Folder, "scale.txt"), content);
        }

        public void Unplug()
        {
            File.Delete(Path.Combine(Folder, "scale.txt"));
        }

        public string Status { get { return StatusItem("tssDeviceStatus"); } }

        public string Weight { get { return StatusItem("tssRoundToInt"); } }

        public string StatusItem(string name)
        {
            return Control<StatusStrip>("statusStrip1").Items[name].Text;
        }

        public T Control<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public bool Visible(string pictureBox)
        {
            return Control<PictureBox>(pictureBox).Visible;
        }

        public void Click(string button)
        {
            Control<Button>(button).PerformClick();
        }

        public void Unit(string radioButton)
        {
            Control<RadioButton>(radioButton).Checked = true;
        }

        public ToolStripMenuItem Option(string name)
        {
            return (ToolStripMenuItem)((ToolStripMenuItem)Form.MainMenuStrip.Items["tsmOptions"]).DropDownItems[name];
        }

        /// <summary>Runs the form's message loop until the condition holds; false after the timeout.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Runs the form's message loop for a while.</summary>
        public static void Run(int milliseconds)
        {
            WaitFor(() => false, milliseconds);
        }

        /// <summary>The scale's status byte, read through the program's own HID classes; -1 when none is attached.</summary>
        public static int ScaleStatus()
        {
            Guid hidGuid = Guid.Empty;
            string[] paths = new string[1];
            HidApiDeclarations.HidD_GetHidGuid(ref hidGuid);
            if (!new DeviceManagement().FindDeviceFromGuid(hidGuid, ref paths))
            {
                return -1;
            }
            FileIOApiDeclarations.SECURITY_ATTRIBUTES security = new FileIOApiDeclarations.SECURITY_ATTRIBUTES();
            int handle = FileIOApiDeclarations.CreateFile(paths[0], FileIOApiDeclarations.GENERIC_READ, FileIOApiDeclarations.FILE_SHARE_READ | FileIOApiDeclarations.FILE_SHARE_WRITE, ref security, FileIOApiDeclarations.OPEN_EXISTING, FileIOApiDeclarations.FILE_FLAG_OVERLAPPED, 0);
            byte[] report = new byte[9];
            bool detected = true, success = false;
            new Hid.InputReport().Read(handle, handle, handle, ref detected, ref report, ref success);
            FileIOApiDeclarations.CloseHandle(handle);
            return report[1];
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            Environment.SetEnvironmentVariable("GARVIREL_SCALE", null);
            Environment.SetEnvironmentVariable("GARVIREL_IE_PAGES", null);
            Directory.Delete(Folder, true);
        }
    }
}
