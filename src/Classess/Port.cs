/*
 * Drives a serial link that exchanges colon-prefixed hex frames ending in CR LF, each closed by
 * the same two's-complement checksum used for hex files. The constructor applies the saved
 * settings, opens the port, and prepares a ten-slot receive ring and a 2000 ms timer. SendFrame
 * writes a frame, keeps it for ResendLastFrame and starts the timer. Com_DataReceived assembles
 * incoming characters into ring slots, passes each complete frame with a valid checksum to
 * FrameRCVDCallback, and stops the timer. Otherwise OnTimedEvent calls TransmitTimeoutCallback.
 * Both callbacks run on threads other than the UI thread.
 */
using System;
using System.Linq;
using System.Text;
using VelbeVex;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;

namespace VelbeVex.Classess
{
    class Port
    {
        /// <summary>
        /// The number of ring slots, also used as the array size for outgoing frames.
        /// </summary>
        private const int MAX_FRAME_BUFFER = 10;
        /// <summary>
        /// Characters per slot; a longer frame wraps its write index back to zero.
        /// </summary>
        private const int MAX_DATA_BUFFER = 100;

        /// <summary>
        /// The receive state of a slot: NotInitial until a colon, STX after the colon, ETX1 after
        /// CR, and ETX2 after LF, when the frame is complete.
        /// </summary>
        enum FrameStatusEnum { FrameNotInitial = 0, FrameSTXFound = 1, FrameETX1Found = 2, FrameETX2Found = 3 };

        struct FrameStruct
        {
            public FrameStatusEnum Status;
            public char[] Data;
            public int Index;
        };

        /// <summary>
        /// The writer fills slots in the receive handler and the reader drains completed ones;
        /// equal indexes mean nothing is pending.
        /// </summary>
        struct BufferStruct
        {
            public FrameStruct[] Frames;
            public int WrIndex;
            public int RdIndex;
        }

        /// <summary>
        /// Receives the decoded frame bytes, checksum included; the bool result is not read here.
        /// </summary>
        public delegate bool frameRecivedCallback(byte[] Frame);
        public frameRecivedCallback FrameRCVDCallback = null;

        public delegate void trasmitTimeoutCallback();
        public trasmitTimeoutCallback TransmitTimeoutCallback = null;

        private SerialPort Com;

        byte[] RxBuffer = new byte[MAX_DATA_BUFFER];
        int RxBufferIndex;        

        /// <summary>
        /// The frame text without CR LF, as last passed to SendFrame.
        /// </summary>
        string lastFrame;
        public string LastFrame
        {
            get
            {
                return lastFrame;
            }

            set
            {
                lastFrame = value;
            }
        }

        System.Timers.Timer aTimer;

        BufferStruct Ring;

