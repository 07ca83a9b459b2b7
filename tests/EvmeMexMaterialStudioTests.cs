/*
 * Exercises the material studio on the archive files shipped in the install folder: the archive
 * tree, the thumbnail strip, the material editor and the session's model tree. Trees switches to
 * the material studio and returns the archive trees. OpenCategory selects the root and then its
 * first category so the strip fills, and Thumbs reads the thumbnails back. Edits are checked in
 * the controls and again in the .lwa files, which Archive rereads from disk and where names are
 * stored through StringCoder. Tests write to those files within one process, so assertions look
 * for names rather than fixed contents where they can. Modal answers the dialogs that commands
 * open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EvmeMex;
using Xunit;

namespace Tests
{
    /// <summary>The material studio (archive trees, thumbnail strip, editor) on the shipped archive.</summary>
    public class EvmeMexMaterialStudioTests
    {
        /// <summary>
        /// ToggleStudio comes first; the archives are then taken from Studio.Render, not from the
        /// window passed in.
        /// </summary>
        static MaterialTrees Trees(LWRenderWindow window)
        {
            Globals.ToggleStudio(window.splitters.m_RenderCtrl, StudioType.Material);
            return Studio.Render.Archives;
        }

        static PanelThumbnails2 Strip(LWRenderWindow window)
        {
            return Studio.Part<PanelThumbnails2>(window, "m_ModelThumbsCtrl");
        }

        /// <summary>
        /// The first child of the first root node; the first test expects it to be "Walls".
        /// </summary>
        static TreeNode Category(MaterialTrees trees)
        {
            return Private.Field<TreeView>(trees, "treeArchive").Nodes[0].Nodes[0];
        }

        /// <summary>Selects the first category, as a click in the archive tree does.</summary>
        static ThumbnailCtrl[] OpenCategory(MaterialTrees trees, PanelThumbnails2 strip)
        {
            // The root is selected before the category, so choosing the category is always a
            // change of selection, as a click would be.
            var tree = Private.Field<TreeView>(trees, "treeArchive");
            tree.SelectedNode = tree.Nodes[0];
            tree.SelectedNode = Category(trees);
            return Thumbs(strip);
        }

        static ThumbnailCtrl[] Thumbs(PanelThumbnails2 strip)
        {
            // Every control in the strip's panel is cast to ThumbnailCtrl, so any other kind of
            // control there would make Cast throw.
            return Private.Field<FlowLayoutPanel>(strip, "panel").Controls.Cast<ThumbnailCtrl>().ToArray();
        }

        /// <summary>An archive file of the install folder as it is stored.</summary>
        static XmlDocument Archive(string file)
        {
            // Reads the file straight from disk, so it shows only what the code under test has
            // already written.
            var archive = new XmlDocument();
            archive.Load(Path.Combine(Studio.Install, "RESOURCE", "LW", "LWA", file));
            return archive;
        }

        static string[] Names(ThumbnailCtrl[] thumbs)
        {
            return thumbs.Select(t => t.Description).ToArray();
        }

        [Fact]
        public void ArchiveCategoriesShowTheirMaterialsAndTheStripOpensOneInTheEditor()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                MaterialTrees trees = Trees(window);
                Assert.Equal("Walls", Category(trees).Text);
                ThumbnailCtrl[] thumbs = OpenCategory(trees, Strip(window));
                // Other tests of this process may have added to the shipped category.
                Assert.Contains("White paint", Names(thumbs));
                Assert.NotNull(thumbs[0].ThumbImage);

                // A left mouse-down opens the thumbnail in the trees' edit window. The handler is
                // private and is called directly with the thumbnail as sender.
                Private.Call(Strip(window), "Thumb_MouseDown", thumbs.First(t => t.Description == "White paint"), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                SimpleMaterialEditor editor = trees.m_editwindow.m_editor;
                // All walks the editor depth first, so controls nested inside panels are included.
                Control[] controls = All(editor).ToArray();
                foreach (Type type in new[] { typeof(xmlcolorpicker), typeof(xmldropdown), typeof(xmlxyz), typeof(xmldroplistshader), typeof(xmlslider), typeof(xmlcheckbox) })
                    Assert.Contains(controls, c => c.GetType() == type);

                // Recorded values are read under the editor's private LWHANDLE, not the session's
                // LW.
                int me = Private.Field<int>(editor, "LWHANDLE");
                Assert.Equal(new object[] { 0.8f, 0.7f, 0.6f }, LWHelper.Recorded(me, "RGB1"));
                Assert.Equal(new object[] { 1 }, LWHelper.Recorded(me, "Int6"));
                Assert.Equal(new object[] { 0f, 0f, 1f }, LWHelper.Recorded(me, "XYZ7"));
                // The droplist applied the first shader of the first category.
                var drop = (xmldroplistshader)controls.First(c => c is xmldroplistshader);
                Assert.Equal("redbrick", drop.GetSelectedShader.Attributes["id"].Value);
                // GetSelectedCategoryXml takes the parameter name, here masonry.
                Assert.Equal("brick", drop.GetSelectedCategoryXml("masonry").Attributes["id"].Value);

                // Choosing another category lists its shaders; saving keeps the choice in the stored material.
                Private.Field<System.Collections.Generic.List<ComboBox>>(drop, "m_lists")[0].SelectedIndex = 1;
                Assert.Equal("granite", drop.GetSelectedShader.Attributes["id"].Value);
                // Save must return true before the file is read. The material is found by its base
                // 64 name, and its template attribute holds XML of its own, which is parsed a
                // second time.
                Assert.True(editor.Save());
                var archive = Archive("materials.lwa");
                var saved = new XmlDocument();
                saved.LoadXml(((XmlElement)archive.SelectSingleNode("//material[@name='" + StringCoder.ToBase64("White paint") + "']")).GetAttribute("template"));
                // The stored droplist must keep the chosen category, stones, with the item granite
                // under parameter masonry.
                Assert.NotNull(saved.SelectSingleNode("//lw[@parameter='masonry']/droplistshader[@id='stones']/item[@id='granite']"));

                // Values edited in the controls are saved with the material and come back when it is opened again.
                // A value typed or stepped in a box, with no key or mouse event of the box.
                Private.Field<NumericUpDown>(controls.First(c => c is xmlnumericupdown), "nud").Value = 5;
                Private.Field<NumericUpDown>(controls.OfType<xmlslider>().First(c => Private.Field<Label>(c, "lbint1").Text == "Gloss"), "nud").Value = 0.75m;
                Private.Field<NumericUpDown>(controls.OfType<xmlinfiniteslider>().First(), "nud").Value = 4;
                var roughness = (xmloptiontrackbar)controls.First(c => c is xmloptiontrackbar);
                // Setting the trackbar value is followed by a direct call to its mouse-up handler
                // to commit position 1.
                Private.Field<TrackBar>(roughness, "trkControl").Value = 1;
                Private.Call(roughness, "trkControl_MouseUp", roughness, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(editor.Save());
                // Opening another material and then White paint again rebuilds the editor from the
                // saved material, so the values below come from storage.
                Private.Call(Strip(window), "Thumb_MouseDown", thumbs.First(t => t.Description != "White paint"), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Private.Call(Strip(window), "Thumb_MouseDown", thumbs.First(t => t.Description == "White paint"), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // Recorded values keep their types: the 5 as an int, the others as floats.
                Assert.Equal(new object[] { 5 }, LWHelper.Recorded(me, "Int4"));
                Assert.Equal(new object[] { 1f }, LWHelper.Recorded(me, "Float8"));
                Assert.Equal(new object[] { 0.75f }, LWHelper.Recorded(me, "Float2"));
                Assert.Equal(new object[] { 4f }, LWHelper.Recorded(me, "Float3"));
                // The editor's controls are new after reopening, so All is walked again instead of
                // reusing the earlier trackbar.
                Assert.Equal(1, Private.Field<TrackBar>(All(editor).OfType<xmloptiontrackbar>().First(), "trkControl").Value);

                // Unloading disposes every control the template made.
                using (Modal.MessageBoxes(DialogResult.No))
                    Assert.True(editor.Unload());
                Assert.Empty(Private.Field<Panel>(editor, "pnlControls").Controls);
            }
            finally
            {
                Studio.Close(window);
            }
        }

        /// <summary>
        /// Yields each child before that child's own children, recursing once per level of nesting.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child)) yield return inner;
            }
        }

        [Fact]
        public void StripMenuDuplicatesRenamesAndDeletesMaterials()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                MaterialTrees trees = Trees(window);
                PanelThumbnails2 strip = Strip(window);
                ThumbnailCtrl[] thumbs = OpenCategory(trees, strip);
                // The strip's context menu is used by index: 1 duplicates, 2 renames and 4
                // deletes, as this test expects.
                ToolStripItemCollection menu = Private.Field<ContextMenuStrip>(strip, "menu").Items;

                // The right mouse-down selects the thumbnail that the menu command then acts on.
                Private.Call(strip, "Thumb_MouseDown", thumbs[0], new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                // Modal fills the form named "rename" with the new name and presses OK when the
                // menu click opens it.
                using (new Modal("rename", f => { Private.Field<TextBox>(f, "txtName").Text = "Ivory paint"; Private.Field<Button>(f, "btnOK").PerformClick(); }))
                    menu[1].PerformClick();
                thumbs = Thumbs(strip);
                // Three thumbnails assumes the category held two before the duplicate.
                Assert.Equal(3, thumbs.Length);
                Assert.Contains("Ivory paint", Names(thumbs));

                // Targets any material other than White paint, which the rename turns into Navy
                // paint.
                Private.Call(strip, "Thumb_MouseDown", thumbs.First(t => t.Description != "White paint"), new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                using (new Modal("rename", f => { Private.Field<TextBox>(f, "txtName").Text = "Navy paint"; Private.Field<Button>(f, "btnOK").PerformClick(); }))
                    menu[2].PerformClick();
                thumbs = Thumbs(strip);
                Assert.Contains("Navy paint", Names(thumbs));

                Private.Call(strip, "Thumb_MouseDown", thumbs.First(t => t.Description == "Navy paint"), new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                // Yes confirms the delete.
                using (Modal.MessageBoxes(DialogResult.Yes))
                    menu[4].PerformClick();
                thumbs = Thumbs(strip);
                Assert.DoesNotContain("Navy paint", Names(thumbs));

                // The archive file holds the result.
                var archive = Archive("materials.lwa");
                // Stored names are decoded with StringCoder.ToUFT8 before they are compared.
                string[] stored = archive.SelectNodes("//material/@name").Cast<XmlAttribute>().Select(a => StringCoder.ToUFT8(a.Value)).ToArray();
                Assert.Contains("Ivory paint", stored);
                Assert.DoesNotContain("Navy paint", stored);
            }
            finally
            {
                Studio.Close(window);
            }
        }
    
        /// <summary>
        /// Answers the next "TextRequest" form with the given text and presses OK.
        /// </summary>
        static Modal Answer(string text)
        {
            return new Modal("TextRequest", f => { Private.Field<TextBox>(f, "textIN").Text = text; Private.Field<Button>(f, "btnOK").PerformClick(); });
        }

        /// <summary>
        /// Names of the folders directly under the archive element, decoded.
        /// </summary>
        static string[] StoredFolders()
        {
            var archive = Archive("materials.lwa");
            return archive.SelectNodes("archive/folder/@name").Cast<XmlAttribute>().Select(a => StringCoder.ToUFT8(a.Value)).ToArray();
        }

        [Fact]
        public void CategoriesAreCreatedRenamedAndDeleted()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                MaterialTrees trees = Trees(window);
                var tree = Private.Field<TreeView>(trees, "treeArchive");
                tree.SelectedNode = tree.Nodes[0];
                // With the root selected, the new folder is expected to be its first child and to
                // be written to the file at once.
                using (Answer("Floors"))
                    Private.Call(trees, "newFolder_Click", trees, EventArgs.Empty);
                Assert.Equal("Floors", tree.Nodes[0].Nodes[0].Text);
                Assert.Contains("Floors", StoredFolders());

                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                using (Answer("Tiles"))
                    Private.Call(trees, "renameCategory_Click", trees, EventArgs.Empty);
                Assert.Equal("Tiles", tree.Nodes[0].Nodes[0].Text);
                Assert.Contains("Tiles", StoredFolders());
                Assert.DoesNotContain("Floors", StoredFolders());

                // Deletes the Tiles node, which is still selected, after Yes confirms.
                using (Modal.MessageBoxes(DialogResult.Yes))
                    Private.Call(trees, "deleteCategory_Click", trees, EventArgs.Empty);
                Assert.DoesNotContain(tree.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "Tiles");
                Assert.DoesNotContain("Tiles", StoredFolders());
            }
            finally
            {
                Studio.Close(window);
            }
        }
    
        [Fact]
        public void ArchiveMaterialDroppedOnTheModelIsCopiedIntoTheSession()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                MaterialTrees trees = Trees(window);
                ThumbnailCtrl[] thumbs = OpenCategory(trees, Strip(window));
                // The thumbnail's Tag holds the materialitem that is dropped.
                var paint = (materialitem)thumbs.First(t => t.Description == "White paint").Tag;

                // Session tree index 0 must put the trees in model mode.
                Private.Field<ComboBox>(trees, "cbSessionTree").SelectedIndex = 0;
                Assert.Equal(mode.Model, trees.Mode);
                var model = Private.Field<TreeView>(trees, "modeltree");
                model.SelectedNode = model.Nodes[0];
                trees.ItemDropModel(paint);

                Assert.Contains(model.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "White paint");
                var added = (materialitem)model.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "White paint").Tag;
                IntPtr template;
                // LAFindMaterial returns the copy's template through an out pointer. Its id must
                // equal the archive item's, and the string is freed with FreeBSTR once read.
                Assert.True(LWHelper.LAFindMaterial(added.Handle, added.Path, out template));
                Assert.Equal(paint.Templateid, System.Runtime.InteropServices.Marshal.PtrToStringAnsi(template));
                System.Runtime.InteropServices.Marshal.FreeBSTR(template);

                // The other way: a session material dropped on a category of the writable archive is copied there.
                // The tree the drag starts from still holds the mouse when the category tree takes the focus, and keeps its node.
                TreeNode brick = model.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Brick wall");
                model.SelectedNode = brick;
                model.Capture = true;
                // Capture is held only while ResetSelection runs, reproducing the drag's mouse
                // hold; the selected node must survive it.
                Private.Call(trees, "ResetSelection", model, EventArgs.Empty);
                model.Capture = false;
                Assert.Same(brick, model.SelectedNode);
                // The first category of the second archive, the writable one.
                TreeNode user = Private.Field<TreeView>(trees, "treeArchive").Nodes[1].Nodes[0];
                user.TreeView.SelectedNode = user;
                // The drop handler is called directly with the session materialitem as data and
                // Copy allowed.
                Private.Call(trees, "treeArchive_DragDrop", trees, new DragEventArgs(new DataObject(brick.Tag), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Contains("Brick wall", Names(Thumbs(Strip(window))));
                var archive = Archive("user.lwa");
                Assert.NotNull(archive.SelectSingleNode("//material[@name='" + StringCoder.ToBase64("Brick wall") + "']"));

                // A right-click on a model material acts on that material.
                model.SelectedNode = model.Nodes[0].Nodes[0];
                model.ExpandAll();
                TreeNode clicked = model.Nodes[0].Nodes[1];
                // ExpandAll shows the node, and the click lands 2 pixels inside its bounds. The
                // mouse-up must move the selection to it.
                trees.modeltree_MouseUp(model, new MouseEventArgs(MouseButtons.Right, 1, clicked.Bounds.X + 2, clicked.Bounds.Y + 2, 0));
                Assert.Same(clicked, model.SelectedNode);
                // Closes the model context menu the right-click opened.
                Private.Field<ContextMenuStrip>(trees, "m_ctxModel").Close();
            }
            finally
            {
                Studio.Close(window);
            }
        }
    
        [Fact]
        public void MaterialMadeByTheHostIsInTheModelTreeAndSavedWithTheSession()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                MaterialTrees trees = Trees(window);
                string name;
                // Name receives the generated name that is looked for in the saved session.
                Assert.True(Studio.Render.CreateMaterial("", "", "Sky", 0, 1, 1, 0xFF8040, out name));
                var modes = Private.Field<ComboBox>(trees, "cbSessionTree");
                // Switching the session tree away and back rebuilds the model tree. Its first node
                // is skipped, and the rest are expected in this order.
                modes.SelectedIndex = 1;
                modes.SelectedIndex = 0;
                var model = Private.Field<TreeView>(trees, "modeltree");
                Assert.Equal(new[] { "Brick wall", "Roof tiles", "Sky" }, model.Nodes[0].Nodes.Cast<TreeNode>().Skip(1).Select(n => n.Text));

                Assert.True(Studio.Render.SaveSession());
                var session = new XmlDocument();
                // SESSION_NAME has its backslashes turned into forward slashes before loading, and
                // the name is matched as returned, not through StringCoder.
                session.Load(Globals.SESSION_NAME.Replace('\\', '/'));
                Assert.NotNull(session.SelectSingleNode("//folder[@name='Model materials']/material[@name='" + name + "']"));
            }
            finally
            {
                Studio.Close(window);
            }
        }

        [Fact]
        public void NewMaterialFromATemplateIsSavedInTheCategory()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                MaterialTrees trees = Trees(window);
                // New materials are made in the writable archive that is not translated.
                var tree = Private.Field<TreeView>(trees, "treeArchive");
                // The second root's first category.
                tree.SelectedNode = tree.Nodes[1].Nodes[0];
                Private.Call(trees, "newmaterial_Click", trees, EventArgs.Empty);
                var editor = Private.Field<NewMaterialEditor>(trees.m_editwindow, "m_neweditor");
                // The editor's bloaded flag must be set before the name is typed and saved.
                Assert.True(Private.Field<bool>(editor, "bloaded"));
                Private.Field<TextBox>(editor, "tbName").Text = "Green paint";
                Private.Call(editor, "btnSave_Click", editor, EventArgs.Empty);

                var archive = Archive("user.lwa");
                var saved = (XmlElement)archive.SelectSingleNode("//material[@name='" + StringCoder.ToBase64("Green paint") + "']");
                // The stored template text must mention the Painted wall template.
                Assert.Contains("Painted wall", saved.GetAttribute("template"));
                // Exactly one thumbnail and exactly one item of the category must be Green paint,
                // so saving adds no duplicate.
                Assert.Single(Names(Thumbs(Strip(window))), "Green paint");
                Assert.Single(((collectionitem)tree.Nodes[1].Nodes[0].Tag).materials.Cast<materialitem>(), m => m.GetName() == StringCoder.ToBase64("Green paint"));
            }
            finally
            {
                Studio.Close(window);
            }
        }
    
        [Fact]
        public void CategoryTranslationIsStoredInTheArchive()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                MaterialTrees trees = Trees(window);
                TreeNode category = Category(trees);
                Assert.True(trees.TranslateCategory(category));
                // TranslateCategory opens a TranslatorForm, and exactly one may be open.
                TranslatorForm form = Application.OpenForms.OfType<TranslatorForm>().Single();
                Private.Field<TextBox>(form, "textBoxGerman").Text = "Wände";
                form.Save();
                // Closing the form lets the second Single find only the reopened one.
                form.Close();

                IntPtr stored;
                // Translations are read through the archive handle of the category's parent. The
                // ANSI string is marshalled, decoded with ToUFT8, then freed with FreeBSTR.
                LWHelper.LAGetTranslations(((archiveitem)category.Parent.Tag).Handle, out stored);
                string translations = StringCoder.ToUFT8(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(stored));
                System.Runtime.InteropServices.Marshal.FreeBSTR(stored);
                Assert.Contains("Wände", translations);

                // Opened again, the form shows what was stored; OK again replaces it.
                Assert.True(trees.TranslateCategory(category));
                form = Application.OpenForms.OfType<TranslatorForm>().Single();
                Assert.Equal("Wände", Private.Field<TextBox>(form, "textBoxGerman").Text);
                form.Save();
                form.Close();
                LWHelper.LAGetTranslations(((archiveitem)category.Parent.Tag).Handle, out stored);
                translations = StringCoder.ToUFT8(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(stored));
                System.Runtime.InteropServices.Marshal.FreeBSTR(stored);
                // A second save replaces the entry rather than adding one: only one category
                // element with the node's Name as id remains.
                Assert.Single(new XmlDocument { InnerXml = translations }.SelectNodes("//category[@id='" + category.Name + "']").Cast<XmlNode>());
            }
            finally
            {
                Studio.Close(window);
            }
        }
    }
}
