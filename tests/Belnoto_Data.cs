using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Belnoto.Tests
{
    /// <summary>
    /// A fresh Belnoto data folder for one test (Globals.WorkPath), the files a test writes into
    /// it, scripts that record that they ran, and the X commands a user's keys come from.
    /// </summary>
    public class Belnoto_Data
    {
        public readonly string home;
        public readonly string work;
        public readonly string scripts;

        public Belnoto_Data()
        {
            home = UI.New_Folder();
            work = home + "/.config/Belnoto5";
            scripts = UI.New_Folder();
            Directory.CreateDirectory(work);
            Globals.WorkPath = work;
            Globals.command_line_parameters = "";
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "default settings", "options.ini"), work + "/options.ini");
            // The autoindex presets would list the test run's own home folder; tests that use the
            // autoindex name their folders.
            Write("autoindex/indexoptions.ini", "[settings]\r\n");
        }

        public void Write(string file, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(work + "/" + file));
            File.WriteAllText(work + "/" + file, text);
        }

        public void Write_Unicode(string file, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(work + "/" + file));
            File.WriteAllText(work + "/" + file, text, Encoding.Unicode);
        }

        public string Read(string file)
        {
            return File.ReadAllText(work + "/" + file);
        }

        public string INI(string section, string key, string file = "options.ini")
        {
            return Globals.ReadINI(section, key, work + "/" + file);
        }

        public void Set(string section, string key, string value, string file = "options.ini")
        {
            Globals.WriteINI(section, key, value, work + "/" + file);
        }

        /// <summary>
        /// A program that writes its arguments into its own .out file when it runs.
        /// </summary>
        public string Script(string name)
        {
            string path = scripts + "/" + name;
            File.WriteAllText(path, "#!/bin/sh\necho \"$@\" > \"" + path + ".out\"\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        /// <summary>
        /// What the script was run with, once it has run; null when it never ran.
        /// </summary>
        public static string Ran(string script, int milliseconds = 5000)
        {
            return UI.Until(() => File.Exists(script + ".out") && new FileInfo(script + ".out").Length > 0, milliseconds) ? File.ReadAllText(script + ".out").Trim() : null;
        }

        public void Keywords(params string[] name_target_path)
        {
            StringBuilder ini = new StringBuilder("[keywords]\r\n");
            for (int i = 0; i < name_target_path.Length / 3; i++)
            {
                ini.Append((i + 1) + "-name=" + name_target_path[3 * i] + "\r\n" + (i + 1) + "-target=" + name_target_path[3 * i + 1] + "\r\n" + (i + 1) + "-path=" + name_target_path[3 * i + 2] + "\r\n");
            }
            Write("keywords.ini", ini.ToString());
        }

        /// <summary>
        /// Starts Belnoto's main window as Program.Main does (it stays hidden).
        /// </summary>
        public frmMain Start()
        {
            frmMain main = new frmMain();
            main.Show();
            UI.Pump(200);
            return main;
        }

        /// <summary>
        /// Types into the entry and waits for the popup, as typing does.
        /// </summary>
        public static void Type(frmMain main, string text)
        {
            main.txtEntry.Text = text;
            UI.Pump(400);
        }

        public static void Press(Control control, Keys key)
        {
            UI.Call(control.FindForm(), Key_Handler(control), control, new KeyEventArgs(key));
        }

        private static string Key_Handler(Control control)
        {
            return control.Name + "_KeyDown";
        }

        /// <summary>
        /// A key pressed on the X display, as the user presses it.
        /// </summary>
        public static void X_Key(string keys)
        {
            Run("xdotool", "key " + keys);
        }

        public static string Run(string program, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
