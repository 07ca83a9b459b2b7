/*
 * Shows a set of named options on a TrackBar; each option bundles a list of arctype parameter
 * values that are written together to the LW object behind an integer handle. LoadControl builds
 * the options from an XML node: item1, item2 and so on give the names, and each child "lw" node
 * supplies one parameter's value per option. The start position comes from the node's "selected"
 * attribute or, when loading from LW, from FindSelection. It finds the first option whose values
 * match what the handle currently holds. Releasing a mouse button or key on the bar writes the
 * chosen option with SetLW and refreshes; moving the thumb only relabels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    ///
    /// A customised slider control used by Shine/Luminosity/Surface bump etc. controls
    ///
    public class xmloptiontrackbar : UserControl
    {
        #region CheckBox Data

        ///
        /// A storage class for holding a named index in a dropdown selection
        /// 

        public class cbdata
        {
            private string name;
            private int index;

            /// <summary>
            /// Pairs a display name with an index; ToString returns the name so list controls
            /// display it.
            /// </summary>
            public cbdata(string n, int i)
            {
                name = n;
                index = i;
            }

            public override string ToString()
            {
                return name;
            }

            public int Index { get { return index; } }
        }

        public class aholder
        {
            private string name;
            private ArrayList alist;

            /// <summary>
            /// One trackbar option: the name shown in lbl1 (via ToString) and the arctype values
            /// applied when it is chosen.
            /// </summary>
            public aholder(string n, ArrayList a)
            {
                name = n;
                alist = a;
            }

            public override string ToString()
            {
                return name;
            }

            ///
            /// Returns the contained ArrayList
            /// 
            /// 
            public ArrayList GetAList
            {
                get { return alist; }
            }
        }

        // This list will contain aholder objects, which contain displayname + an ArrayList of arctypes.
        private List<aholder> m_items = new List<aholder>();

        #endregion

        public xmloptiontrackbar()
        {
            InitializeComponent();
            this.Padding = new Padding(0);
        }

        public void ResetList()
        {
            m_items.Clear();
        }

        /// <summary>
        /// Adds an option with an empty value list. Its position in m_items becomes its trackbar
        /// value, so options must be added in display order.
        /// </summary>
        public void AddListItem(string name)
        {
            ArrayList items = new ArrayList();
            aholder ds = new aholder(name, items);
            m_items.Add(ds);
        }

        /// <summary>
        /// Appends one parameter value to option index. An index past the end is ignored without
        /// error, so values for options that don't exist are dropped.
        /// </summary>
        public void AddListValue(int index, arctype value)
        {
            if (index >= m_items.Count) { return; }
            m_items[index].GetAList.Add(value);
        }

        /// <summary>
        /// Returns the value list of the option at the trackbar's current position; the position is
        /// used directly as an index into m_items.
        /// </summary>
        private ArrayList GetSelectedItem()
        {
            return m_items[trkControl.Value].GetAList;
        }

        /// <summary>
        /// Uses option 0's value list as the template for which parameters to read. Each entry of a
        /// known type is copied by parameter number and filled with the handle's current value via
        /// GetLW. Entries of any other type are skipped, and the read list then has fewer entries
        /// than option 0, so the count check in CompareLists fails for that option. At least one
        /// option must exist, since m_items[0] is read.
        /// </summary>
        private void FindSelection(int handle)
        {
            ArrayList ActiveItems = new ArrayList();

            foreach (arctype item in m_items[0].GetAList)
            {
                switch (item.type)
                {
                    case "float":
                        Float f = new Float();
                        f.Parameter = item.Parameter;
                        f.GetLW(handle);
                        ActiveItems.Add(f);
                        break;
                    case "int":
                        Int i = new Int();
                        i.Parameter = item.Parameter;
                        i.GetLW(handle);
                        ActiveItems.Add(i);
                        break;
                    case "bool":
                        Bool b = new Bool();
                        b.Parameter = item.Parameter;
                        b.GetLW(handle);
                        ActiveItems.Add(b);
                        break;
                    case "string":
                        Str s = new Str();
                        s.Parameter = item.Parameter;
                        s.GetLW(handle);
                        ActiveItems.Add(s);
                        break;
                    case "rgb":
                        RGB rgb = new RGB();
                        rgb.Parameter = item.Parameter;
                        rgb.GetLW(handle);
                        ActiveItems.Add(rgb);
                        break;
                    case "xyzfloat":
                        XYZFloat f3 = new XYZFloat();
                        f3.Parameter = item.Parameter;
                        f3.GetLW(handle);
                        ActiveItems.Add(f3);
                        break;
                    case "xyzfloatvector":
                        XYZFloatVector v3 = new XYZFloatVector();
                        v3.Parameter = item.Parameter;
                        v3.GetLW(handle);
                        ActiveItems.Add(v3);
                        break;
                }
            }

            // Picks the first matching option; if none matches, the trackbar keeps its position.
            // Setting Value raises ValueChanged, which updates the label.
            for (int i = 0; i < m_items.Count; i++)
            {
                if (CompareLists(m_items[i].GetAList, ActiveItems))
                {
                    trkControl.Value = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Counts must be equal. Each entry of a needs some entry of b with the same type that it
        /// either equals or accepts because it is Default, which acts as a wildcard for that type.
        /// The search is not one-to-one, so two entries of a may match the same entry of b. Two
        /// empty lists compare as unequal because found stays false.
        /// </summary>
        private bool CompareLists(ArrayList a, ArrayList b)
        {
            if (a.Count != b.Count) { return false; }

            bool found = false;

            for (int i = 0; i < a.Count; i++)
            {
                arctype item1 = (arctype)a[i];
                found = false;

                for (int j = 0; j < b.Count; j++)
                {
                    arctype item2 = (arctype)b[j];

                    if (item1.type == item2.type)
                    {
                        if (item1.Default || item1.Equals(item2))
                        {
                            found = true;
                            break;
                        }
                    }
                }
                if (!found)
                {
                    return false;
                }
            }
            // Reaching this line means every entry of a found a match, so found is true whenever a
            // has at least one entry.
            return found;
        }

        public bool LoadControl(XmlNode control, int handle, bool loadfromlw)
        {
            this.m_lwhandle = handle;

            int j = 0;
            // Read items list
            XmlAttribute item;
            // Reads item1, item2 and so on until one is missing, or until j reaches 999. After
            // item1..item3 exist, j is 4 when item4 is found missing, so j - 1 = 3 is the option
            // count used below.
            do
            {
                item = control.Attributes[string.Format("item{0}", ++j)];
                if (item != null)
                {
                    string value = item.Value;
                    AddListItem(value);
                }
            }
            while ((item != null) && (j < 999));

            // Trackbar positions run 0 to Count - 1, one per option.
            trkControl.Maximum = m_items.Count - 1;

            if (loadfromlw == false)
            {
                // Is a selected item defined or should we select from LW?
                XmlAttribute selected = control.Attributes["selected"];
                if (selected != null)
                {
                    // "selected" is 1-based: selected="2" puts the bar at position 1, the second
                    // option. When loading from LW, this is skipped and FindSelection chooses
                    // later.
                    int sel = int.Parse(control.Attributes["selected"].Value);
                    trkControl.Value = sel - 1;
                }
                else // Select the first item
                {
                    trkControl.Value = 0;
                }
            }

            // Every "lw" node needs "parameter" (an integer) and "datatype" attributes. For each
            // option k it adds one value, read from value{k+1} (or R/G/B, X/Y/Z{k+1}). An absent
            // attribute marks the entry Default instead, so CompareLists matches it against any
            // value of the same type.
            foreach (XmlNode lwnode in control.SelectNodes("lw"))
            {
                string parameter = lwnode.Attributes["parameter"].Value;
                string datatype = lwnode.Attributes["datatype"].Value;
                int i = int.Parse(parameter);

                // k runs over the options counted above, so each option gets exactly one entry per
                // "lw" node with a recognised datatype.
                for (int k = 0; k < j - 1; k++)
                {
                    switch (datatype)
                    {
                        case "float":
                            XmlAttribute value = lwnode.Attributes[string.Format("value{0}", k + 1)];
                            Float f = new Float();
                            f.Parameter = i;
                            if (value != null)
                            {
                                f.D = decimal.Parse(value.Value,
                                      System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                f.Default = true;
                            }
                            AddListValue(k, f);
                            break;
                        case "int":
                            XmlAttribute value2 = lwnode.Attributes[string.Format("value{0}", k + 1)];
                            Int nt = new Int();
                            nt.Parameter = i;
                            if (value2 != null)
                            {
                                nt.D = decimal.Parse(value2.Value,
                                       System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                nt.Default = true;
                            }
                            AddListValue(k, nt);
                            break;
                        case "string":
                            XmlAttribute value3 = lwnode.Attributes[string.Format("value{0}", k + 1)];
                            Str s = new Str();
                            s.Parameter = i;
                            if (value3 != null)
                            {
                                s.S = value3.Value;
                            }
                            else
                            {
                                s.Default = true;
                            }
                            AddListValue(k, s);
                            break;
                        case "bool":
                            XmlAttribute value4 = lwnode.Attributes[string.Format("value{0}", k + 1)];
                            Bool b = new Bool();
                            b.Parameter = i;
                            if (value4 != null)
                            {
                                // Only the exact text "yes" gives true; any other value, including
                                // "Yes" or "true", gives false.
                                b.B = (value4.Value == "yes" ? true : false);
                            }
                            else
                            {
                                b.Default = true;
                            }
                            AddListValue(k, b);
                            break;
                        case "rgb":
                            // Whether the colour is explicit or Default is decided by the R
                            // attribute alone; G and B are read only when R is present.
                            XmlAttribute rred = lwnode.Attributes[string.Format("R{0}", k + 1)];
                            XmlAttribute rgreen = lwnode.Attributes[string.Format("G{0}", k + 1)];
                            XmlAttribute rblue = lwnode.Attributes[string.Format("B{0}", k + 1)];
                            RGB rgb = new RGB();
                            rgb.Parameter = i;
                            if (rred != null)
                            {
                                rgb.R = decimal.Parse(rred.Value,
                                        System.Globalization.CultureInfo.InvariantCulture);
                                rgb.G = decimal.Parse(rgreen.Value,
                                        System.Globalization.CultureInfo.InvariantCulture);
                                rgb.B = decimal.Parse(rblue.Value,
                                        System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                rgb.Default = true;
                            }
                            AddListValue(k, rgb);
                            break;
                        case "xyzfloat":
                            XmlAttribute rx = lwnode.Attributes[string.Format("X{0}", k + 1)];
                            XmlAttribute ry = lwnode.Attributes[string.Format("Y{0}", k + 1)];
                            XmlAttribute rz = lwnode.Attributes[string.Format("Z{0}", k + 1)];
                            XYZFloat xyz = new XYZFloat();
                            xyz.Parameter = i;
                            if (rx != null)
                            {
                                xyz.X = float.Parse(rx.Value,
                                        System.Globalization.CultureInfo.InvariantCulture);
                                xyz.Y = float.Parse(ry.Value,
                                        System.Globalization.CultureInfo.InvariantCulture);
                                xyz.Z = float.Parse(rz.Value,
                                        System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                xyz.Default = true;
                            }
                            AddListValue(k, xyz);
                            break;
                        case "xyzvector":
                            XmlAttribute x = lwnode.Attributes[string.Format("X{0}", k + 1)];
                            XmlAttribute y = lwnode.Attributes[string.Format("Y{0}", k + 1)];
                            XmlAttribute z = lwnode.Attributes[string.Format("Z{0}", k + 1)];
                            XYZFloatVector v = new XYZFloatVector();
                            v.Parameter = i;
                            if (x != null)
                            {
                                v.X = float.Parse(x.Value,
                                        System.Globalization.CultureInfo.InvariantCulture);
                                v.Y = float.Parse(y.Value,
                                        System.Globalization.CultureInfo.InvariantCulture);
                                v.Z = float.Parse(z.Value,
                                        System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                v.Default = true;
                            }
                            AddListValue(k, v);
                            break;
                        default:
                            break;
                    }
                }
            }

            trkControl.SmallChange = 1;
            trkControl.LargeChange = 1;

            // Labels the starting option before any ValueChanged event has run.
            lbl1.Text = m_items[trkControl.Value].ToString();

            // Runs last because it needs every option's value list filled before comparing them
            // with LW.
            if (loadfromlw)
            {
                FindSelection(handle);
            }

            return true;
        }

        /// <summary>
        /// On first display, writes the starting option's values to the handle once, so LW matches
        /// what the bar shows. No refresh is requested here.
        /// </summary>
        private void xmloptiontrackbar_Load(object sender, EventArgs e)
        {
            if (GetSelectedItem() != null)
            {
                foreach (arctype item in GetSelectedItem())
                {
                    item.SetLW(m_lwhandle, true);
                }
            }
        }

        /// <summary>
        /// Writes the option under the thumb when the mouse is released, then refreshes the handle.
        /// </summary>
        private void trkControl_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (arctype item in GetSelectedItem())
            {
                item.SetLW(m_lwhandle, true);
            }

            LWHelper.MERefresh(m_lwhandle, 2);
            lbl1.Text = m_items[trkControl.Value].ToString();
        }

        /// <summary>
        /// Same as mouse release, for keyboard moves.
        /// </summary>
        private void trkControl_KeyUp(object sender, KeyEventArgs e)
        {
            foreach (arctype item in GetSelectedItem())
            {
                item.SetLW(m_lwhandle, true);
            }

            LWHelper.MERefresh(m_lwhandle, 2);
            lbl1.Text = m_items[trkControl.Value].ToString();
        }

        /// <summary>
        /// Only relabels. LW is written on mouse or key release, so dragging across options does
        /// not push each one.
        /// </summary>
        private void trkControl_ValueChanged(object sender, EventArgs e)
        {
            lbl1.Text = m_items[trkControl.Value].ToString();
        }

        private void trkControl_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void trkControl_MouseLeave(object sender, EventArgs e)
        {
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
            this.trkControl = new System.Windows.Forms.TrackBar();
            this.lbl1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trkControl)).BeginInit();
            this.SuspendLayout();
            // 
            // trkControl
            // 
            this.trkControl.AutoSize = false;
            this.trkControl.LargeChange = 1;
            this.trkControl.Location = new System.Drawing.Point(0, 0);
            this.trkControl.Margin = new System.Windows.Forms.Padding(0);
            this.trkControl.Maximum = 8;
            this.trkControl.Name = "trkControl";
            this.trkControl.Size = new System.Drawing.Size(100, 21);
            this.trkControl.TabIndex = 2;
            this.trkControl.ValueChanged += new System.EventHandler(this.trkControl_ValueChanged);
            this.trkControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trkControl_KeyUp);
            this.trkControl.MouseLeave += new System.EventHandler(this.trkControl_MouseLeave);
            this.trkControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trkControl_MouseMove);
            this.trkControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkControl_MouseUp);
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(103, 0);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(35, 13);
            this.lbl1.TabIndex = 3;
            this.lbl1.Text = "label1";
            // 
            // xmloptiontrackbar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.trkControl);
            this.Name = "xmloptiontrackbar";
            this.Size = new System.Drawing.Size(245, 21);
            this.Load += new System.EventHandler(this.xmloptiontrackbar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trkControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TrackBar trkControl;
        private System.Windows.Forms.Label lbl1;

        #region
        /// <summary>
        /// Handle passed to LoadControl. It is used for every SetLW and refresh.
        /// </summary>
        private int m_lwhandle;
        #endregion
    }
}
