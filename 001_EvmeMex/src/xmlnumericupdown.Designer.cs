using System;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace EvmeMex
{
    public class xmlnumericupdown : UserControl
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
            this.lbint1 = new System.Windows.Forms.Label();
            this.nud = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nud)).BeginInit();
            this.SuspendLayout();
            // 
            // lbint1
            // 
            this.lbint1.AutoSize = true;
            this.lbint1.Location = new System.Drawing.Point(62, 4);
            this.lbint1.Margin = new System.Windows.Forms.Padding(0);
            this.lbint1.Name = "lbint1";
            this.lbint1.Size = new System.Drawing.Size(33, 13);
            this.lbint1.TabIndex = 13;
            this.lbint1.Text = "Label";
            // 
            // nud
            // 
            this.nud.Location = new System.Drawing.Point(0, 0);
            this.nud.Margin = new System.Windows.Forms.Padding(0);
            this.nud.Name = "nud";
            this.nud.Size = new System.Drawing.Size(60, 20);
            this.nud.TabIndex = 2;
            this.nud.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nud_KeyUp);
            this.nud.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nud_MouseUp);
            this.nud.Leave += new System.EventHandler(this.nud_Leave);
            // 
            // xmlnumericupdown
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.nud);
            this.Controls.Add(this.lbint1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "xmlnumericupdown";
            this.Size = new System.Drawing.Size(95, 20);
            this.Load += new System.EventHandler(this.xmlnumericupdown_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nud)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lbint1;
        private NumericUpDown nud;
        

        public bool LoadControl(XmlNode control, int handle, bool loadfromlw)
        {
            lbint1.Text = control.Attributes["label"].Value;
            XmlNode lwnode = control.SelectSingleNode("lw");
            if (lwnode == null) return false;
            m_lwhandle = handle;
            decimal decvalue = 0;
            if (!loadfromlw)
            {
                decvalue = decimal.Parse(lwnode.Attributes["value"].Value, CultureInfo.InvariantCulture);
            }

            if (lwnode.Attributes["datatype"].Value == "int")
            {
                Int vint = new Int();
                if (!vint.FromXml(lwnode)) return false;
                if (!loadfromlw)
                    vint.D = decvalue;
                else
                    vint.GetLW(handle);
                m_data = vint;
                nud.DecimalPlaces = 0;
            }
            else
            {
                Float vfloat = new Float();
                if (!vfloat.FromXml(lwnode)) return false;
                if (!loadfromlw)
                    vfloat.D = decvalue;
                else
                    vfloat.GetLW(handle);
                m_data = vfloat;
                nud.DecimalPlaces = 4;
            }
            XmlAttribute dnode = lwnode.Attributes["decimals"];
            if (dnode != null)
            {
                nud.DecimalPlaces = int.Parse(dnode.Value, CultureInfo.InvariantCulture);
            }
            nud.Minimum = m_data.Min;
            nud.Maximum = m_data.Max;
            
            nud.Increment = decimal.Parse(lwnode.Attributes["step"].Value, CultureInfo.InvariantCulture);
            return true;
        }

        private void xmlnumericupdown_Load(object sender, EventArgs e)
        {
            try
            {
                if (m_data is Float)
                {
                    Float vfloat = (Float)m_data;
                    nud.Value = vfloat.D;
                    vfloat.SetLW(m_lwhandle, false);
                }
                else
                {
                    Int vint = (Int)m_data;
                    nud.Value = vint.D;
                    vint.SetLW(m_lwhandle, false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Error loading control values");
            }
            // A value typed or stepped in the box goes to the host here, as the box's text and
            // arrows raise no KeyUp or MouseUp under Mono.
            nud.ValueChanged += (s, ev) => EndOp();
        }
        public xmlnumericupdown()
        {
            InitializeComponent();
            this.Padding = new Padding(2);
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AutoSize = true;
        }

        private void EndOp()
        {
            if (m_data is Int)
            {
                Int vint = (Int)m_data;
                vint.D = nud.Value;
                vint.SetLW(m_lwhandle, false);
            }
            else
            {
                Float vfloat = (Float)m_data;
                vfloat.D = nud.Value;
                vfloat.SetLW(m_lwhandle, false);
            }
            LWHelper.MERefresh(m_lwhandle, 2);
        }
        private void tbar_MouseUp(object sender, MouseEventArgs e)
        {
            EndOp();
        }

        private void tbar_KeyUp(object sender, KeyEventArgs e)
        {
            EndOp();
        }

        private void nud_MouseUp(object sender, MouseEventArgs e)
        {
            EndOp();
        }

        private void nud_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode==Keys.Up || e.KeyCode==Keys.Down || e.KeyCode==Keys.PageUp
                || e.KeyCode==Keys.PageDown || e.KeyCode==Keys.Enter || e.KeyCode==Keys.Tab)
                EndOp();
        }

        private void nud_Leave(object sender, EventArgs e)
        {
            EndOp();
        }

        private int m_lwhandle;
        private arctype m_data;
    }
}
