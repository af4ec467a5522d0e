/*
 * Runs updates end to end against stubs/controller.py, a Python script that plays the controller
 * on a path it creates and prints what it gets. WithController starts the script and waits for the
 * path. It then saves that path and 19200 baud as settings, runs the body, kills the script and
 * deletes the path. Update opens a generated .atx file from the toolbar, presses Update and pumps
 * messages until the status label reaches the expected text. The tests cover a matching device,
 * another device, an empty Port setting, and a frame answered from its reply handler that must not
 * fire the transmit timeout.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace VelbeVex.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// Starts the controller stand-in on a path of its own, saves that path as the Port
        /// setting and runs run while the stand-in answers.
        /// </summary>
        static T WithController<T>(int device, StringBuilder controller, Func<T> run)
        {
            // Walks up from the test binaries' folder to the first folder holding
            // stubs/controller.py. The script is started there because its path is passed
            // relative.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "controller.py")))
                root = Path.GetDirectoryName(root);
            // A new name per run. The path must not exist beforehand, since its appearance is the
            // sign that the script is ready.
            string port = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            // -u keeps Python's output unbuffered, so each line reaches OutputDataReceived as it
            // is printed. The arguments are the port path and the device code the script reports.
            ProcessStartInfo psi = new ProcessStartInfo("python3", "-u stubs/controller.py " + port + " " + device);
            psi.WorkingDirectory = root;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;

            using (Process p = Process.Start(psi))
            {
                // This handler runs off the UI thread, so appends are locked on the builder the
                // test reads afterwards.
                p.OutputDataReceived += (s, e) => { lock (controller) controller.AppendLine(e.Data); };
                p.BeginOutputReadLine();
                try
                {
                    // Waits up to 10 seconds, pumping messages, for the script to create its port
                    // path.
                    Assert.True(Ui.RunUntil(() => File.Exists(port), 10));

                    ApplicationSettingsBase set = StartTests.Settings();
                    set["Port"] = port;
                    set["BoudRate"] = 19200;
                    // Saved before run, so a form or Port created inside run opens the script's
                    // path at 19200.
                    set.Save();
                    return run();
                }
                finally
                {
                    // Done in finally, so a failing body never leaves the script running.
                    // WaitForExit comes before the path is deleted.
                    p.Kill();
                    p.WaitForExit();
                    File.Delete(port);
                }
            }
        }

        /// <summary>
        /// Opens an update file with dataLines Data lines and presses Update, then runs the
        /// message loop until the status bar shows status, the last thing that the reply's handler
        /// sets, and a second more so that it ends before the form goes.
        /// </summary>
        static string Update(int device, int dataLines, string status, Ui ui, StringBuilder controller)
        {
            return WithController(device, controller, () =>
            {
                using (mainForm form = new mainForm())
                {
                    form.Show();
                    // The file always carries device 0, while the device argument goes only to the
                    // script. FileName must be set before Open so the dialog that Ui answers
                    // returns this file.
                    ui.FileName = Atx.Write(Atx.UpdateLines(0, dataLines));
                    Ui.Get<ToolStripButton>(form, "OpenToolStripButton").PerformClick();
                    Ui.Get<ToolStripButton>(form, "UpdateToolStripButton").PerformClick();

                    ToolStripStatusLabel label = Ui.Get<ToolStripStatusLabel>(form, "UpdateStatusLable");
                    // The result is ignored: if the status never appears, the history is still
                    // returned and the caller's asserts fail.
                    Ui.RunUntil(() => label.Text == status, 30);
                    Ui.RunUntil(() => false, 1);
                    return Ui.Get<RichTextBox>(form, "HistoryTextBox").Text;
                }
            });
        }

        [Fact]
        public void UpdateSendsTheWholeFileAndCompletes()
        {
            StringBuilder controller = new StringBuilder();
            using (Ui ui = new Ui())
            {
                // 5 Data lines of 16 bytes each are 80 data bytes, which the script prints as it
                // receives them.
                string history = Update(14, 5, "Complete Successfully.!", ui, controller);

                Assert.Contains("Your line is trustable.", history);
                Assert.Contains("--- Type                = DorsaLin 14SS2", history);
                Assert.Contains("Update Completed Sucessfully", history);
                Assert.Contains("data bytes 80", controller.ToString());
                Assert.Empty(ui.Boxes);
            }
        }

        [Fact]
        public void AnsweredFrameStopsItsTimeout()
        {
            StringBuilder controller = new StringBuilder();
            int timeouts = WithController(14, controller, () =>
            {
                Type port = typeof(mainForm).Assembly.GetType("VelbeVex.Classess.Port");
                // A Port is built directly by reflection with 19200 baud. Each call of its timeout
                // callback is counted.
                object c = Activator.CreateInstance(port, 19200);
                int count = 0;
                FieldInfo timeout = port.GetField("TransmitTimeoutCallback");
                // Binding to Action's Invoke turns the lambda into whatever delegate type the
                // public field declares.
                timeout.SetValue(c, Delegate.CreateDelegate(timeout.FieldType, new Action(() => count++), "Invoke"));

                // As in an update, the line goes out from the reply handler, which then takes its
                // reply too; the echo that starts it arms no timeout.
                Func<byte[], bool> sendOnEcho = f =>
                {
                    // Index 3 holds the record type, as in the layout Atx.Line writes: count, two
                    // address bytes, type. Type 0E is the echo.
                    if (f[3] == 0x0E)
                        port.GetMethod("SendFrame").Invoke(c, new object[] { Atx.Line(0x0C, 0) });
                    return true;
                };
                FieldInfo received = port.GetField("FrameRCVDCallback");
                received.SetValue(c, Delegate.CreateDelegate(received.FieldType, sendOnEcho, "Invoke"));

                // Starts the line check, whose echo arrives as a type 0E frame.
                port.GetMethod("LineCheckCounter").Invoke(c, new object[] { 0 });
                // Leaves three seconds for a timeout to fire before the port is closed.
                System.Threading.Thread.Sleep(3000);
                port.GetMethod("Close").Invoke(c, null);
                return count;
            });

            // The script must log the 0C frame as answered, and the counter must have stayed at 0.
            Assert.Contains("type 0C address 0000 count 0 answered", controller.ToString());
            Assert.Equal(0, timeouts);
        }

        [Fact]
        public void OtherDeviceStopsTheUpdate()
        {
            using (Ui ui = new Ui())
            {
                // The script reports device 8 against the file's device 0, so the update stops
                // with status "Wrong Device!".
                string history = Update(8, 1, "Wrong Device!", ui, new StringBuilder());

                Assert.Contains("Wrong Device Connected!", history);
                // The box text must match exactly, trailing space included.
                Assert.Equal(new[] { "This device is not compatible with the file! " }, ui.Boxes);
            }
        }

        [Fact]
        public void EmptyPortSettingDoesNotOpen()
        {
            ApplicationSettingsBase set = StartTests.Settings();
            // Saved before the form is created, so Update from the Tools menu finds an empty port
            // name.
            set["Port"] = "";
            set.Save();

            using (mainForm form = new mainForm())
            using (Ui ui = new Ui())
            {
                form.Show();
                Ui.Get<ToolStripMenuItem>(form, "UpdateToolsMenu").PerformClick();

                Assert.Contains("Error03:The port didn't open successfuly!", Ui.Get<RichTextBox>(form, "HistoryTextBox").Text);
                // The failed open adds Error03 to the history and shows one message box, which Ui
                // answers.
                Assert.Single(ui.Boxes);
            }
        }
    }
}
