using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using EvmeMex;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>What the CAD host calls on LWRender and LWRenderWindow.</summary>
    public class EvmeMexHostTests
    {
        static int Session
        {
            get { return Private.Field<int>(Studio.Render, "LWHANDLE"); }
        }

        [Fact]
        public void InitialiseNeedsTheDefaultsOfItsFolder()
        {
            Assert.NotNull(Studio.Render);
            string empty = Run.NewFolder();
            Directory.CreateDirectory(Path.Combine(empty, "RESOURCE", "LW", "smdata"));
            using (Modal.MessageBoxes(System.Windows.Forms.DialogResult.OK))
                Assert.False(new LWRender().Initialise(Studio.Windows(empty) + "\\", false));
            Assert.True(Studio.Render.Initialise(Studio.Windows(Studio.Install) + "\\", false));
        }

        [Fact]
        public void SessionTakesGeometryAndSavesItsCameras()
        {
            string drawing = Studio.NewSession();
            Assert.True(Studio.Render.CreateSession(drawing));
            unsafe
            {
                float[] buffer = { 0, 0, 0 };
                fixed (float* geometry = buffer)
                {
                    Assert.True(Studio.Render.StartGroupOperation());
                    Studio.Render.AddGeometry(7, geometry, geometry);
                    Studio.Render.AddGeometry(7, geometry, geometry);
                    Studio.Render.AddGeometry(8, geometry, geometry);
                    Assert.True(Studio.Render.EndGroupOperation());
                }
            }
            Assert.Equal(2, LWHelper.GeometryCount(Session, 7));
            Studio.Render.RemoveGeometry(7);
            Assert.Equal(0, LWHelper.GeometryCount(Session, 7));
            Assert.True(Studio.Render.ResetGeometry());
            Assert.Equal(0, LWHelper.GeometryCount(Session, 8));

            string cameras = Path.Combine(Path.GetDirectoryName(drawing), "Render", "cameramanager.xml");
            File.Delete(cameras);
            Assert.True(Studio.Render.SaveSession());
            Assert.NotNull(new XmlDocument { InnerXml = File.ReadAllText(cameras) }.SelectSingleNode("cameramanager/camera[@id='default']/settings"));

            string settings;
            Assert.False(Studio.Render.GetSettings(out settings));
            Assert.False(Studio.Render.SetSettings("x"));
            Assert.True(Studio.Render.DestroySession());

            File.Delete(Path.Combine(Path.GetDirectoryName(drawing), "Render", "house.lwa"));
            Assert.False(Studio.Render.CreateSession(drawing));
        }

        [Fact]
        public void CreateMaterialPicksTheImportForTheImageKind()
        {
            Assert.True(Studio.Render.CreateSession(Studio.NewSession()));
            string name;
            Assert.True(Studio.Render.CreateMaterial("", "", "Red", 0.5f, 1, 1, 0x0000FF, out name));
            Assert.Equal(StringCoder.ToBase64("Red"), name);
            Assert.Equal(new object[] { name, 1f, 0f, 0f, 0.5f }, LWHelper.Recorded(Session, "LSCreateSKP0"));

            Assert.True(Studio.Render.CreateMaterial("", "wall.png", "Wall", 0, 2, 3, 0x00FF00, out name));
            Assert.Equal(new object[] { name, "wall.png", 2f, 3f, 0f, 1f, 0f }, LWHelper.Recorded(Session, "LSCreateSKP2"));

            Assert.True(Studio.Render.CreateMaterial("", "wood.jpg", "Wood", 0.25f, 1, 1, 0x808080, out name));
            object[] wood = LWHelper.Recorded(Session, "LSCreateSKP1");
            Assert.Equal("wood.jpg", wood[1]);
            Assert.Equal(128 / 255f, (float)wood[4], 3);
        }

        [Fact]
        public void CopyMaterialSkipsReplacesOrCopies()
        {
            Assert.True(Studio.Render.CreateSession(Studio.NewSession()));
            string dir = Run.NewFolder();
            string source = Path.Combine(dir, "source.lwa"), destination = Path.Combine(dir, "destination.lwa");
            File.WriteAllText(source, "<archive translations=''><folder name='Model materials'><material name='Oak' template='new oak' /><material name='Pine' template='pine' /></folder></archive>");
            File.WriteAllText(destination, "<archive translations=''><folder name='Model materials'><material name='Oak' template='old oak' /></folder></archive>");
            Func<string, string> template = material =>
            {
                var doc = new XmlDocument();
                doc.Load(destination);
                var node = (XmlElement)doc.SelectSingleNode("//material[@name='" + material + "']");
                return node == null ? null : node.GetAttribute("template");
            };

            Assert.True(Studio.Render.CopyMaterial(source, new[] { "Oak", "Pine" }, destination, 0));
            Assert.Equal("old oak", template("Oak"));
            Assert.Equal("pine", template("Pine"));

            Assert.True(Studio.Render.CopyMaterial(source, new[] { "Oak" }, destination, 1));
            Assert.Equal("new oak", template("Oak"));
        }

        [Fact]
        public void RenderWindowShowsEachCameraOnce()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                Assert.Equal("default", window.GetCamera());
                var second = new LWRenderWindow();
                Assert.False(second.Initialise("default"));
                Assert.NotNull(window.splitters.m_RenderCtrl.m_rendersession);
                Assert.NotEqual(0, window.splitters.m_RenderCtrl.m_rendersession.LW);
            }
            finally
            {
                Studio.Close(window);
            }
            Assert.False(Globals.m_splitters.ContainsValue("default"));
            Assert.Null(Globals.SESSION_NAME);

            // A window disposed by its host without Uninitialise gives its camera back.
            window = Studio.Open();
            Form form = window.FindForm();
            window.Dispose();
            Assert.False(Globals.m_splitters.ContainsValue("default"));
            Studio.Render.DestroySession();
            form.Close();
        }

        [Fact]
        public void ComRegistrationMarksTheWindowAsAControl()
        {
            string clsid = @"CLSID\{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
            Registry.ClassesRoot.CreateSubKey(clsid + @"\InprocServer32").Close();
            LWRenderWindow.RegisterClass(@"HKEY_CLASSES_ROOT\" + clsid);
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(clsid))
            {
                Assert.NotNull(key.OpenSubKey("Control"));
                Assert.EndsWith("EvmeMex.dll", (string)key.OpenSubKey("InprocServer32").GetValue("CodeBase"));
            }
            LWRenderWindow.UnregisterClass(@"HKEY_CLASSES_ROOT\" + clsid);
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(clsid))
            {
                Assert.Null(key.OpenSubKey("Control"));
                Assert.Null(key.OpenSubKey("InprocServer32").GetValue("CodeBase"));
            }
            Registry.ClassesRoot.DeleteSubKeyTree(clsid);
        }
    }
}
