/*
 * Keeps a camera panel and the host renderer in step in both directions. A timer started on Load
 * polls the renderer's camera from Globals every 150 ms through UpdateSettings, while edits from
 * the panel go back through ValueChanged to LWHelper and are then saved into the session's XML.
 * Focal length and field of view convert into each other through updateByFOV and MMtoFOV. The
 * ignoreEvents flag keeps values the code writes itself from being sent back as user edits.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class CameraCtrl : UserControl, IXmlControl
    {
        public string XmlID { get; set; }
        public XMLRender Render { get; set; }

        public void LoadFromXML(XMLData data)
        {
            // Loading sets every control, and each set would otherwise raise ValueChanged and push
            // half-loaded values to the renderer.
            ignoreEvents = true;
            LWXml.LoadControlFromAttribute(cFocal, "focal", data);
            LWXml.LoadControlFromAttribute(cCameraRoll, "cameraroll", data);

            LWXml.LoadControlFromAttribute(nXFrom, "xfrom", data);
            LWXml.LoadControlFromAttribute(nYFrom, "yfrom", data);
            LWXml.LoadControlFromAttribute(nZFrom, "zfrom", data);
            LWXml.LoadControlFromAttribute(nXTo, "xto", data);
            LWXml.LoadControlFromAttribute(nYTo, "yto", data);
            LWXml.LoadControlFromAttribute(nZTo, "zto", data);

            // The up vector comes from the render's camerasettings node rather than from data, so
            // Render must be set before loading; missing attributes give the default up vector (0,
            // 0, 1).
            XMLAttributes xs = new XMLAttributes(Render.Root.SelectSingleNode("camerasettings"));
            upx = (float)xs.GetDecimal("upx", 0);
            upy = (float)xs.GetDecimal("upy", 0);
            upz = (float)xs.GetDecimal("upz", 1);
            
            ignoreEvents = false;
        }
        /// <summary>
        /// The attributes LoadFromXML reads, with the field of view and up vector that
        /// XMLRender.LoadCameraSettings reads.
        /// </summary>
        public void SaveToXML(XMLData data)
        {
            data.AddData("focal", cFocal.Value);
            data.AddData("cameraroll", cCameraRoll.Value);
            data.AddData("xfrom", nXFrom.Value);
            data.AddData("yfrom", nYFrom.Value);
            data.AddData("zfrom", nZFrom.Value);
            data.AddData("xto", nXTo.Value);
            data.AddData("yto", nYTo.Value);
            data.AddData("zto", nZTo.Value);
            // The focal length field holds whole millimetres, so the field of view is written only
            // when the focal length is no longer the one shown for the camera's own.
            if (cFocal.Value != shownFocal) data.AddData("fov", (decimal)FOV());
            data.AddData("upx", (decimal)upx);
            data.AddData("upy", (decimal)upy);
            data.AddData("upz", (decimal)upz);
        }


        
        #region public properties

        public float xyRatio { get; set; }
        #endregion
        public CameraCtrl()
        {
            InitializeComponent();
        }

        #region internal procedures

        private void UpdateSettings()
        {
            // A hidden panel is not refreshed, so its values may be stale until it becomes visible
            // again.
            if (ignoreEvents) return;
            if (!this.Visible) return;
            ignoreEvents = true;
            try
            {
                // Setting NumericUpDown.Value outside its Minimum–Maximum range throws, and the
                // catch below then drops the rest of the update, leaving some fields new and some
                // old.
                nXFrom.Value = (decimal)(float)Globals._fx;
                nYFrom.Value = (decimal)(float)Globals._fy;
                nZFrom.Value = (decimal)(float)Globals._fz;
                nXTo.Value = (decimal)(float)Globals._tx;
                nYTo.Value = (decimal)(float)Globals._ty;
                nZTo.Value = (decimal)(float)Globals._tz;
                upx = Globals._ux;
                upy = Globals._uy;
                upz = Globals._uz;
                // This stays the last step, because updateByFOV clears ignoreEvents itself when it
                // returns.
                updateByFOV(Globals._fov);
            }
            catch (Exception)
            {
                ignoreEvents = false;
                return;
            }
            ignoreEvents = false;
        }

        public bool ResetRoll()
        {
            // Always reports true; the return value carries no result from the host.
            cCameraRoll.setValue(0, true);
            return true;
        }

        private void updateByFOV(double FOV)
        {
            ignoreEvents = true;
            // Uses a focal length of half a 36 mm frame over tan(half the angle). For example, 60°
            // gives 18 / tan(30°) ≈ 31.18, which is rounded to 31; 90° gives 18.
            double flen = 18 / Math.Tan(FOV * 0.017453292519943295 * 0.5);
            const double maxlen = 300;
            // Very narrow angles would give huge lengths, so the length is capped at the slider's
            // maximum of 300.
            if (flen > maxlen) flen = maxlen;
            this.cFocal.setValue((int)(flen + 0.5), true);
            // Remembers the value derived from the host so SaveToXML can tell whether the user has
            // since changed it.
            shownFocal = cFocal.Value;
            ignoreEvents = false;
        }

        #endregion

        #region GUI events
        private void ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            switch (((Control)sender).Name)
            {
                case "nXFrom":
                case "nYFrom":
                case "nZFrom":
                case "nXTo":
                case "nYTo":
                case "nZTo":
                    // A failed host call returns before anything is saved or refreshed, so the XML
                    // keeps the last accepted camera.
                    if (!SetCameraParameters()) return;
                    break;
                case "cCameraRoll":
                    // Roll has its own host call; the position, target and focal-length cases all
                    // resend the whole camera.
                    if (!LWHelper.SVSetCameraRoll(CurrentRenderCtrl.m_rendersession.LW, (double)cCameraRoll.Value)) return;
                    break;
                case "cFocal":
                    if (!SetCameraParameters()) return;
                    break;
                default:
                    return;
            }
            // The camera's settings keep the edit, and the panel shows it from there on.
            new XML(CurrentRenderCtrl.m_rendersession.Root).SaveToXML(this);
            CurrentRenderCtrl.ShowCamera();
            CurrentRenderCtrl.RefreshRender(1, true);
        }

        private double MMtoFOV(double mm, double ratio)
        {
            // Inverse of updateByFOV: 18 mm gives 2·atan(1) = 90°. The larger axis is returned, the
            // 36 mm side, so a frame taller than wide gives the same 90°.
            double n = 2 * Math.Atan(36.0 / (2 * mm)) * 180 / Math.PI;
            double x, y;
            if (ratio > 1)
            {
                x = n;
                y = n / ratio;
            }
            else
            {
                x = n * ratio;
                y = n;
            }
            if (x > y) return x;
            return y;
        }

        #endregion

        public RenderWindow CurrentRenderCtrl { get; set; }

        private double FOV()
        {
            XMLAttributes x = new XMLAttributes(CurrentRenderCtrl.m_rendersession.Root.SelectSingleNode("frame"));
            // A frame node without resolution attributes gives a ratio of 1.
            decimal ratio = x.GetDecimal("resolutionx", 1) / x.GetDecimal("resolutiony", 1);
            return MMtoFOV((double)cFocal.Value, (double)ratio);
        }

        private bool SetCameraParameters()
        {
            // The field of view is recomputed from the focal slider and the frame's aspect ratio
            // on every call, together with the up vector cached by the last load or poll.
            bool retval = LWHelper.SVSetCameraParameters(CurrentRenderCtrl.m_rendersession.LW, (float)nXFrom.Value, (float)nYFrom.Value, (float)nZFrom.Value,
                (float)nXTo.Value, (float)nYTo.Value, (float)nZTo.Value, FOV(), upx, upy, upz);
            return retval;
        }

        private void updatetimer_Tick(object sender, EventArgs e)
        {
            UpdateSettings();
        }

        private void CameraCtrl_VisibleChanged(object sender, EventArgs e)
        {
        }

        private float upx, upy, upz;
        /// <summary>
        /// Holds the focal value last derived from the host's field of view.
        /// </summary>
        private decimal shownFocal;

        

        private volatile bool ignoreEvents;

        private void CameraCtrl_Load(object sender, EventArgs e)
        {
            // Polling starts only once the control loads, so no values are read from Globals
            // before then.
            updatetimer.Enabled = true;
        }
    }
}
