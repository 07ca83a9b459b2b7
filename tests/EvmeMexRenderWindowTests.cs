/*
 * Drives the render window's overlay menus, its camera and frame studios, the camera manager
 * dialog and the two render paths against a window that Studio.Open returns. Each test closes that
 * window in a finally block, so a failed assert still closes it. Private handlers and fields are
 * reached through Private.Call and Private.Field. Each effect is checked in two places: the
 * session XML under Root (camerasettings, frame, file) and the arguments LWHelper.Recorded returns
 * for the session's LW value. Modal scopes answer the dialogs and message boxes the code opens, so
 * no user input is needed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using EvmeMex;
using Xunit;

namespace Tests
{
    /// <summary>The render window's centre, its overlay menus and its dialogs, on a session the host opened.</summary>
    public class EvmeMexRenderWindowTests
    {
        /// <summary>Clicks a button of an overlay menu, which is hidden until the pointer is over it.</summary>
        static void Click(Control button)
        {
            // OnClick is protected on Control, so reflection raises Click directly. PerformClick
            // would do nothing here, because a button that is not visible cannot be selected.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Looks the node up again on every call from the session the window holds at that moment,
        /// so it still finds the node after the window is initialised again.
        /// </summary>
        static XmlElement CameraSettings(LWRenderWindow window)
        {
            return (XmlElement)window.splitters.m_RenderCtrl.m_rendersession.Root.SelectSingleNode("camerasettings");
        }

        [Fact]
        public void CameraMenuViewsMoveTheCameraAndLockStopsThem()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                CameraMenu menu = Private.Field<CameraMenu>(window.splitters.m_RenderCtrl, "cameraMenu");
                // The session's LW value keys the recorded view calls; the session is not replaced
                // in this test, so it is read once.
                int view = window.splitters.m_RenderCtrl.m_rendersession.LW;

                // The top view writes the position as text into camerasettings and sends ten
                // values to the view; the first three recorded arguments match xfrom, yfrom and
                // zfrom.
                Private.Call(menu, "allButtons_Click", Private.Field<Button>(menu, "btnTopView"), EventArgs.Empty);
                XmlElement camera = CameraSettings(window);
                Assert.Equal(new[] { "0", "0", "16.2481" }, new[] { camera.GetAttribute("xfrom"), camera.GetAttribute("yfrom"), camera.GetAttribute("zfrom") });
                Assert.Equal(new object[] { 0f, 0f, 16.2481f, 0f, 0f, 0f, 40.0, 0f, 1f, 0f }, LWHelper.Recorded(view, "SVSetCameraParameters"));

                // North keeps x at "0" and moves the camera to a negative y, so only the sign of
                // yfrom is checked, parsed with the invariant culture.
                Private.Call(menu, "allButtons_Click", Private.Field<Button>(menu, "btnNorth"), EventArgs.Empty);
                Assert.Equal("0", camera.GetAttribute("xfrom"));
                Assert.True(double.Parse(camera.GetAttribute("yfrom"), System.Globalization.CultureInfo.InvariantCulture) < 0);

                // The projection button sets cameratype to "1" in the XML and sends the same value
                // as the single SVSetCameraType argument.
                Private.Call(menu, "allButtons_Click", Private.Field<Button>(menu, "btnOrtographicPerspective"), EventArgs.Empty);
                Assert.Equal("1", camera.GetAttribute("cameratype"));
                Assert.Equal(new object[] { 1 }, LWHelper.Recorded(view, "SVSetCameraType"));

                // The handler gets the menu itself as sender; locking disables the view buttons
                // and sets the lock of the "default" camera in Globals.XmlCamera.
                Private.Call(menu, "btnLockUnlock_Click", menu, EventArgs.Empty);
                Assert.False(Private.Field<Button>(menu, "btnNorth").Enabled);
                Assert.True(Globals.XmlCamera.GetCameraLock("default"));
            }
            finally
            {
                // Runs even when an assert throws, so the window is always closed.
                Studio.Close(window);
            }
        }

        [Fact]
        public void RenderMenuSwitchesStudios()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                RenderMenu menu = Private.Field<RenderMenu>(window.splitters.m_RenderCtrl, "renderMenu");
                // The buttons are taken in the layout panel's order: index 3 opens natural lights,
                // 1 the materials and 2 the camera studio. Each studio becomes the single control
                // of the splitter's west panel.
                Control[] buttons = Private.Field<TableLayoutPanel>(menu, "layoutPanel").Controls.Cast<Control>().ToArray();
                Panel west = Private.Field<Panel>(window.splitters, "WestPanel");

                // Each click replaces whatever studio the west panel held before, so only
                // Controls[0] needs checking.
                Click(buttons[3]);
                Assert.IsType<NaturalLightsCtrl>(west.Controls[0]);
                Click(buttons[1]);
                Assert.IsType<MaterialTrees>(west.Controls[0]);
                Click(buttons[2]);
                Assert.IsType<CameraSettings>(west.Controls[0]);
                // The open studio's button hides it again.
                Click(buttons[2]);
                // A second click on the camera button leaves the west panel with no control at
                // all.
                Assert.Empty(west.Controls);

                // The pointer moving over the shown menu keeps it shown, with no hide and show between.
                PictureBox preview = Private.Field<PictureBox>(window.splitters.m_RenderCtrl, "preview");
                // A point at half the preview's width and 5 pixels from its top; the first call
                // with it shows the render menu.
                var over = new MouseEventArgs(MouseButtons.None, 0, preview.Width / 2, 5, 0);
                menu.handleMouseEvent(over, preview.Width, preview.Height);
                Assert.True(menu.Visible);
                // The handler is attached only after the menu is shown, so a hide and show on the
                // identical second event would raise VisibleChanged and make the count non-zero.
                int changes = 0;
                menu.VisibleChanged += (s, e) => changes++;
                menu.handleMouseEvent(over, preview.Width, preview.Height);
                Assert.Equal(0, changes);
            }
            finally
            {
                Studio.Close(window);
            }
        }

        [Fact]
        public void CameraStudioShowsTheCameraAndKeepsItsEdits()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                RenderWindow view = window.splitters.m_RenderCtrl;
                // Opens the camera studio. UpdateSettings is called by hand to copy the session
                // camera into the fields, where the sample's xfrom shows as 10.
                Globals.ToggleStudio(view, StudioType.Camera);
                CameraSettings studio = view.m_CameraCtrl;
                CameraCtrl panel = studio.CameraPosition;
                Private.Call(panel, "UpdateSettings");
                Assert.Equal(10m, Private.Field<NumericUpDown>(panel, "nXFrom").Value);

                // Setting the field writes back at once: xfrom becomes "3" and the first
                // SVSetCameraParameters argument 3f, so the next UpdateSettings reads 3 rather
                // than 10.
                Private.Field<NumericUpDown>(panel, "nXFrom").Value = 3;
                Assert.Equal("3", CameraSettings(window).GetAttribute("xfrom"));
                Assert.Equal(3f, LWHelper.Recorded(view.m_rendersession.LW, "SVSetCameraParameters")[0]);
                Private.Call(panel, "UpdateSettings");
                Assert.Equal(3m, Private.Field<NumericUpDown>(panel, "nXFrom").Value);

                // The roll is kept with the camera, and the camera shown again gives it to the view and the panel.
                Private.Field<CustomSliderControl>(panel, "cCameraRoll").setValue(10, false);
                // The slider value set with false still reaches the XML, stored as cameraroll
                // "10".
                Assert.Equal("10", CameraSettings(window).GetAttribute("cameraroll"));
                // Uninitialise then Initialise("default") builds the window again from the
                // session, so view and studio are read from the window again rather than reused.
                window.Uninitialise();
                Assert.True(window.Initialise("default"));
                view = window.splitters.m_RenderCtrl;
                studio = view.m_CameraCtrl;
                // The view is given the roll as the double 10.0, while the slider holds it as the
                // decimal 10.
                Assert.Equal(new object[] { 10.0 }, LWHelper.Recorded(view.m_rendersession.LW, "SVSetCameraRoll"));
                Assert.Equal(10m, Private.Field<CustomSliderControl>(studio.CameraPosition, "cCameraRoll").Value);

                // The camera menu works with the studio open; a new orientation re-frames the view.
                Private.Field<CameraMenu>(view, "cameraMenu").Visible = true;
                // The SVSize2 arguments are taken before the change, so the NotEqual below shows
                // that choosing portrait sent the view a new frame size.
                object[] frame = LWHelper.Recorded(view.m_rendersession.LW, "SVSize2");
                Private.Field<RadioButton>(studio, "rdPortrait1").Checked = true;
                Assert.NotEqual(frame, LWHelper.Recorded(view.m_rendersession.LW, "SVSize2"));
            }
            finally
            {
                Studio.Close(window);
            }
        }

        [Fact]
        public void FrameStudioKeepsTheSavedOrientationTheCustomSizeAndThePresetSizes()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                RenderWindow view = window.splitters.m_RenderCtrl;
                Globals.ToggleStudio(view, StudioType.Camera);
                CameraSettings studio = view.m_CameraCtrl;
                var frame = (XmlElement)view.m_rendersession.Root.SelectSingleNode("frame");
                RadioButton[] presets = Presets(studio).ToArray();
                // The 576i 4:3 preset carries its size in a RadioButtonData tag; 768 x 576 is
                // checked before the presets are used below.
                Assert.Equal(new Size(768, 576), ((RadioButtonData)presets.First(b => b.Text.StartsWith("576i 4:3")).Tag).pixels);

                // A saved portrait frame of a preset's size loads as portrait and stays so.
                frame.SetAttribute("resolutionx", "1920");
                // The 1920 x 1080 size is that of a preset. Reloading through XML.LoadFromXML, as
                // for a saved session, must still keep islandscape "false" and the studio in
                // portrait.
                frame.SetAttribute("resolutiony", "1080");
                frame.SetAttribute("islandscape", "false");
                new XML(view.m_rendersession.Root).LoadFromXML(studio, "");
                Assert.Equal("false", frame.GetAttribute("islandscape"));
                Assert.False(studio.isLandscape());

                // A custom size applied after a preset stays when the photo DPI changes.
                presets.First(b => b.Text.StartsWith("Full HD")).Checked = true;
                // Full HD is checked first, so the 1000 x 700 applied afterwards has to replace a
                // preset size. The handler gets the Apply button as sender.
                Private.Field<NumericUpDown>(studio, "nPixelsX").Value = 1000;
                Private.Field<NumericUpDown>(studio, "nPixelsY").Value = 700;
                Private.Call(studio, "btnApply_Click", Private.Field<Button>(studio, "btnApply"), EventArgs.Empty);
                Assert.Equal("1000", frame.GetAttribute("resolutionx"));
                ComboBox dpi = Private.Field<ComboBox>(studio, "cmbPhotoDPI");
                // Picks whichever of the first two entries is not selected: 1 when 0 is current,
                // else 0. The selection therefore always changes, and resolutionx must stay "1000"
                // after it.
                dpi.SelectedIndex = dpi.SelectedIndex == 0 ? 1 : 0;
                Assert.Equal("1000", frame.GetAttribute("resolutionx"));

                // The lock of a view with no camera store still toggles.
                CameraMenu menu = Private.Field<CameraMenu>(view, "cameraMenu");
                // The static cmXml store is set to null through reflection and put back in the
                // inner finally, so later tests still find it. The lock must still disable
                // btnNorth.
                FieldInfo store = typeof(Globals).GetField("cmXml", BindingFlags.Static | BindingFlags.NonPublic);
                object cameras = store.GetValue(null);
                store.SetValue(null, null);
                try { Private.Call(menu, "btnLockUnlock_Click", menu, EventArgs.Empty); }
                finally { store.SetValue(null, cameras); }
                Assert.False(Private.Field<Button>(menu, "btnNorth").Enabled);
            }
            finally
            {
                Studio.Close(window);
            }
        }

        /// <summary>
        /// Searches depth first and yields every RadioButton whose name starts with rbRatio at any
        /// depth below parent, searching a matching button's own children as well.
        /// </summary>
        static System.Collections.Generic.IEnumerable<RadioButton> Presets(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is RadioButton && c.Name.StartsWith("rbRatio")) yield return (RadioButton)c;
                foreach (RadioButton b in Presets(c)) yield return b;
            }
        }

        [Fact]
        public void CameraManagerAddsAndDeletesCamerasButNotTheDefault()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                // Set by the first Modal callback and read by New and List, so those helpers only
                // work inside a Show action. It keeps the last dialog after Show returns for the
                // asserts.
                cameramanager manager = null;
                // The dialog as the window shows it, acted on once and closed with the given button.
                void Show(Action act, DialogResult result)
                {
                    // The callback returns when the form is the one already handled, so the action
                    // runs once per dialog. The dialog then closes with the given result, and
                    // DoCameraManager must still return true.
                    using (new Modal("cameramanager", f => { if (f == manager) return; manager = (cameramanager)f; act(); f.DialogResult = result; }))
                        Assert.True(window.splitters.DoCameraManager());
                }
                void New()
                {
                    // Answers the name prompt with "Garden" and OK, so btnNew_Click adds a camera
                    // of that name.
                    using (new Modal("TextRequest", f =>
                    {
                        Private.Field<TextBox>(f, "textIN").Text = "Garden";
                        f.DialogResult = DialogResult.OK;
                    }))
                        Private.Call(manager, "btnNew_Click", manager, EventArgs.Empty);
                }
                ListBox List() => Private.Field<ListBox>(manager, "lstCameras");
                // Counts the camera nodes in Globals.Cameras, so it shows what the session kept
                // after the dialog, not what the list showed.
                int Count() => Globals.Cameras.m_root.SelectNodes("camera").Count;

                // Cancel leaves the session's cameras as they were; OK keeps the new one.
                Show(New, DialogResult.Cancel);
                // After Cancel only the single starting camera is left.
                Assert.Equal(1, Count());
                acamera added = null;
                // The new camera is read from Active right after it is added. The first entry is
                // then selected again before OK.
                Show(() => { New(); added = manager.Active; List().SelectedIndex = 0; }, DialogResult.OK);
                Assert.Equal(2, Count());
                Assert.Equal("Garden", added.ToString());
                // The added camera gets an ID that IdCoder.isId accepts.
                Assert.True(IdCoder.isId(added.ID));

                // The default camera is not deleted; the other one is, on OK.
                Modal messages = null;
                // The first delete, answered Yes, removes the camera at index 1. The second delete
                // is answered OK and must show exactly one message box, captured in messages for
                // the check below.
                Show(() =>
                {
                    List().SelectedIndex = 1;
                    using (Modal.MessageBoxes(DialogResult.Yes))
                        Private.Call(manager, "btnDelete_Click", manager, EventArgs.Empty);
                    using (messages = Modal.MessageBoxes(DialogResult.OK))
                        Private.Call(manager, "btnDelete_Click", manager, EventArgs.Empty);
                }, DialogResult.OK);
                Assert.Equal(strings.DELETECAMERATITLE, messages.Seen.Single());
                Assert.Equal(1, Count());
                // Active ends as the camera with ID "default".
                Assert.Equal("default", manager.Active.ID);
            }
            finally
            {
                Studio.Close(window);
            }
        }

        [Fact]
        public void RenderDialogWritesTheFormatOfTheFileTab()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                RenderWindow view = window.splitters.m_RenderCtrl;
                Globals.ToggleStudio(view, StudioType.Light);
                // Ticking BMP on the light studio's file tab writes bmp="true" into the session's
                // file node, which the render dialog reads.
                Private.Field<CheckBox>(Private.Field<NaturalLightsCtrl>(window.splitters, "m_NaturalLights").fileCtrl1, "chBMP").Checked = true;
                Assert.Equal("true", ((XmlElement)view.m_rendersession.Root.SelectSingleNode("file")).GetAttribute("bmp"));

                var dialog = new PreviewMenu();
                // The dialog is initialised from the same Root, so it sees the BMP choice. The
                // output path has no extension; the asserts expect ".bmp" to be added.
                Assert.True(dialog.Initialise(view.m_rendersession.Root));
                string output = Path.Combine(Run.NewFolder(), "picture");
                Private.Field<TextBox>(dialog, "txtFile").Text = output;
                Private.Field<ComboBox>(dialog, "cbRender").SelectedIndex = (int)Globals.EvmeMex_RenderModes.Production;
                // Answers OK to every message box the disk render shows.
                using (Modal.MessageBoxes(DialogResult.OK))
                    Assert.True((bool)Private.Call(dialog, "DoDiskRender"));
                Assert.True(File.Exists(output + ".bmp"));
                // The render also leaves tmp_image.bmp in the session folder. Backslashes are
                // turned into '/' so a path built with them resolves where '/' is the separator.
                Assert.True(File.Exists(Path.Combine(Globals.SESSION_FOLDER.Replace('\\', '/'), "tmp_image.bmp")));
                Assert.EndsWith("Render", Globals.SESSION_FOLDER);
            }
            finally
            {
                Studio.Close(window);
            }
        }

        [Fact]
        public void OfflineRenderWritesTheChosenFormat()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                XmlNode settings = window.splitters.m_RenderCtrl.m_rendersession.Root;
                var file = (XmlElement)settings.SelectSingleNode("file");
                string output = Path.Combine(Run.NewFolder(), "picture");
                foreach (string format in new[] { "jpg", "tiff", "tga", "bmp", "png" })
                {
                    // Exactly one of the five flags is "true" on each pass, so each render has a
                    // single chosen format.
                    foreach (string other in new[] { "jpg", "tiff", "tga", "bmp", "png" }) file.SetAttribute(other, other == format ? "true" : "false");
                    var render = new OfflineRender();
                    Assert.True(render.Initialise(settings, Globals.SESSION_FOLDER, "tmp_image", format));
                    // Renders tmp_image from the session folder to picture, without extension, at
                    // 320 x 200 in production mode.
                    Assert.True(render.PrepareRender(Path.Combine(Globals.SESSION_FOLDER, "tmp_image"), output, (int)Globals.EvmeMex_RenderModes.Production, 0, new Size(320, 200)));
                    // The session's foreground (none in the sample) is set as the view sets it.
                    Assert.Equal(new object[] { 0 }, LWHelper.Recorded(render.render.LW, "SVSetFGType"));
                    // ShowDialog runs the render; every message box it shows is answered OK.
                    using (Modal.MessageBoxes(DialogResult.OK))
                        render.ShowDialog();
                    // tiff is written with the .tif extension; every other format uses its own
                    // name.
                    string written = output + "." + (format == "tiff" ? "tif" : format);
                    Assert.True(File.Exists(written), written);
                }
                // The frame's 800 x 600 fitted into the size asked for.
                using (var image = Image.FromFile(output + ".png"))
                    Assert.Equal(4.0 / 3, (double)image.Width / image.Height, 1);

                // With no format chosen nothing is written, and the save says so.
                foreach (string other in new[] { "jpg", "tiff", "tga", "bmp", "png" }) file.SetAttribute(other, "false");
                var none = new OfflineRender();
                // Initialise and PrepareRender still return true with every flag "false"; only
                // SaveRenderedImage reports the failure, for the path output + "2".
                Assert.True(none.Initialise(settings, Globals.SESSION_FOLDER, "tmp_image", "png"));
                Assert.True(none.PrepareRender(Path.Combine(Globals.SESSION_FOLDER, "tmp_image"), output + "2", (int)Globals.EvmeMex_RenderModes.Production, 0, new Size(320, 200)));
                Assert.False(none.SaveRenderedImage());
                // This render never goes through ShowDialog, so it is released by hand.
                none.Uninitialise();
            }
            finally
            {
                Studio.Close(window);
            }
        }
    }
}
