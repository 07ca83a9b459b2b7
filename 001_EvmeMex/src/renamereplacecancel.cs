/*
 * Asks how to handle a name clash with Rename, Replace or Cancel, each of which closes the dialog
 * with a result.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class renamereplacecancel : Form
    {
        private bool fileMode = false;
        private string m_name;
        private bool bReplace = false;
        private string fileName = "";
        private string folderPath = "";

        public renamereplacecancel()
        {
            this.InitializeComponent();
        }        

        public bool Replace
        {
            get { return bReplace; }            
        }

        public string name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        /// <summary>
        /// If the rename dialog is not confirmed, this dialog stays open for another choice. On OK
        /// the new name goes into name and the result is OK with Replace still false, so callers
        /// tell rename from replace by checking Replace.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            rename renamedialog = new rename(fileMode, fileName, folderPath);
            if (!fileMode)
            {
                //if not filemode, we need to set up the rename text
                renamedialog.newname = m_name;
            }
            DialogResult result = renamedialog.ShowDialog();
            renamedialog.Dispose();
            if (result != DialogResult.OK)
            {
                return;
            }
            m_name = renamedialog.newname;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Sets Replace so that an OK result means overwrite rather than rename; name keeps its
        /// given value.
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            bReplace = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
