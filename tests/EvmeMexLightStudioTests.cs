/*
 * Drives the light studio's panels through their private controls and checks that each edit lands
 * in two places: the render session's XML settings and the calls the session records. Each test
 * opens a window with Studio.Open and switches it to the light studio through Lights. It closes
 * the window in a finally block, so a failed assertion still releases it. Setting reads one
 * settings element by XPath from the session root, and View gives the LW value that
 * LWHelper.Recorded is queried with. DropPreset applies presets by replaying a drag of the
 * thumbnail strip onto the preview box.
 */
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
        /// <summary>
        /// Switches the render control to the light studio first, then fetches the part named
        /// m_NaturalLights from the window. The style test calls this twice and fetches the tabs
        /// from the second result.
        /// </summary>
        static NaturalLightsCtrl Lights(LWRenderWindow window)
        {
            Globals.ToggleStudio(window.splitters.m_RenderCtrl, StudioType.Light);
            return Studio.Part<NaturalLightsCtrl>(window, "m_NaturalLights");
        }

        /// <summary>
        /// SelectSingleNode gives null when the path matches nothing, and the cast keeps it null. A
        /// missing element therefore shows up as a NullReferenceException at the caller's
        /// GetAttribute, not as a failed assertion.
        /// </summary>
        static XmlElement Setting(LWRenderWindow window, string path)
        {
            return (XmlElement)window.splitters.m_RenderCtrl.m_rendersession.Root.SelectSingleNode(path);
        }

        /// <summary>
        /// Read again on every call and passed as the first argument to LWHelper.Recorded, which
        /// gives back the arguments recorded for a named call.
        /// </summary>
        static int View(LWRenderWindow window)
        {
            return window.splitters.m_RenderCtrl.m_rendersession.LW;
        }

        /// <summary>Drops preset index of a panel's strip on the view, as dragging its thumbnail there does.</summary>
        static void DropPreset(LWRenderWindow window, ThumbnailPanelHost panel, int index)
        {
            // The index is selected before the drag is built, because the DataObject carries the
            // strip itself under the "ThumbnailPanel" format, not a single preset.
            panel.TParent.SelectedIndex = index;
            // Allowed effects are All and the current effect starts at None, so Effect changes
            // only if the preview's drag-enter handling accepts the data.
            var drag = new DragEventArgs(new DataObject("ThumbnailPanel", panel.TParent), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            // OnDragEnter is protected on Control, so it is found by reflection with an instance,
            // non-public lookup and invoked on the render control's private preview PictureBox.
            typeof(Control).GetMethod("OnDragEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(Private.Field<PictureBox>(window.splitters.m_RenderCtrl, "preview"), new object[] { drag });
            // The strip is told whether the preview accepted the drop; a refused drag passes
            // false.
            Private.Call(panel.TParent, "AllowLastDragAndDrop", drag.Effect != DragDropEffects.None);
        }

        [Fact]
        public void PresetsFromTheStripLandInTheSettingsAndTheRenderer()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                NaturalLightsCtrl lights = Lights(window);
                // Index 1 of the background colour strip is expected to store the name "White" and
                // to send 1, 1, 1 as floats.
                DropPreset(window, lights.backgroundControl1.backgroundColour1, 1);
                Assert.Equal("White", Setting(window, "background/colour").GetAttribute("bgcolour"));
                Assert.Equal(new object[] { 1f, 1f, 1f }, LWHelper.Recorded(View(window), "SVSetBGColColor"));

                DropPreset(window, lights.foregroundCtrl1.foregroundFog1, 1);
                Assert.Equal("50", Setting(window, "foreground/fog").GetAttribute("fogdist"));

                // The interiors preset stores its name and a time control whose worldzenith "20"
                // also reaches the renderer as a sun altitude of 20f.
                DropPreset(window, lights.lightsControl1.lightInteriors1, 1);
                Assert.Equal("Evening", Setting(window, "light/interiors").GetAttribute("name"));
                Assert.Equal("20", Setting(window, "light/interiors/timectrl").GetAttribute("worldzenith"));
                Assert.Equal(new object[] { 20f }, LWHelper.Recorded(View(window), "SVSetLightSunAltitude"));

                // A dated sun without a place loads at 0, 0; lighting that lacks a part does not load.
                XMLRender render = window.splitters.m_RenderCtrl.m_rendersession;
                // Index "0" with both longitude and latitude removed is the case the first
                // LoadLight must still accept.
                XmlElement time = Setting(window, "light/interiors/timectrl");
                time.SetAttribute("index", "0");
                time.RemoveAttribute("longitude");
                time.RemoveAttribute("latitude");
                Assert.True(render.LoadLight(true));
                // Removing the north element is the change that makes the second LoadLight return
                // false.
                Setting(window, "light/interiors").RemoveChild(Setting(window, "light/interiors/north"));
                Assert.False(render.LoadLight(true));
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
                // The sky, time and north panels are private fields of the interiors panel, so
                // they are reached through Private.Field. Setting Checked or Value directly raises
                // the controls' change events as a user edit would.
                LightInteriors interiors = Lights(window).lightsControl1.lightInteriors1;
                var sky = Private.Field<LightSky>(interiors, "lightSky1");
                // Unchecking HDRI must write the string "false", send false to the renderer and
                // also clear SkyLightChecked.
                Private.Field<CheckBox>(sky, "chkHDRI").Checked = false;
                Assert.Equal("false", Setting(window, "light/interiors/sky").GetAttribute("hdri"));
                Assert.Equal(new object[] { false }, LWHelper.Recorded(View(window), "SVSetLightSkyHDRI"));
                Assert.False(sky.SkyLightChecked);

                var time = Private.Field<LightsTimeCtrl>(interiors, "lightsTimeCtrl1");
                // Picking the first mode button sets the index to "0". The decimal 40.5 is then
                // stored as "40.5" and sent as the float 40.5f.
                Private.Field<RadioButton[]>(time, "modes")[0].Checked = true;
                Private.Field<NumericUpDown>(time, "nudLatitude").Value = 40.5m;
                XmlElement timectrl = Setting(window, "light/interiors/timectrl");
                Assert.Equal("0", timectrl.GetAttribute("index"));
                Assert.Equal("40.5", timectrl.GetAttribute("latitude"));
                Assert.Equal(new object[] { 40.5f }, LWHelper.Recorded(View(window), "SVSetLightSunLatitude"));

                var north = Private.Field<LightsNorthControl>(interiors, "LightsNorthControl1");
                // North 90 is stored as "90" and sent as 90f.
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
        public void PanelsKeepTakingEditsAfterALoadOrPresetTheyCannotFinish()
        {
            LWRenderWindow window = Studio.Open();
            try
            {
                NaturalLightsCtrl lights = Lights(window);
                BackgroundCtrl background = lights.backgroundControl1;

                // A horizon whose blend is not a number still loads the rest.
                var horizon = new XMLData();
                horizon.AddData("horizonblend", "soft");
                horizon.AddData("colreflsky", System.Drawing.Color.Red);
                horizon.AddData("name", "Mine");
                background.backgroundHorizon1.LoadFromXML(horizon);
                Assert.Equal("Mine", Private.Field<TextBox>(background.backgroundHorizon1, "txtName").Text);
                Assert.False(Private.Field<bool>(background.backgroundHorizon1, "ignoreEvents"));

                // A preset that the renderer refuses leaves the horizon and HDRI panels taking edits.
                Setting(window, "background").SetAttribute("lwtype", "9");
                background.backgroundHorizon1.apply(0);
                Assert.False(Private.Field<bool>(background.backgroundHorizon1, "ignoreEvents"));
                background.background3DHDRI1.apply(0);
                Assert.False(Private.Field<bool>(background.background3DHDRI1, "ignoreevents"));

                // An image preset used as foreground enables the mask, and the box then drives it.
                BackgroundImageControl image = background.backgroundImageControl1;
                var preset = new XMLData();
                // The file path is relative, and usealsoasforeground is given as the string
                // "True".
                preset.AddData("filepath", @"textures\Textures_2012\backgrounds\bg_blank.png");
                preset.AddData("usealsoasforeground", "True");
                image.LoadFromXML(preset);
                Assert.True(image.foregroundImageMask1.Enabled);
                // The field name chkForegeround is used as the control spells it.
                Private.Field<CheckBox>(image, "chkForegeround").Checked = false;
                Assert.False(image.foregroundImageMask1.Enabled);

                // The foreground disabled and enabled again keeps its type.
                Private.Field<TabControl>(lights, "tabs").SelectedIndex = 1;
                Private.Field<TabControl>(lights.foregroundCtrl1, "tbForeground").SelectedIndex = 1;
                Assert.Equal("1", Setting(window, "foreground").GetAttribute("selectedindex"));
                // Disabling and then enabling the foreground must leave selectedindex at "1".
                lights.foregroundCtrl1.Disable(true);
                lights.foregroundCtrl1.Disable(false);
                Assert.Equal("1", Setting(window, "foreground").GetAttribute("selectedindex"));
                // Compares the recorded arguments with a one-element array holding the int 0, so
                // re-enabling must not have sent type 0.
                Assert.NotEqual(new object[] { 0 }, LWHelper.Recorded(View(window), "SVSetFGType"));

                // Values missing from the data keep their own.
                StylePhotorealistic photo = lights.styleCtrl1.stylePhotorealistic1;
                // Saves the panel, reloads the same pairs without the analyticaa key, then saves
                // again. Both saves must agree on analyticaa, so a missing key leaves the
                // control's value as it was.
                var saved = new XMLData();
                photo.SaveToXML(saved);
                var load = new XMLData();
                foreach (var pair in saved.ToDictionary())
                    if (pair.Key != "analyticaa") load.AddData(pair.Key, pair.Value);
                photo.LoadFromXML(load);
                var again = new XMLData();
                photo.SaveToXML(again);
                Assert.Equal(saved.ToDictionary()["analyticaa"], again.ToDictionary()["analyticaa"]);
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
                // Fails at once if the process runs with the advanced licence, since the notice
                // checks below depend on its absence.
                Assert.False(Globals.ADV_LICENSE);
                Assert.Equal(strings.NO_ADV_RENDER, Private.Field<TabPage>(style, "tabPage38").Text);
                // Calls Lights again, which switches the studio once more before the tabs are
                // fetched.
                Private.Field<TabControl>(Lights(window), "tabs").SelectedIndex = 3;
                Private.Field<TabControl>(style, "tbStyles").SelectedIndex = 1;
                // The page's first control must be disabled, the notice shown, the cartoon panel
                // hidden, and the style left at lwtype "0".
                Assert.False(Private.Field<TabPage>(style, "tabPage38").Controls[0].Enabled);
                Assert.True(Private.Field<NoAdvancedRenderAddOn>(npr, "noAdvRender").Visible);
                Assert.False(npr.Cartoon.Visible);
                Assert.Equal("0", Setting(window, "style").GetAttribute("lwtype"));

                // A photorealistic edit is saved with the preset's other settings.
                Private.Field<CheckBox>(style.stylePhotorealistic1, "cbReflection").Checked = false;
                // Unchecking reflection changes only that attribute; analyticaa "true" and maxrefl
                // "4" must still be in the same element.
                Assert.Equal("false", Setting(window, "style/photorealistic").GetAttribute("reflection"));
                Assert.Equal("true", Setting(window, "style/photorealistic").GetAttribute("analyticaa"));
                Assert.Equal("4", Setting(window, "style/photorealistic").GetAttribute("maxrefl"));

                var quality = Private.Field<quality>(style.stylePhotorealistic1, "quality1");
                // Shadow quality is written to the separate quality element, not under style.
                Private.Field<NumericUpDown>(quality, "nudShadows").Value = 250;
                Assert.Equal("250", Setting(window, "quality").GetAttribute("qualityshadows"));
            }
            finally
            {
                Studio.Close(window);
            }
        }
    }
}
