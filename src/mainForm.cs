using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Drawing;

namespace VelbeVex
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Lets SetProgressBar re-invoke itself on the status bar's thread.
        /// </summary>
        private delegate void ToolStripPrograssDelegate(int value);
        /// <summary>
        /// Lets SetHistoryText re-invoke itself on the form's thread.
        /// </summary>
        private delegate void SetTextCallback(string text);

        private String UpdateFileName;
        private Classess.Port ComPort;
        /// <summary>
        /// Index into ATXFile.Lines of the line last sent, whose reply is awaited; FrameRecived
        /// checks each reply against this line before advancing it.
        /// </summary>
        private int ATXFileIndex;
        /// <summary>
        /// Data bytes acknowledged since the last timer tick; added on the reply path with
        /// Interlocked.Add and taken with Interlocked.Exchange on the timer thread.
        /// </summary>
        private int TransferRateAccBytes;
        private int TransferRate;
        private Classess.HexFileClass ATXFile;
        /// <summary>
        /// Consecutive timeouts on the current line; any valid reply sets it back to zero, and
        /// TransferTimeout gives up when it reaches 10.
        /// </summary>
        private int RetryCounter;
        private DateTime StartTime;
        /// <summary>
        /// Valid echo replies counted during the line check; since exactly 100 pings are sent, it
        /// also reads as a percentage.
        /// </summary>
        private int LineCheckCounter;
        /// <summary>
        /// Created only when StartDownloadingApplication is acknowledged, so it is null before that
        /// point, which is why the early error paths test it.
        /// </summary>
        private System.Timers.Timer TransferRateTimer;

        public mainForm()
        {
            InitializeComponent();
        }

        private void OpenFile()
        {

            OpenFileDialog ofd = new OpenFileDialog();

            ofd.InitialDirectory = "Desktop";
            ofd.Filter = "ATX files (*.atx)|*.atx";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;

            if (ofd.ShowDialog() != DialogResult.OK) return;
            if ((UpdateFileName = ofd.FileName) == null) return;

            // Parsing happens in the HexFileClass constructor; the result is read from
            // Properties.Status rather than from an exception.
            ATXFile = new Classess.HexFileClass(UpdateFileName);

            if (ATXFile.Properties.Status != Classess.OperationStatus.OperationSuccessfull)
            {
                // A bad file disables both update controls, so a previously loaded file cannot be
                // updated until a good file is opened.
                UpdateToolsMenu.Enabled = false;
                UpdateToolStripButton.Enabled = false;
                return;
            }

            Properties.Settings set = new VelbeVex.Properties.Settings();

           // Estimate in seconds: the file size divided by a bytes-per-second figure for each
           // listed baud rate, plus 7 seconds. For example, 60000 bytes at 115200 gives 60000/1200
           // = 50, plus 7 = 57, shown as "0Min : 57Sec"; at 9600 it gives 272 + 7 = 279, shown as
           // "4Min : 39Sec". Any other baud rate leaves the size undivided.
           int EstimatedTime = ((int)ATXFile.Properties.Size);

            if (set.BoudRate == 9600) EstimatedTime /= 220;
            if (set.BoudRate == 19200) EstimatedTime /= 410;
            if (set.BoudRate == 38400) EstimatedTime /= 700;
            if (set.BoudRate == 57600) EstimatedTime /= 912;
            if (set.BoudRate == 115200) EstimatedTime /= 1200;

            EstimatedTime += 7;


            // The history is cleared so that only the newly opened file is described.
            HistoryTextBox.Text = "";
            // Each version is a 16-bit value with the major number in the high byte and the minor
            // number in the low byte, printed with two digits; for example, 259 (0x0103) prints as
            // "1.03".
            SetHistoryText("\r\nFile Description\r\n"+
                "--- Address             = " + UpdateFileName + "\r\n" +
                "--- Device              = DorsaLin " + ATXFile.Properties.Device + "\r\n" +
                "--- App Flash Size      = " + ATXFile.Properties.Size + "Byte\r\n" +
                "--- Min Boot Version    = " + (ATXFile.Properties.MinBootVersion / 256).ToString() + "." + (ATXFile.Properties.MinBootVersion % 256).ToString("D2") +"\r\n"+
                "--- Min App Version     = " + (ATXFile.Properties.MinAcceptableVersion / 256).ToString() + "." + (ATXFile.Properties.MinAcceptableVersion % 256).ToString("D2") + "\r\n"+
                "--- Available Version   = " + (ATXFile.Properties.AvailableVersion / 256).ToString() + "." + (ATXFile.Properties.AvailableVersion % 256).ToString("D2") + "\r\n" +
                "--- BoaudRate           = " +set.BoudRate.ToString() +"bit/Sec\r\n"+
                "--- Estimated Time      = " + (EstimatedTime/60).ToString() + "Min : " + (EstimatedTime%60).ToString() + "Sec\r\n"
                );

              UpdateToolsMenu.Enabled = true;
              UpdateToolStripButton.Enabled = true;


        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void OpenToolStripButton_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void StartUpdate()
        {
            // Read again when the ResetToApplication reply arrives, to report the total update
            // time.
            StartTime = DateTime.Now; 

            // The reset command always goes out at a fixed 9600 baud, whatever the setting; only
            // after the 2-second wait is the port reopened at the configured rate.
            ComPort = new Classess.Port(9600);

            if(ComPort.IsPortOpen() == false)
            {
                SetHistoryText("Error03:The port didn't open successfuly!\r\n");
                return;
            } else
            {
                SetHistoryText("Port Open Successfully.\r\n");
            }


            // Attached before anything is sent, so that a lost reply to the reset is retried by
            // TransferTimeout.
            ComPort.TransmitTimeoutCallback = new Classess.Port.trasmitTimeoutCallback(TransferTimeout);

            // Both counters start at zero, so that a second update begins from the first line of
            // the file with a full retry budget.
            RetryCounter = 0;
            ATXFileIndex  = 0;

            ComPort.ResetToUpdateCenter();
            SetHistoryText("Reset to Update Center ...\r\n");

            // The sleeps here and in the ping loop run on the calling UI thread. In total they
            // block it for about 7.5 seconds: 2000 ms, plus 100 × 50 ms, plus 500 ms.
            Thread.Sleep(2000);

            Properties.Settings set = new VelbeVex.Properties.Settings();

            ComPort.Close();
            ComPort = new Classess.Port(set.BoudRate);
            // The new Port object needs its own timeout handler, because the handler set above
            // belonged to the instance that was just closed.
            ComPort.TransmitTimeoutCallback = new Classess.Port.trasmitTimeoutCallback(TransferTimeout);

            if(ComPort.IsPortOpen() == false)
            {
                SetHistoryText("Error03:The port didn't open successfuly!\r\n");
                return;
            } 

            SetHistoryText("Checking Your Line...\r\n");
            LineCheckCounter = 0;

            // During the line check, replies go to LineCheckRoutine rather than to FrameRecived,
            // so the echoes cannot move ATXFileIndex.
            ComPort.FrameRCVDCallback = new Classess.Port.frameRecivedCallback(LineCheckRoutine);


            try
            {
                // Sends 100 pings numbered 0 to 99, 50 ms apart. The catch sits outside the loop,
                // so the first exception stops the remaining pings and shows a message.
                for (int i = 0; i < 100; i++)
                {
                    ComPort.LineCheckCounter(i);
                    Thread.Sleep(50);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Erorr", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Gives the last echoes time to arrive before the count is checked.
            Thread.Sleep(500);

            // Only a full 100 passes the check; with 97 echoes, for example, the history reads
            // "...trustable.97%" and the port is closed.
            if(LineCheckCounter != 100)
            {
                SetHistoryText("Error10:Your line isn't trustable."+LineCheckCounter.ToString()+"%\r\n");
                ComPort.Close();
                return;
            } else
            {
                SetHistoryText("Your line is trustable.\r\n");
            }
            

            ComPort.FrameRCVDCallback = new Classess.Port.frameRecivedCallback(FrameRecived);
            ComPort.SendFrame(ATXFile.Lines[ATXFileIndex]);

            SetHistoryText("Start Updating App ...\r\n");
            SetHistoryText("Read Target ...\r\n");

            UpdateStatusLable.Text =  "Read Target Device!";



            // Disabled while the update runs, so that a second click cannot start another transfer
            // on top of it.
            UpdateToolsMenu.Enabled = false;
            UpdateToolStripButton.Enabled = false;
        }

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartUpdate();
        }

        private void UpdateToolStripButton_Click(object sender, EventArgs e)
        {
            StartUpdate();
        }

        private void portSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PortSetting set = new PortSetting();
            set.ShowDialog();
        }

        private void SaveToolStripButton_Click(object sender, EventArgs e)
        {

            String  File_name;
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.InitialDirectory = "Desktop";
            sfd.Filter = "TXT files (*.txt)|*.txt";
            sfd.FilterIndex = 1;
            sfd.RestoreDirectory = true;

            if (sfd.ShowDialog() != DialogResult.OK) return;
            if ((File_name = sfd.FileName) == null) return;

            // Overwrites the chosen file: any existing content is erased first, then every history
            // line, timestamps included, is written with a CRLF ending.
            Classess.FileAccess file = new Classess.FileAccess(File_name);

            if (file.FileSize != 0)
                file.EraseFileContent();

            foreach (String t in HistoryTextBox.Lines)
                file.WriteToFile(t + "\r\n");

            file.FileClose();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void aboutHelpToolMenuButton_Click(object sender, EventArgs e)
        {
            AboutBox1 about = new AboutBox1();
            about.ShowDialog();
        }

        private void TransferTimeout()
        {
            // The counter is pre-incremented, so timeouts 1 to 9 resend the last frame and the
            // tenth ends the update; at most nine resends are made per line.
            if(++RetryCounter < 10)
            {
                SetHistoryText("Retransmit Line "+ATXFileIndex.ToString()+"\r\n");
                ComPort.ResendLastFrame();
                return;
            }

            SetHistoryText("Error01:Reciving timeout!\r\n");


            SetLableText(UpdateStatusLable, "Transfer Timeout!");
            SetProgressBar(0);

            ComPort.Close();
            if (TransferRateTimer != null) TransferRateTimer.Close();
            SetLableText(TransferRateToolStrip, "");

            // Detaches this handler from the port before the modal message box is shown.
            ComPort.TransmitTimeoutCallback = null;

            MessageBox.Show("Transfer Timeout! ", "Com Port", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void SetHistoryText(string text)
        {
            if (this.HistoryTextBox.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetHistoryText);
                // Invoke is synchronous, so a caller on the port or timer thread waits until the
                // text has been appended.
                this.Invoke(d, new object[] { text });
            }
            else
            {
                DateTime systemTime = DateTime.Now;

                // An empty selection at the end makes the following SelectionColor apply to the
                // text that is appended next: the timestamp in Chocolate and the message in the
                // normal fore colour.
                HistoryTextBox.SelectionStart = HistoryTextBox.TextLength;
                HistoryTextBox.SelectionLength = 0;
                HistoryTextBox.SelectionColor = Color.Chocolate;
                HistoryTextBox.AppendText(systemTime.ToString("yyyy/MM/dd HH:mm:ss.fff")+" : ");
                HistoryTextBox.SelectionColor = HistoryTextBox.ForeColor;
                HistoryTextBox.AppendText(text);

                // Moves the caret to the end and scrolls to it, so the newest entry stays visible.
                HistoryTextBox.SelectionStart = HistoryTextBox.TextLength;
                HistoryTextBox.ScrollToCaret();
            }

        }

        /// <summary>
        /// The status bar labels are written from the port and timer threads too, so, like the
        /// progress bar, the write is re-invoked on the status bar's thread.
        /// </summary>
        private void SetLableText(ToolStripStatusLabel Lable, string text)
        {
            if (StatusBar.InvokeRequired)
            {
                StatusBar.Invoke(new MethodInvoker(() => Lable.Text = text));
            }
            else
            {
                Lable.Text = text;
            }
        }

        private void SetProgressBar(int Value)
        {
            if (StatusBar.InvokeRequired)
            {
                ToolStripPrograssDelegate d = new ToolStripPrograssDelegate(SetProgressBar);
                StatusBar.Invoke(d, new object[] { Value });
            }
            else
            {
               // The value must lie between the bar's Minimum and Maximum, 0 to 100 by default, or
               // the assignment throws.
               TransferProgressBar.Value = Value;
            }
        }

        /// <summary>
        /// Counts only replies shaped as a ping echo: at least 4 bytes, Echo (0x0E) in the first
        /// byte and in the type byte, and a zero address. Anything else is ignored, and it always
        /// returns true.
        /// </summary>
        private bool LineCheckRoutine(byte[] f)
        {

            if (f.Length < 4)
            {
                return true;
            }

            if (f[0] != (int)Classess.RecordType.Echo)
            {
                return true;
            }

            if (f[1] != 0 || f[2] != 0)
            {
                return true;
            }

            if (f[3] != (int)Classess.RecordType.Echo)
            {
                return true;
            }

            // A good echo also clears RetryCounter, so timeouts during the line check do not carry
            // into the transfer.
            RetryCounter = 0;
            LineCheckCounter++;

            return true;
        }

        /// <summary>
        /// Handles one reply to the line at ATXFileIndex. Byte 1 and byte 2 must echo that line's
        /// address (high byte, then low byte), byte 3 its record type, and byte 4 carries the
        /// device status. An error closes the port and returns false; otherwise the matching case
        /// usually advances the index and sends the next line.
        /// </summary>
        private bool FrameRecived(byte[] f)
        {

            Classess.HexFileLine hl;
            // Decodes the line that was just sent into hl, so its address and type can be compared
            // with the reply.
            ATXFile.CheckHexFileLine(ATXFileIndex, ATXFile.Lines[ATXFileIndex], out hl);

            
            // Five bytes is the minimum that contains the status byte at index 4.
            if(f.Length  < 5)
            {
                SetHistoryText("Error02:Unknown Responce!\r\n");
                SetLableText(UpdateStatusLable, "Unknown Responce!");
                SetProgressBar(0);
                ComPort.Close();
                if (TransferRateTimer != null) TransferRateTimer.Close();
                SetLableText(TransferRateToolStrip, "");
                return false;
            }


            // For example, a line at address 0x1A40 expects f[1] = 0x1A and f[2] = 0x40.
            if (f[1] != (byte)(hl.Address / 256) || f[2] != (byte)(hl.Address % 256) || f[3] != (int)hl.Type)
            {
                SetHistoryText("Error07:Unrecognised Responce Recived! Line:" + ATXFileIndex.ToString() + "\r\n");
                SetLableText(UpdateStatusLable, "Unknown Frame Format!");
                SetProgressBar(0);
                ComPort.Close();
                if (TransferRateTimer != null) TransferRateTimer.Close();
                SetLableText(TransferRateToolStrip, "");
                return false;
            }

            // This status check applies to every record type, before any type-specific handling.
            if(f[4] == (int)HAL_StatusTypeDef.RESP_UNKNOWN )
            {
                SetHistoryText("Error7:Device didn't recognize the command! Line:" + ATXFileIndex.ToString() + "\r\n");
                SetLableText(UpdateStatusLable, "Unknown Command by Device!");
                SetProgressBar(0);
                ComPort.Close();
                if (TransferRateTimer != null) TransferRateTimer.Close();
                SetLableText(TransferRateToolStrip, "");
                return false;
            }


            RetryCounter = 0;

            // Success cases send the next line themselves, so the order of lines in the file is
            // the order of the protocol. The only success case that sends nothing is
            // ResetToApplication, so the file relies on it as its last line.
            switch (hl.Type)
            {

                case Classess.RecordType.ResetTargettoUpdateCenter:
                    SetHistoryText("Reset To Update Center Completed...\r\n");
                    SetHistoryText("Start Updating...\r\n");

                    ATXFileIndex++;
                    ComPort.SendFrame(ATXFile.Lines[ATXFileIndex]);
                    break;

                // The reply carries the app version major in f[6] and minor in f[8], a big-endian
                // device code in f[11] and f[12], and a run state in f[14]. For example, f[11] = 0
                // and f[12] = 14 give code 14.
                case Classess.RecordType.ReadTarget:    //Responce
                    String res = "\r\nDevice\r\n" +
                        "--- App Version         = " + f[6].ToString()+"."+f[8].ToString("D2") +"\r\n";

                    res = res + "--- Type                = ";
            


                    if(((f[11] * 256) + f[12]) == 14)
                    {
                        res = res + "DorsaLin 14SS2\r\n";
                    }
                    
                    else if(((f[11] * 256) + f[12]) == 8)
                    {
                        res = res + "DorsaLin 10SX\r\n";
                    }
                    else
                    {
                        res = res + "Unknwon\r\n";
                    }

                    // The device code must equal the code in the file. If it does not, the update
                    // stops before anything is written to the device.
                    if(((f[11] * 256) + f[12]) != ATXFile.Properties.DeviceValue)
                    {
                        SetHistoryText("Wrong Device Connected!\r\n");
                        ComPort.Close();
                        MessageBox.Show("This device is not compatible with the file! ", "Com Port", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        SetLableText(UpdateStatusLable, "Wrong Device!");
                        SetProgressBar(0);
                        ComPort.Close();
                        return false;
                    }

                    // A run state of 0 means the app is running and 1 means the boot is running;
                    // for any other value, the device summary is not written to the history.
                    if (f[14] == 0)
                    {
                        res = res + "--- Status              = App Running.\r\n";
                        SetHistoryText(res);
                        SetHistoryText("Reset Device to BootLoader...\r\n");
                    }
                    else if (f[14] == 1)
                    {
                        res = res + "--- Status              = Boot Running.\r\n";
                        SetHistoryText(res);
                        SetHistoryText("Start Updating...\r\n");
                    }


                    SetLableText(UpdateStatusLable, "Reset To Update Center!");
                    ATXFileIndex++;
                    ComPort.SendFrame(ATXFile.Lines[ATXFileIndex]);

                    break;

                case Classess.RecordType.StartDownloadingApplication:

                    if(f[4] == (int)HAL_StatusTypeDef.RESP_UNLOCK_FLASH_FAILED)
                    {
                        SetHistoryText("Error11:Unlocking flash Failed!\r\n");
                        SetLableText(UpdateStatusLable, "Unlock Flash Error!");
                        SetProgressBar(0);
                        ComPort.Close();
                        return false;
                    }
                    
                    SetHistoryText("Start downloading application...\r\n");

                    ATXFileIndex++;
                    ComPort.SendFrame(ATXFile.Lines[ATXFileIndex]);

                    // The rate timer starts here and is stopped at EndOfFile, so the reported rate
                    // covers only the data phase. Its Elapsed event is raised on a thread-pool
                    // thread.
                    SetProgressBar(0);
                    TransferRateAccBytes = 0;
                    TransferRateTimer = new System.Timers.Timer();
                    TransferRateTimer.Interval = 1000;
                    TransferRateTimer.Elapsed += new System.Timers.ElapsedEventHandler(TransferRateTimer_Tick);
                    TransferRateTimer.Enabled = true;

                    break;

                case Classess.RecordType.ExtendedLinearAddress:
                    ATXFileIndex++;
                    ComPort.SendFrame(ATXFile.Lines[ATXFileIndex]);
                    break;

                case Classess.RecordType.Properties:
                    ATXFileIndex++;
                    ComPort.SendFrame(ATXFile.Lines[ATXFileIndex]);
                    break;


                case Classess.RecordType.Data:

                    if (f[4] == (int)HAL_StatusTypeDef.RESP_CRYPTION_FAULT)
                    {
                        SetHistoryText("Error4:Decryption Failed!\r\n");
                        SetLableText(UpdateStatusLable, "Decryption Error!");
                        SetProgressBar(0);
                        ComPort.Close();
                        TransferRateTimer.Close();
                        TransferRateTimer.Dispose();
                        SetLableText(TransferRateToolStrip, "");
                        return false;
                    }

                    if (f[4] == (int)HAL_StatusTypeDef.RESP_ERROR)
                    {
                        SetHistoryText("Error5:Write to Flash Failed! Line:" + ATXFileIndex.ToString() + "\r\n");
                        SetLableText(UpdateStatusLable, "Write Error!");
                        SetProgressBar(0);
                        ComPort.Close();
                        TransferRateTimer.Close();
                        TransferRateTimer.Dispose();
                        SetLableText(TransferRateToolStrip, "");
                        return false;
                    }

                    // Interlocked is used because the timer tick can exchange the same field at
                    // the same moment.
                    Interlocked.Add(ref TransferRateAccBytes, hl.Data.Length);

                    ATXFileIndex++;
                    ComPort.SendFrame(ATXFile.Lines[ATXFileIndex]);

                    // The percentage counts every line, not just Data lines. For example, index
                    // 250 of 1000 lines gives 25.
                    UInt16 progress = (UInt16)((ATXFileIndex * 100) / ATXFile.Lines.Length);
                    SetLableText(UpdateStatusLable, "Tranfer Application " + progress+"%");
                    SetProgressBar(progress);
                    break;

                case Classess.RecordType.StartLinearAddress:
                    SetHistoryText("Set Linear Address.\r\n");

                    ATXFileIndex++;
                    ComPort.SendFrame(ATXFile.Lines[ATXFileIndex]);
                    // The bar is set to 100 here because the Data percentage stops short of it.
                    SetProgressBar(100);


                    break;

                case Classess.RecordType.EndOfFile:
                    SetHistoryText("End of file Transfering.\r\n");

                    if (f[4] == (int)HAL_StatusTypeDef.RESP_ERROR)
                    {
                        SetHistoryText("Error6:Last Write to Flash Failed! Line:" + ATXFileIndex.ToString() + "\r\n");
                        ComPort.Close();
                        TransferRateTimer.Close();
                        SetLableText(TransferRateToolStrip, "");
                        return false;
                    }

                    ATXFileIndex++;
                    ComPort.SendFrame(ATXFile.Lines[ATXFileIndex]);

                  
                    SetProgressBar(0);

                    
                    // The data phase ends here, so the rate display is stopped and cleared.
                    TransferRateTimer.Close();
                    TransferRateTimer.Dispose();
                    SetLableText(TransferRateToolStrip, "");

                  

                    break;

                // The three failure statuses are checked in turn; only a reply with none of them
                // moves on to the next line.
                case Classess.RecordType.CheckProgram:
                    SetHistoryText("Checking Application...\r\n");

                    if (f[4] == (int)HAL_StatusTypeDef.RESP_CHECKSUM_ERROR)
                    {
                        SetHistoryText("Check sum Error!\r\n");
                        ComPort.Close();
                        MessageBox.Show("Check Sum Error! ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        SetLableText(UpdateStatusLable, "Check Sum Error!");
                        ComPort.Close();
                        return false;
                    }

                    if (f[4] == (int)HAL_StatusTypeDef.RESP_ERROR)
                    {
                        SetHistoryText("Error13:Write Properties Error!\r\n");
                        ComPort.Close();
                        return false;
                    }
                

                    if (f[4] == (int)HAL_StatusTypeDef.RESP_SIZE_ERROR)
                    {
                        SetHistoryText("Error14:CheckSum Size Error!\r\n");
                        ComPort.Close();
                        return false;
                    }

                    

                    SetHistoryText("Check Sum OK.\r\n");

                    ATXFileIndex++;
                    ComPort.SendFrame(ATXFile.Lines[ATXFileIndex]);

                    break;


                case Classess.RecordType.LockFlashMemory:
                    SetHistoryText("Lock Flash Memory.\r\n");

                    if (f[4] == (int)HAL_StatusTypeDef.RESP_LOCK_FLASH_FAILED)
                    {
                        SetHistoryText("Error12:Lock Flash Error!\r\n");
                        ComPort.Close();
                        return false;
                    }


                    ATXFileIndex++;
                    ComPort.SendFrame(ATXFile.Lines[ATXFileIndex]);

                    break;

                case Classess.RecordType.ResetToApplication:

                    if (f[4] == (int)HAL_StatusTypeDef.RESP_ERROR)
                    {
                        SetHistoryText("Error14:Write Update Key Error!\r\n");
                        ComPort.Close();
                        return false;
                    }


                    // "mm" is the minutes component only, so 3 minutes 5 seconds prints as
                    // "03Min:05Sec", and whole hours are not shown.
                    TimeSpan elapsedTime = DateTime.Now - StartTime;

                    SetHistoryText("Reset to Application.\r\n");
                    SetHistoryText("Update Completed Sucessfully in "+elapsedTime.ToString("mm'Min:'ss'Sec'")+"\r\n");
                    SetLableText(UpdateStatusLable, "Complete Successfully.!");

                    // The update ends here without sending another line.
                    ComPort.Close();

                    break;

            }

            return true;
        }

        private void TransferRateTimer_Tick(object sender, EventArgs e)
        {
            // The count is taken and reset to zero in one step, so each byte is counted in exactly
            // one tick. With a 1-second interval, the count is bytes per second; for example, 2560
            // is shown as "2.560KB/Sec".
            TransferRate = Interlocked.Exchange(ref TransferRateAccBytes, 0);
            SetLableText(TransferRateToolStrip, (TransferRate / 1000).ToString() + "." + (TransferRate % 1000).ToString("D3") + "KB/Sec");
        }
    }
}
