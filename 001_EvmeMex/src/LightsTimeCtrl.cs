/*
 * Edits how the sun is placed, in three modes, each radio button followed by its own fields in a
 * single column. Each radio button is a child of this control, so WinForms treats them as one
 * group in which checking one unchecks the others. Any change saves the element into the render
 * settings, has the renderer reload the light from them and refreshes the view. LoadFromXML and
 * the location button fill several fields with ignoreEvents set. The location button then triggers
 * one save itself, so a run of changes causes a single reload.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// Where the sun stands, the timectrl element: by time, date and location (index 0), by world
    /// zenith and horizontal angles (1), or relative to the camera (2). The location button opens
    /// the map and takes its longitude, latitude and place.
    /// </summary>
    public class LightsTimeCtrl : UserControl, IXmlControl
    {
        /// <summary>
        /// A button's position in this array is the index stored in the element.
        /// </summary>
        private RadioButton[] modes = { new RadioButton { Text = "Time and location", AutoSize = true }, new RadioButton { Text = "World angles", AutoSize = true }, new RadioButton { Text = "Camera angles", AutoSize = true } };
        private DateTimePicker dtTime = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Width = 110 };
        private DateTimePicker dtDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private NumericUpDown nudLongitude = FieldRows.Number(-180, 180, 4);
        private NumericUpDown nudLatitude = FieldRows.Number(-90, 90, 4);
        private Button btnLocation = new Button { Text = "Location...", Width = 80 };
        private Label lblPlace = new Label { AutoSize = true };
        private NumericUpDown nudWorldZenith = FieldRows.Number(0, 90, 1);
        private NumericUpDown nudWorldHorizontal = FieldRows.Number(0, 360, 1);
        private NumericUpDown nudCameraHorizontal = FieldRows.Number(-180, 180, 1);
        private NumericUpDown nudCameraVertical = FieldRows.Number(0, 90, 1);
        private bool ignoreEvents;

        public LightsTimeCtrl()
        {
            Width = 240;
            FieldRows.Add(this, null, modes[0]);
            FieldRows.Add(this, "Time", dtTime);
            FieldRows.Add(this, "Date", dtDate);
            FieldRows.Add(this, "Longitude", nudLongitude);
            FieldRows.Add(this, "Latitude", nudLatitude);
            FieldRows.Add(this, null, btnLocation);
            // The place label is set beside the location button by hand, because FieldRows puts
            // only one field in each row.
            lblPlace.Location = new Point(btnLocation.Right + 6, btnLocation.Top + 5);
            Controls.Add(lblPlace);
            FieldRows.Add(this, null, modes[1]);
            FieldRows.Add(this, "Zenith", nudWorldZenith);
            FieldRows.Add(this, "Horizontal", nudWorldHorizontal);
            FieldRows.Add(this, null, modes[2]);
            FieldRows.Add(this, "Horizontal", nudCameraHorizontal);
            FieldRows.Add(this, "Vertical", nudCameraVertical);
            // Checking one mode also unchecks the previous one, which fires CheckedChanged twice;
            // only the newly checked button passes through, so a mode switch saves once.
            foreach (RadioButton mode in modes) mode.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked) Value_Changed(s, e); };
            foreach (Control field in new Control[] { dtTime, dtDate })
                ((DateTimePicker)field).ValueChanged += Value_Changed;
            foreach (NumericUpDown field in new[] { nudLongitude, nudLatitude, nudWorldZenith, nudWorldHorizontal, nudCameraHorizontal, nudCameraVertical })
                field.ValueChanged += Value_Changed;
            btnLocation.Click += btnLocation_Click;
        }

        public String XmlID { get; set; }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            int index = data.GetDataAsInt2("index", 1);
            // A missing index means world angles; an index outside 0 to 2, such as 5 or -1, also
            // falls back to world angles.
            modes[index >= 0 && index < 3 ? index : 1].Checked = true;
            DateTime time, date;
            // Only the time of day is kept and added to today's date, because the picker shows
            // time alone; text that does not parse leaves the picker as it was.
            if (DateTime.TryParse(data.GetData2("time", "12:00 PM"), out time)) dtTime.Value = DateTime.Today + time.TimeOfDay;
            // Read with the invariant culture; text that does not parse leaves the date picker
            // unchanged.
            if (DateTime.TryParse(data.GetData2("date", "22nd April 1980"), CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) dtDate.Value = date;
            FieldRows.Show(nudLongitude, data.GetDataAsDecimal2("longitude", 0));
            FieldRows.Show(nudLatitude, data.GetDataAsDecimal2("latitude", 0));
            lblPlace.Text = data.GetData2("place", "");
            FieldRows.Show(nudWorldZenith, data.GetDataAsDecimal2("worldzenith", 90));
            FieldRows.Show(nudWorldHorizontal, data.GetDataAsDecimal2("worldhorizontal", 0));
            FieldRows.Show(nudCameraHorizontal, data.GetDataAsDecimal2("camerahorizontal", 0));
            FieldRows.Show(nudCameraVertical, data.GetDataAsDecimal2("cameravertical", 90));
            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            // Written as text: the camera mode is saved as "2". If no mode is checked, FindIndex
            // gives "-1", which LoadFromXML reads back as world angles.
            data.AddData("index", Array.FindIndex(modes, m => m.Checked).ToString());
            // Saved with the invariant culture, so 14:30 is written as "2:30 PM".
            data.AddData("time", dtTime.Value.ToString("h:mm tt", CultureInfo.InvariantCulture));
            data.AddData("date", dtDate.Value.ToString("d MMMM yyyy", CultureInfo.InvariantCulture));
            data.AddData("longitude", nudLongitude.Value);
            data.AddData("latitude", nudLatitude.Value);
            data.AddData("place", lblPlace.Text);
            data.AddData("worldzenith", nudWorldZenith.Value);
            data.AddData("worldhorizontal", nudWorldHorizontal.Value);
            data.AddData("camerahorizontal", nudCameraHorizontal.Value);
            data.AddData("cameravertical", nudCameraVertical.Value);
        }

        private void btnLocation_Click(object sender, EventArgs e)
        {
            GMap map = new GMap();
            // If the map cannot start, nothing changes and no dialog is shown.
            if (!map.Initialize((double)nudLongitude.Value, (double)nudLatitude.Value)) return;
            map.ShowDialog(this);
            // A cancelled map leaves all the fields as they were.
            if (!map.OK) return;
            // Events are held off while the map's values and the time-and-location mode are set,
            // so these changes end in the single save below.
            ignoreEvents = true;
            // The map's coordinates are clamped to the field ranges, -180..180 for longitude and
            // -90..90 for latitude.
            FieldRows.Show(nudLongitude, (decimal)map.Longitude);
            FieldRows.Show(nudLatitude, (decimal)map.Latitude);
            lblPlace.Text = map.Place;
            modes[0].Checked = true;
            ignoreEvents = false;
            Value_Changed(sender, e);
        }

        /// <summary>Saves the element and lets the renderer take the sun position from it.</summary>
        private void Value_Changed(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            XMLRender render = Globals.FindLSParent(this).Render;
            new XML(render.Root).SaveToXML(this);
            // The renderer takes the sun position from the settings just saved, so the save must
            // come first.
            render.LoadLight(false);
            Globals.RefreshRender(this, 1, true);
        }
    }
}
