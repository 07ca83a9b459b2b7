using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EvmeMex;
using Xunit;

namespace Tests
{
    /// <summary>The light studio's panels as NaturalLightsCtrl joins them, on a session the host opened.</summary>
    public class EvmeMexLightStudioTests
    {
        static NaturalLightsCtrl Lights(LWRenderWindow window)
        {
            // The light studio is switched on before its panel is looked up.
            Globals.ToggleStudio(window.splitters.m_RenderCtrl, StudioType.Light);
            return Studio.Part<NaturalLightsCtrl>(window, "m_NaturalLights");
        }

        static XmlElement Setting(LWRenderWindow window, string path)
        {
            // Settings are read from the session's XML root as stored, not from the controls.
            return (XmlElement)window.splitters.m_RenderCtrl.m_rendersession.Root.SelectSingleNode(path);
        }

        static int View(LWRenderWindow window)
        {
            return window.splitters.m_RenderCtrl.m_rendersession.LW;
        }

        /// <summary>Drops preset index of a panel's strip on the view, as dragging its thumbnail there does.</summary>
        static void DropPreset(LWRenderWindow window, ThumbnailPanelHost panel, int index)
        {
            // The strip's selected index is the preset that the drop applies.
            panel.TParent.SelectedIndex = index;
            var drag = new DragEventArgs(new DataObject("ThumbnailPanel", panel.TParent), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            // OnDragEnter is protected on Control, so it is raised on the preview by reflection.
            typeof(Control).GetMethod("OnDragEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(Private.Field<PictureBox>(window.splitters.m_RenderCtrl, "preview"), new object[] { drag });
            // Whether the preview accepted the drag is passed on, as a real drop would pass it.
            Private.Call(panel.TParent, "AllowLastDragAndDrop", drag.Effect != DragDropEffects.None);
        }

        [Fact]
        public void PresetsFromTheStripLandInTheSettingsAndTheRenderer()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                NaturalLightsCtrl lights = Lights(window);
                DropPreset(window, lights.backgroundControl1.backgroundColour1, 1);
                // Preset 1 of the background strip is White; the renderer gets it as 1, 1, 1.
                Assert.Equal("White", Setting(window, "background/colour").GetAttribute("bgcolour"));
                Assert.Equal(new object[] { 1f, 1f, 1f }, LWHelper.Recorded(View(window), "SVSetBGColColor"));

                DropPreset(window, lights.foregroundCtrl1.foregroundFog1, 1);
                Assert.Equal("50", Setting(window, "foreground/fog").GetAttribute("fogdist"));

                DropPreset(window, lights.lightsControl1.lightInteriors1, 1);
                Assert.Equal("Evening", Setting(window, "light/interiors").GetAttribute("name"));
                // The Evening preset sets zenith 20, which reaches the renderer as sun altitude
                // 20.
                Assert.Equal("20", Setting(window, "light/interiors/timectrl").GetAttribute("worldzenith"));
                Assert.Equal(new object[] { 20f }, LWHelper.Recorded(View(window), "SVSetLightSunAltitude"));
            }
            finally
            {
                Studio.Close(window);
            }
        }

        [Fact]
        public void SkySunTimeAndNorthEditsReachSettingsAndRenderer()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                LightInteriors interiors = Lights(window).lightsControl1.lightInteriors1;
                var sky = Private.Field<LightSky>(interiors, "lightSky1");
                Private.Field<CheckBox>(sky, "chkHDRI").Checked = false;
                // Unchecking HDRI writes "false", sends false and turns the sky light off as well.
                Assert.Equal("false", Setting(window, "light/interiors/sky").GetAttribute("hdri"));
                Assert.Equal(new object[] { false }, LWHelper.Recorded(View(window), "SVSetLightSkyHDRI"));
                Assert.False(sky.SkyLightChecked);

                var time = Private.Field<LightsTimeCtrl>(interiors, "lightsTimeCtrl1");
                Private.Field<RadioButton[]>(time, "modes")[0].Checked = true;
                Private.Field<NumericUpDown>(time, "nudLatitude").Value = 40.5m;
                XmlElement timectrl = Setting(window, "light/interiors/timectrl");
                // Mode 0 is stored as index "0". Latitude 40.5 is written as "40.5" and sent as
                // 40.5f.
                Assert.Equal("0", timectrl.GetAttribute("index"));
                Assert.Equal("40.5", timectrl.GetAttribute("latitude"));
                Assert.Equal(new object[] { 40.5f }, LWHelper.Recorded(View(window), "SVSetLightSunLatitude"));

                var north = Private.Field<LightsNorthControl>(interiors, "LightsNorthControl1");
                Private.Field<NumericUpDown>(north, "nudNorth").Value = 90;
                Assert.Equal("90", Setting(window, "light/interiors/north").GetAttribute("north"));
                Assert.Equal(new object[] { 90f }, LWHelper.Recorded(View(window), "SVSetLightSunNorth"));
            }
            finally
            {
                Studio.Close(window);
            }
        }

        [Fact]
        public void StylesWithoutTheAdvancedLicenceShowTheNotice()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                StyleCtrl style = Lights(window).styleCtrl1;
                NonPhotoRealisticNew npr = style.styleNonPhotoRealistic1;
                // The tests run without the advanced licence, so the non-photorealistic tab shows
                // the notice and its content is disabled.
                Assert.False(Globals.ADV_LICENSE);
                Assert.Equal(strings.NO_ADV_RENDER, Private.Field<TabPage>(style, "tabPage38").Text);
                // Both tab controls are switched to the styles page before Enabled and Visible are
                // checked.
                Private.Field<TabControl>(Lights(window), "tabs").SelectedIndex = 3;
                Private.Field<TabControl>(style, "tbStyles").SelectedIndex = 1;
                Assert.False(Private.Field<TabPage>(style, "tabPage38").Controls[0].Enabled);
                Assert.True(Private.Field<NoAdvancedRenderAddOn>(npr, "noAdvRender").Visible);
                Assert.False(npr.Cartoon.Visible);
                // Without the licence the style type stays "0".
                Assert.Equal("0", Setting(window, "style").GetAttribute("lwtype"));

                // A photorealistic edit is saved with the preset's other settings.
                Private.Field<CheckBox>(style.stylePhotorealistic1, "cbReflection").Checked = false;
                Assert.Equal("false", Setting(window, "style/photorealistic").GetAttribute("reflection"));
                Assert.Equal("true", Setting(window, "style/photorealistic").GetAttribute("analyticaa"));
                Assert.Equal("4", Setting(window, "style/photorealistic").GetAttribute("maxrefl"));

                var quality = Private.Field<quality>(style.stylePhotorealistic1, "quality1");
                Private.Field<NumericUpDown>(quality, "nudShadows").Value = 250;
                // The shadow quality is stored under quality, not under style.
                Assert.Equal("250", Setting(window, "quality").GetAttribute("qualityshadows"));
            }
            finally
            {
                Studio.Close(window);
            }
        }
    }
}
