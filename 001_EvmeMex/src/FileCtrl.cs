/*
 * Lets the user pick one output image format from seven check boxes that behave like radio
 * buttons, along with a layer style and TIFF or TGA options, and keeps these settings in XML.
 * SetCheckBoxes is where the one-checked-box rule is enforced and the matching option list is
 * enabled. Value_Changed handles every change from these controls, sending check box changes
 * through SetCheckBoxes, and then saves. The ignoreEvents flag keeps the Checked changes made by
 * the code itself from re-entering Value_Changed, and ignoreSave stops a load from writing back
 * unless the loaded data had to be corrected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class FileCtrl : UserControl, IXmlControl, ThumbnailPanelHostHost
    {
        public FileCtrl()
        {
            InitializeComponent();
            // The list must exist before SetCheckBoxes runs, because it loops over it; the call
            // with no argument then selects the TIFF default.
            CheckBoxInitialize();
            SetCheckBoxes();
        }

        private void CheckBoxInitialize()
        {
            checkBoxesList = new List<CheckBox>();
            checkBoxesList.Add(this.chEpix);
            checkBoxesList.Add(this.chJPG);
            checkBoxesList.Add(this.chPNG);
            checkBoxesList.Add(this.chPostscript);
            checkBoxesList.Add(this.chTGA);
            checkBoxesList.Add(this.chTIFF);
            checkBoxesList.Add(this.chBMP);

        }

        /// <summary>
        /// Holds all seven format check boxes so SetCheckBoxes can clear them together; the layer
        /// style and option combo boxes are not in it.
        /// </summary>
        List<CheckBox> checkBoxesList;
        bool ignoreEvents = false;
        bool ignoreSave = false;

        /// <summary>
        /// Clears every box, then checks only the given one and enables just its option list,
        /// leaving exactly one box checked. With null it falls back to TIFF with index 1 selected,
        /// the second of the two items the designer adds. Setting Checked and SelectedIndex here
        /// raises Value_Changed, which ignoreEvents turns into a no-op until the end.
        /// </summary>
        private void SetCheckBoxes(CheckBox checkbox = null)
        {
            ignoreEvents = true;
            foreach (CheckBox cb in checkBoxesList)
            {
                cb.Checked = false;
            }
            if (checkbox != null)
            {
                checkbox.Checked = true;

                if (checkbox.Name== "chTIFF")
                {
                    this.cmbTIFF.Enabled = true;
                    this.cmbTGA.Enabled = false;
                }        
                else if (checkbox.Name== "chTGA")
                {
                    this.cmbTGA.Enabled = true;
                    this.cmbTIFF.Enabled = false;
                }
                else
                {
                    this.cmbTIFF.Enabled = false;
                    this.cmbTGA.Enabled = false;
                }
                
            }
            else
            {
                this.chTIFF.Checked = true;
                this.cmbTIFF.Enabled = true;
                this.cmbTIFF.SelectedIndex = 1;
                this.cmbTGA.Enabled = false;
            }
            ignoreEvents = false;
        }

        #region IXmlControl Members

        public ThumbnailPanelHost GetCurrentPanel()
        {
            return null;
        }

        public string XmlID
        {
            get
            {
                return "\\file";
            }
        }

        /// <summary>
        /// Loads every control with both flags set, so the loaded values neither trigger the
        /// one-box rule nor cause a save. If more than one format came in, for example tiff and png
        /// both true, it resets to the TIFF default and saves that correction at once; if none came
        /// in, the boxes stay unchecked.
        /// </summary>
        public void LoadFromXML(XMLData data)
        {
            ignoreSave = true;
            ignoreEvents = true;
            LWXml.LoadControlFromAttribute(this.cmbLayerStyle, "layerstyle", data);
            LWXml.LoadControlFromAttribute(this.cmbTIFF, "tifftype", data);
            LWXml.LoadControlFromAttribute(this.cmbTGA, "tgatype", data);
            LWXml.LoadControlFromAttribute(this.chTGA, "tga", data);
            LWXml.LoadControlFromAttribute(this.chBMP, "bmp", data);
            LWXml.LoadControlFromAttribute(this.chJPG, "jpg", data);
            LWXml.LoadControlFromAttribute(this.chTIFF, "tiff", data);
            LWXml.LoadControlFromAttribute(this.chPNG, "png", data);
            LWXml.LoadControlFromAttribute(this.chPostscript, "postscript", data);
            LWXml.LoadControlFromAttribute(this.chEpix, "epix", data);
            int checknum = 0;
            foreach (var item in checkBoxesList)
            {
                if (item.Checked)
                {
                    checknum++;
                }
            }
            if (checknum > 1)
            {
                SetCheckBoxes(null);
                var xml = new XML(Globals.FindLSParent(this).Render.Root);
                xml.SaveToXML(this);
            }
            // The option lists follow the loaded formats.
            this.cmbTIFF.Enabled = this.chTIFF.Checked;
            this.cmbTGA.Enabled = this.chTGA.Checked;
            ignoreSave = false;
            ignoreEvents = false;
        }

        /// <summary>
        /// Writes the same attribute names that LoadFromXML reads; combo selections are stored as
        /// decimal indices, so an empty selection is written as -1.
        /// </summary>
        public void SaveToXML(XMLData data)
        {
            data.AddData("layerstyle",(decimal)this.cmbLayerStyle.SelectedIndex);
            data.AddData("jpg", chJPG.Checked);
            data.AddData("tiff", chTIFF.Checked);
            data.AddData("tga", chTGA.Checked);
            data.AddData("bmp", chBMP.Checked);
            data.AddData("png", chPNG.Checked);
            data.AddData("postscript", chPostscript.Checked);
            data.AddData("epix", chEpix.Checked);
            data.AddData("tifftype",(decimal)cmbTIFF.SelectedIndex);          
            data.AddData("tgatype", (decimal)cmbTGA.SelectedIndex);
        }

        /// <summary>
        /// SetCheckBoxes re-checks the sender, so clicking the checked box to clear it leaves it
        /// checked and one format always stays selected. Combo box changes skip that step and only
        /// trigger the save.
        /// </summary>
        private void Value_Changed(object sender, EventArgs e)
        {
            if (ignoreEvents)
            {
                return;
            }
            if (sender is CheckBox)
            {
                SetCheckBoxes((CheckBox)sender);
            }
            switch(((Control)sender).Name)
            {
                case "chTIFF":
                    this.cmbTIFF.Enabled = this.chTIFF.Checked;
                    break;
                case "chTGA":
                    this.cmbTGA.Enabled = this.chTGA.Checked;
                    break;
            }
            if (!ignoreSave)
            {
                var xml = new XML(Globals.FindLSParent(this).Render.Root);
                xml.SaveToXML(this);
            }
                        
        }

        #endregion

        #region IXmlControl Members


        public event EventHandler TabSelectedIndexChanged;

        public void FireTabChanged()
        {
            if (TabSelectedIndexChanged != null)
            {
                TabChangedEvent e = new TabChangedEvent(null);
                TabSelectedIndexChanged(this, e);
            }
        }

        #endregion
    }
}
