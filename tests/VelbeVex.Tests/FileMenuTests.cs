/*
 * Drives the main window's File menu through its private controls. Save writes the history box to
 * a file picked in the file dialog that Ui answers, and Exit closes the window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VelbeVex.Tests
{
    public class FileMenuTests
    {
        [Fact]
        public void SaveWritesExactlyTheHistoryLines()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            // The file starts longer than the history text, so any old tail left behind by Save
            // would fail the final assertion.
            File.WriteAllText(path, "an older and much longer text than the history holds\r\n\r\n\r\n");

            using (mainForm form = new mainForm())
            using (new Ui(path))
            {
                form.Show();
                Ui.Get<RichTextBox>(form, "HistoryTextBox").Text = "Port Open Successfully.\nChecking Your Line...";
                Ui.Get<ToolStripMenuItem>(form, "saveToolStripMenuItem").PerformClick();
            }

            // The history used "\n" but the file holds "\r\n" after every line, the last included,
            // and none of the older text remains.
            Assert.Equal("Port Open Successfully.\r\nChecking Your Line...\r\n", File.ReadAllText(path));
        }

        [Fact]
        public void ExitClosesTheMainWindow()
        {
            using (mainForm form = new mainForm())
            {
                form.Show();
                Ui.Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();

                Assert.True(form.IsDisposed);
            }
        }
    }
}
