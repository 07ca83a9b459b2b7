using System;
using System.IO;
using System.Windows.Forms;

namespace CustomNames
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Arguments arrive with spaces replaced by '*': the project XML, then optionally the
            // FormatType file, which otherwise is the one beside the executable.
            FormNames form = new FormNames();
            form.XmlFileName = args[0].Replace('*', ' ');
            if (args.Length > 1)
                form.XmlFormatTypePath = args[1].Replace('*', ' ');
            else
                form.XmlFormatTypePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "FormatType.xml");

            Application.Run(form);
        }
    }
}
