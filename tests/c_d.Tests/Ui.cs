using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace c_d.Tests
{
    /// <summary>
    /// Drives the program's windows as a person would: each test gets a folder of its own and the trial file
    /// beside the running executable, as the program reads it; both are removed afterwards.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        protected readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "c_d-" + Guid.NewGuid().ToString("N"))).FullName;

        protected static string TrialPath => Path.Combine(Application.StartupPath, "ini.tap");

        public void Dispose()
        {
            Directory.Delete(Dir, true);
            File.Delete(TrialPath);
        }

        protected string PathOf(string name) => Path.Combine(Dir, name);

        /// <summary>The trial file as shipped: 1685 zero bytes, then the counter 10.</summary>
        protected static byte[] FreshTrial => new byte[1685].Concat(new byte[] { 10 }).ToArray();

        /// <summary>A trial file as shipped (counter 10); below 10, a first start has written the serial first.</summary>
        protected static void WriteTrial(byte counter)
        {
            File.WriteAllBytes(TrialPath, FreshTrial);
            if (counter == 10) return;
            Open().Dispose();
            var trial = File.ReadAllBytes(TrialPath);
            trial[1685] = counter;
            File.WriteAllBytes(TrialPath, trial);
        }

        /// <summary>Shows the main window of a fresh trial, so that Form1_Load runs and says nothing.</summary>
        protected static Form1 Open()
        {
            var form = new Form1();
            Assert.Empty(Answer(form.Show));
            return form;
        }

        /// <summary>
        /// Runs the action while a timer answers, in order, each modal dialog that opens: a message box is
        /// pressed with the reply's button (OK, Yes, No), a file dialog takes the reply as its file name, an
        /// input box as its text. A dialog beyond the replies is cancelled. Returns "caption: text" of each.
        /// </summary>
        protected static List<string> Answer(Action action, params string[] replies)
        {
            var said = new List<string>();
            var seen = new HashSet<Form>();
            var answered = new HashSet<Form>();
            var timer = new Timer { Interval = 250 };
            timer.Tick += (sender, e) =>
            {
                // A dialog is answered the tick after it is first seen: a file dialog that closes while it still
                // fills its list of files can hang Mono.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (dialog == null || seen.Add(dialog)) return;
                answered.Add(dialog);
                var reply = said.Count < replies.Length ? replies[said.Count] : "Cancel";
                var message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                said.Add(dialog.Text + ": " + (message != null ? message.GetValue(dialog) : dialog.Controls.OfType<Label>().First().Text));
                if (message != null || reply == "Cancel")
                {
                    dialog.DialogResult = (DialogResult)Enum.Parse(typeof(DialogResult), reply);
                    return;
                }
                Control box = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                (box ?? dialog.Controls.OfType<TextBox>().First()).Text = reply;
                dialog.BeginInvoke((Action)((Button)dialog.AcceptButton).PerformClick);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return said;
        }

        /// <summary>
        /// Starts the built c_d.exe with mono in a folder of its own, with the given trial file (none for null),
        /// waits for its window whose name matches, does the xdotool actions on it (%1), and waits for the program to end.
        /// Returns the trial file it leaves (null for none).
        /// </summary>
        protected byte[] RunAlone(byte[] trial, string window, string actions)
        {
            var built = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var file in Directory.GetFiles(built).Where(f => Path.GetFileName(f) != "ini.tap"))
                File.Copy(file, PathOf(Path.GetFileName(file)));
            if (trial != null) File.WriteAllBytes(PathOf("ini.tap"), trial);
            var start = new ProcessStartInfo("mono", "c_d.exe") { WorkingDirectory = Dir, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var program = Process.Start(start))
            {
                try
                {
                    Xdotool("search --sync --onlyvisible --pid " + program.Id + " --name \"" + window + "\" sleep 0.5 " + actions);
                    Assert.True(program.WaitForExit(30000), "the program did not end");
                }
                finally
                {
                    if (!program.HasExited) program.Kill();
                }
            }
            return File.Exists(PathOf("ini.tap")) ? File.ReadAllBytes(PathOf("ini.tap")) : null;
        }

        static void Xdotool(string arguments)
        {
            using (var xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
            {
                if (!xdotool.WaitForExit(30000)) xdotool.Kill();
                Assert.True(xdotool.HasExited && xdotool.ExitCode == 0, "xdotool " + arguments + " failed");
            }
        }
    }
}
