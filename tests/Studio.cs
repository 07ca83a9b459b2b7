using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvmeMex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The library as the CAD host drives it: one LWRender per test process, initialised on a copy
    /// of the shipped install folder (never with the advanced licence), and sessions copied from
    /// the host stand-in's sample.
    /// </summary>
    static class Studio
    {
        static LWRender render;

        public static string Install { get; private set; }

        public static LWRender Render
        {
            get
            {
                if (render == null)
                {
                    Install = Run.NewFolder();
                    Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RESOURCE"), Path.Combine(Install, "RESOURCE"));
                    render = new LWRender();
                    Assert.True(render.Initialise(Windows(Install) + "\\", false));
                }
                return render;
            }
        }

        public static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from)) Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        /// <summary>A copy of the sample session; returns its drawing file.</summary>
        public static string NewSession()
        {
            string dir = Run.NewFolder();
            Copy(Path.Combine(Run.RepoRoot, "stubs", "CadHost", "sample"), dir);
            return Windows(Path.Combine(dir, "house.dwg"));
        }

        /// <summary>A path as a Windows host writes it; MONO_IOMAP maps the backslashes for file access.</summary>
        public static string Windows(string path)
        {
            return path.Replace('/', '\\');
        }

        /// <summary>Opens a session and shows a render window for a camera on a form, as the host does.</summary>
        public static LWRenderWindow Open(string camera = null)
        {
            Assert.True(Render.CreateSession(NewSession()));
            // The window finds itself from its form through the form's Tag, as it does inside the CAD host.
            var form = new Form { ClientSize = new Size(1000, 700) };
            var window = new LWRenderWindow { Dock = DockStyle.Fill };
            form.Controls.Add(window);
            form.Tag = window;
            form.Show();
            Assert.True(window.Initialise(camera));
            Application.DoEvents();
            return window;
        }

        public static void Close(LWRenderWindow window)
        {
            Form form = window.FindForm();
            Render.DestroySession();
            form.Close();
        }

        public static SplitterWindow Splitter(LWRenderWindow window)
        {
            return window.splitters;
        }

        public static T Part<T>(LWRenderWindow window, string field)
        {
            return Private.Field<T>(window.splitters, field);
        }
    }
}