        /// <summary>
        /// If no port name is saved, a message is shown and the port opens under the SerialPort
        /// default name. Any exception, such as one from Open, is shown in a message box, and the
        /// steps after it, including the timer and ring setup, do not run.
        /// </summary>
        public Port(int BaudRate)
        {
            try
            {
                Com = new SerialPort();

                Properties.Settings Settings = new Properties.Settings();

                if (Settings.Port == null)
                {
                    MessageBox.Show("Please Select Com Port in Port Setting!", "Com Port",
                                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    Com.PortName = Settings.Port;
                }
                Com.BaudRate = BaudRate;
                Com.DataBits = Settings.DataLenght;
                Com.Parity = Settings.Parity;
                Com.StopBits = Settings.StopBit;
                Com.Handshake = Handshake.None;
                Com.WriteTimeout = 500;
                Com.ReadTimeout = 500;
                Com.ReadBufferSize = 500;
                Com.WriteBufferSize = 500;
                // Raises DataReceived as soon as any byte is buffered, so frames are parsed as
                // characters arrive.
                Com.ReceivedBytesThreshold = 1;
                RxBufferIndex = 0;
                Com.Open();
                // Handlers are attached only after Open has returned.
                Com.DataReceived += new SerialDataReceivedEventHandler(Com_DataReceived);
                Com.ErrorReceived += new SerialErrorReceivedEventHandler(Com_ErrorReceived);

                aTimer = new System.Timers.Timer();
                // AutoReset keeps its default, so the timer fires every 2000 ms until a valid
                // frame disables it.
                aTimer.Interval = 2000;

                aTimer.Elapsed += OnTimedEvent;

                Ring.Frames = new FrameStruct[MAX_FRAME_BUFFER];

                for (int i = 0; i < MAX_FRAME_BUFFER; i++)
                {
                    Ring.Frames[i].Data = new char[MAX_DATA_BUFFER];
                    Ring.Frames[i].Index = 0;
                    Ring.Frames[i].Status = FrameStatusEnum.FrameNotInitial;
                }

                Ring.RdIndex = 0;
                Ring.WrIndex = 0;

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message , "Erorr",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Com_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }

        public bool IsPortOpen()
        {
            return Com.IsOpen;
        }

        public void ChangeBaoudRate(int b)
        {
            if (Com != null)
                Com.BaudRate = b;
        }

        public void ResendLastFrame()
        {
            if (Com != null)
                SendFrame(lastFrame);
        }

        /// <summary>
        /// The same checksum as in HexFileClass: the negated byte sum, keeping the low byte.
        /// </summary>
        private byte CalculateLRC(byte[] frame, int len)
        {
            int Sum = 0;
            for (int i = 0; i < len; i++)
                Sum += frame[i];

            Sum = (~Sum) + 1;

            return (byte)(Sum % 256);
        }

        /// <summary>
        /// The frame is count 0, address 0, type 8, then the saved baud rate from reversed
        /// BitConverter bytes, most significant first on a little-endian machine. For 19200
        /// (0x4B00), the bytes 00 00 00 08 00 00 4B 00 sum to 83, which gives checksum 0xAD and the
        /// text ":0000000800004B00AD". It goes straight to Com.Write, so it neither updates
        /// LastFrame nor starts the timer.
        /// </summary>
        public void ResetToUpdateCenter()
        {
            byte[] frame = new byte[MAX_FRAME_BUFFER];
            byte index = 0;

            frame[index++] = 0;
            frame[index++] = 0;
            frame[index++] = 0;
            frame[index++] = (byte)RecordType.ResetTargettoUpdateCenter;

            Properties.Settings Settings = new Properties.Settings();

            byte[] bytes = BitConverter.GetBytes(Settings.BoudRate);

            frame[index++] = bytes[3];
            frame[index++] = bytes[2];
            frame[index++] = bytes[1];
            frame[index++] = bytes[0];
            frame[index++] = CalculateLRC(frame, index);

            string s = ":";

            for (int i = 0; i < index; i++)
            {
                s += frame[i].ToString("X2");
            }

            Com.Write(s + "\r\n");
        }

        /// <summary>
        /// Sends an Echo frame with count 4 and Val most significant byte first; Val 1 gives
        /// ":0400000E00000001ED". Like ResetToUpdateCenter, it bypasses SendFrame, so no timeout is
        /// armed.
        /// </summary>
        public void LineCheckCounter(int Val)
        {
            byte[] Frame = new byte[MAX_FRAME_BUFFER];
            byte index = 0;

            Frame[index++] = 4;
            Frame[index++] = 0;
            Frame[index++] = 0;
            Frame[index++] = (byte)RecordType.Echo;

            byte[] bytes = BitConverter.GetBytes(Val);

            Frame[index++] = bytes[3];
            Frame[index++] = bytes[2];
            Frame[index++] = bytes[1];
            Frame[index++] = bytes[0];
            Frame[index++] = CalculateLRC(Frame, index);

            string s = ":";

            for (int i = 0; i < index; i++)
            {
                s += Frame[i].ToString("X2");
            }

            Com.Write(s + "\r\n");
        }

        /// <summary>
        /// Nulls both references after releasing them; an exception is shown to the user instead of
        /// thrown.
        /// </summary>
        public void Close()
        {
            try
            {
                if (Com != null)
                {
                    Com.Close();
                    Com.Dispose();
                    Com = null;
                }

                if (aTimer != null)
                {
                    aTimer.Dispose();
                    aTimer.Close();
                    aTimer = null;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Erorr",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the text for resending and restarts the timeout from a full 2000 ms.
        /// </summary>
        public void SendFrame(string s)
        {
            Com.Write(s + "\r\n");

            RxBufferIndex = 0;
            this.lastFrame = s;
            aTimer.Interval = 2000;
            aTimer.Enabled = true;

        }

        /// <summary>
        /// Parses pairs of hex digits from the start. The colon is never stored in a slot, so the
        /// first pair is the count byte, and an odd trailing digit is dropped.
        /// </summary>
        private byte[] Frame2Byte(string s)
        {
            byte[] bytes = new byte[s.Length / 2];

            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(s.Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            return bytes;
        }

        /// <summary>
        /// One ReadExisting chunk may hold part of a frame or several frames, so parsing state
        /// persists in Ring between calls.
        /// </summary>
        void Com_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string RecivedString = "";

            try
            {
                string data = ((SerialPort)sender).ReadExisting();

                byte[] Bytes = System.Text.Encoding.ASCII.GetBytes(data);

                for (int i = 0; i < Bytes.Length; i++)
                {
                    // A colon starts a fresh frame in the current write slot and discards any
                    // partial text there.
                    if (Bytes[i] == ':')
                    {
                        Ring.Frames[Ring.WrIndex].Status = FrameStatusEnum.FrameSTXFound;
                        Ring.Frames[Ring.WrIndex].Data = new char[MAX_DATA_BUFFER];
                        Ring.Frames[Ring.WrIndex].Index = 0;
                    }
                    else if (Bytes[i] == 13)
                    {
                        // CR only marks the slot; the frame is complete only once LF arrives.
                        Ring.Frames[Ring.WrIndex].Status = FrameStatusEnum.FrameETX1Found;
                    }
                    else if (Bytes[i] == 10)
                    {
                        Ring.Frames[Ring.WrIndex].Status = FrameStatusEnum.FrameETX2Found;

                        // Completes the slot and moves the writer, wrapping after slot 9, then
                        // marks the next slot as not started.
                        if (++Ring.WrIndex >= MAX_FRAME_BUFFER)
                            Ring.WrIndex = 0;

                        Ring.Frames[Ring.WrIndex].Status = FrameStatusEnum.FrameNotInitial;
                    }
                    else
                    {
                        // Every other character, including any that arrive before a colon, is
                        // appended to the current slot.
                        Ring.Frames[Ring.WrIndex].Data[Ring.Frames[Ring.WrIndex].Index] = Convert.ToChar(Bytes[i]);

                        if (++Ring.Frames[Ring.WrIndex].Index >= MAX_DATA_BUFFER)
                            Ring.Frames[Ring.WrIndex].Index = 0;
                    }
                }

                // Drains completed slots in order and stops at the first one that is not finished.
                while (Ring.RdIndex != Ring.WrIndex)
                {
                    if (Ring.Frames[Ring.RdIndex].Status != FrameStatusEnum.FrameETX2Found)
                        break;

                    RecivedString = new string(Ring.Frames[Ring.RdIndex].Data, 0, Ring.Frames[Ring.RdIndex].Index);

                    if (++Ring.RdIndex >= MAX_FRAME_BUFFER)
                        Ring.RdIndex = 0;

                    byte[] bytes = Frame2Byte(RecivedString);

                    // A frame whose last byte is not the LRC of the others is dropped without
                    // notice, and the timer keeps running.
                    if (CalculateLRC(bytes, bytes.Length - 1) == bytes[bytes.Length - 1])
                    {
                        // A valid reply stops the timeout of the frame sent, until the next
                        // SendFrame starts it again.
                        if (aTimer != null)
                            aTimer.Enabled = false;

                        if (FrameRCVDCallback != null)
                            FrameRCVDCallback(bytes);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erorr",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread each time the timer elapses.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            if (TransmitTimeoutCallback != null)
            {
                TransmitTimeoutCallback();
            }
        }
    }
}
