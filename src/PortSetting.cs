/*
 * A dialog that lists the serial ports present, preselects the saved port and baud rate, and
 * stores both in user settings when OK is clicked.
 */
using System;
using System.Windows.Forms;
using VelbeVex.Properties;

namespace VelbeVex
{
    public partial class PortSetting : Form
    {
        public PortSetting()
        {
            InitializeComponent();

            foreach (string s in System.IO.Ports.SerialPort.GetPortNames())
            {
                PortComboBox.Items.Add(s);
                PortComboBox.Sorted = true;
            }

            Properties.Settings S = new Properties.Settings();

            if (S.Port != null)
            {
                // FindStringExact returns -1 when no listed port has the saved name, which leaves
                // no port selected.
                PortComboBox.SelectedIndex = PortComboBox.FindStringExact(S.Port);
            }

            // FindString matches by prefix, so the first listed rate that starts with the saved
            // digits is selected.
            BoudrateComboBox.SelectedIndex = BoudrateComboBox.FindString(S.BoudRate.ToString());


        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Properties.Settings S = new Properties.Settings();
            S.Port = PortComboBox.Text;
            // int.Parse throws if the baud rate text is not a number, and Save is then not
            // reached.
            S.BoudRate = int.Parse(BoudrateComboBox.Text);
            S.Save();
        }
    }
}
