/*
 * Checks the main window's start state, the Port Setting dialog and the About box. Test
 * parallelism is turned off for the whole assembly because every test shares one message loop,
 * Application.OpenForms and the saved settings. Settings builds a new settings object from the
 * program's assembly by reflection, so a test reads what a dialog saved rather than what the open
 * form holds.
 */
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelbeVex.Tests
{
    public class StartTests
    {
        public static ApplicationSettingsBase Settings()
        {
            // The settings class is looked up by its full name in the program's assembly. A new
            // instance loads its values from the settings store.
            return (ApplicationSettingsBase)System.Activator.CreateInstance(typeof(mainForm).Assembly.GetType("VelbeVex.Properties.Settings"));
        }

        [Fact]
        public void MainWindowOpensWithMenusToolbarAndStatus()
        {
            using (mainForm form = new mainForm())
            {
                form.Show();
                // Pending messages are handled before the window and its menus are checked.
                Application.DoEvents();

                Assert.True(form.Visible);
                Assert.Equal(new[] { "File", "Tools", "Option", "Help" }, Ui.MenuTexts(form.MainMenuStrip));
                // The status label's first text is the exact spelling the window shows.
                Assert.Equal("Wellcome", Ui.Get<ToolStripStatusLabel>(form, "UpdateStatusLable").Text);
            }
        }

        [Fact]
        public void PortSettingOkStoresPortAndBoudRate()
        {
            using (mainForm form = new mainForm())
            using (new Ui(modal: f =>
            {
                // Ui hands the first modal form to this callback. The combo texts are set
                // directly, so the port path need not exist.
                Ui.Get<ComboBox>(f, "PortComboBox").Text = "/dev/ttyUSB7";
                Ui.Get<ComboBox>(f, "BoudrateComboBox").Text = "57600";
                Ui.Get<Button>(f, "OkButton").PerformClick();
            }))
            {
                form.Show();
                Ui.Get<ToolStripMenuItem>(form, "portSettingToolStripMenuItem").PerformClick();
            }

            // A new settings object is read here, so OK must have saved the values. The text
            // "57600" is stored as the int 57600.
            ApplicationSettingsBase s = Settings();
            Assert.Equal("/dev/ttyUSB7", s["Port"]);
            Assert.Equal(57600, s["BoudRate"]);
        }

        [Fact]
        public void AboutShowsLogoProductAndVersion()
        {
            // The values are captured inside the callback because the About box is closed and gone
            // by the time the asserts run.
            Image logo = null;
            string product = null, version = null;

            using (mainForm form = new mainForm())
            using (new Ui(modal: f =>
            {
                logo = Ui.Get<PictureBox>(f, "LogoPictureBox").Image;
                product = Ui.Get<Label>(f, "ProductLable").Text;
                version = Ui.Get<Label>(f, "VersionLable").Text;
                Ui.Get<Button>(f, "OkButton").PerformClick();
            }))
            {
                form.Show();
                Ui.Get<ToolStripMenuItem>(form, "aboutHelpToolMenuButton").PerformClick();
            }

            Assert.NotNull(logo);
            Assert.Equal("VelbeVex", product);
            // Both strings come from the program's assembly: the AssemblyProduct attribute and
            // "Version " plus the assembly version.
            Assert.Equal("Version 1.0.0.0", version);
        }
    }
}
