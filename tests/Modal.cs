using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Acts on the modal windows (message boxes, dialogs) that a step opens, from inside their message loop.</summary>
    sealed class Modal : IDisposable
    {
        readonly Timer _timer = new Timer { Interval = 50 };
        public readonly List<string> Seen = new List<string>();

        /// <param name="act">what to do with each modal window of the given type name; it must close it</param>
        public Modal(string typeName, Action<Form> act)
        {
            _timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
                if (form == null) return;
                Seen.Add(form.Text);
                act(form);
            };
            _timer.Start();
        }

        /// <summary>Answers every message box with the given button.</summary>
        public static Modal MessageBoxes(DialogResult answer)
        {
            return new Modal("MessageBoxForm", f => f.DialogResult = answer);
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
