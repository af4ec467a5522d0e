/*
 * Checks how update files are read. Opening a well-formed file from the toolbar lists its
 * properties in the history and enables Update without any message box. A file with a broken
 * checksum, no properties record or an empty line ends with status OperationFailed, and shows
 * exactly the expected message box or none.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VelbeVex.Classess;
using Xunit;

namespace VelbeVex.Tests
{
    public class OpenFileTests
    {
        [Fact]
        public void ToolbarOpenShowsTheFileDescriptionAndEnablesUpdate()
        {
            // Device byte 0 shows as DorsaLin 14SS2. The properties bytes D2 04 give 1234 (low
            // byte first), and each version pair, minor then major, gives 02 01 → 1.02, 03 01 →
            // 1.03 and 05 02 → 2.05.
            string path = Atx.Write(Atx.UpdateLines(0, 2));

            using (mainForm form = new mainForm())
            using (Ui ui = new Ui(path))
            {
                form.Show();
                Ui.Get<ToolStripButton>(form, "OpenToolStripButton").PerformClick();

                string history = Ui.Get<RichTextBox>(form, "HistoryTextBox").Text;
                Assert.Contains("--- Device              = DorsaLin 14SS2", history);
                Assert.Contains("--- App Flash Size      = 1234Byte", history);
                Assert.Contains("--- Min Boot Version    = 1.02", history);
                Assert.Contains("--- Min App Version     = 1.03", history);
                Assert.Contains("--- Available Version   = 2.05", history);
                Assert.True(Ui.Get<ToolStripButton>(form, "UpdateToolStripButton").Enabled);
                // Boxes is empty, so a valid file opens without any message box.
                Assert.Empty(ui.Boxes);
            }
        }

        [Theory]
        [InlineData("checksum", "Hex file read checksum in line 1 Error!")]
        [InlineData("no properties", null)]
        [InlineData("empty line", "Hex file read Line 2 Error!")]
        public void BadFileIsRefused(string fault, string message)
        {
            // Index 0 is the type 07 record, 1 is type 08, 2 is type 09, 3 holds the properties
            // and 4 is type 04.
            string[] lines = Atx.UpdateLines(0, 1);
            if (fault == "checksum")
                lines[1] = lines[1].Substring(0, lines[1].Length - 2) + "00";
            else if (fault == "no properties")
                lines[3] = Atx.Line(0x00, 0, 1, 2, 3);
            else
                lines[2] = "";

            using (Ui ui = new Ui())
            {
                // The class is reached by name through reflection, with the file path as its only
                // constructor argument. Properties is read right after construction, under an
                // active Ui that answers any box the reading opens.
                object file = Activator.CreateInstance(typeof(mainForm).Assembly.GetType("VelbeVex.Classess.HexFileClass"), Atx.Write(lines));
                ATXFileProperties p = (ATXFileProperties)file.GetType().GetProperty("Properties").GetValue(file);

                Assert.Equal(OperationStatus.OperationFailed, p.Status);
                // The message must match exactly, and the no-properties case must open no box at
                // all.
                Assert.Equal(message == null ? new string[0] : new[] { message }, ui.Boxes);
            }
        }
    }
}
