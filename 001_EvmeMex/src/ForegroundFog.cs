/*
 * Edits one fog foreground setup: colour, distance, maximum density, ignore-background flag, plus
 * a read-only preset name and index. A user edit goes through ValueChanged, which pushes that one
 * setting to LW, renames the setup to the custom label, saves to the render XML and refreshes.
 * apply(index) loads a default preset into the controls, saves it to the render XML, then has the
 * render reload the foreground from that XML. ignoreEvents keeps control updates made while
 * loading from echoing back to LW.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvmeMex
{
	/// <summary>
	/// Atmosphere distance.
	/// </summary>
	public class ForegroundFog : UserControl, ThumbnailPanelHost, IXmlControl
	{
		#region Implementation of IXML

		public string XmlID { get; set; }

		/// <summary>
		/// Only keys present in the data overwrite a control; colour, distance, density and flag
		/// stay as they were when absent. A missing name becomes "Unknown" and a missing index
		/// becomes 0. The events raised by these control updates are swallowed by ignoreEvents.
		/// </summary>
		public void LoadFromXML(XMLData data)
		{
			ignoreEvents = true;
			Color? colour = data.GetDataAsColor("fogcolour");
			if (colour != null)
			{
				this.cpFogColour.setColour((Color)colour, false);
			}
			txtName.Text = data.GetData2("name", "Unknown");
			m_index = data.GetDataAsInt2("index", 0);

			TParent.SelectedIndex = m_index;

			int? alpha = data.GetDataAsInt("fogdist");
			if (alpha != null)
			{
				this.iFogDistance.setValue((decimal)alpha, true);
			}

			decimal? maxdensity = data.GetDataAsDecimal("maxdensity");
			if (maxdensity != null)
			{
				this.csMaxDensity.setValue((decimal)maxdensity, true);
			}

			bool? fogignorebackground = data.GetDataAsBool("fogignorebackground");
			if (fogignorebackground != null)
			{
				this.cbIgnoreBackground.Checked = (bool)fogignorebackground;
			}
			ignoreEvents = false;
		}

		/// <summary>
		/// The keys written here are the ones LoadFromXML reads, so renaming a key on one side
		/// breaks the round trip.
		/// </summary>
		public void SaveToXML(XMLData data)
		{
			data.AddData("fogcolour", this.cpFogColour.getColour());
            data.AddData("fogdist", iFogDistance.Value);
            data.AddData("maxdensity", csMaxDensity.Value);
			data.AddData("fogignorebackground", cbIgnoreBackground.Checked);
			data.AddData("index", m_index);
			data.AddData("name", txtName.Text);
		}

		#endregion Implementation of IXML


		#region Implementation of Thumbnail

		public ThumbnailPanel TParent { get; set; }

		public string
			ThumbnailFolderName { get { return "foregroundfog"; } }

        #endregion

		/// <summary>
		/// Index of the default preset last applied or loaded; saved under "index" and pushed to
		/// TParent on load.
		/// </summary>
		private int m_index;
		private bool ignoreEvents;

		# region Initialisation
		
		public ForegroundFog()
		{
			InitializeComponent();
		}

		private void ValueChanged(object sender, EventArgs e)
		{
            if (ignoreEvents) { return; }

			// Dispatches on the sender's Name string, so renaming a control in the designer
			// silently stops its updates. An unknown sender returns before the rename and save.
			switch (((Control)sender).Name)
			{
				case "iFogDistance":
                    LWHelper.SVSetFGFogDistance(Globals.FindLSParent(this).Render.LW, (float)iFogDistance.Value);
					break;
				case "csMaxDensity":
                    LWHelper.SVSetFGFogMaxDensity(Globals.FindLSParent(this).Render.LW, (float)csMaxDensity.Value);
					break;
				case "cpFogColour":
					// LW takes colour channels as 0–1 floats; for example, R = 128 gives 128 / 255
					// ≈ 0.502.
					float r = this.cpFogColour.getColour().R / 255f;
					float g = this.cpFogColour.getColour().G / 255f;
					float b = this.cpFogColour.getColour().B / 255f;
                    LWHelper.SVSetFGFogColor(Globals.FindLSParent(this).Render.LW, r, g, b);
					break;
				case "cbIgnoreBackground":
					LWHelper.SVSetFGFogIgnoreBG(Globals.FindLSParent(this).Render.LW, this.cbIgnoreBackground.Checked);
					break;
				default:
					return;
			}

			// Reset name to custom setting.
            txtName.Text = strings.CUSTOMSETTING;

            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);

			Globals.RefreshRender(this, 1, true);
		}

		#endregion

		/// <summary>
		/// Events stay off while the defaults are loaded, so the preset is not reported back as a
		/// custom edit. The save puts the preset into the render XML that LoadFG reads. If LoadFG
		/// reports failure, the method returns before refreshing.
		/// </summary>
		public void apply(int index)
		{
			m_index = index;
            ignoreEvents = true;
            // We load the default settings and apply it to the fog controller
            Globals.DefaultXML.LoadFromXML(this, index);

            XML settingsxml = new XML(Globals.FindLSParent(this).Render.Root);
            settingsxml.SaveToXML(this);

            bool success = Globals.FindLSParent(this).Render.LoadFG();
            if (!success) { return; }
            
			// Since we have save the fog settings to the render xml, we now load
			// it from the render settings, so the lightwave settings are updated
			// rather than the default values.
			// Even if it somehow failed, it is currently not a fatal error.
			Globals.RefreshRender(this, 0, true);
			ignoreEvents = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForegroundFog));
            this.cbIgnoreBackground = new System.Windows.Forms.CheckBox();
            this.lblMaxDensity = new System.Windows.Forms.Label();
            this.lblDist = new System.Windows.Forms.Label();
            this.cpFogColour = new EvmeMex.xmlcolorpicker2();
            this.csMaxDensity = new EvmeMex.CustomSliderControl();
            this.iFogDistance = new EvmeMex.InfiniteSliderControl();
            this.txtName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cbIgnoreBackground
            // 
            resources.ApplyResources(this.cbIgnoreBackground, "cbIgnoreBackground");
            this.cbIgnoreBackground.Name = "cbIgnoreBackground";
            this.cbIgnoreBackground.UseVisualStyleBackColor = true;
            this.cbIgnoreBackground.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblMaxDensity
            // 
            resources.ApplyResources(this.lblMaxDensity, "lblMaxDensity");
            this.lblMaxDensity.Name = "lblMaxDensity";
            // 
            // lblDist
            // 
            resources.ApplyResources(this.lblDist, "lblDist");
            this.lblDist.Name = "lblDist";
            // 
            // cpFogColour
            // 
            resources.ApplyResources(this.cpFogColour, "cpFogColour");
            this.cpFogColour.Description = "Fog Colour";
            this.cpFogColour.Name = "cpFogColour";
            this.cpFogColour.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // csMaxDensity
            // 
            resources.ApplyResources(this.csMaxDensity, "csMaxDensity");
            this.csMaxDensity.decimalPlaces = 2;
            this.csMaxDensity.InstantChange = false;
            this.csMaxDensity.Max = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.csMaxDensity.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.csMaxDensity.Name = "csMaxDensity";
            this.csMaxDensity.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.csMaxDensity.UpdateInterval = 500;
            this.csMaxDensity.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // iFogDistance
            // 
            this.iFogDistance.decimalPlaces = 0;
            this.iFogDistance.IncreaseMultiplier = 100F;
            this.iFogDistance.InstantChange = false;
            resources.ApplyResources(this.iFogDistance, "iFogDistance");
            this.iFogDistance.Name = "iFogDistance";
            this.iFogDistance.UpdateInterval = 500;
            this.iFogDistance.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            // 
            // ForegroundFog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cpFogColour);
            this.Controls.Add(this.csMaxDensity);
            this.Controls.Add(this.iFogDistance);
            this.Controls.Add(this.cbIgnoreBackground);
            this.Controls.Add(this.lblMaxDensity);
            this.Controls.Add(this.lblDist);
            this.Name = "ForegroundFog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox cbIgnoreBackground;
        private System.Windows.Forms.Label lblMaxDensity;
        private System.Windows.Forms.Label lblDist;
        private InfiniteSliderControl iFogDistance;
        private CustomSliderControl csMaxDensity;
        private xmlcolorpicker2 cpFogColour;
        private System.Windows.Forms.TextBox txtName;
    }
}
