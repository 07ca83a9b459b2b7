namespace EvmeMex
{
	partial class NonPhotoRealisticNew
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NonPhotoRealisticNew));
			this.cmbStyles = new System.Windows.Forms.ComboBox();
			this.Cartoon = new Cartoon();
			this.s02WaterColor = new WaterColor();
			this.s03Contour = new Contour();
			this.s04HandDrawn = new HandDrawn();
			this.s05Hatch = new Hatch();
			this.s06InkPaint = new InkPaint();
			this.s7LinesAndFillColour = new LinesAndFillColour();
			this.s8LinesAndShadows = new LinesAndShadows();
			this.s9Mosaic = new Mosaic();
			this.s10OilPainting = new OilPainting();
			this.s11RoughPencil = new RoughPencil();
			this.s12SoftPencil = new SoftPencil();
			this.s13Stipple = new Stipple();
			this.s14HiddenLines = new HiddenLines();
			this.noAdvRender = new NoAdvancedRenderAddOn();
			this.SuspendLayout();
			// 
			// cmbStyles
			// 
			this.cmbStyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStyles.FormattingEnabled = true;
			resources.ApplyResources(this.cmbStyles, "cmbStyles");
			this.cmbStyles.Name = "cmbStyles";
			this.cmbStyles.SelectedIndexChanged += new System.EventHandler(this.cmbStyles_SelectedIndexChanged);
			// 
			// Cartoon
			// 
			resources.ApplyResources(this.Cartoon, "Cartoon");
			this.Cartoon.Name = "Cartoon";
			this.Cartoon.TParent = null;
			// 
			// s02WaterColor
			// 
			resources.ApplyResources(this.s02WaterColor, "s02WaterColor");
			this.s02WaterColor.Name = "s02WaterColor";
			this.s02WaterColor.TParent = null;
			// 
			// s03Contour
			// 
			resources.ApplyResources(this.s03Contour, "s03Contour");
			this.s03Contour.Name = "s03Contour";
			this.s03Contour.TParent = null;
			// 
			// s04HandDrawn
			// 
			resources.ApplyResources(this.s04HandDrawn, "s04HandDrawn");
			this.s04HandDrawn.Name = "s04HandDrawn";
			this.s04HandDrawn.TParent = null;
			// 
			// s05Hatch
			// 
			resources.ApplyResources(this.s05Hatch, "s05Hatch");
			this.s05Hatch.Name = "s05Hatch";
			this.s05Hatch.TParent = null;
			// 
			// s06InkPaint
			// 
			resources.ApplyResources(this.s06InkPaint, "s06InkPaint");
			this.s06InkPaint.Name = "s06InkPaint";
			this.s06InkPaint.TParent = null;
			// 
			// s7LinesAndFillColour
			// 
			resources.ApplyResources(this.s7LinesAndFillColour, "s7LinesAndFillColour");
			this.s7LinesAndFillColour.Name = "s7LinesAndFillColour";
			this.s7LinesAndFillColour.TParent = null;
			// 
			// s8LinesAndShadows
			// 
			resources.ApplyResources(this.s8LinesAndShadows, "s8LinesAndShadows");
			this.s8LinesAndShadows.Name = "s8LinesAndShadows";
			this.s8LinesAndShadows.TParent = null;
			// 
			// s9Mosaic
			// 
			resources.ApplyResources(this.s9Mosaic, "s9Mosaic");
			this.s9Mosaic.Name = "s9Mosaic";
			this.s9Mosaic.TParent = null;
			// 
			// s10OilPainting
			// 
			resources.ApplyResources(this.s10OilPainting, "s10OilPainting");
			this.s10OilPainting.Name = "s10OilPainting";
			this.s10OilPainting.TParent = null;
			// 
			// s11RoughPencil
			// 
			resources.ApplyResources(this.s11RoughPencil, "s11RoughPencil");
			this.s11RoughPencil.Name = "s11RoughPencil";
			this.s11RoughPencil.TParent = null;
			// 
			// s12SoftPencil
			// 
			resources.ApplyResources(this.s12SoftPencil, "s12SoftPencil");
			this.s12SoftPencil.Name = "s12SoftPencil";
			this.s12SoftPencil.TParent = null;
			// 
			// s13Stipple
			// 
			resources.ApplyResources(this.s13Stipple, "s13Stipple");
			this.s13Stipple.Name = "s13Stipple";
			this.s13Stipple.TParent = null;
			// 
			// s14HiddenLines
			// 
			resources.ApplyResources(this.s14HiddenLines, "s14HiddenLines");
			this.s14HiddenLines.Name = "s14HiddenLines";
			this.s14HiddenLines.TParent = null;
			// 
			// noAdvRender
			// 
			resources.ApplyResources(this.noAdvRender, "noAdvRender");
			this.noAdvRender.Name = "noAdvRender";
			// 
			// NonPhotoRealisticNew
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.noAdvRender);
			this.Controls.Add(this.cmbStyles);
			this.Controls.Add(this.Cartoon);
			this.Controls.Add(this.s02WaterColor);
			this.Controls.Add(this.s03Contour);
			this.Controls.Add(this.s04HandDrawn);
			this.Controls.Add(this.s05Hatch);
			this.Controls.Add(this.s06InkPaint);
			this.Controls.Add(this.s7LinesAndFillColour);
			this.Controls.Add(this.s8LinesAndShadows);
			this.Controls.Add(this.s9Mosaic);
			this.Controls.Add(this.s10OilPainting);
			this.Controls.Add(this.s11RoughPencil);
			this.Controls.Add(this.s12SoftPencil);
			this.Controls.Add(this.s13Stipple);
			this.Controls.Add(this.s14HiddenLines);
			this.Name = "NonPhotoRealisticNew";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ComboBox cmbStyles;
		public Cartoon Cartoon;
		public WaterColor s02WaterColor;
		public Contour s03Contour;
		public HandDrawn s04HandDrawn;
		public Hatch s05Hatch;
		public InkPaint s06InkPaint;
		public LinesAndFillColour s7LinesAndFillColour;
		public LinesAndShadows s8LinesAndShadows;
		public Mosaic s9Mosaic;
		public OilPainting s10OilPainting;
		public RoughPencil s11RoughPencil;
		public SoftPencil s12SoftPencil;
		public Stipple s13Stipple;
		public HiddenLines s14HiddenLines;
		private NoAdvancedRenderAddOn noAdvRender;
	}
}
