// Stand-in for the CAD host. It does only the host's part: create LWRender, Initialise it with the
// install folder (never with the advanced licence), hand over the arc callback, open the session,
// add a little geometry in one group operation, then show LWRenderWindow for a camera on a form,
// and on close save and close the session and the library.
// Usage: CadHost <install folder> <session file> [camera id]
using System;
using System.IO;
using System.Windows.Forms;
using EvmeMex;

namespace CadHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // Paths are handed over as the Windows host writes them, with backslashes (MONO_IOMAP maps them).
            string folder = args[0].TrimEnd('/', '\\').Replace('/', '\\') + "\\";
            var render = new LWRender();
            if (!render.Initialise(folder, false)) return 1;
            render.SetArcCallback(0);
            if (!render.CreateSession(args[1].Replace('/', '\\'))) return 2;
            AddGeometry(render);

            var window = new LWRenderWindow { Dock = DockStyle.Fill };
            var form = new Form { Text = "CAD host", ClientSize = new System.Drawing.Size(1100, 750) };
            form.Controls.Add(window);
            // The library finds its window from the form through the Tag, as inside the CAD host.
            form.Tag = window;
            form.Load += (s, e) => { if (!window.Initialise(args.Length > 2 ? args[2] : null)) form.Close(); };
            form.FormClosing += (s, e) =>
            {
                render.SaveSession();
                window.Uninitialise();
                render.DestroySession();
                render.UnInitialise();
            };
            Application.Run(form);
            return 0;
        }

        /// <summary>Two pieces of geometry under parent 1 and one under parent 2, from buffers the host owns.</summary>
        static unsafe void AddGeometry(LWRender render)
        {
            float[] triangle = { 0, 0, 0, 1, 0, 0, 0, 1, 0 };
            int[] attributes = { 1, 0, 0 };
            render.StartGroupOperation();
            fixed (float* geometry = triangle)
            fixed (int* attribute = attributes)
            {
                render.AddGeometry(1, geometry, attribute);
                render.AddGeometry(1, geometry, attribute);
                render.AddGeometry(2, geometry, attribute);
            }
            render.EndGroupOperation();
        }
    }
}
