using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

#if !DRIVER
#endif

namespace EvmeMex
{
    public class MaterialTrees : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeArchive;
        private System.Windows.Forms.TreeView treeSession;
        private TreeNavigator treeNavigatorArc;
        private TreeNavigator treeNavigatorSess;
        private System.Windows.Forms.ComboBox cbSessionTree;
        private System.Windows.Forms.CheckBox cbSelectMode;
        private System.Windows.Forms.ToolTip toolTip1;
        private bool ignoreevents1;

        private Color cbSelectModeBackcolor = Color.Empty;
        private ContextMenuStrip m_root = new ContextMenuStrip();
        private ContextMenuStrip m_directorymnu = new ContextMenuStrip();
        private ContextMenuStrip m_directoryTRmnu = new ContextMenuStrip();
        private Timer NodeExpandTimer = new Timer();
        private Timer ItemDragTimer = new Timer();
        private const int NodeExpandDelay = 300;
        private PanelThumbnails2 m_modelthumbs;
        public MaterialEditor m_editwindow;
        private List<ReadonlyArchive> ReadonlyArchives;
        private List<TranslatableArchive> TranslatableArchives;
        private ContextMenuStrip m_ctxModel = new ContextMenuStrip();
        private ContextMenuStrip m_ctxColor = new ContextMenuStrip();
        private ContextMenuStrip m_ctxLayer = new ContextMenuStrip();
        private int m_sessionhandle;
        private TreeNode m_beforedragdrop;
        private bool m_bduringarchivedrop;
        private mode CurrentMode;
        private TreeView colortree;
        private TreeView layertree;
        private TreeView modeltree;
        private TreeNode CurrentlyFocuedNode;
        private bool m_bduringmodeldrop;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialTrees));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeNavigatorArc = new TreeNavigator();
            this.treeArchive = new System.Windows.Forms.TreeView();
            this.cbSelectMode = new System.Windows.Forms.CheckBox();
            this.cbSessionTree = new System.Windows.Forms.ComboBox();
            this.treeNavigatorSess = new TreeNavigator();
            this.treeSession = new System.Windows.Forms.TreeView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeNavigatorArc);
            this.splitContainer1.Panel1.Controls.Add(this.treeArchive);
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cbSelectMode);
            this.splitContainer1.Panel2.Controls.Add(this.cbSessionTree);
            this.splitContainer1.Panel2.Controls.Add(this.treeNavigatorSess);
            this.splitContainer1.Panel2.Controls.Add(this.treeSession);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // treeNavigatorArc
            // 
            resources.ApplyResources(this.treeNavigatorArc, "treeNavigatorArc");
            this.treeNavigatorArc.Name = "treeNavigatorArc";
            // 
            // treeArchive
            // 
            resources.ApplyResources(this.treeArchive, "treeArchive");
            this.treeArchive.Name = "treeArchive";
            // 
            // cbSelectMode
            // 
            resources.ApplyResources(this.cbSelectMode, "cbSelectMode");
            this.cbSelectMode.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.cbSelectMode.BackgroundImage = EvmeMex.Properties.Resources.BTN_COLORPICKER;
            this.cbSelectMode.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.cbSelectMode.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cbSelectMode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 255, 150);
            this.cbSelectMode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.cbSelectMode.Name = "cbSelectMode";
            this.cbSelectMode.TabStop = false;
            this.toolTip1.SetToolTip(this.cbSelectMode, resources.GetString("cbSelectMode.ToolTip"));
            this.cbSelectMode.UseVisualStyleBackColor = false;
            this.cbSelectMode.CheckedChanged += new System.EventHandler(this.cbSelectMode_CheckedChanged);
            // 
            // cbSessionTree
            // 
            this.cbSessionTree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbSessionTree, "cbSessionTree");
            this.cbSessionTree.FormattingEnabled = true;
            this.cbSessionTree.Items.AddRange(new object[] {
            resources.GetString("cbSessionTree.Items"),
            resources.GetString("cbSessionTree.Items1"),
            resources.GetString("cbSessionTree.Items2")});
            this.cbSessionTree.Name = "cbSessionTree";
            this.cbSessionTree.SelectedIndexChanged += new System.EventHandler(this.cbSessionTree_SelectedIndexChanged);
            // 
            // treeNavigatorSess
            // 
            resources.ApplyResources(this.treeNavigatorSess, "treeNavigatorSess");
            this.treeNavigatorSess.Name = "treeNavigatorSess";
            // 
            // treeSession
            // 
            resources.ApplyResources(this.treeSession, "treeSession");
            this.treeSession.Name = "treeSession";
            // 
            // MaterialTrees
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "MaterialTrees";
            this.Load += new System.EventHandler(this.MaterialTrees_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Render window that is refreshed after material changes
        /// </summary>
        public RenderWindow CurrentRenderCtrl { get; set; }

        public void SetThumbnailWindow(PanelThumbnails2 thumbwindow2)
        {
            this.m_modelthumbs = thumbwindow2;
            this.m_modelthumbs.Visible = true;
            this.m_modelthumbs.SetParentTree = this;
        }

        public void SetEditWindow(MaterialEditor editwindow)
        {
            this.m_editwindow = editwindow;
        }

        public bool IsReadonly(string catalogName)
        {
            foreach (ReadonlyArchive archive in ReadonlyArchives)
            {
                if (catalogName == archive.CatalogName)
                    return true;
            }
            return false;
        }

        public bool IsTranslatable(string catalogName)
        {
            foreach (TranslatableArchive archive in TranslatableArchives)
            {
                if (catalogName == archive.CatalogName)
                    return true;
            }
            return false;
        }

        public MaterialTrees()
        {
            InitializeComponent();

            treeArchive.AllowDrop = true;
            treeArchive.DragDrop += new DragEventHandler(treeArchive_DragDrop);
            treeArchive.DragOver += new DragEventHandler(treeArchive_DragOver);
            treeArchive.DragEnter += new DragEventHandler(treeArchive_DragEnter);
            treeArchive.DragLeave += new EventHandler(treeArchive_DragLeave);
            treeArchive.BeforeSelect += new TreeViewCancelEventHandler(treeArchive_BeforeSelect);
            treeArchive.AfterSelect += new TreeViewEventHandler(treeArchive_AfterSelect);
            treeArchive.Leave += new EventHandler(ResetSelection);
            treeArchive.MouseUp += new MouseEventHandler(treeArchive_MouseUp);

            this.treeNavigatorArc.SearchTree = treeArchive;

            this.colortree = new TreeView();
            this.colortree.AllowDrop = true;
            this.colortree.Visible = false;
            this.colortree.Scrollable = true;
            this.colortree.BeforeSelect += this.colorlayertree_BeforeSelect;
            this.colortree.Leave += new EventHandler(ResetSelection);

            this.layertree = new TreeView();
            this.layertree.AllowDrop = true;
            this.layertree.Visible = false;
            this.layertree.Scrollable = true;
            this.layertree.BeforeSelect += this.colorlayertree_BeforeSelect;
            this.layertree.Leave += new EventHandler(ResetSelection);

            this.modeltree = new TreeView();
            this.modeltree.AllowDrop = true;
            this.modeltree.Visible = true;
            this.modeltree.Scrollable = true;
            this.modeltree.Leave += new EventHandler(ResetSelection);
            this.modeltree.Enter += new EventHandler(modeltree_Enter);
            this.modeltree.AfterSelect += this.modeltree_AfterSelect;
            this.modeltree.BeforeSelect += this.modeltree_BeforeSelect;
            this.modeltree.Click += new EventHandler(modeltree_Click);
            this.modeltree.HideSelection = true;

            modeltree.Anchor = layertree.Anchor = colortree.Anchor = treeSession.Anchor;
            modeltree.Location = layertree.Location = colortree.Location = treeSession.Location;
            modeltree.Size = layertree.Size = colortree.Size = treeSession.Size;

            colortree.MouseUp += new MouseEventHandler(colortree_MouseUp);
            layertree.MouseUp += new MouseEventHandler(layertree_MouseUp);
            modeltree.MouseUp += new MouseEventHandler(modeltree_MouseUp);

            colortree.DragEnter += new DragEventHandler(colortree_DragEnter);
            colortree.DragLeave += new EventHandler(colortree_DragLeave);
            colortree.DragDrop += new DragEventHandler(ColorLayerDrop);
            colortree.ItemDrag += new ItemDragEventHandler(colortree_ItemDrag);
            colortree.DragOver += new DragEventHandler(ColorLayer_DragOver);

            layertree.DragEnter += new DragEventHandler(layertree_DragEnter);
            layertree.DragLeave += new EventHandler(layertree_DragLeave);
            layertree.DragDrop += new DragEventHandler(ColorLayerDrop);
            layertree.ItemDrag += new ItemDragEventHandler(layertree_ItemDrag);
            layertree.DragOver += new DragEventHandler(ColorLayer_DragOver);

            modeltree.DragEnter += new DragEventHandler(modeltree_DragEnter);
            modeltree.DragLeave += new EventHandler(modeltree_DragLeave);
            modeltree.DragDrop += new DragEventHandler(modeltree_DragDrop);
            modeltree.ItemDrag += new ItemDragEventHandler(modeltree_ItemDrag);
            modeltree.DragOver += new DragEventHandler(modeltree_DragOver);

            NodeExpandTimer.Interval = NodeExpandDelay;
            NodeExpandTimer.Tick += new EventHandler(NodeExpandTimer_Tick);

            splitContainer1.Panel2.Controls.Add(colortree);
            splitContainer1.Panel2.Controls.Add(layertree);
            splitContainer1.Panel2.Controls.Add(modeltree);

            ReadonlyArchives = new List<ReadonlyArchive>();
            TranslatableArchives = new List<TranslatableArchive>();

            this.treeArchive.HideSelection = false;
            this.modeltree.HideSelection = false;
            this.colortree.HideSelection = false;
            this.layertree.HideSelection = false;

            this.CreateContextMenus();
            this.CreateSessionContextMenus();
            this.CreateTranslationContextMenus();
        }

        /// <summary>
        /// Initialise materials windows, connecting to Vault and loading archives
        /// </summary>
        public bool Initialise()
        {
            this.ignoreevents1 = true;

            this.Uninitialise();

            if (!this.LoadArchives())
            {
                MessageBox.Show("Failed to load collections");
                return false;
            }

            if (!this.LoadSession())
            {
                MessageBox.Show("Failed to load session");
                return false;
            }

            this.LoadLayer();
            this.LoadColor();
            this.LoadModel();

            this.cbSessionTree.SelectedIndex = 1;
            this.ignoreevents1 = false;
            return true;
        }

        /// <summary>
        /// Disconnect from Vault and clean up if necessary
        /// </summary>
        public void Uninitialise()
        {
            this.UnloadArchives();
            this.UnloadSession();
        }

        /// <summary>
        /// Load current sessions materials data
        /// </summary>
        private bool LoadSession()
        {
            this.m_sessionhandle = LWHelper.LAOpen(null);
            if (this.m_sessionhandle == 0) return false;
            return true;
        }

        /// <summary>
        /// Clean up Session
        /// </summary>
        private void UnloadSession()
        {
            if (this.m_sessionhandle != 0)
            {
                LWHelper.LAClose(this.m_sessionhandle);
                this.m_sessionhandle = 0;
            }
            // The model tree holds the closed session's materials; the next session builds it anew.
            modeltree.Nodes.Clear();
        }

        /// <summary>
        /// Loads collections from collection config file.
        /// Checks current vault session for existing collection namespace (lwa) and loads
        /// into trees top level nodes. Then loads categories within lwa and 
        /// makes collectionitems to link in each node.
        /// </summary>
        private bool LoadArchives()
        {
            treeArchive.Nodes.Clear();
            ArrayList arlist = new ArrayList();
            bool retval = addremovearchives.LoadXML(arlist);
            if (retval == false) return false;

            foreach (archiveitem ar in arlist)
            {
                string path = Globals.LWA_DIR + ar.Path;
                int handle = 0;

                handle = LWHelper.LAOpen(path);
                if (handle == 0)
                {
                    MessageBox.Show(strings.FAILTOLOAD + ar.Path);
                }
                else
                {
                    TreeNode node = treeArchive.Nodes.Add(Path.GetFileNameWithoutExtension(ar.Path));
                    node.ForeColor = Color.FromName(ar.Color);
                    node.Tag = new archiveitem("//" + path + "/", handle, ar.RO, ar.Color, ar.TR);
                    if (ar.RO)
                    {
                        int pathlength = path.Length;
                        int extlength = path.Substring(path.LastIndexOf(".")).Length;
                        int dirlength = path.Substring(0, path.LastIndexOf("\\") + 1).Length;
                        int filelength = pathlength - (extlength + dirlength);
                        string extracted = path.Substring(dirlength, filelength);
                        this.ReadonlyArchives.Add(new ReadonlyArchive(extracted, ar.RO));
                    }
                    if (ar.TR)
                    {
                        int pathlength = path.Length;
                        int extlength = path.Substring(path.LastIndexOf(".")).Length;
                        int dirlength = path.Substring(0, path.LastIndexOf("\\") + 1).Length;
                        int filelength = pathlength - (extlength + dirlength);
                        string extracted = path.Substring(dirlength, filelength);
                        this.TranslatableArchives.Add(new TranslatableArchive(extracted, ar.TR));
                    }
                    if (LWHelper.LAGetFirstFolder(handle))
                    {
                        IntPtr fname = IntPtr.Zero;
                        IntPtr fpath = IntPtr.Zero;
                        while (LWHelper.LAGetNextFolder(handle, out fname, out fpath))
                        {
                            string ffname = Marshal.PtrToStringAnsi(fname);
                            string ffpath = Marshal.PtrToStringAnsi(fpath);
                            Marshal.FreeBSTR(fname);
                            Marshal.FreeBSTR(fpath);
                            if (ffname == "ARCTranslationFolder") continue;
                            ffpath += "/";
                            TreeNode childnode = new TreeNode(StringCoder.ToUFT8(Translator.GetCategory(handle, ffname)));
                            childnode.Name = ffname;
                            collectionitem colitem = new collectionitem(ffname, ffpath, handle);
                            colitem.LoadMaterials();
                            childnode.Tag = colitem;
                            node.Nodes.Add(childnode);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Cleans up collection archive connections from Vault
        /// </summary>
        private void UnloadArchives()
        {
            foreach (TreeNode node in treeArchive.Nodes)
            {
                archiveitem arch = (archiveitem)node.Tag;
                LWHelper.LAClose(arch.Handle);
            }
            treeArchive.Nodes.Clear();
        }

        /// <summary>
        /// Create the context menus for the collection tree
        /// </summary>
        private void CreateContextMenus()
        {
            ToolStripMenuItem newmaterial = new ToolStripMenuItem();
            m_directorymnu.Items.AddRange(new ToolStripItem[] { newmaterial });
            m_directorymnu.Size = new System.Drawing.Size(153, 92);
            newmaterial.Name = "newmaterial";
            newmaterial.Size = new System.Drawing.Size(152, 22);
            newmaterial.Text = strings.NEWMAT;
            newmaterial.Click += new EventHandler(newmaterial_Click);

            ToolStripMenuItem newFolder = new ToolStripMenuItem();
            m_root.Items.AddRange(new ToolStripItem[] { newFolder });
            m_root.Size = new System.Drawing.Size(153, 92);
            newFolder.Name = "newfolder";
            newFolder.Size = new System.Drawing.Size(152, 22);
            newFolder.Text = strings.NEWFOLDER;
            newFolder.Click += new EventHandler(newFolder_Click);

            ToolStripMenuItem deleteCategory = new ToolStripMenuItem();
            m_directorymnu.Items.AddRange(new ToolStripItem[] { deleteCategory });
            deleteCategory.Name = "deleteCategory";
            deleteCategory.Size = new System.Drawing.Size(152, 22);
            deleteCategory.Text = strings.DELETE_CATEGORY_AND_MATERIALS;
            deleteCategory.Click += new EventHandler(deleteCategory_Click);

            ToolStripMenuItem renameCategory = new ToolStripMenuItem();
            m_directorymnu.Items.AddRange(new ToolStripItem[] { renameCategory });
            renameCategory.Name = "renameCategory";
            renameCategory.Size = new System.Drawing.Size(152, 22);
            renameCategory.Text = strings.RENAME_CATEGORY_AND_MATERIALS;
            renameCategory.Click += new EventHandler(renameCategory_Click);
        }

        /// <summary>
        /// Create the translation context menu for the collection tree
        /// </summary>
        private void CreateTranslationContextMenus()
        {
            ToolStripMenuItem translateCategory = new ToolStripMenuItem();
            m_directoryTRmnu.Items.AddRange(new ToolStripItem[] { translateCategory });
            translateCategory.Name = "translateCategory";
            translateCategory.Size = new System.Drawing.Size(152, 22);
            translateCategory.Text = strings.TRANSLATE_CATEGORY;
            translateCategory.Click += new EventHandler(translateCategory_Click);
        }

        #region Collection operations

        /// <summary>
        /// renames category id, and category name
        /// </summary>
        private void renameCategory_Click(object sender, EventArgs e)
        {
            if (this.ignoreevents1) return;
            this.ignoreevents1 = true;

            archiveitem arch = (archiveitem)treeArchive.SelectedNode.Parent.Tag;
            string oldcatname = StringCoder.ToBase64(treeArchive.SelectedNode.Text);
            string lwa = arch.Path;
            string newcatname = string.Empty;

            bool error = false;
            do
            {
                TextRequest textreq = new TextRequest(strings.NEWFOLDER, strings.FOLDERNAME, false);
                DialogResult dlgres = textreq.ShowDialog(this);
                if (dlgres != DialogResult.OK)
                {
                    this.ignoreevents1 = false;
                    return;
                }

                newcatname = StringCoder.ToBase64(textreq.GetText());
                if (LWHelper.LAFindFolder(arch.Handle, newcatname))
                {
                    MessageBox.Show(strings.WARNING_CATEGORY_RENAME_EXISTS, strings.WARNING_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    error = true;
                }
                else
                {
                    error = false;
                }
            }
            while (error);

            bool retRename = LWHelper.LARenameFolder(arch.Handle, oldcatname, newcatname);
            if (!retRename)
            {
                this.ignoreevents1 = false;
                return;
            }

            treeArchive.SelectedNode.Text = StringCoder.ToUFT8(newcatname);
            treeArchive.SelectedNode.Name = newcatname;
            collectionitem cat = (collectionitem)treeArchive.SelectedNode.Tag;
            cat.Name = newcatname;
            string aux = cat.Path.Substring(0, cat.Path.LastIndexOf("/"));
            string auxtwo = aux.Substring(0, aux.LastIndexOf("/"));
            cat.Path = auxtwo + "/" + newcatname + "/" + cat.Path.Substring((cat.Path.LastIndexOf("/") + 1));

            foreach (materialitem mat in cat.materials)
            {
                string auxthree = mat.Path.Substring(0, mat.Path.LastIndexOf("/"));
                string auxfour = auxthree.Substring(0, auxthree.LastIndexOf("/"));
                mat.Path = auxfour + "/" + newcatname + "/" + mat.Path.Substring((mat.Path.LastIndexOf("/") + 1));
                mat.GenerateThumbnail3(true);
            }

            this.ignoreevents1 = false;
        }


        private void _20130516_1306_renameCategory_Click(object sender, EventArgs e)
        {
            if (this.ignoreevents1) return;
            this.ignoreevents1 = true;

            archiveitem arch = (archiveitem)treeArchive.SelectedNode.Parent.Tag;
            if (arch.Path[0] == '/')
            {
                arch.Path = arch.Path.Remove(0, 1);

                if (arch.Path[0] == '/')
                {
                    arch.Path = arch.Path.Remove(0, 1);

                    if (arch.Path[arch.Path.Length - 1] == '/')
                    {
                        arch.Path = arch.Path.Remove(arch.Path.Length - 1, 1);
                    }
                }
            }
            string oldcatname = treeArchive.SelectedNode.Name;
            string newcatname;

            TextRequest textreq = new TextRequest(strings.NEWFOLDER, strings.FOLDERNAME, false);
            DialogResult dlgres = textreq.ShowDialog(this);
            if (dlgres != DialogResult.OK)
            {
                this.ignoreevents1 = false;
                return;
            }

            newcatname = textreq.GetText();
            if (oldcatname == string.Empty) return;
            treeArchive.SelectedNode.Text = newcatname;
            bool retRename = Translator.CategoryRename(arch.Path, oldcatname, newcatname, this.m_editwindow);
            if (retRename == false)
                return;

            this.ignoreevents1 = false;
        }


        /// <summary>
        /// files translation file,  and category id
        /// </summary>
        private void translateCategory_Click(object sender, EventArgs e)
        {
            if (this.ignoreevents1) return;
            this.ignoreevents1 = true;
            TreeNode node = treeArchive.SelectedNode;
            collectionitem cat = (collectionitem)node.Tag;
            if (cat.materials.Count == 0)
            {
                MessageBox.Show(strings.FT_NOMATERIALS);
                this.ignoreevents1 = false;
                return;
            }
            this.TranslateCategory(treeArchive.SelectedNode);
            this.ignoreevents1 = false;
        }

        /// <summary>
        /// Delete Category and its materials
        /// </summary>
        private void deleteCategory_Click(object sender, EventArgs e)
        {
            if (this.ignoreevents1) return;
            this.ignoreevents1 = true;

            DialogResult messageboxres = MessageBox.Show(strings.QSTN_DELETE_CATEGORY, strings.DLG_TITLE_DELETE_CATEGORY, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (messageboxres == DialogResult.No)
            {
                this.ignoreevents1 = false;
                return;
            }

            TreeNode node = treeArchive.SelectedNode;
            collectionitem cat = (collectionitem)node.Tag;
            // The first material names the archive and category for the translation update below.
            materialitem first = cat.materials.Count > 0 ? (materialitem)cat.materials[0] : null;

            while (cat.materials.Count > 0)
            {
                Translator.MaterialDeleted(((materialitem)cat.materials[0]).GetFile(), ((materialitem)cat.materials[0]).GetFolderName(), StringCoder.ToUFT8(((materialitem)cat.materials[0]).GetName()), this.m_editwindow);
                bool ok = this.DeleteMaterialFromCategory((materialitem)cat.materials[0]);
                if (ok == false)
                {
                    this.ignoreevents1 = false;
                    materialitem mat = (materialitem)cat.materials[0];
                    return;
                }
            }

            if (first != null)
                Translator.CategoryDeleted(first.GetFile(), first.GetFolderName(), this.m_editwindow);

            bool retLAdelete = LWHelper.LADeleteFolder(((archiveitem)node.Parent.Tag).Handle, cat.Name);
            if (retLAdelete == true)
            {
                node.Remove();
            }
            else
            {
                this.ignoreevents1 = false;
                return;
            }

            this.m_editwindow.CloseEditors();
            this.ignoreevents1 = false;
        }

        /// <summary>
        /// Creates a new collection in the chosen package with the given id
        /// </summary>
        private void newFolder_Click(object sender, EventArgs e)
        {
            bool badname = false;
            archiveitem archive = (archiveitem)treeArchive.SelectedNode.Tag;

            string clearname;

            do
            {
                TextRequest treq = new TextRequest(strings.NEWFOLDER, strings.FOLDERNAME, false);
                DialogResult r = treq.ShowDialog(this);
                if (r != DialogResult.OK) return;
                clearname = StringCoder.ToBase64(treq.GetText());
                badname = LWHelper.LAFindFolder(archive.Handle, archive.Path + "\\" + clearname);
                if (badname == true)
                    MessageBox.Show(strings.FOLDEREXISTS);
            }
            while (badname == true);

            bool created = LWHelper.LACreateFolder(archive.Handle, clearname);
            if (created == false)
            {
                MessageBox.Show(strings.ERRFOLDER);
                return;
            }

            TreeNode childnode = new TreeNode(StringCoder.ToUFT8(clearname));
            childnode.Name = clearname;
            childnode.Tag = new collectionitem(clearname, archive.Path + clearname + "/", archive.Handle);
            treeArchive.SelectedNode.Nodes.Insert(0, childnode);
        }


        /// <summary>
        /// Creates a new collection in the chosen package with the given id
        /// </summary>
        private void _20130516_1221_newFolder_Click(object sender, EventArgs e)
        {
            archiveitem archive = (archiveitem)treeArchive.SelectedNode.Tag;

            string clearname;
            TextRequest treq = new TextRequest(strings.NEWFOLDER, strings.FOLDERNAME, false);
            DialogResult r = treq.ShowDialog(this);
            if (r != DialogResult.OK) return;
            clearname = StringCoder.ToBase64(treq.GetText());
            bool created = LWHelper.LACreateFolder(archive.Handle, clearname);
            if (created == false)
            {
                MessageBox.Show(strings.ERRFOLDER);
                return;
            }

            string catid, path;
            string back_saveto = archive.Path + clearname + "/";
            string back_ioLib = archive.Path;
            if (back_ioLib[0] == '/')
            {
                back_ioLib = back_ioLib.Remove(0, 1);
                if (back_ioLib[0] == '/')
                {
                    back_ioLib = back_ioLib.Remove(0, 1);
                    if (back_ioLib[back_ioLib.Length - 1] == '/')
                        back_ioLib = back_ioLib.Remove(back_ioLib.Length - 1, 1);
                }
            }
            Translator.CheckIfCategoryReadyForTranslation(back_ioLib, clearname, archive.Path, out catid, out path, null);

            TreeNode childnode = new TreeNode(Translator.GetCategory(archive.Handle, catid));
            childnode.Name = catid;
            childnode.Tag = new collectionitem(catid, "//" + back_ioLib + '/' + catid + '/', archive.Handle);
            treeArchive.SelectedNode.Nodes.Insert(0, childnode);
        }

        private void _20130510_1557_newFolder_Click(object sender, EventArgs e)
        {
            bool badname = false;
            archiveitem archive = (archiveitem)treeArchive.SelectedNode.Tag;

            string clearname;

            do
            {
                TextRequest treq = new TextRequest(strings.NEWFOLDER, strings.FOLDERNAME, false);
                DialogResult r = treq.ShowDialog(this);
                if (r != DialogResult.OK) return;
                clearname = StringCoder.ToBase64(treq.GetText());
                badname = LWHelper.LAFindFolder(archive.Handle, archive.Path + "\\" + clearname);
                if (badname == true)
                    MessageBox.Show(strings.FOLDEREXISTS);
            }
            while (badname == true);

            bool created = LWHelper.LACreateFolder(archive.Handle, clearname);
            if (created == false)
            {
                MessageBox.Show(strings.ERRFOLDER);
                return;
            }

            TreeNode childnode = new TreeNode(StringCoder.ToUFT8(clearname));
            childnode.Name = clearname;
            childnode.Tag = new collectionitem(clearname, archive.Path + clearname + "/", archive.Handle);
            treeArchive.SelectedNode.Nodes.Insert(0, childnode);
        }

        /// <summary>
        /// Creates new materialitem with given id, opens using editor
        /// </summary>
        private void newmaterial_Click(object sender, EventArgs e)
        {
            TreeNode current = treeArchive.SelectedNode;
            collectionitem cat = (collectionitem)current.Tag;
            string matpath = cat.Path;
            string newmatname = strings.NEWMAT;
            matpath += newmatname;

            materialitem material = new materialitem(cat.Handle, matpath, null);

            this.m_editwindow.NewMaterial(material, cat);
        }

        private void _20130510_1339_newmaterial_Click(object sender, EventArgs e)
        {
            TreeNode current = treeArchive.SelectedNode;
            collectionitem cat = (collectionitem)current.Tag;
            string matpath = cat.Path;
            string matID = IdCoder.getNewId();
            matpath += matID;

            materialitem material = new materialitem(cat.Handle, matpath, null);
            string catid = material.GetFolderName();
            string translations;
            IntPtr catstrigptr;
            LWHelper.LAGetTranslations(cat.Handle, out catstrigptr);
            translations = StringCoder.ToUFT8(Marshal.PtrToStringAnsi(catstrigptr));
            Marshal.FreeBSTR(catstrigptr);
            string xml = Translator.ToXml(matID, strings.NEWMAT, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                                          "material", translations, matID, catid);

            LWHelper.LASetTranslations(cat.Handle, StringCoder.ToBase64(xml));

            this.m_editwindow.NewMaterial(material, cat);
        }

        private bool MaterialWithNoIdExists(string mat_name, collectionitem cat_dest)
        {
            IntPtr matdata;
            if (LWHelper.LAFindMaterial(cat_dest.Handle, cat_dest.Path + StringCoder.ToBase64(mat_name), out matdata))
            {
                Marshal.FreeBSTR(matdata);
                return true;
            }
            return false;
        }

        private bool MaterialWithIdExists(string lwa, string cat_idx, string mat_name)
        {
            string mat_id;
            bool inmemory = Translator.GetMaterialId(lwa, cat_idx, mat_name, out mat_id);

            return inmemory;
        }

        /// <summary>
        /// Add material to collection
        /// </summary>
        private bool AddFromDrop_NoTranslation(materialitem mat_to_copy, collectionitem cat_dest, out string new_mat_name)
        {
            new_mat_name = string.Empty;

            return true;
        }

        /// <summary>
        /// Add material to collection
        /// </summary>
        private bool AddFromDrop_CreateUniqueMaterialName(materialitem mat_to_copy, collectionitem cat_dest, out string new_mat_name)
        {
            new_mat_name = string.Empty;
            string name_to_copy = string.Empty;
            if (IdCoder.isId(mat_to_copy.GetName()))
            {
                name_to_copy = Translator.GetMaterial(mat_to_copy.GetFile(), mat_to_copy.GetFolderName(), mat_to_copy.GetName());
            }
            else
            {
                name_to_copy = StringCoder.ToUFT8(mat_to_copy.GetName());
            }

            string cat_dest_lwa = cat_dest.GetFile;
            string cat_dest_id = cat_dest.Name;

            bool material_no_id_exists = this.MaterialWithNoIdExists(name_to_copy, cat_dest);
            bool material_id_exists = this.MaterialWithIdExists(cat_dest_lwa, cat_dest_id, name_to_copy);

            while (material_no_id_exists || material_id_exists)
            {
                renamereplacecancel dialog = new renamereplacecancel();
                dialog.name = name_to_copy;
                DialogResult res = dialog.ShowDialog();
                if (res != DialogResult.OK)
                {
                    return false;
                }

                new_mat_name = dialog.name;

                if (dialog.Replace)
                {
                    materialitem existing_material = null;
                    if (material_no_id_exists)
                    {
                        existing_material = new materialitem(cat_dest.Handle, cat_dest.Path + StringCoder.ToBase64(new_mat_name), string.Empty); ;
                    }
                    if (material_id_exists)
                    {
                        string mat_id = string.Empty;
                        Translator.GetMaterialId(cat_dest_lwa, cat_dest_id, new_mat_name, out mat_id);
                        existing_material = new materialitem(cat_dest.Handle, cat_dest.Path + mat_id, string.Empty); ;
                    }

                    bool deleted = existing_material.Delete2(true);
                    if (!deleted)
                    {
                        return false;
                    }
                    string exstmat_path = existing_material.Path;
                    string existmatname = exstmat_path.Substring(exstmat_path.LastIndexOf('/') + 1);
                    string catmatpath = string.Empty;
                    for (int i = 0; i < cat_dest.materials.Count; i++)
                    {
                        catmatpath = ((materialitem)cat_dest.materials[i]).Path;
                        if (catmatpath.Substring(catmatpath.LastIndexOf('/') + 1) == existmatname)
                        {
                            cat_dest.materials.RemoveAt(i);
                            break;
                        }
                    }
                    return true;
                }

                material_no_id_exists = this.MaterialWithNoIdExists(dialog.name, cat_dest);
                material_id_exists = this.MaterialWithIdExists(cat_dest_lwa, cat_dest_id, dialog.name);
            }

            if (new_mat_name == string.Empty) new_mat_name = name_to_copy;

            return true;
        }

        /// <summary>
        /// Add material to collection
        /// </summary>
        private bool AddFromDrop(materialitem incoming, collectionitem destination)
        {
            string new_mat_name = string.Empty;
            if (!this.AddFromDrop_CreateUniqueMaterialName(incoming, destination, out new_mat_name))
                return false;
            if (new_mat_name == string.Empty) return false;

            materialitem material = new materialitem(destination.Handle, destination.Path + StringCoder.ToBase64(new_mat_name), incoming.Templateid);

            bool ok = LWHelper.LACopy(incoming.Handle, incoming.Path, material.GetFolderPath(), material.GetName(), material.Handle);
            if (!ok)
            {
                MessageBox.Show(strings.ERRCOPY, strings.DROPMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            material.thumbnail = incoming.thumbnail;
            this.m_editwindow.EditMaterial(material);
            destination.materials.Add(material);
            this.m_modelthumbs.LoadMaterialsOther(destination.materials);

            Cursor.Current = Cursors.Default;
            this.CurrentRenderCtrl.RefreshRender(0, true);
            return true;
        }





        private bool _20130515_1303_AddFromDrop(materialitem incoming, collectionitem destination)
        {
            int clipHandle = destination.Handle;
            string copypath = destination.Path;
            copypath += IdCoder.getNewId();
            materialitem material = new materialitem(clipHandle, copypath, incoming.Templateid);

            if (material.Path == incoming.Path) return false;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            IntPtr iptr;
            bool needcreateid = Translator.MaterialExistsInCategory(material.GetFile(), material.GetFolderName(), StringCoder.ToUFT8(Translator.GetMaterial(incoming.GetFile(), incoming.GetFolderName(), incoming.GetName())));
            while (LWHelper.LAFindMaterial(clipHandle, material.Path, out iptr) || needcreateid)
            {
                needcreateid = false;
                string mat = Marshal.PtrToStringAnsi(iptr);
                Marshal.FreeBSTR(iptr);
                renamereplacecancel dialog = new renamereplacecancel();
                dialog.name = StringCoder.ToUFT8(material.GetName());
                DialogResult res = dialog.ShowDialog();
                if (res != DialogResult.OK)
                {
                    return false;
                }

                material.SetName(StringCoder.ToBase64(dialog.name));
                if (dialog.Replace)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    material.Delete2(true);
                    string exstmat_path = material.Path;
                    string existmatname = exstmat_path.Substring(exstmat_path.LastIndexOf('/') + 1);
                    string catmatpath = string.Empty;
                    for (int i = 0; i < destination.materials.Count; i++)
                    {
                        catmatpath = ((materialitem)destination.materials[i]).Path;
                        if (catmatpath.Substring(catmatpath.LastIndexOf('/') + 1) == existmatname)
                        {
                            destination.materials.RemoveAt(i);
                            break;
                        }
                    }
                    break;
                }
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            bool ok = LWHelper.LACopy(incoming.Handle, incoming.Path, material.GetFolderPath(), material.GetName(), material.Handle);
            if (!ok)
            {
                System.Windows.Forms.MessageBox.Show(strings.ERRCOPY, strings.DROPMAT, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            bool success = Translator.MaterialCopy(material.GetFile(), incoming.GetFolderName(), incoming.GetName(), material.GetFolderName(), material.GetName(), this.m_editwindow);
            if (!success)
            {
                string mnamefrom = StringCoder.ToUFT8(Translator.GetMaterial(incoming.GetFile(), incoming.GetFolderName(), incoming.GetName()));
                bool db = Translator.MaterialAdd(material.GetFile(), material.GetFolderName(), material.GetName(), mnamefrom, this.m_editwindow);
                if (!db) return false;
            }

            if (!Translator.CheckIfMaterialReadyForTranslator(material.GetFile(), material, this.m_editwindow))
                return false;

            material.thumbnail = incoming.thumbnail;
            this.m_editwindow.EditMaterial(material);
            destination.materials.Add(material);
            this.m_modelthumbs.LoadMaterialsOther(destination.materials);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.CurrentRenderCtrl.RefreshRender(0, true);
            return true;
        }

        /// <summary>
        /// Add material to collection - with check for existence to catch drops within collection
        /// </summary>
        private bool _20130510_1450_AddFromDrop(materialitem incoming, collectionitem destination)
        {
            int clipHandle = destination.Handle;
            string copypath = destination.Path;
            copypath += incoming.GetName();
            materialitem material = new materialitem(clipHandle, copypath, incoming.Templateid);

            if (material.Path == incoming.Path) return false;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            IntPtr iptr;

            while (LWHelper.LAFindMaterial(clipHandle, material.Path, out iptr))
            {
                string mat = Marshal.PtrToStringAnsi(iptr);
                Marshal.FreeBSTR(iptr);
                renamereplacecancel dialog = new renamereplacecancel();
                dialog.name = StringCoder.ToUFT8(material.GetName());
                DialogResult res = dialog.ShowDialog();
                if (res != DialogResult.OK)
                {
                    return false;
                }

                material.SetName(StringCoder.ToBase64(dialog.name));
                if (dialog.Replace)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    material.Delete2(true);
                    string exstmat_path = material.Path;
                    string existmatname = exstmat_path.Substring(exstmat_path.LastIndexOf('/') + 1);
                    string catmatpath = string.Empty;
                    for (int i = 0; i < destination.materials.Count; i++)
                    {
                        catmatpath = ((materialitem)destination.materials[i]).Path;
                        if (catmatpath.Substring(catmatpath.LastIndexOf('/') + 1) == existmatname)
                        {
                            destination.materials.RemoveAt(i);
                            break;
                        }
                    }
                    break;
                }
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            bool ok = LWHelper.LACopy(incoming.Handle, incoming.Path, material.GetFolderPath(), material.GetName(), material.Handle);
            if (!ok)
            {
                System.Windows.Forms.MessageBox.Show(strings.ERRCOPY, strings.DROPMAT, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            material.thumbnail = incoming.thumbnail;
            this.m_editwindow.EditMaterial(material);
            destination.materials.Add(material);
            this.m_modelthumbs.LoadMaterialsOther(destination.materials);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.CurrentRenderCtrl.RefreshRender(0, true);
            return true;
        }

        /// <summary>
        /// Collection tree dragging functions
        /// </summary>
        private void treeArchive_DragEnter(object sender, DragEventArgs e)
        {
            this.m_beforedragdrop = treeArchive.SelectedNode;
            this.m_bduringarchivedrop = true;
            this.ignoreevents1 = false;
        }

        /// <summary>
        /// Collection tree dragging functions
        /// </summary>
        private void treeArchive_DragLeave(object sender, EventArgs e)
        {
            treeArchive.SelectedNode = this.m_beforedragdrop;
            this.m_beforedragdrop = null;
            this.m_bduringarchivedrop = false;
            this.ignoreevents1 = false;
        }

        /// <summary>
        /// Collection tree dragging functions
        /// </summary>
        private void treeArchive_DragDrop(object sender, DragEventArgs e)
        {
            materialitem incoming = (materialitem)e.Data.GetData(typeof(materialitem));
            collectionitem destination = (collectionitem)treeArchive.SelectedNode.Tag;
            this.treeArchive_DragLeave(sender, null);
            this.ignoreevents1 = true;
            this.m_editwindow.CloseEditors();
            this.m_modelthumbs.LoadMaterialsOther(destination.materials);

            this.AddFromDrop(incoming, destination);
            this.ignoreevents1 = false;
        }

        /// <summary>
        /// Collection tree dragging functions
        /// </summary>
        private void treeArchive_DragOver(object sender, DragEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            Point pt = tree.PointToClient(new Point(e.X, e.Y));
            TreeNode target = tree.GetNodeAt(pt);

            if (target == null) return;
            if (target.Level != 1) return;

            materialitem incoming = (materialitem)e.Data.GetData(typeof(materialitem));
            collectionitem destination = (collectionitem)target.Tag;

            if (((archiveitem)target.Parent.Tag).RO) //readonly, do not allow drops
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            if (incoming.GetFile() == destination.GetFile)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }

            if (incoming.GetFolderPath() == destination.Path)
            {
                e.Effect = DragDropEffects.None;
            }

            target.TreeView.Focus();
            target.TreeView.SelectedNode = target;
        }

        /// <summary>
        /// receives right mouse click message and navigates to the mat that was clicked on and activates right click menu
        /// </summary>
        private void treeArchive_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                this.ignoreevents1 = false;
                return;
            }

            Point p = new Point(e.X, e.Y);

            TreeNode target = treeArchive.GetNodeAt(p);

            if (target == null) return;

            if (target.Level == 1)
            {
                treeArchive.SelectedNode = target;
                if (!((archiveitem)target.Parent.Tag).RO)  //readonly, no menu
                {
                    if (!((archiveitem)target.Parent.Tag).TR)  //translatable archives get the translation menu
                    {
                        m_directorymnu.Show(treeArchive, p);
                    }
                    else
                    {
                        m_directoryTRmnu.Show(treeArchive, p);
                    }
                }
            }
            if (target.Level == 0)
            {
                treeArchive.SelectedNode = target;
                if (!((archiveitem)target.Tag).RO)  //readonly, no menu
                    m_root.Show(treeArchive, p);
            }
        }

        private void treeArchive_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (ignoreevents1) return;
        }

        #endregion

        #region Session operations

        /// <summary>
        /// Get the current mode for the session trees
        /// </summary>
        public mode Mode
        {
            get { return CurrentMode; }
        }

        /// <summary>
        /// Create the context menus for the session trees
        /// </summary>
        private void CreateSessionContextMenus()
        {
            //materials list
            ToolStripMenuItem opt_delete = new ToolStripMenuItem();
            ToolStripMenuItem opt_duplicate = new ToolStripMenuItem();
            ToolStripMenuItem opt_regen = new ToolStripMenuItem();

            opt_delete.Name = "delete";
            opt_delete.Text = strings.DELMAT;
            opt_delete.Click += new EventHandler(this.optDeleteModel_Click);
            opt_regen.Text = strings.REGTHUMB;
            opt_regen.Click += new EventHandler(this.optRegenModel_Click);
            opt_duplicate.Text = strings.DUPLICATE;
            opt_duplicate.Click += new EventHandler(this.optDuplicateModel_Click);

            m_ctxModel.Items.AddRange(new ToolStripItem[] { opt_duplicate, opt_delete, opt_regen });
            m_ctxModel.Size = new System.Drawing.Size(153, 92);

            //color

            ToolStripMenuItem opt_c_delete = new ToolStripMenuItem();

            opt_c_delete.Text = strings.DELMAT;
            opt_c_delete.Click += new EventHandler(this.optDeleteColor_Click);

            this.m_ctxColor.Items.AddRange(new ToolStripItem[] { opt_c_delete });
            this.m_ctxColor.Size = new System.Drawing.Size(153, 92);

            //layer

            ToolStripMenuItem opt_l_delete = new ToolStripMenuItem();

            opt_l_delete.Text = strings.DELMAT;
            opt_l_delete.Click += new EventHandler(this.optDeleteLayer_Click);

            this.m_ctxLayer.Items.AddRange(new ToolStripItem[] { opt_l_delete });
            this.m_ctxLayer.Size = new System.Drawing.Size(153, 92);
        }

        /// <summary>
        /// Trys to select the material used by the last pick item in the session trees
        /// </summary>
        /// <param name="col"></param>
        /// <param name="lay"></param>
        /// <param name="prim"></param>
        /// <param name="materialname"></param>
        public bool SelectFromModel(int col, int lay, int prim, string materialname)
        {
            this.ignoreevents1 = true;
            if (this.Mode == mode.Color && col >= 0)
            {
                colortree.SelectedNode = colortree.Nodes[col - 1];
                if (colortree.SelectedNode.Nodes.Count == 1)
                {
                    materialitem mat = (materialitem)colortree.SelectedNode.FirstNode.Tag;
                    this.m_editwindow.EditMaterial(mat);
                    colortree.Focus();
                }
            }
            else if (this.Mode == mode.Layer && lay >= 0)
            {
                layertree.SelectedNode = layertree.Nodes[lay - 1];
                if (layertree.SelectedNode.Nodes.Count == 1)
                {
                    materialitem mat = (materialitem)layertree.SelectedNode.FirstNode.Tag;
                    this.m_editwindow.EditMaterial(mat);
                    layertree.Focus();
                }
            }
            else if (this.Mode == mode.Model)
            {
                bool found = false;
                foreach (TreeNode node in modeltree.Nodes[0].Nodes)
                {
                    if (node.Name == StringCoder.ToBase64(materialname))
                    {
                        this.modeltree.HideSelection = false;
                        modeltree.SelectedNode = modeltree.Nodes[0].Nodes[node.Index];
                        found = true;
                        break;
                    }
                }
                if (!found)
                    modeltree.SelectedNode = modeltree.Nodes[0].FirstNode; //select "No Material"

                materialitem mat = (materialitem)modeltree.SelectedNode.Tag;
                this.m_editwindow.EditMaterial(mat);
                modeltree.Focus();
            }
            else
            {
                this.ignoreevents1 = false;
                return false;
            }
            this.ignoreevents1 = false;
            return true;
        }

        /// <summary>
        /// Receives right mouse click message and navigates to the mat that was clicked on and activates right click menu
        /// </summary>
        public void modeltree_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            TreeNode node = modeltree.GetNodeAt(e.X, e.Y);

            if (node == null) return;
            if (node.Level != 1) return;
            if (node.Tag == null) return;

            modeltree.SelectedNode = node;
            this.m_ctxModel.Show((Control)sender, e.X, e.Y);
        }

        /// <summary>
        /// Receives right mouse click message and navigates to the mat that was clicked on and activates right click menu
        /// </summary>
        private void colortree_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            Point p = new Point(e.X, e.Y);

            TreeNode target = colortree.GetNodeAt(p);

            if (target == null) return;
            if (target.Level != 1) return;

            colortree.SelectedNode = target;
            this.m_ctxColor.Show(colortree, p);
        }

        /// <summary>
        /// Receives right mouse click message and navigates to the mat that was clicked on and activates right click menu
        /// </summary>
        private void layertree_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            Point p = new Point(e.X, e.Y);

            TreeNode target = layertree.GetNodeAt(p);

            if (target == null) return;
            if (target.Level != 1) return;

            layertree.SelectedNode = target;
            this.m_ctxLayer.Show(layertree, p);
        }

        /// <summary>
        /// Session tree dragging functions
        /// </summary>
        private void modeltree_DragOver(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(materialitem)))
                return;

            TreeView tree = (TreeView)sender;
            Point pt = tree.PointToClient(new Point(e.X, e.Y));
            TreeNode target = tree.GetNodeAt(pt);

            if (target == null)
                return;

            tree.Focus();
            target.TreeView.SelectedNode = target;

            materialitem incoming = (materialitem)e.Data.GetData(typeof(materialitem));
            if ((object)incoming == target.Tag)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Session tree dragging functions
        /// </summary>
        public void modeltree_DragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(materialitem)))
                return;

            e.Effect = DragDropEffects.Copy;
            this.m_bduringmodeldrop = true;
        }

        /// <summary>
        /// Session tree dragging functions
        /// </summary>
        private void modeltree_DragLeave(object sender, EventArgs e)
        {
            this.m_bduringmodeldrop = false;
        }

        /// <summary>
        /// Session layer tree dragging functions
        /// </summary>
        private void layertree_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
            this.ignoreevents1 = true;
        }

        /// <summary>
        /// Session layer tree dragging functions
        /// </summary>
        private void layertree_DragLeave(object sender, EventArgs e)
        {
            this.ignoreevents1 = false;
        }

        /// <summary>
        /// Session color tree dragging functions
        /// </summary>
        private void colortree_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
            this.ignoreevents1 = true;
        }

        /// <summary>
        /// Session color tree dragging functions
        /// </summary>
        private void colortree_DragLeave(object sender, EventArgs e)
        {
            this.ignoreevents1 = false;
        }

        /// <summary>
        /// Session tree dragging functions
        /// </summary>
        public void modeltree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode current = (TreeNode)e.Item;
            if (current.Level != 1) return;

            materialitem mat = null;
            if (current.Tag != null)
                mat = (materialitem)current.Tag;
            else
                mat = new materialitem(0, "no material", null);

            DoDragDrop(mat, DragDropEffects.Copy);
        }

        /// <summary>
        /// Session color/layer tree dragging functions
        /// </summary>
        private void layertree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode current = (TreeNode)e.Item;
            if (current.Level != 1) return;

            materialitem mat = (materialitem)current.Tag;

            DoDragDrop(mat, DragDropEffects.Copy);
        }

        /// <summary>
        /// Session color/layer tree dragging functions
        /// </summary>
        private void colortree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode current = (TreeNode)e.Item;
            if (current.Level != 1) return;

            materialitem mat = (materialitem)current.Tag;

            DoDragDrop(mat, DragDropEffects.Copy);
        }

        /// <summary>
        /// Duplicate the selected model material
        /// </summary>
        private void optDuplicateModel_Click(object sender, EventArgs e)
        {
            materialitem tocopy = (materialitem)modeltree.SelectedNode.Tag;
            materialitem copy = tocopy.Duplicate2();
            if (copy == null) return;
            TreeNode newnode = new TreeNode(StringCoder.ToUFT8(copy.GetName()));
            newnode.Name = copy.GetName();
            newnode.Tag = copy;
            int i = modeltree.SelectedNode.Index + 1;
            if (i < 2) i = 2;
            modeltree.SelectedNode.Parent.Nodes.Insert(i, newnode);
            this.m_modelthumbs.LoadMaterialsModelForce(modeltree.Nodes[0].Nodes);
            modeltree.SelectedNode = newnode;
        }

        /// <summary>
        /// Not implemented yet
        /// </summary>
        private void optRegenModel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Remove the selected material from the model tree
        /// </summary>
        private void optDeleteModel_Click(object sender, EventArgs e)
        {
            if (modeltree.SelectedNode == null) return;
            if (modeltree.SelectedNode.Tag == null) return;
            materialitem mitm = (materialitem)modeltree.SelectedNode.Tag;
            int remainingindex = DeleteMaterialFromModel(mitm);
            if (remainingindex >= modeltree.Nodes[0].Nodes.Count)
                remainingindex--;
            if (remainingindex > 0 && remainingindex < modeltree.Nodes[0].Nodes.Count)
                modeltree.SelectedNode = modeltree.Nodes[0].Nodes[remainingindex];
            Globals.RenderController.ModelMaterialChanged(mitm.GetName(), mitm.CastShadow, -1, -1);
            this.CurrentRenderCtrl.RefreshRender(0, true);
        }

        /// <summary>
        /// Remove material from layer tree
        /// </summary>
        private void optDeleteLayer_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(strings.SUREDEL, strings.DELMAT, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            if (res != DialogResult.Yes) return;

            materialitem mat = (materialitem)layertree.SelectedNode.Tag;
            bool ok = LWHelper.LADelete(this.m_sessionhandle, mat.Path);
            if (!ok)
            {
                MessageBox.Show(strings.ERRDEL, strings.DELMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            layertree.SelectedNode.Remove();

            int layer = int.Parse(mat.GetFolderName());
            Globals.RenderController.ModelMaterialChanged(null, mat.CastShadow, -1, layer);
            this.CurrentRenderCtrl.RefreshRender(0, true);
        }

        /// <summary>
        /// Remove material from color tree
        /// </summary>
        private void optDeleteColor_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(strings.SUREDEL, strings.DELMAT, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            if (res != DialogResult.Yes) return;

            materialitem mat = (materialitem)colortree.SelectedNode.Tag;
            bool ok = LWHelper.LADelete(this.m_sessionhandle, mat.Path);
            if (!ok)
            {
                MessageBox.Show(strings.ERRDEL, strings.DELMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            colortree.SelectedNode.Remove();
            int color = int.Parse(mat.GetFolderName());
            Globals.RenderController.ModelMaterialChanged(null, mat.CastShadow, color, -1);
            this.CurrentRenderCtrl.RefreshRender(0, true);
        }

        /// <summary>
        /// Copy a material into the model tree at the given index
        /// </summary>
        private bool CopyMaterialToModel(materialitem source, materialitem destination, int insertindex)
        {
            bool ok = LWHelper.LACopy(source.Handle, source.Path, destination.GetFolderPath(), destination.GetName(), destination.Handle);
            if (!ok)
            {
                MessageBox.Show(strings.ERRCOPY, strings.DROPMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            destination.thumbnail = source.thumbnail;

            TreeNode newnode = new TreeNode(StringCoder.ToUFT8(destination.GetName()));
            newnode.Name = destination.GetName();
            newnode.Tag = destination;

            modeltree.Nodes[0].Nodes.Insert(insertindex, newnode);
            return true;
        }

        /// <summary>
        /// Delete a material from the model tree, returning the index it had
        /// </summary>
        private int DeleteMaterialFromModel(materialitem material)
        {
            bool ok = material.Delete2(true);
            if (!ok) return -1;

            TreeNode[] nodes = modeltree.Nodes[0].Nodes.Find(material.GetName(), false);
            if (nodes.Length == 0) return -1;
            int retindex = nodes[0].Index;
            nodes[0].Remove();
            this.m_modelthumbs.LoadMaterialsModelForce(modeltree.Nodes[0].Nodes);
            return retindex;
        }

        private bool GetMaterialLwaCategoryIndex(TreeView treeView, materialitem material, out int idxLwa, out int idxCategory)
        {
            int selectedLWATreeViewNode = -1;
            int selectedCategoryTreeViewNode = -1;

            for (int k = 0; k < this.treeArchive.Nodes.Count; k++)
            {
                if (this.treeArchive.Nodes[k].Text == material.GetArchiveName())
                {
                    selectedLWATreeViewNode = k; // get the lwa treenode index

                    if (((archiveitem)this.treeArchive.Nodes[k].Tag).RO)
                    {
                        idxLwa = -1;
                        idxCategory = -1;
                        return false;
                    }

                    break;
                }
            }

            if (selectedLWATreeViewNode > -1)
            {
                //find the material under the corresponding archive
                for (int p = 0; p < this.treeArchive.Nodes[selectedLWATreeViewNode].Nodes.Count; p++)
                {
                    if (this.treeArchive.Nodes[selectedLWATreeViewNode].Nodes[p].Name == material.GetFolderName())
                    {
                        selectedCategoryTreeViewNode = p;  //get the category treenode index
                        break;
                    }
                }
            }
            else
            {
                idxLwa = -1;
                idxCategory = -1;
                return false;
            }

            idxLwa = selectedLWATreeViewNode;
            idxCategory = selectedCategoryTreeViewNode;
            return true;
        }

        /// <summary>
        /// Translates a category (*.lw?) and their materials into a given language
        /// </summary>
        public bool TranslateCategory(TreeNode categoryTreeNode)
        {
            TranslatorForm tf = new TranslatorForm();

            IntPtr catstrigptr;
            LWHelper.LAGetTranslations(((archiveitem)categoryTreeNode.Parent.Tag).Handle, out catstrigptr);
            tf.XmlTranslations = StringCoder.ToUFT8(Marshal.PtrToStringAnsi(catstrigptr));
            Marshal.FreeBSTR(catstrigptr);

            tf.XmlTag = TranslatorForm.Category;
            tf.MaterialId = categoryTreeNode.Name;
            tf.ArchiveName = ((archiveitem)categoryTreeNode.Parent.Tag).Path;
            tf.CategoryId = tf.MaterialId;
            tf.LASessionId = ((archiveitem)categoryTreeNode.Parent.Tag).Handle;
            tf.MEditorRef = this.m_editwindow;
            if (!(tf.XmlTranslations == null))
            {
                tf.toUI(tf.XmlTranslations);
            }
            tf.Show();

            return true;
        }

        /// <summary>
        /// Renames a folder from the new name given to translator manager
        /// </summary>
        /// <returns>boolean</returns>
        public bool RenameCategory(TreeNode categoryTreeNode)
        {
            TranslatorForm tf = new TranslatorForm();

            IntPtr catstrigptr;
            LWHelper.LAGetTranslations(((archiveitem)categoryTreeNode.Parent.Tag).Handle, out catstrigptr);
            tf.XmlTranslations = StringCoder.ToUFT8(Marshal.PtrToStringAnsi(catstrigptr));
            Marshal.FreeBSTR(catstrigptr);

            tf.XmlTag = TranslatorForm.Category;
            tf.MaterialId = categoryTreeNode.Name;
            tf.ArchiveName = ((archiveitem)categoryTreeNode.Parent.Tag).Path;
            tf.CategoryId = tf.MaterialId;
            tf.LASessionId = ((archiveitem)categoryTreeNode.Parent.Tag).Handle;
            tf.MEditorRef = this.m_editwindow;
            if (!(tf.XmlTranslations == null))
            {
                tf.toUI(tf.XmlTranslations);
            }
            tf.Show();

            return true;
        }

        /// <summary>
        /// Translates a material given language codes
        /// </summary>
        /// <param name="material"></param>
        public bool TranslateMaterialInCategory(materialitem material)
        {
            TranslatorForm tf = new TranslatorForm();

            IntPtr catstrigptr;
            LWHelper.LAGetTranslations(material.Handle, out catstrigptr);
            tf.XmlTranslations = StringCoder.ToUFT8(Marshal.PtrToStringAnsi(catstrigptr));
            Marshal.FreeBSTR(catstrigptr);

            tf.XmlTag = TranslatorForm.Material;
            tf.MaterialId = StringCoder.ToUFT8(material.GetName());
            tf.ArchiveName = material.GetFile();
            tf.CategoryId = StringCoder.ToUFT8(material.GetFolderName());
            tf.LASessionId = material.Handle;
            tf.MEditorRef = this.m_editwindow;
            if (!(tf.XmlTranslations == null))
            {
                tf.toUI(tf.XmlTranslations);
            }
            tf.Show();
            return true;
        }

        /// <summary>
        /// Remove material from both view and LightWave data
        /// </summary>
        public bool DeleteMaterialFromCategory(materialitem material)
        {
            //find the index of the node in the treeviewcategory
            int idxLwa = -1;
            int idxCate = -1;
            this.GetMaterialLwaCategoryIndex(this.treeArchive, material, out idxLwa, out idxCate);

            if (idxCate > -1)
            {
                collectionitem cat = (collectionitem)this.treeArchive.Nodes[idxLwa].Nodes[idxCate].Tag;
                if (cat == null) return false;
                ArrayList materials = cat.materials;

                for (int t = 0; t < materials.Count; t++)
                {
                    if (((materialitem)materials[t]).GetName() == material.GetName())
                    {
                        this.m_editwindow.CloseEditors();
                        materials.RemoveAt(t);
                        if (!material.Delete2(true))
                            return false;

                        this.m_modelthumbs.LoadMaterialsOther(materials);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Make a new material and add to current list
        /// </summary>
        public bool DuplicateMaterialInCategory(materialitem material)
        {
            //find the index of the node in the treeviewcategory
            int idxLwa = -1;
            int idxCate = -1;
            if (!this.GetMaterialLwaCategoryIndex(this.treeArchive, material, out idxLwa, out idxCate))
            {
                return false;
            }

            materialitem newitem = material.Duplicate2();
            if (newitem == null) return false;

            collectionitem cateitem = (collectionitem)this.treeArchive.Nodes[idxLwa].Nodes[idxCate].Tag;

            if (cateitem == null) return false;

            cateitem.materials.Add(newitem);
            newitem.GenerateThumbnail3(true);
            this.m_modelthumbs.LoadMaterialsOther(cateitem.materials);
            return true;
        }

        /// <summary>
        /// Renames a material
        /// </summary>
        public bool _20130516_1204_RenameMaterialInCategory(materialitem material, out string newName)
        {

            newName = string.Empty;
            rename dialog = new rename();
            dialog.newname = StringCoder.ToUFT8(Translator.GetMaterial(material.GetFile(), material.GetFolderName(), material.GetName()));
            DialogResult res = dialog.ShowDialog();
            if (res != DialogResult.OK)
            {
                return false;
            }

            newName = dialog.newname;
            return true;
        }


        /// <summary>
        /// Renames a material
        /// </summary>
        public bool RenameMaterialInCategory(materialitem material)
        {
            //find the index of the node in the treeviewcategory
            int idxLwa = -1;
            int idxCate = -1;
            if (!this.GetMaterialLwaCategoryIndex(this.treeArchive, material, out idxLwa, out idxCate))
            {
                return false;
            }
            rename dialog = new rename();
            dialog.newname = StringCoder.ToUFT8(material.GetName());
            DialogResult res = dialog.ShowDialog();
            if (res != DialogResult.OK)
            {
                return false;
            }
            collectionitem cat = (collectionitem)this.treeArchive.Nodes[idxLwa].Nodes[idxCate].Tag;
            if (cat == null) return false;

            dialog.newname = StringCoder.ToBase64(dialog.newname);
            if (material.GetName() == dialog.newname) return true;

            foreach (materialitem mi in cat.materials)
            {
                if (mi.GetName() == dialog.newname)
                {
                    MessageBox.Show(strings.MATEXIST);
                    RenameMaterialInCategory(material);
                    return false;
                }
            }

            if (!material.Rename(dialog.newname))
                return false;

            material.GenerateThumbnail3(true);
            this.m_modelthumbs.LoadMaterialsOther(cat.materials);
            return true;
        }

        /// <summary>
        /// Draggin and dropping from preview to the preview material ball on material tab
        /// </summary>
        public bool ItemDropModelFromPreview(materialitem incoming, int id)
        {
            if (incoming == null)
            return false;
            if (id == -1) return false; //no primid selected

            bool retval;

            if (incoming.Path == "no material")
            {
                retval = Globals.RenderController.AssignMaterial(id, null, true);
                if (!retval) return false;
                return true;
            }

            if (incoming.GetFolderName() == "Model materials")
            {
                retval = Globals.RenderController.AssignMaterial(id, incoming.GetName(), incoming.CastShadow);
                if (!retval) return false;
                return true;
            }

            collectionitem2 cat = (collectionitem2)modeltree.Nodes[0].Tag;
            string matname = StringCoder.ToUFT8(incoming.GetName());
            if (IdCoder.isId(matname))
            {
                matname = Translator.GetMaterial(incoming.GetFile(), incoming.GetFolderName(), incoming.GetName());
            }
            materialitem material = new materialitem(cat.Handle, cat.Path + StringCoder.ToBase64(matname), incoming.Templateid);
            material.thumbnail = incoming.thumbnail;

            retval = ReplaceRenameUseExisting(material, incoming, id);
            if (!retval) return false;

            material.GenerateThumbnail3(true);
            return true;
        }


        /// <summary>
        /// Does actually copy stuff and rename if needed
        /// </summary>
        private bool ReplaceRenameUseExisting(materialitem existingitem, materialitem incoming, int primid)
        {
            IntPtr iptr;
            bool found = LWHelper.LAFindMaterial(existingitem.Handle, existingitem.Path, out iptr);
            Marshal.PtrToStringAnsi(iptr);
            Marshal.FreeBSTR(iptr);
            bool added = false;

            if (!found)
            {
                added = this.CopyMaterialToModel(incoming, existingitem, 1);
                if (!added)
                {
                    return false;
                }
                if (primid == -1) return true;
                return Globals.RenderController.AssignMaterial(primid, existingitem.GetName(), incoming.CastShadow);
            }

            renamereplaceuseexisting dialog = new renamereplaceuseexisting();
            if (primid == -1) dialog.HideUseExisting();
            DialogResult res = dialog.ShowDialog();
            if (res != DialogResult.OK)
            {
                return true;
            }

            if (dialog.Replace)
            {
                int foo = DeleteMaterialFromModel(existingitem);
                if (foo == -1) return false;

                added = this.CopyMaterialToModel(incoming, existingitem, foo);
                if (!added)
                {
                    return false;
                }

                if (primid != -1)
                    Globals.RenderController.AssignMaterial(primid, existingitem.GetName(), incoming.CastShadow);

                bool retvar2 = Globals.RenderController.ModelMaterialChanged(incoming.GetName(), incoming.CastShadow, -1, -1);
                if (!retvar2) return false;

                this.m_modelthumbs.LoadMaterialsModelForce(modeltree.Nodes[0].Nodes);
                this.CurrentRenderCtrl.RefreshRender(0, true);
                return true;
            }

            if (dialog.Rename)
            {
                found = false;
                do
                {
                    rename d = new rename(false, StringCoder.ToUFT8(existingitem.GetName()), null);
                    res = d.ShowDialog();
                    if (res != DialogResult.OK)
                    {
                        return true;
                    }
                    existingitem.SetName(StringCoder.ToBase64(d.newname));
                    IntPtr ptr;
                    found = LWHelper.LAFindMaterial(existingitem.Handle, existingitem.Path, out ptr);
                    Marshal.FreeBSTR(ptr);
                }
                while (found);

                added = this.CopyMaterialToModel(incoming, existingitem, 1);
                if (!added)
                {
                    return false;
                }
                bool success = Globals.RenderController.AssignMaterial(primid, existingitem.GetName(), existingitem.CastShadow);
                if (!success) return false;
            }

            if (dialog.UseExisting)
            {
                bool retvalue = Globals.RenderController.AssignMaterial(primid, existingitem.GetName(), existingitem.CastShadow);
                if (!retvalue) return false;
                return true;
            }
            return true;
        }

        /// <summary>
        /// Dragging a material from editwindow into model tree.
        /// Accepts : render data materials, session materials
        /// rejects : archive materials
        /// </summary>
        public bool ItemDropModel(materialitem incoming)
        {
            if (incoming == null) return false;

            if (incoming.GetFolderName() == "Model materials") //we don't want to copy a model material
            {
                return true;
            }

            TreeNode target = this.modeltree.SelectedNode;
            if (target.Tag == null) return false;

            bool retval;
            materialitem material = null;
            if (target.Level == 1) //replacing material in scene
            {
                materialitem targetmat = (materialitem)target.Tag;
                material = new materialitem(targetmat.Handle, targetmat.Path, incoming.Templateid);
                material.thumbnail = incoming.thumbnail;

                DialogResult res = MessageBox.Show(strings.WOULDREPLACE, strings.DROPMAT, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.No)
                {
                    return false;
                }
                int index = DeleteMaterialFromModel(material);
                if (index == -1) return false;
                retval = CopyMaterialToModel(incoming, material, index);
                if (!retval) return false;
                retval = Globals.RenderController.ModelMaterialChanged(material.GetName(), material.CastShadow, -1, -1);
                if (!retval) return false;
                material.GenerateThumbnail3(true);
                this.CurrentRenderCtrl.RefreshRender(0, true);
            }
            else  //adding to scene
            {
                collectionitem2 cat = (collectionitem2)target.Tag;
                material = new materialitem(cat.Handle, cat.Path + incoming.GetName(), incoming.Templateid);
                material.thumbnail = incoming.thumbnail;
                if (!this.ReplaceRenameUseExisting(material, incoming, -1))
                    return false;
            }
            return false;
        }

        /// <summary>
        ///   Dragging a material from preview window into the correct tree depending on mode
        /// </summary>
        public bool ItemDropFromPreview(materialitem incoming, int layer, int color, int id)
        {
            switch (this.CurrentMode)
            {
                case mode.Color:
                case mode.Layer:
                    return ItemDropColorLayer(incoming, layer, color);
                case mode.Model:
                    return ItemDropModelFromPreview(incoming, id);
            }
            return false;
        }

        /// <summary>
        /// Dragging a material into color or layer tab
        /// </summary> 
        public bool ItemDropColorLayer(materialitem incoming, int layer, int color)
        {
            TreeNode destnode = null;
            if (this.CurrentMode == mode.Color)
            {
                destnode = colortree.Nodes[color - 1];
                layer = -1;
            }
            else if (this.CurrentMode == mode.Layer)
            {
                destnode = layertree.Nodes[layer - 1];
                color = -1;
            }
            else
            {
                return false;
            }

            collectionitem2 colitem = (collectionitem2)destnode.Tag;
            string path = colitem.Path;
            path += '/';
            path += Translator.GetMaterial(incoming.GetFile(), incoming.GetFolderName(), incoming.GetName());
            materialitem newmat = new materialitem(colitem.Handle, path, incoming.Templateid);

            newmat.color = color;
            newmat.layer = layer;

            if (destnode.Nodes.Count > 0)
            {
                DialogResult res = MessageBox.Show(strings.SUREREPLACE, strings.REPLACEMAT, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (res != DialogResult.Yes) return false;
                materialitem mat = (materialitem)destnode.Nodes[0].Tag;
                bool ok = LWHelper.LADelete(mat.Handle, mat.Path);
                if (!ok)
                {
                    MessageBox.Show(strings.ERRDEL, strings.REPLACEMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                destnode.Nodes.Clear();
            }

            bool retval = LWHelper.LACopy(incoming.Handle, incoming.Path, newmat.GetFolderPath(), newmat.GetName(), colitem.Handle);
            if (!retval)
            {
                MessageBox.Show(strings.ERRCOPY, strings.DROPMAT, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            newmat.thumbnail = incoming.thumbnail;

            TreeNode child = new TreeNode(StringCoder.ToUFT8(newmat.GetName()));
            child.ImageIndex = -1;
            child.Name = newmat.GetName();
            child.Tag = newmat;
            destnode.Nodes.Add(child);

            bool retvar2 = Globals.RenderController.ModelMaterialChanged(null, newmat.CastShadow, newmat.color, newmat.layer);
            if (!retvar2) return false;
            this.m_editwindow.EditMaterial(newmat);
            this.CurrentRenderCtrl.RefreshRender(0, true);
            return true;
        }

        /// <summary>
        /// Tree model item dropping
        /// </summary>
        public void modeltree_DragDrop(object sender, DragEventArgs e)
        {
            materialitem incoming = (materialitem)e.Data.GetData(typeof(materialitem));
            ItemDropModel(incoming);
            m_bduringmodeldrop = false;
            this.ignoreevents1 = false;
        }

        private void ColorLayerDrop(object sender, DragEventArgs e)
        {
            materialitem incoming = (materialitem)e.Data.GetData(typeof(materialitem));
            TreeNode destnode = ((TreeView)sender).SelectedNode;
            if (destnode.Level == 1)
                destnode = destnode.Parent;

            collectionitem2 colitem = (collectionitem2)destnode.Tag;

            if (incoming.GetFolderPath() == colitem.Path + '/')
            {
                this.ignoreevents1 = false;
                return;
            }

            this.ItemDropColorLayer(incoming, colitem.GetID, colitem.GetID);

            this.ignoreevents1 = false;
        }

        #endregion

        #region Load model/color/layer functions

        private void LoadColor()
        {
            colortree.Nodes.Clear();
            string path = string.Format("//{0}/{1}/{2}/", Globals.SESSION_NAME, "Color materials", "Style 1");
            for (int i = 1; i < 256; i++)
            {
                string catname = i.ToString();
                TreeNode treenode = colortree.Nodes.Add(catname, catname, i, i);
                string catpath = path + i;
                treenode.Tag = new collectionitem2(i, treenode.Name, catpath, this.m_sessionhandle);
                IntPtr namePtr, pathPtr;
                bool found = LWHelper.LAGetMaterial(this.m_sessionhandle, catpath, out namePtr, out pathPtr);
                if (found)
                {
                    string name = Marshal.PtrToStringAnsi(namePtr);
                    string p = Marshal.PtrToStringAnsi(pathPtr);
                    Marshal.FreeBSTR(namePtr);
                    Marshal.FreeBSTR(pathPtr);
                    materialitem mat = new materialitem(this.m_sessionhandle, catpath + '/' + name, p);
                    mat.color = i;
                    treenode.Nodes.Add(StringCoder.ToUFT8(name), StringCoder.ToUFT8(name), -1, -1).Tag = mat;
                }
            }

            this.treeNavigatorSess.SearchTree = this.colortree;
            colortree.ExpandAll();
        }

        private void LoadModel()
        {
            if (modeltree.Nodes.Count > 0) return;

            modeltree.Nodes.Clear();
            string path = string.Format("//{0}/{1}/", Globals.SESSION_NAME, "Model materials");
            TreeNode mainnode = modeltree.Nodes.Add(strings.MODELMAT);
            collectionitem colitem = new collectionitem2(-1, mainnode.Name, path, m_sessionhandle);
            mainnode.Tag = colitem;

            LWHelper.LAGetFirstMaterial(this.m_sessionhandle, path);
            IntPtr iname;
            IntPtr ipath;
            IntPtr isf;

            while (LWHelper.LAGetNextMaterial(this.m_sessionhandle, out iname, out ipath, out isf))
            {
                string mname = Marshal.PtrToStringAnsi(iname);
                string mpath = Marshal.PtrToStringAnsi(ipath);
                string msf = Marshal.PtrToStringAnsi(isf);
                Marshal.FreeBSTR(iname);
                Marshal.FreeBSTR(ipath);
                Marshal.FreeBSTR(isf);

                if (string.Compare(mname, "default", true) == 0)
                    continue;
                if (string.Compare(mname, "no material", true) == 0)
                    continue;

                materialitem mat = new materialitem(this.m_sessionhandle, mpath, msf);
                TreeNode child = mainnode.Nodes.Add(StringCoder.ToUFT8(mname), StringCoder.ToUFT8(mname));
                child.Tag = mat;
            }
            mainnode.Nodes.Insert(0, strings.NOMATERIAL);
            modeltree.ExpandAll();
            this.treeNavigatorSess.SearchTree = this.modeltree;
        }

        private void LoadLayer()
        {
            layertree.Nodes.Clear();
            string path = string.Format("//{0}/{1}/{2}/", Globals.SESSION_NAME, "Layer materials", "Style 1");
            for (int i = 1; i < 256; i++)
            {
                string catname = string.Format("{0}", i);
                TreeNode treenode = layertree.Nodes.Add(catname);
                string catpath = path + i.ToString();
                treenode.Tag = new collectionitem2(i, treenode.Name, catpath, this.m_sessionhandle);
                IntPtr namePtr, pathPtr;
                bool found = LWHelper.LAGetMaterial(this.m_sessionhandle, catpath, out namePtr, out pathPtr);
                if (found)
                {
                    string name = Marshal.PtrToStringAnsi(namePtr);
                    string p = Marshal.PtrToStringAnsi(pathPtr);
                    Marshal.FreeBSTR(namePtr);
                    Marshal.FreeBSTR(pathPtr);
                    materialitem mat = new materialitem(this.m_sessionhandle, catpath + '/' + name, p);
                    mat.layer = i;
                    treenode.Nodes.Add(StringCoder.ToUFT8(name), StringCoder.ToUFT8(name), 255, 255).Tag = mat;
                }
            }

            this.treeNavigatorSess.SearchTree = this.layertree;
            layertree.ExpandAll();
        }

        #endregion

        #region Events, properties

        private void ColorLayer_DragOver(object sender, DragEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            Point pt = tree.PointToClient(new Point(e.X, e.Y));
            TreeNode target = ((TreeView)sender).GetNodeAt(pt);

            if (target == null) return;

            if (this.CurrentlyFocuedNode != target)
            {
                NodeExpandTimer.Stop();
                this.CurrentlyFocuedNode = target;
                NodeExpandTimer.Start();
            }

            target.TreeView.Focus();
            target.TreeView.SelectedNode = target;
        }

        private void NodeExpandTimer_Tick(object sender, EventArgs e)
        {
            this.CurrentlyFocuedNode.Expand();
            NodeExpandTimer.Stop();
        }

        private bool ChangeMode(mode newMode)
        {
            this.CurrentMode = newMode;
            switch (newMode)
            {
                case mode.Color:
                    this.ActivateTree(colortree);
                    layertree.Visible = false;
                    modeltree.Visible = false;
                    break;
                case mode.Layer:
                    this.ActivateTree(layertree);
                    colortree.Visible = false;
                    modeltree.Visible = false;
                    break;
                case mode.Model:
                    if (Globals.ReloadArchive)
                    {
                        modeltree.Nodes.Clear();
                        this.LoadModel();

                        Globals.ReloadArchive = false;
                    }
                    this.ActivateTree(modeltree);
                    layertree.Visible = false;
                    colortree.Visible = false;
                    break;
                default:
                    return false;
            }
            return true;
        }

        private void ActivateTree(TreeView tree)
        {
            this.treeNavigatorSess.SearchTree = tree;
            tree.SelectedNode = tree.Nodes[0];
            tree.Visible = true;
            tree.Focus();
        }

        private void cbSessionTree_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ignoreevents1) return;
            switch (cbSessionTree.SelectedIndex)
            {
                case 0: this.ChangeMode(mode.Model); break;
                case 1: this.ChangeMode(mode.Color); break;
                case 2: this.ChangeMode(mode.Layer); break;
            }
        }

        private void treeArchive_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (ignoreevents1) return;
            TreeNode newnode = e.Node;
            if (newnode == null) return;
            if (this.m_bduringarchivedrop) return;
            ArrayList files = null;
            if (newnode.Level == 1)
            {
                collectionitem colitem = (collectionitem)newnode.Tag;
                if (colitem == null) return;
                files = colitem.materials;
            }

            this.ignoreevents1 = true;
            this.m_editwindow.CloseEditors();
            this.m_modelthumbs.LoadMaterialsOther(files);
            this.ignoreevents1 = false;
        }

        private void colorlayertree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (ignoreevents1) return;

            TreeNode current = e.Node;
            if (current.Level == 0)
            {
                if (current.Nodes.Count == 0) return;
                current = current.Nodes[0];
            }
            if (current.Tag == null) return;
            materialitem editing = (materialitem)current.Tag;
            this.m_editwindow.EditMaterial(editing);
            this.m_modelthumbs.LoadMaterialsOther(null);
        }

        private void colorlayertree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (ignoreevents1) return;
            TreeNode current = e.Node;
            if (current.Level == 0)
            {
                if (current.Nodes.Count == 0) return;
                current = current.Nodes[0];
            }
            if (current.Tag == null) return;
            materialitem editing = (materialitem)current.Tag;
            this.m_editwindow.EditMaterial(editing);
            this.m_modelthumbs.LoadMaterialsOther(null);
        }

        private void modeltree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (ignoreevents1) return;
            if (m_bduringmodeldrop) return;

            TreeNode newnode = e.Node;
            materialitem newmat = null;
            if (newnode.Level == 1)
                newmat = (materialitem)newnode.Tag;

            this.m_editwindow.EditMaterial(newmat);
            this.m_modelthumbs.LoadMaterialsModel(modeltree.Nodes[0].Nodes);
        }

        private void modeltree_Click(object sender, EventArgs e)
        {
            this.ignoreevents1 = false;
        }

        private void ResetSelection(object sender, EventArgs e)
        {
            // The tree a drag starts from holds the mouse until the drop, and keeps its node till then.
            if (((TreeView)sender).Capture) return;
            ((TreeView)sender).SelectedNode = null;
            this.ignoreevents1 = false;
        }

        private void treeArchive_Enter(object sender, EventArgs e)
        {
        }

        private void modeltree_Enter(object sender, EventArgs e)
        {
            this.ignoreevents1 = true;
        }

        private void modeltree_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Enable preview model or preview objects depending on state of cbSelectMode
        /// </summary>
        private void cbSelectMode_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSelectMode.Checked)
            {
                cbSelectModeBackcolor = cbSelectMode.BackColor;
                cbSelectMode.BackColor = Color.Orange;

            }
            else
            {
                cbSelectMode.BackColor = cbSelectModeBackcolor;
                LWHelper.SVClearPick(this.CurrentRenderCtrl.m_rendersession.LW);
                this.CurrentRenderCtrl.RefreshRender(0, true);
            }
        }

        /// <summary>
        /// SelectMode getter and setter
        /// </summary>
        public bool SelectMode
        {
            get { return cbSelectMode.Checked; }
            set { cbSelectMode.Checked = value; }
        }

        private void MaterialTrees_Load(object sender, EventArgs e)
        {
            switch (cbSessionTree.SelectedIndex)
            {
                case 0: this.ChangeMode(mode.Model); break;
                case 1: this.ChangeMode(mode.Color); break;
                case 2: this.ChangeMode(mode.Layer); break;
            }
        }
        #endregion
    }

}
