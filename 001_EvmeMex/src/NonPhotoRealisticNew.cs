/*
 * Shows one panel per non-photorealistic style, chosen from a drop-down list. A selection change
 * hides all panels, shows the matching one, raises TabSelectedIndexChanged when that panel is a
 * ThumbnailPanelHost, and saves the index into the parent's render XML. Panels are found by
 * casting the list index to NonPhotoRealisticStyle, so the enum, the caption order in the
 * constructor and the switch in GetForegroundStyleCtl must stay aligned. Without the advanced
 * licence only a notice control is shown, and loading and selection changes do nothing.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
	public partial class NonPhotoRealisticNew : UserControl, IXmlControl
	{
		/// <summary>
		/// Each ordinal equals a list index, from Cartoon at 0 to HiddenLines at 13.
		/// </summary>
		public enum NonPhotoRealisticStyle
		{
			Cartoon,
			WaterColour,
			Contour,
			HandDrawn,
			Hatch,
			InkPaint,
			LinesFillAndColour,
			LinesAndShadows,
			Mosaic,
			OilPaint,
			RoughPencil,
			SoftPencil,
			Stipple,
			HiddenLines
		}

		public NonPhotoRealisticStyle CurrStyle;
		private int lwindex;
		/// <summary>
		/// Starts true so selection changes are ignored until LoadFromXML has applied the stored
		/// index.
		/// </summary>
		private bool ignoreEvents = true;

		public NonPhotoRealisticNew()
		{
			InitializeComponent();

			// Captions must follow NonPhotoRealisticStyle order, because the selected index is
			// cast straight to that enum.
			cmbStyles.Items.AddRange( new string[]{
			                         		strings.NPR_CARTOON,
			                         		strings.NPR_COLORWASH,
			                         		strings.NPR_CONTOUR,
			                         		strings.NPR_HANDDRAWN,
			                         		strings.NPR_HATCH,
			                         		strings.NPR_INKPRINT,
			                         		strings.NPR_LINESCOLOR,
			                         		strings.NPR_LINESSHADOWS,
			                         		strings.NPR_MOSAIC,
			                         		strings.NPR_OILPAINT,
			                         		strings.NPR_ROUGHPENCIL,
			                         		strings.NPR_SOFTPENCIL,
			                         		strings.NPR_STIPPLE,
			                         		strings.NPR_HIDDENLINES
			                         	});

			if (!Globals.ADV_LICENSE)
			{
				HideAllControls();
				noAdvRender.Visible = true;
			}
		}

		#region IXmlControl Members

		public string XmlID
		{
			get { return @"\style\nonphotorealistic"; }
		}

		public void LoadFromXML(XMLData data)
		{
			if (!Globals.ADV_LICENSE)
				return;

			// Keeps the selection handler from writing straight back to the render XML while the
			// stored index is applied.
			ignoreEvents = true;
			LWXml.LoadControlFromAttribute(cmbStyles, "index", data);
			int lwtype = data.GetDataAsInt2("lwtype", 0);
			lwindex = lwtype;
			ignoreEvents = false;
		}

		public void SaveToXML(XMLData data)
		{
			data.AddData("index", (decimal)cmbStyles.SelectedIndex);
			data.AddData("lwtype", (decimal)cmbStyles.SelectedIndex);
		}

		#endregion

		#region FUNCTIONS

		private void cmbStyles_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!Globals.ADV_LICENSE)
				return;

			if (ignoreEvents)
				return;

			// Panels are switched before saving, so the shown panel matches the index written out.
			FireTabIndexChanged();
			XML xmlwriter = new XML(Globals.FindLSParent(this).Render.Root);
			xmlwriter.SaveToXML(this);
		}

		public void FireTabIndexChanged()
		{
		    // Null only for an index above 13, since -1 falls back to Cartoon; visibility is then
		    // left as it is.
		    if (GetForegroundStyleCtl() == null)
		        return;

			HideAllControls();
			GetForegroundStyleCtl().Visible = true;

			if (TabSelectedIndexChanged != null && GetForegroundStyleCtl() is ThumbnailPanelHost)
			{
                TabChangedEvent e = new TabChangedEvent((ThumbnailPanelHost)GetForegroundStyleCtl());
				TabSelectedIndexChanged(this, e);
			}
		}

		public Control GetForegroundStyleCtl()
		{
			//it would be smarter to search the collection for the control that is visible = true, but this is simpler, and quicker to write
			switch (cmbStyles.SelectedIndex)
			{
				// No selection is treated as Cartoon. Example: index 4 casts to Hatch and returns
				// s05Hatch.
				case -1:
				case ((int)NonPhotoRealisticStyle.Cartoon):
					return Cartoon;
				case ((int)NonPhotoRealisticStyle.WaterColour):
					return s02WaterColor;
				case ((int)NonPhotoRealisticStyle.Contour):
					return s03Contour;
				case ((int)NonPhotoRealisticStyle.HandDrawn):
					return s04HandDrawn;
				case ((int)NonPhotoRealisticStyle.Hatch):
					return s05Hatch;
				case ((int)NonPhotoRealisticStyle.InkPaint):
					return s06InkPaint;
				case ((int)NonPhotoRealisticStyle.LinesFillAndColour):
					return s7LinesAndFillColour;
				case ((int)NonPhotoRealisticStyle.LinesAndShadows):
					return s8LinesAndShadows;
				case ((int)NonPhotoRealisticStyle.Mosaic):
					return s9Mosaic;
				case ((int)NonPhotoRealisticStyle.OilPaint):
					return s10OilPainting;
				case ((int)NonPhotoRealisticStyle.RoughPencil):
					return s11RoughPencil;
				case ((int)NonPhotoRealisticStyle.SoftPencil):
					return s12SoftPencil;
				case ((int)NonPhotoRealisticStyle.Stipple):
					return s13Stipple;
				case ((int)NonPhotoRealisticStyle.HiddenLines):
					return s14HiddenLines;
			}

			return null;
		}

		#endregion

		#region CONTROL FUNCTIONS

		/// <summary>
		/// Also hides the licence notice, so after a switch only the chosen panel is visible.
		/// </summary>
		private void HideAllControls()
		{
			Cartoon.Visible = false;
			s02WaterColor.Visible = false;
			s03Contour.Visible = false;
			s04HandDrawn.Visible = false;
			s05Hatch.Visible = false;
			s06InkPaint.Visible = false;
			s7LinesAndFillColour.Visible = false;
			s8LinesAndShadows.Visible = false;
			s9Mosaic.Visible = false;
			s10OilPainting.Visible = false;
			s11RoughPencil.Visible = false;
			s12SoftPencil.Visible = false;
			s13Stipple.Visible = false;
			s14HiddenLines.Visible = false;
			noAdvRender.Visible = false;
		}

		#endregion

		#region EVENT HANDLER

		public event EventHandler TabSelectedIndexChanged;

		#endregion
	}
}
