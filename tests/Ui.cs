using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

[assembly: Apartment(ApartmentState.STA)]

namespace ImageStitcher.Tests
{
    /// <summary>
    /// Drives the forms as a user would: raises their controls' events, answers the message boxes
    /// and file dialogs that they open, and waits for what the program does in the background.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The text of every message box shown, answered with Reply.
        /// </summary>
        public static List<string> Messages = new List<string>();
        public static DialogResult Reply;
        static Queue<string[]> picks = new Queue<string[]>();
        static List<KeyValuePair<Type, Action<Form>>> whenOpen = new List<KeyValuePair<Type, Action<Form>>>();
        static System.Windows.Forms.Timer watcher;
        static DateTime? dialogSeen;

        public static void Reset()
        {
            Messages.Clear();
            Reply = DialogResult.OK;
            picks.Clear();
            whenOpen.Clear();
            if (watcher == null)
            {
                watcher = new System.Windows.Forms.Timer { Interval = 50 };
                watcher.Tick += Watch;
                watcher.Start();
            }
        }

        /// <summary>
        /// Closes every form that a test left open, without the closing handlers that end the
        /// program.
        /// </summary>
        public static void CloseAll()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Any).GetValue(o);
        }

        public static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, Any).Invoke(c, new object[] { e });
        }

        public static void Click(object form, string label)
        {
            Raise(Get<Control>(form, label), "OnClick", EventArgs.Empty);
        }

        public static void Mouse(Control c, string what, MouseButtons button, int x, int y)
        {
            Raise(c, "OnMouse" + what, new MouseEventArgs(button, 1, x, y, 0));
        }

        /// <summary>
        /// The next file dialog opens these files, or saves to the one given.
        /// </summary>
        public static void Pick(params string[] paths)
        {
            picks.Enqueue(paths);
        }

        /// <summary>
        /// Runs act on the form of type T once it shows, from within its message loop.
        /// </summary>
        public static void WhenOpen<T>(Action<T> act) where T : Form
        {
            whenOpen.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        public static void Until(Func<bool> done, int seconds = 120)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    Assert.Fail("Timed out.");
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static void Watch(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                string type = f.GetType().Name;
                if (type == "MessageBoxForm")
                {
                    Messages.Add(Get<string>(f, "msgbox_text"));
                    f.DialogResult = Reply;
                }
                else if (type == "DialogForm" && picks.Count > 0)
                {
                    // Mono's dialog makes thumbnails of the folder in the background, and closing
                    // it before they are done hangs: wait as a user would.
                    if (dialogSeen == null)
                    {
                        dialogSeen = DateTime.Now;
                    }
                    else if (DateTime.Now - dialogSeen > TimeSpan.FromSeconds(1))
                    {
                        dialogSeen = null;
                        FillFileDialog(f, picks.Dequeue());
                    }
                }
                foreach (var w in whenOpen.Where(w => w.Key == f.GetType()).ToList())
                {
                    whenOpen.Remove(w);
                    w.Value(f);
                }
            }
        }

        /// <summary>
        /// Types the files into the dialog's file name box, each in quotes, and presses its Open or
        /// Save button.
        /// </summary>
        static void FillFileDialog(Form dialog, string[] paths)
        {
            List<Control> all = new List<Control>();
            Action<Control> walk = null;
            walk = c => { all.Add(c); foreach (Control child in c.Controls) walk(child); };
            walk(dialog);
            ComboBox name = all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            Button ok = all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save");
            name.Text = paths.Length > 1 ? string.Join(" ", paths.Select(p => "\"" + p + "\"")) : paths[0];
            ok.PerformClick();
        }
    }

    /// <summary>
    /// Pictures full of coloured shapes, in which OpenCV finds features to join.
    /// </summary>
    public static class Pictures
    {
        public static Bitmap Shapes(int width, int height)
        {
            Random random = new Random(3);
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                for (int i = 0; i < width * height / 1000; i++)
                {
                    using (Brush brush = new SolidBrush(Color.FromArgb(random.Next(256), random.Next(256), random.Next(256))))
                    {
                        Rectangle r = new Rectangle(random.Next(width), random.Next(height), random.Next(10, 70), random.Next(10, 70));
                        if (i % 2 == 0) g.FillRectangle(brush, r); else g.FillEllipse(brush, r);
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Crops of one shapes picture, 520x400 each, starting at the given x.
        /// </summary>
        public static Bitmap[] Crops(params int[] xs)
        {
            using (Bitmap big = Shapes(xs.Max() + 520, 400))
            {
                return xs.Select(x => big.Clone(new Rectangle(x, 0, 520, 400), big.PixelFormat)).ToArray();
            }
        }

        /// <summary>
        /// Saves the pictures as PNG files in a new folder and returns their paths.
        /// </summary>
        public static string[] Files(params Bitmap[] pictures)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return pictures.Select((p, i) =>
            {
                string path = Path.Combine(folder, "p" + i + ".png");
                p.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                return path;
            }).ToArray();
        }
    }
}
