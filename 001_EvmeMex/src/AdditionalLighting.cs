/*
 * Edits two optional extra lights, a camera light and an ambient light, and keeps their settings
 * in step with the render's XML. LoadFromXML fills the controls from stored attributes with
 * ignoreEvents set, so the shared ValueChanged handler does not write back while loading.
 * SaveToXML writes the same six keys back. Each user change goes through ValueChanged, which first
 * saves the whole control to the render root. It then enables or disables the matching controls,
 * pushes a colour to the renderer, or raises Lights_CheckedChanged so a listening parent learns
 * that a light was toggled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace EvmeMex
{
    public partial class AdditionalLighting : UserControl, IXmlControl
    {
        //setup our lights checked changed event handler
        System.EventHandler lightsChangedHandler;

        /// <summary>
        /// Set during LoadFromXML so that control changes made while loading skip ValueChanged's
        /// save and renderer calls.
        /// </summary>
        bool ignoreEvents = false;

        public string XmlID { get; set; }
        public Boolean CameraChecked
        {
            get { return this.chkCamera.Checked; }
        }
        public Boolean AmbientChecked
        {
            get { return this.chkAmbient.Checked; }
        }

        public AdditionalLighting()
        {
            InitializeComponent();
        }

        #region IXmlControl
        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            LWXml.LoadControlFromAttribute(this.chkCamera, "usecamera", data);
            LWXml.LoadControlFromAttribute(this.xpCameraColour, "cameracolour", data);
            LWXml.LoadControlFromAttribute(this.cCameraPower, "camerapower", data);
            LWXml.LoadControlFromAttribute(this.chkAmbient, "useambient", data);
            LWXml.LoadControlFromAttribute(this.xpAmbientColour, "ambientcolour", data);
            LWXml.LoadControlFromAttribute(this.cAmbientPower, "ambientpower", data);

            // Loaded check states have to drive the enabled state here, because the CheckedChanged
            // handler returns early while ignoreEvents is set.
            this.cCameraPower.Enabled = this.chkCamera.Checked;
            this.xpCameraColour.Enabled = this.chkCamera.Checked;
            this.lblCameraPower.Enabled = this.chkCamera.Checked;

            this.cAmbientPower.Enabled = this.chkAmbient.Checked;
            this.xpAmbientColour.Enabled = this.chkAmbient.Checked;
            this.lblAmbientPower.Enabled = this.chkAmbient.Checked;

            //validate the controls values
            if (this.cCameraPower.Value < this.cCameraPower.Min || this.cCameraPower.Value > this.cCameraPower.Max)
                this.cCameraPower.setValue(this.cCameraPower.Min, ignoreEvents);

            // An out-of-range power, such as a stored value above Max, falls back to Min.
            // ignoreEvents is still true at this point, so true is what setValue receives as its
            // second argument.
            if (this.cAmbientPower.Value < this.cAmbientPower.Min || this.cAmbientPower.Value > this.cAmbientPower.Max)
                this.cAmbientPower.setValue(this.cAmbientPower.Min, ignoreEvents);

            ignoreEvents = false;
        }

        /// <summary>
        /// Writes the same keys that LoadFromXML reads, so a save followed by a load restores all
        /// six settings. Colours are stored as the pickers' getColour results.
        /// </summary>
        public void SaveToXML(XMLData data)
        {
            data.AddData("usecamera", this.chkCamera.Checked);
            data.AddData("cameracolour", this.xpCameraColour.getColour());
            data.AddData("camerapower", this.cCameraPower.Value);
            data.AddData("useambient", this.chkAmbient.Checked);
            data.AddData("ambientcolour", this.xpAmbientColour.getColour());
            data.AddData("ambientpower", this.cAmbientPower.Value);
        }
        #endregion

        //add lights check changed/update event handling

        //parent listens to our lights checked changed event       
        public event System.EventHandler Lights_CheckedChanged
        {
            // Adds the handler with a compare-and-swap loop. It combines the current list with the
            // new handler and retries whenever lightsChangedHandler was replaced between the read
            // and the exchange.
            add
            {
                System.EventHandler handler = lightsChangedHandler;
                System.EventHandler wOld;
                do
                {
                    wOld = handler;
                    System.EventHandler wNew =
                        (System.EventHandler)System.Delegate.Combine(wOld, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref lightsChangedHandler, wNew, wOld);
                }
                while (handler != wOld);
            }
            // Uses the same loop for removal. Removing a handler that is not in the list yields
            // the same list, so the exchange succeeds on its first pass.
            remove
            {
                System.EventHandler handler = lightsChangedHandler;
                System.EventHandler wOld;
                do
                {
                    wOld = handler;
                    System.EventHandler wNew =
                        (System.EventHandler)System.Delegate.Remove(wOld, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref lightsChangedHandler, wNew, wOld);
                }
                while (handler != wOld);
            }
        }

        //our event callback
        private void LightsEventCallback()
        {
            // With no subscribers the delegate is null, so nothing is raised.
            if (lightsChangedHandler == null)
                return;

            lightsChangedHandler(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Handles changes from every check box, colour picker and slider. The sender's Name
        /// decides what happens after the save.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
                return;

            //update Xml and refresh render
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            // Saving before the switch means every change reaches the render XML, including the
            // power sliders, whose cases do nothing more.
            xml.SaveToXML(this);

            switch (((Control)sender).Name)
            {
                case "chkCamera":
                    {
                        this.cCameraPower.Enabled = this.chkCamera.Checked;
                        this.xpCameraColour.Enabled = this.chkCamera.Checked;
                        this.lblCameraPower.Enabled = this.chkCamera.Checked;

                        // Only the two check boxes raise Lights_CheckedChanged, and only after
                        // their dependent controls have been enabled or disabled.
                        LightsEventCallback();
                        break;
                    }
                case "xpCameraColour":
                    {
                        Color c = this.xpCameraColour.getColour();
                        // Colour channels are bytes from 0 to 255; dividing by 255f maps them to
                        // 0–1, so R=128 gives about 0.502.
                        float R = (float)c.R / 255f;
                        float G = (float)c.G / 255f;
                        float B = (float)c.B / 255f;
                        LWHelper.SVSetLightEyeColor(Globals.FindLSParent(this).Render.LW, R, G, B);

                        //refresh render
                        Globals.RefreshRender(this, 1, true);
                        break;
                    }
                // A power change is only saved to the XML above; no renderer call or refresh is
                // made for it.
                case "cCameraPower":
                    {
                        break;
                    }
                case "chkAmbient":
                    {
                        this.cAmbientPower.Enabled = this.chkAmbient.Checked;
                        this.xpAmbientColour.Enabled = this.chkAmbient.Checked;
                        this.lblAmbientPower.Enabled = this.chkAmbient.Checked;

                        LightsEventCallback();
                        break;
                    }
                case "xpAmbientColour":
                    {
                        Color c = this.xpAmbientColour.getColour();
                        float R = (float)c.R / 255f;
                        float G = (float)c.G / 255f;
                        float B = (float)c.B / 255f;
                        LWHelper.SVSetLightAmbientColor(Globals.FindLSParent(this).Render.LW, R, G, B);

                        //refresh render
                        Globals.RefreshRender(this, 1, true);
                        break;
                    }
                case "cAmbientPower":
                    {
                        break;
                    }
            }
        }
    }
}
