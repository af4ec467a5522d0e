/*
 * Keeps one FileStream open from the constructor until FileClose and reads and writes ASCII text
 * through it. FileIndex is the next append position. It starts at the end of an existing file, or
 * at zero for a new one. The plain WriteToFile advances it, and EraseFileContent and the addressed
 * WriteToFile reset it. FileSize follows the same length.
 */
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace VelbeVex.Classess
{
    class FileAccess
    {
        FileStream fd;

        private int fileIndex;
        private int fileSize;

        public int FileIndex
        {
            get
            {
                return fileIndex;
            }

            set
            {
                fileIndex = value;
            }
        }

        public int FileSize
        {
            get
            {
                return fileSize;
            }

            set
            {
                fileSize = value;
            }
        }

        /// <summary>
        /// An existing file is opened with FileIndex at its end, so later plain writes append to
        /// it. A missing file is created empty.
        /// </summary>
        public FileAccess(string FileName)
        {
            if (File.Exists(FileName))
            {
                fd = new FileStream(FileName, FileMode.Open);
                FileIndex = (int)fd.Length;
                this.FileSize = (int)fd.Length;
            }
            else
            {
                fd = new FileStream(FileName, FileMode.CreateNew);
                FileIndex = 0;
                this.FileSize = 0;
            }
        }

        public void FileClose()
        {
            fd.Close();
        }

        public void EraseFileContent()
        {
            fd.SetLength(0);
            FileIndex = 0;
            this.FileSize = 0;
        }

        /// <summary>
        /// Writes at the absolute offset Add, then sets both counters to the stream length. A write
        /// inside the file therefore leaves FileIndex at the end, not just after the written text.
        /// </summary>
        public void WriteToFile(int Add, string s)
        {
            fd.Seek(Add, SeekOrigin.Begin);
            fd.Write(Encoding.ASCII.GetBytes(s), 0, s.Length);
            FileIndex = (int)fd.Length;
            this.FileSize = (int)fd.Length;
        }

        public void WriteToFile(string s)
        {
            byte[] data = Encoding.ASCII.GetBytes(s);
            fd.Seek(FileIndex, SeekOrigin.Begin);
            fd.Write(data, 0, s.Length);
            FileIndex += data.Length;
            this.FileSize += data.Length;
        }

        /// <summary>
        /// Always reads from offset zero, whatever FileIndex is. The stream position is left at the
        /// end, which plain writes ignore because they seek first.
        /// </summary>
        public string ReadFileCompletly()
        {
            byte[] buffer = new byte[fd.Length];

            fd.Seek(0, SeekOrigin.Begin);
            fd.Read(buffer, 0, buffer.Length);

            return Encoding.ASCII.GetString(buffer);
        }

    }
}
