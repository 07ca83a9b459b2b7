using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class BackgroundHorizon : UserControl, ThumbnailPanelHost, IXmlControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackgroundHorizon));
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.xcpRHorizonSky = new EvmeMex.xmlcolorpicker2();
            this.xcpRGround = new EvmeMex.xmlcolorpicker2();
            this.xcpRHorizonGround = new EvmeMex.xmlcolorpicker2();
            this.xcpRSky = new EvmeMex.xmlcolorpicker2();
            this.label88 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.xcpCHorizonSky = new EvmeMex.xmlcolorpicker2();
            this.xcpCGround = new EvmeMex.xmlcolorpicker2();
            this.xcpCHorizonGround = new EvmeMex.xmlcolorpicker2();
            this.xcpCSky = new EvmeMex.xmlcolorpicker2();
            this.cscHorizonBlend = new EvmeMex.CustomSliderControl();
            this.txtName = new System.Windows.Forms.TextBox();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.xcpRHorizonSky);
            this.groupBox10.Controls.Add(this.xcpRGround);
            this.groupBox10.Controls.Add(this.xcpRHorizonGround);
            this.groupBox10.Controls.Add(this.xcpRSky);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // xcpRHorizonSky
            // 
            resources.ApplyResources(this.xcpRHorizonSky, "xcpRHorizonSky");
            this.xcpRHorizonSky.Description = "Horizon Sky";
            this.xcpRHorizonSky.Name = "xcpRHorizonSky";
            this.xcpRHorizonSky.ValueChanged += new System.EventHandler(this.ColourPicker_ColourChanged);
            // 
            // xcpRGround
            // 
            resources.ApplyResources(this.xcpRGround, "xcpRGround");
            this.xcpRGround.Description = "Ground";
            this.xcpRGround.Name = "xcpRGround";
            this.xcpRGround.ValueChanged += new System.EventHandler(this.ColourPicker_ColourChanged);
            // 
            // xcpRHorizonGround
            // 
            resources.ApplyResources(this.xcpRHorizonGround, "xcpRHorizonGround");
            this.xcpRHorizonGround.Description = "Horizon Ground";
            this.xcpRHorizonGround.Name = "xcpRHorizonGround";
            this.xcpRHorizonGround.ValueChanged += new System.EventHandler(this.ColourPicker_ColourChanged);
            // 
            // xcpRSky
            // 
            resources.ApplyResources(this.xcpRSky, "xcpRSky");
            this.xcpRSky.Description = "Sky";
            this.xcpRSky.Name = "xcpRSky";
            this.xcpRSky.ValueChanged += new System.EventHandler(this.ColourPicker_ColourChanged);
            // 
            // label88
            // 
            resources.ApplyResources(this.label88, "label88");
            this.label88.Name = "label88";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.xcpCHorizonSky);
            this.groupBox9.Controls.Add(this.xcpCGround);
            this.groupBox9.Controls.Add(this.xcpCHorizonGround);
            this.groupBox9.Controls.Add(this.xcpCSky);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // xcpCHorizonSky
            // 
            resources.ApplyResources(this.xcpCHorizonSky, "xcpCHorizonSky");
            this.xcpCHorizonSky.Description = "Horizon Sky";
            this.xcpCHorizonSky.Name = "xcpCHorizonSky";
            this.xcpCHorizonSky.ValueChanged += new System.EventHandler(this.ColourPicker_ColourChanged);
            // 
            // xcpCGround
            // 
            resources.ApplyResources(this.xcpCGround, "xcpCGround");
            this.xcpCGround.Description = "Ground";
            this.xcpCGround.Name = "xcpCGround";
            this.xcpCGround.ValueChanged += new System.EventHandler(this.ColourPicker_ColourChanged);
            // 
            // xcpCHorizonGround
            // 
            resources.ApplyResources(this.xcpCHorizonGround, "xcpCHorizonGround");
            this.xcpCHorizonGround.Description = "Horizon Ground";
            this.xcpCHorizonGround.Name = "xcpCHorizonGround";
            this.xcpCHorizonGround.ValueChanged += new System.EventHandler(this.ColourPicker_ColourChanged);
            // 
            // xcpCSky
            // 
            resources.ApplyResources(this.xcpCSky, "xcpCSky");
            this.xcpCSky.Description = "Sky";
            this.xcpCSky.Name = "xcpCSky";
            this.xcpCSky.ValueChanged += new System.EventHandler(this.ColourPicker_ColourChanged);
            // 
            // cscHorizonBlend
            // 
            resources.ApplyResources(this.cscHorizonBlend, "cscHorizonBlend");
            this.cscHorizonBlend.decimalPlaces = 2;
            this.cscHorizonBlend.InstantChange = false;
            this.cscHorizonBlend.Max = 100;
            this.cscHorizonBlend.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cscHorizonBlend.Name = "cscHorizonBlend";
            this.cscHorizonBlend.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cscHorizonBlend.UpdateInterval = 100;
            this.cscHorizonBlend.ValueChanged += new System.EventHandler(this.cscHorizonBlend_valueChanged);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            // 
            // BackgroundHorizon
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cscHorizonBlend);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.label88);
            this.Controls.Add(this.groupBox9);
            this.Name = "BackgroundHorizon";
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components = null;
        private CustomSliderControl cscHorizonBlend;
        private GroupBox groupBox10;
        private xmlcolorpicker2 xcpRHorizonSky;
        private xmlcolorpicker2 xcpRGround;
        private xmlcolorpicker2 xcpRHorizonGround;
        private xmlcolorpicker2 xcpRSky;
        private Label label88;
        private GroupBox groupBox9;
        private xmlcolorpicker2 xcpCHorizonSky;
        private xmlcolorpicker2 xcpCGround;
        private xmlcolorpicker2 xcpCHorizonGround;
        private xmlcolorpicker2 xcpCSky;
        private TextBox txtName;
    }
}
