using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// The material strip under the render view: a thumbnail for each material of the chosen
    /// category or session list. Clicking one opens it in the editor, dragging one drops it on the
    /// trees or the preview, and the context menu of an archive material edits, duplicates,
    /// renames, translates or deletes it through the parent MaterialTrees.
    /// </summary>
    public class PanelThumbnails2 : UserControl
    {
        private FlowLayoutPanel panel = new FlowLayoutPanel();
        private ContextMenuStrip menu = new ContextMenuStrip();
        private ArrayList items = new ArrayList();
        private TreeNodeCollection modelNodes;
        private bool archiveMaterials;
        private MaterialTrees parentTree;
        private Point dragStart;

        public PanelThumbnails2()
        {
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            panel.WrapContents = false;
            Controls.Add(panel);
            menu.Items.Add(strings.EDITMAT, null, (s, e) => parentTree.m_editwindow.EditMaterial(Selected));
            menu.Items.Add(strings.CLONEMAT, null, (s, e) => parentTree.DuplicateMaterialInCategory(Selected));
            menu.Items.Add(strings.RENAMEMAT, null, (s, e) => parentTree.RenameMaterialInCategory(Selected));
            menu.Items.Add(strings.TRANSLATEMAT, null, (s, e) => parentTree.TranslateMaterialInCategory(Selected));
            menu.Items.Add(strings.DLG_TITLE_DELMAT, null, (s, e) =>
            {
                if (MessageBox.Show(strings.QSTN_DELMAT, strings.DLG_TITLE_DELMAT, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    parentTree.DeleteMaterialFromCategory(Selected);
            });
        }

        public MaterialTrees SetParentTree
        {
            set { parentTree = value; }
        }

        /// <summary>The material whose thumbnail is selected, or null.</summary>
        public materialitem Selected { get; private set; }

        /// <summary>Shows the materials of an archive category, or of a colour or layer slot; null empties the strip.</summary>
        public void LoadMaterialsOther(ArrayList materials)
        {
            modelNodes = null;
            archiveMaterials = true;
            Fill(materials ?? new ArrayList());
        }

        /// <summary>Shows the session's model materials unless they are shown already.</summary>
        public void LoadMaterialsModel(TreeNodeCollection nodes)
        {
            if (nodes != modelNodes || nodes.Count != items.Count) LoadMaterialsModelForce(nodes);
        }

        public void LoadMaterialsModelForce(TreeNodeCollection nodes)
        {
            var materials = new ArrayList();
            foreach (TreeNode node in nodes)
                if (node.Tag is materialitem) materials.Add(node.Tag);
            modelNodes = nodes;
            archiveMaterials = false;
            Fill(materials);
        }

        /// <summary>Adds a new material at a position of the strip.</summary>
        public void InsertItem(int index, materialitem material, object unused)
        {
            items.Insert(Math.Min(index, items.Count), material);
            Fill(new ArrayList(items));
        }

        /// <summary>Shows a material's thumbnail again after it has been saved.</summary>
        public void UpdateSingleItem(materialitem material)
        {
            int index = items.IndexOf(material);
            if (index < 0) return;
            material.GenerateThumbnail3(true);
            ((ThumbnailCtrl)panel.Controls[index]).ThumbImage = material.thumbnail;
        }

        private void Fill(ArrayList materials)
        {
            items = new ArrayList(materials);
            Selected = null;
            panel.SuspendLayout();
            foreach (Control old in panel.Controls) old.Dispose();
            panel.Controls.Clear();
            foreach (materialitem material in materials)
            {
                material.GenerateThumbnail3(true);
                var thumb = new ThumbnailCtrl(material.thumbnail, StringCoder.ToUFT8(material.GetName()));
                thumb.Tag = material;
                thumb.tMouseDown += Thumb_MouseDown;
                thumb.tMouseMove += Thumb_MouseMove;
                thumb.ContextMenuStrip = archiveMaterials ? menu : null;
                panel.Controls.Add(thumb);
            }
            panel.ResumeLayout();
        }

        private void Thumb_MouseDown(object sender, MouseEventArgs e)
        {
            var thumb = (ThumbnailCtrl)sender;
            foreach (ThumbnailCtrl other in panel.Controls) other.Selected = other == thumb;
            dragStart = e.Location;
            if (Selected == thumb.Tag) return;
            Selected = (materialitem)thumb.Tag;
            if (parentTree != null && e.Button == MouseButtons.Left) parentTree.m_editwindow.EditMaterial(Selected);
        }

        private void Thumb_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            Size drag = SystemInformation.DragSize;
            if (Math.Abs(e.X - dragStart.X) > drag.Width / 2 || Math.Abs(e.Y - dragStart.Y) > drag.Height / 2)
                DoDragDrop(((ThumbnailCtrl)sender).Tag, DragDropEffects.Copy);
        }
    }
}
