/*
 * Loads a text file of colon-prefixed hex lines, checks every line's checksum, and extracts the
 * record that describes the image. The constructor first validates all lines held in Lines. It
 * then reopens the file with a StreamReader and scans for the first Properties record.
 * Properties.Status becomes OperationSuccessfull only when both steps pass. Invalid lines are
 * reported to the user in a message box. UpdateCenterCommand builds a short command line in the
 * same format with the same two's-complement checksum.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VelbeVex.Classess
{
    public enum OperationStatus { OperationFailed = 0,  OperationSuccessfull = 1 };

    /// <summary>
    /// Filled by ReadProperties, except Status, which the constructor sets.
    /// </summary>
    public struct ATXFileProperties
    {
        public OperationStatus Status;
        public UInt32 Size ;
        public UInt32 CRC;
        public string Device;
        public UInt16 DeviceValue;
        public UInt16 MinBootVersion ;
        public UInt16 MinAcceptableVersion ;
        public UInt16 AvailableVersion;
    }

    /// <summary>
    /// One parsed line: the byte count, a 16-bit address, the record type, the data bytes and the
    /// raw characters.
    /// </summary>
    public struct HexFileLine
    {
        public int ByteCount;
        public int Address;
        public RecordType Type;
        public byte[] Data;
        public char[] Line;
    }

    class HexFileClass
    {
        StreamReader fs;

        public string[] Lines
        {
            get
            {
                return lines;
            }

            set
            {
                lines = value;
            }
        }

        public ATXFileProperties Properties
        {
            get
            {
                return properties;
            }

            set
            {
                properties = value;
            }
        }

        string[] lines;
        ATXFileProperties properties;

        public HexFileClass(string FileName)
        {
            Lines = File.ReadAllLines(FileName);

            // Set to failed up front, so every early return leaves the status failed.
            properties.Status = OperationStatus.OperationFailed;
            if (CheckFileLines() != OperationStatus.OperationSuccessfull)
                return;

            // On success this reader stays open until Close is called.
            fs = new StreamReader (FileName);

            if (ReadProperties(ref properties) != OperationStatus.OperationSuccessfull)
            {
                fs.Close();
                return;
            }

            properties.Status = OperationStatus.OperationSuccessfull;
        }

        public void Close()
        {
            if (fs != null)
                fs.Close();
        }

        /// <summary>
        /// The frame has count 2, address 0, the command as its type and no data bytes. For
        /// ReadTarget (7), the bytes 02 00 00 07 sum to 9, the checksum is 0xF7, and the result is
        /// ":02000007F7" followed by CR LF.
        /// </summary>
        public string UpdateCenterCommand(RecordType Command)
        {
            byte[] Frame = new byte[10];
            byte index = 0;

            Frame[index++] = 2;
            Frame[index++] = 0;
            Frame[index++] = 0;
            Frame[index++] = (byte)Command;
            Frame[index++] = CalculateLRC(Frame, index);

            string s = ":";

            for (int i = 0; i < index; i++)
            {
                s += Frame[i].ToString("X2");
            }

            s += "\r\n";

            
            return s;
        }

        /// <summary>
        /// Returns the two's complement of the byte sum, reduced to a byte. For example, a sum of
        /// 0x109 becomes -265, -265 % 256 is -9, and the cast keeps 0xF7. Adding the checksum to
        /// the summed bytes gives zero modulo 256.
        /// </summary>
        private byte CalculateLRC(byte[] frame,int len)
        {
            int Sum = 0;
            for (int i = 0; i < len; i++)
                Sum += frame[i];

            Sum = (~Sum) + 1;

            return (byte)(Sum % 256);
        }

        /// <summary>
        /// Skips the first character, the colon, and parses each following pair of hex digits. An
        /// odd trailing character is ignored, so ":0102" yields 01 02.
        /// </summary>
        private byte[] String2Hex(string s)
        {
            byte[] HexArray = new byte[(s.Length - 1) / 2];

            for (int i = 0; i < HexArray.Length; i++)
            {
                HexArray[i] = byte.Parse(s.Substring((2 * i) + 1, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            return HexArray;
        }

        /// <summary>
        /// Shows a message and returns OperationFailed when the line lacks the leading colon, or
        /// when its last byte differs from the LRC of the bytes before it. Otherwise it fills f:
        /// b[0] is the data length, b[1] and b[2] form a big-endian address (0x12 and 0x34 give
        /// 0x1234), b[3] is the record type, and the data starts at b[4].
        /// </summary>
        public OperationStatus CheckHexFileLine(int index, string Line,out HexFileLine f)
        {
            f = new HexFileLine();
            f.Line = Line.ToCharArray();

            if (!Line.StartsWith(":"))
            {
                MessageBox.Show("Hex file read Line " + index.ToString() + " Error!", "Erorr",
                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                return OperationStatus.OperationFailed;
            }

            byte[] b = String2Hex(Line);

            if (CalculateLRC(b,b.Length-1) != b[b.Length - 1]) // Check CRC
            {
                MessageBox.Show("Hex file read checksum in line " + index.ToString() + " Error!", "Erorr",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return OperationStatus.OperationFailed;
            }

            f.ByteCount = b[0];
            f.Address = b[1] * 256 + b[2];
            f.Type = (RecordType)b[3];
            f.Data = new byte[f.ByteCount];

            for (int i = 0; i < f.ByteCount;i++)
            {
                f.Data[i] = b[4+i];
            }

            return OperationStatus.OperationSuccessfull;
        }

        /// <summary>
        /// Reads lines from fs at its current position, rechecks each one, and decodes the first
        /// Properties record. It returns OperationFailed if none appears before end of file. The
        /// record needs at least 16 data bytes, read by BitConverter in machine byte order: size at
        /// 0, CRC at 4, the device code at 8, and versions at 10, 12 and 14.
        /// </summary>
        private OperationStatus ReadProperties(ref ATXFileProperties P)
        {
            HexFileLine f;

            string Line;
            int index = 0;
            while ((Line = fs.ReadLine()) != null)
            {
                if(CheckHexFileLine(index,Line, out f)!= OperationStatus.OperationSuccessfull)
                {
                    fs.Close();
                    return OperationStatus.OperationFailed;
                }

                if (f.Type == RecordType.Properties)
                {
                    P.Size = BitConverter.ToUInt32(f.Data, 0);
                    P.CRC = BitConverter.ToUInt32(f.Data, 4);
                    UInt16 d = BitConverter.ToUInt16(f.Data, 8);
                    // Codes 0 and 1 map to a name and a value; any other code becomes Unknown with
                    // value 0.
                    if (d == 0)
                    {
                        P.Device = "14SS2";
                        P.DeviceValue = 14;
                    }
                    else if (d == 1)
                    {
                        P.Device = "10SX";
                        P.DeviceValue = 8;
                    }
                    else
                    {
                        P.Device = "Unknown";
                        P.DeviceValue = 0;
                    }
                    P.MinBootVersion = BitConverter.ToUInt16(f.Data, 10);
                    P.MinAcceptableVersion = BitConverter.ToUInt16(f.Data, 12);
                    P.AvailableVersion = BitConverter.ToUInt16(f.Data, 14);

                    return OperationStatus.OperationSuccessfull;
                }
            }

            return OperationStatus.OperationFailed;
        }

        /// <summary>
        /// Stops at the first bad line, so at most one message box is shown.
        /// </summary>
        private OperationStatus CheckFileLines()
        {
            HexFileLine f;

            for (int i = 0; i < this.Lines.Length; i++)
            {
                if(CheckHexFileLine(i,Lines[i], out f) != OperationStatus.OperationSuccessfull)
                    return OperationStatus.OperationFailed;
            }

            return OperationStatus.OperationSuccessfull;
        }
    }
}
