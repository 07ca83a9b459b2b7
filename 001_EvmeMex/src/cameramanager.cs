/*
 * Lists one acamera per camera node of the session's camera root and preselects a requested id.
 * New clones the selected camera, or the first camera node when none is selected, under a fresh id
 * and the entered name, and adds it to the list only. Delete likewise removes from the list only,
 * refusing the default camera and any camera a splitter frame is showing. Closing with OK
 * reconciles the XML with the list: nodes no longer listed are removed and unparented clones are
 * appended, while Cancel leaves the XML as it was.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    /// <summary>
    /// The session's cameras (Globals.Cameras): choose the active one, add a new one (a copy of the
    /// current camera's settings) or delete one; the default camera cannot be deleted. Additions and
    /// deletions reach the session's cameras on OK only.
    /// </summary>
    public class cameramanager : Form
    {
        private ListBox lstCameras = new ListBox { Location = new Point(8, 26), Size = new Size(220, 160) };
        private Button btnNew = new Button { Text = strings.NEWCAMERA, Location = new Point(236, 26), Size = new Size(100, 23) };
        private Button btnDelete = new Button { Text = strings.DELETECAMERA, Location = new Point(236, 55), Size = new Size(100, 23) };
        private Button btnOK = new Button { Text = "OK", Location = new Point(180, 196), Size = new Size(75, 23), DialogResult = DialogResult.OK };
        private Button btnCancel = new Button { Text = "Cancel", Location = new Point(261, 196), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };

        public cameramanager()
        {
            Text = strings.CAMERAMANAGER;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(344, 227);
            Controls.Add(new Label { Text = strings.ACTIVECAMERA, Location = new Point(8, 8), AutoSize = true });
            Controls.AddRange(new Control[] { lstCameras, btnNew, btnDelete, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnNew.Click += btnNew_Click;
            btnDelete.Click += btnDelete_Click;
        }

        /// <summary>The camera chosen, or null.</summary>
        public acamera Active
        {
            get { return lstCameras.SelectedItem as acamera; }
        }

        /// <summary>Lists the cameras with camera id selected; false when there are none to list.</summary>
        public bool LoadCameras(string id)
        {
            // Without a camera root there is nothing to list, and the caller gets false.
            if (Globals.Cameras.m_root == null) return false;
            lstCameras.Items.Clear();
            foreach (XmlNode node in Globals.Cameras.m_root.SelectNodes("camera"))
            {
                var camera = new acamera(node);
                lstCameras.Items.Add(camera);
                // If two nodes share the id, the later one ends up selected.
                if (camera.ID == id) lstCameras.SelectedItem = camera;
            }
            return lstCameras.Items.Count > 0;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            var request = new TextRequest(strings.NEWCAMERA, strings.NEWCAMERA, false);
            // A name that is empty or only spaces cancels, but an accepted name is stored
            // untrimmed.
            if (request.ShowDialog(this) != DialogResult.OK || request.GetText().Trim() == "") return;
            XmlNode source = Active != null ? Active.Node : Globals.Cameras.m_root.SelectSingleNode("camera");
            // The deep clone carries all of the source's settings and has no parent until OK,
            // which is how OnFormClosed recognises it as new.
            var node = (XmlElement)source.CloneNode(true);
            node.SetAttribute("id", IdCoder.getNewId());
            node.SetAttribute("name", request.GetText());
            var camera = new acamera(node);
            lstCameras.Items.Add(camera);
            lstCameras.SelectedItem = camera;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            acamera camera = Active;
            if (camera == null) return;
            if (camera.ID == "default")
            {
                MessageBox.Show(strings.DELETEDEFAULTCAMERA, strings.DELETECAMERATITLE);
                return;
            }
            // The confirmation is asked before the splitter check, so a camera in use is refused
            // only after the user says Yes.
            if (MessageBox.Show(camera.ToString(), strings.DELETECAMERATITLE, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // A camera whose id is the value of any splitter entry is still on show and is kept.
            if (Globals.m_splitters.ContainsValue(camera.ID))
            {
                MessageBox.Show(strings.DELETECAMERAERROR, strings.DELETECAMERATITLE);
                return;
            }
            lstCameras.Items.Remove(camera);
            // Reselects the first camera so that Active does not go null while cameras remain.
            if (lstCameras.Items.Count > 0) lstCameras.SelectedIndex = 0;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Nodes are compared by reference, so the list's own node objects decide what
                // stays.
                var listed = lstCameras.Items.Cast<acamera>().Select(c => c.Node).ToList();
                // Copied to a list first so that removing children does not disturb the
                // enumeration.
                foreach (XmlNode node in Globals.Cameras.m_root.SelectNodes("camera").Cast<XmlNode>().ToList())
                    if (!listed.Contains(node)) Globals.Cameras.m_root.RemoveChild(node);
                foreach (XmlNode node in listed)
                    if (node.ParentNode == null) Globals.Cameras.m_root.AppendChild(node);
            }
            base.OnFormClosed(e);
        }
    }
}
