namespace EvmeMex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class BackgroundHorizon : UserControl, ThumbnailPanelHost, IXmlControl
    {      
        /// <summary>
        /// Preset index, saved as "index" and pushed into TParent.SelectedIndex on load.
        /// </summary>
        private int m_index;

        // this bool is used to check if the changes to the various controls came from the program or the user
        // the program disables the events so it won't overwrite the xml file while applying values to the controls        
        private bool ignoreEvents;

        /// <summary>
        /// Standard initialization.
        /// </summary>
        public BackgroundHorizon()
        {
            this.InitializeComponent();
            this.ignoreEvents = false;
        }

        public string XmlID
        {
            get;
            set;
        }

        /// <summary>
        /// Load all of our controls with the info from an XMLData object.
        /// </summary>
        /// <param name="data">The XMLData to read the information from.</param>
        public void LoadFromXML(XMLData data)
        {
            // Set first so the colour and slider assignments below are not treated as user edits
            // that push to the engine and re-save XML.
            this.ignoreEvents = true;
            
            // A key absent from the data yields null and leaves that picker showing its current
            // colour.
            Color? loadColor = data.GetDataAsColor("colsky");
            if (loadColor != null)
                this.xcpCSky.setColour(loadColor.Value, false);

            loadColor = data.GetDataAsColor("colhorizonground");
            if (loadColor != null)
                this.xcpCHorizonGround.setColour(loadColor.Value, false);

            loadColor = data.GetDataAsColor("colground");
            if (loadColor != null)
                this.xcpCGround.setColour(loadColor.Value, false);

            loadColor = data.GetDataAsColor("colhorizonsky");
            if (loadColor != null)
                this.xcpCHorizonSky.setColour(loadColor.Value, false);

            // load in the sliders
            string strHardness = data.GetData("horizonblend");
            if (strHardness != null)
            {

                decimal decHardness = 0;
                // Parsed with the invariant culture, so "." is the decimal separator whatever the
                // user's locale.
                if (decimal.TryParse(strHardness, 
                                     System.Globalization.NumberStyles.Any,
                                     System.Globalization.CultureInfo.InvariantCulture, 
                                     out decHardness))
                    this.cscHorizonBlend.setValue(decHardness, true);
            }

            loadColor = data.GetDataAsColor("colreflsky");
            if (loadColor != null)
                this.xcpRSky.setColour(loadColor.Value, false);

            loadColor = data.GetDataAsColor("colreflhorizonground");
            if (loadColor != null)
                this.xcpRHorizonGround.setColour(loadColor.Value, false);

            loadColor = data.GetDataAsColor("colreflground");
            if (loadColor != null)
                this.xcpRGround.setColour(loadColor.Value, false);

            loadColor = data.GetDataAsColor("colreflhorizonsky");
            if (loadColor != null)
                this.xcpRHorizonSky.setColour(loadColor.Value, false);

            // A missing name shows "Unknown"; a missing index selects preset 0.
            this.txtName.Text = data.GetData2("name", "Unknown");
            this.m_index = data.GetDataAsInt2("index", 0);            
            // TParent is used without a null check, so it must be set before loading.
            this.TParent.SelectedIndex = this.m_index;            
            this.ignoreEvents = false;
        }

        /// <summary>
        /// Save our control's data into an XMLData object.
        /// </summary>
        /// <param name="data">The XMLData object to write our information into.</param>
        public void SaveToXML(XMLData data)
        {            
            // Keys must match those read in LoadFromXML exactly, or a saved value will not load
            // back.
            data.AddData("colsky", xcpCSky.getColour());
            data.AddData("colhorizonground", xcpCHorizonGround.getColour());
            data.AddData("colground", xcpCGround.getColour());
            data.AddData("colhorizonsky", xcpCHorizonSky.getColour());
            data.AddData("horizonblend", cscHorizonBlend.Value);

            data.AddData("colreflsky", xcpRSky.getColour());
            data.AddData("colreflhorizonground", xcpRHorizonGround.getColour());
            data.AddData("colreflground", xcpRGround.getColour());
            data.AddData("colreflhorizonsky", xcpRHorizonSky.getColour());

            // Stored as a decimal; LoadFromXML reads it back as an int.
            data.AddData("index", (decimal)m_index);
            data.AddData("name", txtName.Text);
        }

        ////////////////////////////////////////////////////////////////////////////////
        //--------------------------- Host Thumbnail Panel ---------------------------//
        ////////////////////////////////////////////////////////////////////////////////
        public ThumbnailPanel TParent { get; set; }
        /// <summary>
        /// Fixed folder name this host reports to the thumbnail panel.
        /// </summary>
        public string ThumbnailFolderName
        {
            get { return "backgroundhorizon"; }
        }

        /// <summary>
        /// Applies preset index: loads it into the controls, writes the controls to the render XML,
        /// pushes the background to the engine, then queues a render.
        /// </summary>
        public void apply(int index)
        {          
            this.m_index = index;

            // temporarily suspend our events
            this.ignoreEvents = true;

            // lets load the file in
            Globals.DefaultXML.LoadFromXML(this, index);
                                                                           
            // lets update our xml file to matched the just loaded data
            XML data = new XML(Globals.FindLSParent(this).Render.Root);
            // Saved before LoadBG, so the XML holds the preset even when the engine update fails
            // and no render is queued.
            data.SaveToXML(this);
                        
            // apply the loaded bg values to the engine
            bool updated = Globals.FindLSParent(this).Render.LoadBG();
            if (updated == false)
            {
                this.ignoreEvents = false;
                return;
            }
                                                 
            // now that we are done, queue up a render to view it
            Globals.RefreshRender(this, 0, true);                    
            this.ignoreEvents = false;                        
        }      

        /// <summary>
        /// Shared handler for all eight pickers.
        /// </summary>
        private void ColourPicker_ColourChanged(object sender, EventArgs e)
        {
            if (this.ignoreEvents == true)
                return;    // events are to be ignored           

            // we found the colorpicker, send it's new color values to the engine        
            if (this.SendColorPickerInfoToEngine((xmlcolorpicker2)sender) == false)
                return;

            // Any manual edit replaces the preset name with the custom-setting label, which is
            // then saved.
            this.txtName.Text = strings.CUSTOMSETTING;

            // its a fresh and new value so we must store it
            XML data = new XML(Globals.FindLSParent(this).Render.Root);
            data.SaveToXML(this);

            // now that we are done, we can queue up a render
            Globals.RefreshRender(this, 1, true);                        
        }

        // we want to avoid repeated code so we send the color picker vals through a general method
        // rather than doing 8 different methods with the same code except sending it to a different lw engine method
        private bool SendColorPickerInfoToEngine(xmlcolorpicker2 xcp)
        {
            // Matched by control Name. An unknown name returns false, so nothing is saved or
            // rendered.
            switch (xcp.Name)
            {
                case "xcpCSky":
                    this.SetColourPickerVals(this.xcpCSky, this.SetColorSky);
                    break;
                case "xcpCHorizonGround":
                    this.SetColourPickerVals(this.xcpCHorizonGround, this.SetColorHorizonGround);
                    break;
                case "xcpCGround":
                    this.SetColourPickerVals(this.xcpCGround, this.SetColorGround);
                    break;
                case "xcpCHorizonSky":
                    this.SetColourPickerVals(this.xcpCHorizonSky, this.SetColorHorizonSky);
                    break;
                // The xcpR pickers go to the engine's Refl setters and are saved under the colrefl
                // keys.
                case "xcpRSky":
                    this.SetColourPickerVals(this.xcpRSky, this.SetRefractionSky);
                    break;
                case "xcpRHorizonGround":
                    this.SetColourPickerVals(this.xcpRHorizonGround, this.SetRefractionHorizonGround);
                    break;
                case "xcpRGround":
                    this.SetColourPickerVals(this.xcpRGround, this.SetRefractionGround);
                    break;
                case "xcpRHorizonSky":
                    this.SetColourPickerVals(this.xcpRHorizonSky, this.SetRefractionHorizonSky);
                    break;
                default:
                    return false;
            }
            // True only means a picker matched; the colour setters return nothing to check.
            return true;
        }
       
        private void cscHorizonBlend_valueChanged(object sender, EventArgs e)
        {
            if (this.ignoreEvents == true)
                return;    // events are to be ignored            
            // The slider's decimal is sent as a float, e.g. 37.5 becomes 37.5f. A rejected value
            // returns before the save and render.
            if (this.SetHorizonBlend((float)(float)this.cscHorizonBlend.Value) == false)
                return;
            
            // its a fresh and new value so we must store it
            XML data = new XML(Globals.FindLSParent(this).Render.Root);
            data.SaveToXML(this);

            // now that we are done, we can queue up a render
            Globals.RefreshRender(this, 1, true);
        }

        #region Private Methods

        private delegate void GetColorDel(out float r, out float g, out float b);

        // we want to make sure we can grab say LW colors given a certain LW color method
        private void UpdateColourPickerVals(xmlcolorpicker2 cp, GetColorDel cMethod)
        {
            // lets get the default background color values
            float r = 0f, g = 0f, b = 0f;
            cMethod(out r, out g, out b);
            // and update our color swatch with those values
            Color loadColor = Color.FromArgb((int)(r * 255d),
                                             (int)(g * 255d),
                                             (int)(b * 255d));
            cp.setColour(loadColor, false);            
        }

        private delegate void SetColorDel(float r, float g, float b);

        private void SetColourPickerVals(xmlcolorpicker2 cp, SetColorDel cMethod)
        {
            // lets get the new background color values
            Color loadColor = cp.getColour();
            // Scales 0..255 to 0..1, e.g. 51 becomes 0.2; alpha is ignored.
            float r = (loadColor.R / 255.0f);
            float g = (loadColor.G / 255.0f);
            float b = (loadColor.B / 255.0f);
            // and update lightwave with the new color
            cMethod(r, g, b);
        }

        // send those values to our lightwave interface dll, it'll take care of the rest
        private void SetColorSky(float r, float g, float b)
        {            
            LWHelper.SVSetBGHorSky(Globals.FindLSParent(this).Render.LW, r, g, b);
        }

        private void SetColorHorizonGround(float r, float g, float b)
        {
            LWHelper.SVSetBGHorHorizonGround(Globals.FindLSParent(this).Render.LW, r, g, b);
        }

        private void SetColorHorizonSky(float r, float g, float b)
        {
            LWHelper.SVSetBGHorHorizonSky(Globals.FindLSParent(this).Render.LW, r, g, b);
        }

        private void SetColorGround(float r, float g, float b)
        {
            LWHelper.SVSetBGHorGround(Globals.FindLSParent(this).Render.LW, r, g, b);
        }            

        private void SetRefractionSky(float r, float g, float b)
        {
            LWHelper.SVSetBGHorSkyRefl(Globals.FindLSParent(this).Render.LW, r, g, b);
        }

        private void SetRefractionGround(float r, float g, float b)
        {
            LWHelper.SVSetBGHorGroundRefl(Globals.FindLSParent(this).Render.LW, r, g, b);
        }

        private void SetRefractionHorizonGround(float r, float g, float b)
        {
            LWHelper.SVSetBGHorHorizonGroundRefl(Globals.FindLSParent(this).Render.LW, r, g, b);
        }

        private void SetRefractionHorizonSky(float r, float g, float b)
        {
            LWHelper.SVSetBGHorHorizonSkyRefl(Globals.FindLSParent(this).Render.LW, r, g, b);
        }

        /// <summary>
        /// The engine's result decides whether the caller saves and renders.
        /// </summary>
        private bool SetHorizonBlend(float blend)
        {
            bool returnVal = LWHelper.SVSetBGHorHorizonBlend(Globals.FindLSParent(this).Render.LW, blend);
            return returnVal;
        }         

        #endregion             
    }
}
