using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace EvmeMex
{
    /// <summary>
    /// This class serves the purpose to translate in different languages the Categories and Materials name.
    /// IE: when a material is called "insulation" other users may not understand English and would prefer to see it
    /// in their national language, for example "isolamento termico".
    /// </summary>
    public partial class TranslatorForm : Form
    {
        private string materialId;
        private string defaultName;
        private string xmlTranslations;
        private string xmlTag;
        private List<TextBox> textBoxes;
        private ToolTip buttonOskTT; //tooltip
        public static string Material = "material";
        public static string Category = "category";

        // ********* Properties
        /// <summary>
        /// The current material id
        /// </summary>
        public string MaterialId
        {
            get { return materialId; }
            // The id box shows the id that OK stores. Until a DefaultName is given, the id is
            // also the name shown in textBoxName.
            set { this.materialId = value; this.textBoxId.Text = value; if (defaultName == null) this.textBoxName.Text = value; }
        }

        /// <summary>
        /// The default material name
        /// </summary>
        public string DefaultName
        {
            get { return defaultName; }
            set { this.defaultName = value; this.textBoxName.Text = value; }
        }

        /// <summary>
        /// The translations, in XML format
        /// </summary>
        public string XmlTranslations
        {
            get { return xmlTranslations; }
            set { this.xmlTranslations = value; }
        }

        /// <summary>
        /// The current category ID
        /// </summary>
        public string CategoryId { get; set; }

        /// <summary>
        /// The current archive name
        /// </summary>
        public string ArchiveName { get; set; }

        /// <summary>
        /// Zero means no session; only a non-zero value makes the save paths send the translations
        /// on through LWHelper.
        /// </summary>
        public int LASessionId { get; set; }

        /// <summary>
        /// Reference to the parent for method callbacks
        /// </summary>
        public MaterialEditor MEditorRef { get; set; }


        /// <summary>
        /// Set the kind of translation (category translation or material translation).
        /// Use the static variables TranslatorForm.Category and TranslatorForm.Material
        /// </summary>
        public string XmlTag
        {
            get { return xmlTag; }
            set
            {
                xmlTag = value;
            }
        } //end property XmlTag


        // ************ methods


        public TranslatorForm()
        {
            // InitializeComponent must run first: the tooltip and populateTextBoxes both read
            // designer fields that are null until then.
            InitializeComponent();

            //init tooltip
            this.buttonOskTT = new System.Windows.Forms.ToolTip();
            buttonOskTT.SetToolTip(this.buttonOsk, strings.BUTTONOSK);
            populateTextBoxes();
        }

        private void populateTextBoxes()
        {
            // The box order here matches the argument order passed to Translator.ToXml in the save
            // handlers, from id and name through the culture boxes.
            textBoxes = new List<TextBox>();

            textBoxes.Add(textBoxId);
            textBoxes.Add(textBoxName);
            textBoxes.Add(textBoxBrazil);
            textBoxes.Add(textBoxCzech);
            textBoxes.Add(textBoxDutch);
            textBoxes.Add(textBoxEnglish);
            textBoxes.Add(textBoxFinnish);
            textBoxes.Add(textBoxFrance);
            textBoxes.Add(textBoxGerman);
            textBoxes.Add(textBoxHebrew);
            textBoxes.Add(textBoxItalian);
            textBoxes.Add(textBoxPortugal);
            textBoxes.Add(textBoxRussian);
            textBoxes.Add(textBoxSpanish);
            textBoxes.Add(textBoxTraditionalChinese);
        }


        /// <summary>
        /// Update the TextBoxes
        /// </summary>
        /// <param name="textBox">TextBox name (it's an attribute of the translations.xml lang tags)</param>
        /// <param name="value"></param>
        private void setTextBox(string textBox, string value)
        {
            // Keys are attribute names of the translation node: "id", "name" and culture codes.
            // Attributes with any other name are ignored, and boxes with no matching attribute
            // keep their current text.
            switch (textBox)
            {
                case "id":
                    this.textBoxId.Text = value;
                    break;
                case "name":
                    this.textBoxName.Text = value;
                    break;
                case "pt-BR":
                    this.textBoxBrazil.Text = value;
                    break;
                case "cs-CZ":
                    this.textBoxCzech.Text = value;
                    break;
                case "nl-NL":
                    this.textBoxDutch.Text = value;
                    break;
                case "en-US":
                    this.textBoxEnglish.Text = value;
                    break;
                case "fi-FI":
                    this.textBoxFinnish.Text = value;
                    break;
                case "fr-FR":
                    this.textBoxFrance.Text = value;
                    break;
                case "de-DE":
                    this.textBoxGerman.Text = value;
                    break;
                case "he-IL":
                    this.textBoxHebrew.Text = value;
                    break;
                case "it-IT":
                    this.textBoxItalian.Text = value;
                    break;
                case "pt-PT":
                    this.textBoxPortugal.Text = value;
                    break;
                case "ru-RU":
                    this.textBoxRussian.Text = value;
                    break;
                case "es-ES":
                    this.textBoxSpanish.Text = value;
                    break;
                case "zh-TW":
                    this.textBoxTraditionalChinese.Text = value;
                    break;
            } //end inner switch-case
        }

        /// <summary>
        /// Populate the various text boxes with the data contained
        /// in the attributes of the right XML node
        /// </summary>
        /// <param name="xml"></param>
        public void toUI(string xml)
        {
            //the string translations xml has this sintax
            // /translations/categories/category[@id=\"{1}\"]/material[@id=\"{2}\"]
            // I need a way to find the correct tag (material or category)

            XmlDocument doc = new XmlDocument();
            // LoadXml throws on an empty or malformed string, so the caller must pass a
            // well-formed document with a translations root.
            doc.LoadXml(xml);
            XmlNode root_mat = null;
            XmlNode root_cat = null;
            // CategoryId, MaterialId and XmlTag must be set before this call, since they select
            // the node. If XmlTag is neither Material nor Category, nothing is loaded.
            if (XmlTag == Material)
            {
                // A material node is looked up under its category, so both ids must match. For
                // example, category "3" and material "12" select the material with id 12 inside
                // the category with id 3.
                root_mat = doc.SelectSingleNode(
                    String.Format("/translations/categories/category[@id=\"{0}\"]/material[@id=\"{1}\"]", CategoryId,
                                  MaterialId));
                // When no node matches, the boxes are left as they are rather than cleared.
                if (root_mat != null)
                {
                    foreach (XmlAttribute attrib in root_mat.Attributes)
                    {
                        setTextBox(attrib.Name, attrib.Value);
                    } //end foreach
                }
            }
            else if (XmlTag == Category)
            {
                root_cat =
                    doc.SelectSingleNode(String.Format("/translations/categories/category[@id=\"{0}\"]",
                                                       CategoryId));
                if (root_cat != null)
                {
                    foreach (XmlAttribute attrib in root_cat.Attributes)
                    {
                        setTextBox(attrib.Name, attrib.Value);
                    }
                }
            }
        }


        private void buttonReset_Click(object sender, EventArgs e)
        {
            // This also empties the read-only id and name boxes, because both are in textBoxes.
            foreach (TextBox tb in textBoxes)
                tb.Text = "";
        }


        private bool forceMEditorSave()
        {
            if (MEditorRef != null)
                return MEditorRef.Save();
            return false;
        }


        /// <summary>
        /// Public entry to the OK path, so it also hides the form.
        /// </summary>
        public void Save()
        {
            buttonOK_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// The OK button either triggers a "save request" in the main material editor form
        /// or updates the requested translations
        /// xmlTag: static value "category" or "material"
        /// xmlTranslations: the current xml translation, usually it is empty
        /// materialId: it is only useful when xmlTag == "material"
        /// categoryId: useful ONLY when xmlTag == "category"
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The current xmlTranslations is passed in along with the edited values, and the
            // result replaces it.
            XmlTranslations = Translator.ToXml(textBoxId.Text,
                                               textBoxName.Text,
                                               textBoxBrazil.Text,
                                               textBoxCzech.Text,
                                               textBoxDutch.Text,
                                               textBoxEnglish.Text,
                                               textBoxFinnish.Text,
                                               textBoxFrance.Text,
                                               textBoxGerman.Text,
                                               textBoxHebrew.Text,
                                               textBoxItalian.Text,
                                               textBoxPortugal.Text,
                                               textBoxRussian.Text,
                                               textBoxSpanish.Text,
                                               textBoxTraditionalChinese.Text,
                                               xmlTag,
                                               xmlTranslations,
                                               materialId,
                                               CategoryId);

            // The XML is Base64-encoded before being handed to the session.
            if (LASessionId != 0)
            {
                LWHelper.LASetTranslations(LASessionId, StringCoder.ToBase64(XmlTranslations));
            }

            // The result of the editor save is ignored, and the form is hidden even when it
            // returns false or there is no editor reference.
            forceMEditorSave();
            // Hide rather than Close keeps this instance and its fields so it can be shown again.
            Hide();
        }


        /// <summary>
        /// Launches the on-screen keyboard for touchscreen only
        /// </summary>
        private void buttonOsk_Click(object sender, EventArgs e)
        {
            // The full path is built from the system folder instead of relying on the search path.
            // Process.Start throws if the file is not there.
            Process.Start(Environment.GetFolderPath(Environment.SpecialFolder.System) + Path.DirectorySeparatorChar + "osk.exe");
        }

        /// <summary>
        /// Close the translated form without updating
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Nothing is written back: XmlTranslations keeps the value from the last save.
            Hide();
        }

        /// <summary>
        /// Same steps as the OK button, but the form stays open so editing can continue.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            XmlTranslations = Translator.ToXml(textBoxId.Text,
                                               textBoxName.Text,
                                               textBoxBrazil.Text,
                                               textBoxCzech.Text,
                                               textBoxDutch.Text,
                                               textBoxEnglish.Text,
                                               textBoxFinnish.Text,
                                               textBoxFrance.Text,
                                               textBoxGerman.Text,
                                               textBoxHebrew.Text,
                                               textBoxItalian.Text,
                                               textBoxPortugal.Text,
                                               textBoxRussian.Text,
                                               textBoxSpanish.Text,
                                               textBoxTraditionalChinese.Text,
                                               xmlTag,
                                               xmlTranslations,
                                               materialId,
                                               CategoryId);

            if (LASessionId != 0)
            {
                LWHelper.LASetTranslations(LASessionId, StringCoder.ToBase64(XmlTranslations));
            }

            forceMEditorSave();
        }
    }
}
