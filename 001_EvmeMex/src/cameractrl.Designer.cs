using System;
using System.Windows.Forms;
using System.Threading;

namespace EvmeMex
{
    partial class CameraCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraCtrl));
            this.nZTo = new System.Windows.Forms.NumericUpDown();
            this.nYTo = new System.Windows.Forms.NumericUpDown();
            this.nXTo = new System.Windows.Forms.NumericUpDown();
            this.nZFrom = new System.Windows.Forms.NumericUpDown();
            this.nYFrom = new System.Windows.Forms.NumericUpDown();
            this.nXFrom = new System.Windows.Forms.NumericUpDown();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.updatetimer = new System.Windows.Forms.Timer(this.components);
            this.cVerAngle = new EvmeMex.CustomSliderControl();
            this.cHorAngle = new EvmeMex.CustomSliderControl();
            this.cCameraRoll = new EvmeMex.CustomSliderControl();
            this.cFocal = new EvmeMex.CustomSliderControl();
            ((System.ComponentModel.ISupportInitialize)(this.nZTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nYTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nXTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nZFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nYFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nXFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // nZTo
            // 
            this.nZTo.DecimalPlaces = 2;
            this.nZTo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nZTo, "nZTo");
            this.nZTo.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nZTo.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.nZTo.Name = "nZTo";
            this.nZTo.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nYTo
            // 
            this.nYTo.DecimalPlaces = 2;
            this.nYTo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nYTo, "nYTo");
            this.nYTo.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nYTo.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.nYTo.Name = "nYTo";
            this.nYTo.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nXTo
            // 
            this.nXTo.DecimalPlaces = 2;
            this.nXTo.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nXTo, "nXTo");
            this.nXTo.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nXTo.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.nXTo.Name = "nXTo";
            this.nXTo.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nZFrom
            // 
            this.nZFrom.DecimalPlaces = 2;
            this.nZFrom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nZFrom, "nZFrom");
            this.nZFrom.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nZFrom.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.nZFrom.Name = "nZFrom";
            this.nZFrom.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nYFrom
            // 
            this.nYFrom.DecimalPlaces = 2;
            this.nYFrom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nYFrom, "nYFrom");
            this.nYFrom.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nYFrom.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.nYFrom.Name = "nYFrom";
            this.nYFrom.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nXFrom
            // 
            this.nXFrom.DecimalPlaces = 2;
            this.nXFrom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nXFrom, "nXFrom");
            this.nXFrom.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.nXFrom.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.nXFrom.Name = "nXFrom";
            this.nXFrom.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // button8
            // 
            resources.ApplyResources(this.button8, "button8");
            this.button8.ForeColor = System.Drawing.SystemColors.Control;
            this.button8.Name = "button8";
            this.button8.UseVisualStyleBackColor = true;
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // button7
            // 
            resources.ApplyResources(this.button7, "button7");
            this.button7.ForeColor = System.Drawing.SystemColors.Control;
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button6, "button6");
            this.button6.ForeColor = System.Drawing.SystemColors.Control;
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = false;
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.ForeColor = System.Drawing.SystemColors.Control;
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = false;
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.BackColor = System.Drawing.SystemColors.Control;
            this.button5.ForeColor = System.Drawing.SystemColors.Control;
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = false;
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.ForeColor = System.Drawing.SystemColors.Control;
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // updatetimer
            // 
            this.updatetimer.Interval = 150;
            this.updatetimer.Tick += new System.EventHandler(this.updatetimer_Tick);
            // 
            // cVerAngle
            // 
            resources.ApplyResources(this.cVerAngle, "cVerAngle");
            this.cVerAngle.decimalPlaces = 0;
            this.cVerAngle.InstantChange = false;
            this.cVerAngle.Max = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.cVerAngle.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cVerAngle.Name = "cVerAngle";
            this.cVerAngle.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cVerAngle.UpdateInterval = 100;
            // 
            // cHorAngle
            // 
            resources.ApplyResources(this.cHorAngle, "cHorAngle");
            this.cHorAngle.decimalPlaces = 0;
            this.cHorAngle.InstantChange = false;
            this.cHorAngle.Max = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.cHorAngle.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cHorAngle.Name = "cHorAngle";
            this.cHorAngle.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cHorAngle.UpdateInterval = 100;
            // 
            // cCameraRoll
            // 
            resources.ApplyResources(this.cCameraRoll, "cCameraRoll");
            this.cCameraRoll.decimalPlaces = 0;
            this.cCameraRoll.InstantChange = false;
            this.cCameraRoll.Max = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.cCameraRoll.Min = new decimal(new int[] {
            180,
            0,
            0,
            -2147483648});
            this.cCameraRoll.Name = "cCameraRoll";
            this.cCameraRoll.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cCameraRoll.UpdateInterval = 100;
            this.cCameraRoll.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cFocal
            // 
            resources.ApplyResources(this.cFocal, "cFocal");
            this.cFocal.decimalPlaces = 0;
            this.cFocal.InstantChange = false;
            this.cFocal.Max = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.cFocal.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cFocal.Name = "cFocal";
            this.cFocal.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cFocal.UpdateInterval = 100;
            this.cFocal.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // CameraCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cVerAngle);
            this.Controls.Add(this.cHorAngle);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.cCameraRoll);
            this.Controls.Add(this.cFocal);
            this.Controls.Add(this.nZTo);
            this.Controls.Add(this.nYTo);
            this.Controls.Add(this.nXTo);
            this.Controls.Add(this.nZFrom);
            this.Controls.Add(this.nYFrom);
            this.Controls.Add(this.nXFrom);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.button3);
            this.Name = "CameraCtrl";
            this.Load += new System.EventHandler(this.CameraCtrl_Load);
            this.VisibleChanged += new System.EventHandler(this.CameraCtrl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.nZTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nYTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nXTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nZFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nYFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nXFrom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomSliderControl cCameraRoll;
        private CustomSliderControl cFocal;
        private NumericUpDown nZTo;
        private NumericUpDown nYTo;
        private NumericUpDown nXTo;
        private NumericUpDown nZFrom;
        private NumericUpDown nYFrom;
        private NumericUpDown nXFrom;
        private Label label50;
        private Label label51;
        private Label label52;
        private Button button8;
        private Label label49;
        private Label label48;
        private Label label47;
        private Button button7;
        private Label label46;
        private Button button6;
        private Label label42;
        private Button button3;
        private CustomSliderControl cVerAngle;
        private CustomSliderControl cHorAngle;
        private Label label45;
        private Button button5;
        private Label label44;
        private Button button4;
        private System.Windows.Forms.Timer updatetimer;
    }
}
