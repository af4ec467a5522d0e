using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VelbeVex.Tests
{
    /// <summary>
    /// Reaches the forms' private controls, and answers what they open from this thread's message
    /// loop: under Mono a file dialog and a message box are forms in Application.OpenForms.
    /// </summary>
    sealed class Ui : IDisposable
    {
        readonly Timer timer = new Timer();
        public string FileName;
        Action<Form> modal;
        readonly List<Form> answered = new List<Form>();

        /// <summary>The texts of the message boxes answered so far.</summary>
        public readonly List<string> Boxes = new List<string>();

        /// <param name="modal">Called once with the first other modal form that opens.</param>
        public Ui(string fileName = null, Action<Form> modal = null)
        {
            FileName = fileName;
            this.modal = modal;
            timer.Interval = 100;
            timer.Tick += (s, e) => Answer();
            timer.Start();
        }

        void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Each is answered once, after this tick: a button may open a box of its own.
                if (answered.Contains(f) || !f.Visible)
                {
                    continue;
                }
                else if (f.GetType().Name == "DialogForm" && FileName != null)
                {
                    answered.Add(f);
                    f.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
                    f.BeginInvoke(new MethodInvoker(((IButtonControl)f.AcceptButton).PerformClick));
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    // The first button: OK, or Yes to replace a file that exists.
                    answered.Add(f);
                    Boxes.Add(Get<string>(f, "msgbox_text"));
                    f.BeginInvoke(new MethodInvoker(Get<Button[]>(f, "buttons")[0].PerformClick));
                }
                else if (f.Modal && modal != null && f.GetType().Name != "DialogForm")
                {
                    Action<Form> m = modal;
                    modal = null;
                    m(f);
                }
            }
        }

        /// <summary>Runs the message loop until done holds or the seconds run out.</summary>
        public static bool RunUntil(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        public static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi != null)
                    return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, field);
        }

        public static string[] MenuTexts(ToolStrip strip)
        {
            return strip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }
    }

    /// <summary>Writes update files (.atx): ':' + hex bytes + LRC per line.</summary>
    static class Atx
    {
        public static string Line(int type, int address, params byte[] data)
        {
            List<byte> b = new List<byte> { (byte)data.Length, (byte)(address >> 8), (byte)address, (byte)type };
            b.AddRange(data);
            b.Add((byte)-b.Sum(x => x));
            return ":" + string.Concat(b.Select(x => x.ToString("X2")));
        }

        /// <summary>size 1234, CRC 0, the device code, min boot 1.02, min app 1.03, available 2.05.</summary>
        public static string Properties(int device)
        {
            return Line(0x06, 0, 0xD2, 0x04, 0, 0, 0, 0, 0, 0, (byte)device, 0, 0x02, 0x01, 0x03, 0x01, 0x05, 0x02);
        }

        /// <summary>Every record type in the order the update walks them, with dataLines Data lines.</summary>
        public static string[] UpdateLines(int device, int dataLines)
        {
            List<string> l = new List<string> { Line(0x07, 0), Line(0x08, 0), Line(0x09, 0), Properties(device), Line(0x04, 0, 0x08, 0x00) };
            for (int i = 0; i < dataLines; i++)
                l.Add(Line(0x00, i * 16, Enumerable.Range(i, 16).Select(x => (byte)x).ToArray()));
            l.AddRange(new[] { Line(0x05, 0, 0x08, 0, 0, 0), Line(0x01, 0), Line(0x0B, 0), Line(0x0C, 0), Line(0x0D, 0) });
            return l.ToArray();
        }

        public static string Write(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".atx");
            File.WriteAllLines(path, lines);
            return path;
        }
    }
}
