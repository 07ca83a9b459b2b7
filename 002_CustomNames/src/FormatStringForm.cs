/*
 * Edits the format settings stored as attributes on one XML node. The constructor only stores the
 * node that lists the format types, the target node and the document that creates new attributes.
 * On Load the combo box gets one item per type attribute, and the item named by the target's
 * formatType attribute is selected, or else the first item. Each selection builds a settings
 * control for that type, preloaded from the target's attributes. OK writes the chosen type, the
 * control's settings and a derived numberFormat back onto the target node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CustomNames
{
    public partial class FormatStringForm : Form
    {
        #region Fields

        /// <summary>
        /// The settings control hosted in the group box, or null when the chosen type has none. OK
        /// decides what to save by checking this control's runtime type.
        /// </summary>
        UserControl _currentControl;
        /// <summary>
        /// Each attribute on this node is one selectable format type: its name is matched against
        /// "Number", "Currency" and the other type names, and its value goes to TypeComboItem as
        /// the second argument.
        /// </summary>
        XmlNode _formatTypeNode;
        /// <summary>
        /// Used only to create new attributes; _nameNode must belong to this document for Append to
        /// accept them.
        /// </summary>
        XmlDocument _xmlDocument;
        /// <summary>
        /// Target node: read whenever a control is built, and written by OK.
        /// </summary>
        XmlNode _nameNode;
        /// <summary>
        /// Copied into each new control, and shown in the preview for Text and unknown types. OK
        /// reads it back only from the Date and Time controls.
        /// </summary>
        string _strVal;

        #endregion

        #region PublicProperties

        /// <summary>
        /// Set this before the form loads, because the first control is built during Load and
        /// copies the value at that point.
        /// </summary>
        public string StrVal
        {
            get { return _strVal; }
            set { _strVal = value; }
        } 

        #endregion

        #region Constructors

        /// <summary>
        /// Nothing is read from the nodes here. They are first read in Load, so they may still
        /// change between construction and showing the form.
        /// </summary>
        public FormatStringForm(XmlNode formatTypeNode, XmlNode nameNode, XmlDocument xmlDocument)
        {
            _xmlDocument = xmlDocument;
            _nameNode = nameNode;
            _formatTypeNode = formatTypeNode;

            InitializeComponent();
        } 
        #endregion

        #region FormEvents

        private void FormatStringForm_Load(object sender, EventArgs e)
        {
            try {
                FillComboType();
                // The first item is the default. If the type node has no attributes, Items[0]
                // throws, and the empty catch leaves the dialog with no selection and no control.
                TypeComboItem tc = _comboType.Items[0] as TypeComboItem;
                // Uses the node's Name attribute as the caption, or the element's own name if that
                // attribute is missing.
                _labelName.Text = _nameNode.Attributes["Name"] != null ? _nameNode.Attributes["Name"].Value : _nameNode.Name;
                if (_nameNode.Attributes["formatType"] != null) {
                    foreach (TypeComboItem ttc in _comboType.Items) {
                        // Exact, case-sensitive match: for example, formatType="currency" matches
                        // no "Currency" item, so the first item stays selected.
                        if (_nameNode.Attributes["formatType"].Value == ttc.Name) {
                            tc = ttc;
                            break;
                        }
                    }
                }
                // Setting the selection raises SelectedIndexChanged, which builds the first
                // settings control. Before this line no control exists.
                _comboType.SelectedItem = tc;
            } catch (Exception ) { }
        }

        /// <summary>
        /// Adds items in attribute order, so the first attribute becomes the default type. Load
        /// calls this once; a second call would add every item again.
        /// </summary>
        private void FillComboType()
        {
            TypeComboItem tc;
            foreach (XmlAttribute xar in _formatTypeNode.Attributes)
            {
                tc = new TypeComboItem(xar.Name, xar.Value);
                _comboType.Items.Add(tc);
            }
        }

        /// <summary>
        /// Rebuilds on every change: the old control is detached, and the new one is loaded from
        /// the node rather than from the old control. So switching from Number to Date and back
        /// loses unsaved Number edits.
        /// </summary>
        private void _comboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                if (_currentControl != null) {
                    _groupBoxProps.Controls.Remove(_currentControl);
                    this.Controls.Remove(_currentControl);
                    _currentControl = null;
                }
                // The selection can be null, for example when no item is selected. Then no control
                // is built and only the general label is shown.
                if (_comboType.SelectedItem != null) {
                    string sType = (_comboType.SelectedItem as TypeComboItem).Name;
                    if (sType == "Number") {
                        NumberUC nuc = new NumberUC();
                        _currentControl = nuc;
                        // Docked to fill the group box once it is added below.
                        _currentControl.Dock = DockStyle.Fill;
                        if (_nameNode.Attributes["decimalPlaces"] != null) {
                            // Convert.ToInt16 throws on values above 32767. Like any parse
                            // failure, this aborts the rebuild inside the catch, which drops the
                            // control.
                            nuc.DecimalPlaces = Convert.ToInt16(_nameNode.Attributes["decimalPlaces"].Value);
                        }
                        // Boolean.Parse ignores case, so it reads back the "True"/"False" text
                        // that OK writes with ToString.
                        if (_nameNode.Attributes["separator1000"] != null) {
                            nuc.Use1000Separator = Boolean.Parse(_nameNode.Attributes["separator1000"].Value);
                        }
                        if (_nameNode.Attributes["negativeIndex"] != null) {
                            // Number reads negativeIndex with Convert.ToInt16, while Currency
                            // reads it with int.Parse. Either reads the integer text that SetAttrb
                            // writes.
                            nuc.NegativeIndex = Convert.ToInt16(_nameNode.Attributes["negativeIndex"].Value);
                        }
                        // StrVal is assigned after the settings, as in every branch.
                        nuc.StrVal = _strVal;
                        _groupBoxProps.Controls.Add(_currentControl);
                    } else if (sType == "Currency") {
                        CurrencyUC cuc = new CurrencyUC();
                        _currentControl = cuc;
                        _currentControl.Dock = DockStyle.Fill;
                        if (_nameNode.Attributes["decimalPlaces"] != null) {
                            cuc.DecimalPlaces = Convert.ToInt16(_nameNode.Attributes["decimalPlaces"].Value);
                        }
                        if (_nameNode.Attributes["currencyIndex"] != null) {
                            // currencyIndex is shared by Currency and Accounting, so switching
                            // between them keeps the chosen currency.
                            cuc.CurrencyIndex = int.Parse(_nameNode.Attributes["currencyIndex"].Value);
                        }
                        if (_nameNode.Attributes["negativeIndex"] != null) {
                            cuc.NegativeIndex = int.Parse(_nameNode.Attributes["negativeIndex"].Value);
                        }
                        cuc.StrVal = _strVal;
                        _groupBoxProps.Controls.Add(_currentControl);
                    } else if (sType == "Accounting") {
                        AccountingUC auc = new AccountingUC();
                        _currentControl = auc;
                        _currentControl.Dock = DockStyle.Fill;
                        if (_nameNode.Attributes["decimalPlaces"] != null) {
                            // Accounting reads no negativeIndex; any value left on the node from
                            // Number or Currency stays unused.
                            auc.DecimalPlaces = int.Parse(_nameNode.Attributes["decimalPlaces"].Value);
                        }
                        if (_nameNode.Attributes["currencyIndex"] != null) {
                            auc.CurrencyIndex = int.Parse(_nameNode.Attributes["currencyIndex"].Value);
                        }
                        auc.StrVal = _strVal;
                        _groupBoxProps.Controls.Add(_currentControl);
                    } else if (sType == "Date") {
                        _currentControl = new DateUC();
                        DateUC duc = _currentControl as DateUC;
                        _currentControl.Dock = DockStyle.Fill;
                        // Date and Time read the same localIndex and formatIndex attributes, so a
                        // node switched between them starts from the same indexes.
                        if (_nameNode.Attributes["localIndex"] != null) {
                            duc.LocalIndex = int.Parse(_nameNode.Attributes["localIndex"].Value);
                        }
                        if (_nameNode.Attributes["formatIndex"] != null) {
                            duc.FormatIndex = int.Parse(_nameNode.Attributes["formatIndex"].Value);
                        }
                        duc.StrVal = _strVal;
                        _groupBoxProps.Controls.Add(_currentControl);
                    } else if (sType == "Time") {
                        _currentControl = new TimeUC();
                        TimeUC tuc = _currentControl as TimeUC;
                        _currentControl.Dock = DockStyle.Fill;
                        if (_nameNode.Attributes["localIndex"] != null) {
                            tuc.LocalIndex = int.Parse(_nameNode.Attributes["localIndex"].Value);
                        }
                        if (_nameNode.Attributes["formatIndex"] != null) {
                            tuc.FormatIndex = int.Parse(_nameNode.Attributes["formatIndex"].Value);
                        }
                        tuc.StrVal = _strVal;
                        _groupBoxProps.Controls.Add(_currentControl);
                    } else if (sType == "Percentage") {
                        _currentControl = new PercentageUC();
                        _currentControl.Dock = DockStyle.Fill;
                        if (_nameNode.Attributes["decimalPlaces"] != null) {
                            (_currentControl as PercentageUC).DecimalPlaces = Convert.ToInt16(_nameNode.Attributes["decimalPlaces"].Value);
                        }
                        (_currentControl as PercentageUC).StrVal = _strVal;
                        _groupBoxProps.Controls.Add(_currentControl);
                    } else if (sType == "Text") {
                        // Text has no settings to load; it is the only hosted type whose branch
                        // refreshes the form's own preview.
                        _currentControl = new TextUC();
                        _currentControl.Dock = DockStyle.Fill;
                        _groupBoxProps.Controls.Add(_currentControl);
                        UpdatePreview(_strVal);
                    } else {
                        // A type name with no matching branch gets no control. The preview still
                        // shows _strVal, and the general label appears below.
                        UpdatePreview(_strVal);
                    }
                }
                // The general label is visible exactly when no settings control is hosted.
                _generalLabel.Visible = this._currentControl == null;
            } catch (Exception) {
                // A control whose saved settings failed to load is never hosted; it is dropped,
                // so OK leaves those settings as they are.
                if (_currentControl != null && _currentControl.Parent == null) _currentControl = null;
                _generalLabel.Visible = this._currentControl == null;
            }


        }

        /// <summary>
        /// The designer gives this button DialogResult.OK, so the dialog closes after this handler
        /// even if a write fails. Any attributes written before the failure stay on the node.
        /// </summary>
        private void _buttonOK_Click(object sender, EventArgs e)
        {
            try {
                if (_comboType.SelectedItem != null) {
                    // formatType is written first, so it is saved even if a later step throws.
                    if (_nameNode.Attributes["formatType"] != null) {
                        _nameNode.Attributes["formatType"].Value = (_comboType.SelectedItem as TypeComboItem).Name;
                    } else {
                        XmlAttribute xat = _xmlDocument.CreateAttribute("formatType");
                        xat.Value = (_comboType.SelectedItem as TypeComboItem).Name;
                        _nameNode.Attributes.Append(xat);
                    }
                }
                if (_currentControl != null) {
                    if (_currentControl is NumberUC) {
                        NumberUC nuc = _currentControl as NumberUC;
                        // Values are stored as text: for example, 2 decimal places, separator on
                        // and negative index 1 become "2", "True" and "1".
                        SetAttrb("decimalPlaces", nuc.DecimalPlaces);
                        SetAttrb("separator1000", nuc.Use1000Separator.ToString());
                        SetAttrb("negativeIndex", nuc.NegativeIndex);
                        // numberFormat is derived from the same values just stored, so the pattern
                        // matches the saved settings.
                        string numberFormat = NumberFormatGenerator.Number(nuc.DecimalPlaces, nuc.Use1000Separator, nuc.NegativeIndex);
                        SetAttrb("numberFormat", numberFormat);
                    } else if (_currentControl is CurrencyUC) {
                        CurrencyUC cuc = _currentControl as CurrencyUC;
                        SetAttrb("decimalPlaces", cuc.DecimalPlaces);
                        SetAttrb("currencyIndex", cuc.CurrencyIndex);
                        SetAttrb("negativeIndex", cuc.NegativeIndex);
                        // CultureInfoName is stored for Currency and Accounting, but this form
                        // never reads it back.
                        SetAttrb("CultureInfoName", cuc.CultureInfoName);
                        string numberFormat = NumberFormatGenerator.Currency(cuc.DecimalPlaces, cuc.Symbol, cuc.NegativeIndex);
                        SetAttrb("numberFormat", numberFormat);
                    } else if (_currentControl is AccountingUC) {
                        AccountingUC auc = _currentControl as AccountingUC;
                        SetAttrb("decimalPlaces", auc.DecimalPlaces);
                        SetAttrb("currencyIndex", auc.CurrencyIndex);
                        SetAttrb("CultureInfoName", auc.CultureInfoName);
                        string numberFormat = NumberFormatGenerator.Accounting(auc.DecimalPlaces, auc.Symbol);
                        SetAttrb("numberFormat", numberFormat);
                    } else if (_currentControl is DateUC) {
                        DateUC duc = _currentControl as DateUC;
                        SetAttrb("localIndex", duc.LocalIndex);
                        SetAttrb("formatIndex", duc.FormatIndex);
                        // Date and Time store "General" as numberFormat; their formatted text
                        // comes back through StrVal instead.
                        SetAttrb("numberFormat", "General");
                        _strVal = duc.StrVal;
                    } else if (_currentControl is TimeUC) {
                        TimeUC tuc = _currentControl as TimeUC;
                        SetAttrb("localIndex", tuc.LocalIndex);
                        SetAttrb("formatIndex", tuc.FormatIndex);
                        SetAttrb("numberFormat", "General");
                        _strVal = tuc.StrVal;
                    } else if (_currentControl is PercentageUC) {
                        PercentageUC puc = _currentControl as PercentageUC;
                        SetAttrb("decimalPlaces", puc.DecimalPlaces);
                        string numberFormat = NumberFormatGenerator.Percentage(puc.DecimalPlaces);
                        SetAttrb("numberFormat", numberFormat);
                    } else if (_currentControl is TextUC) {
                        // "@" marks the value as plain text.
                        SetAttrb("numberFormat", "@");
                    }
                } else {
                    // Without a control, only numberFormat is reset to "General"; the
                    // type-specific attributes stay on the node.
                    SetAttrb("numberFormat", "General");
                }
            } catch (Exception ) { }

        }

        /// <summary>
        /// Updates the attribute if it exists, otherwise creates and appends it. Attributes are
        /// never removed, so those written for an earlier type stay on the node.
        /// </summary>
        private void SetAttrb(string attrName, int attrValue)
        {
            if (_nameNode.Attributes[attrName] != null)
                _nameNode.Attributes[attrName].Value = attrValue.ToString();
            else {
                XmlAttribute xat = _xmlDocument.CreateAttribute(attrName);
                xat.Value = attrValue.ToString();
                _nameNode.Attributes.Append(xat);
            }
        }

        /// <summary>
        /// Same update-or-append as the int overload, storing the string unchanged.
        /// </summary>
        private void SetAttrb(string attrName, string attrValue)
        {
            if (_nameNode.Attributes[attrName] != null) {
                _nameNode.Attributes[attrName].Value = attrValue;
            } else {
                XmlAttribute xat = _xmlDocument.CreateAttribute(attrName);
                xat.Value = attrValue;
                _nameNode.Attributes.Append(xat);
            }
        }

        #endregion

        /// <summary>
        /// Only sets the preview label's text; _strVal is left unchanged.
        /// </summary>
        public void UpdatePreview(string strVal)
        {
            _preview.Text = strVal;
        }

    }
}
