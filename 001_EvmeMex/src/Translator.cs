using System;
using System.Xml;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// Reads and writes the translations XML kept in a material library handle. Every method opens
    /// its own handle from the lwa path, so no XML is cached between calls and each write replaces
    /// the whole translations document.
    /// </summary>
    class Translator
    {
        //-(OK)--------Material Id: Gets the id of a material by its name in a category---------------------------
        public static bool GetMaterialId(string lwa, string cat_idx, string name, out string mat_idx)
        {
            // The material is looked up twice, once through MaterialExistsInCategory and once
            // here, and each lookup opens and parses the library on its own.
            bool ret = false;
            mat_idx = string.Empty;

            if (!MaterialExistsInCategory(lwa, cat_idx, name))
            {
                return ret;
            }

            //Abre o lpa
            int hLA = LWHelper.LAOpen(lwa);
            // A zero handle means the open failed. Closing it here is done only so that every exit
            // path calls LAClose.
            if (hLA == 0)
            {
                LWHelper.LAClose(hLA);
                return false;
            }

            // Obtém o Xml
            string xml = GetXml(hLA);
            // An empty or null XML means the library has no translations yet, so no material can
            // be found by name.
            if (xml == null || xml == string.Empty)
            {
                LWHelper.LAClose(hLA);
                return false;
            }

            // Converte Xml 
            XmlDocument xdoc = new XmlDocument();
            // LoadXml throws on malformed XML, and the exception passes to the caller.
            xdoc.LoadXml(xml);

            // Obtém o nó da Material
            XmlNode materialNode = xdoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]/material[@name=\"{1}\"]",
                cat_idx, name));
            if (materialNode == null)
            {
                LWHelper.LAClose(hLA);
                return false;
            }

            // Obtém o id da material
            mat_idx = materialNode.Attributes["id"].Value;
            ret = true;

            // Destrói o Handle
            LWHelper.LAClose(hLA);

            return ret;
        }

        //-(OK)--------Material Exists: Check if a material exists in a category---------------------
        public static bool MaterialExistsInCategory(string lwa, string cat_idx, string name)
        {
            //Abre o lpa
            int handleLA = LWHelper.LAOpen(lwa);
            if (handleLA == 0)
            {
                LWHelper.LAClose(handleLA);
                return false;
            }

            // Obtém o Xml
            string xml = GetXml(handleLA);
            if (xml == null || xml == string.Empty)
            {
                LWHelper.LAClose(handleLA);
                return false;
            }

            // Converte Xml 
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xml);

            // Obtém o nó da Material
            XmlNode materialNode = xdoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]/material[@name=\"{1}\"]",
                cat_idx, name));
            if (materialNode == null)
            {
                LWHelper.LAClose(handleLA);
                return false;
            }

            // Destrói o Handle
            LWHelper.LAClose(handleLA);

            return true;
        }

        //-(OK)--------Material Add: Add a material----------------------------------------------------
        public static bool MaterialAdd(string lwa, string cat_idx, string mat_idx, string name, MaterialEditor mat_editor)
        {
            //Abre o lpa
            int handleLA = LWHelper.LAOpen(lwa);
            if (handleLA == 0)
            {
                LWHelper.LAClose(handleLA);
                return false;
            }

            // Obtém o Xml
            string xml = GetXml(handleLA);
            if (xml == null || xml == string.Empty)
            {
                LWHelper.LAClose(handleLA);
                return false;
            }

            // Converte Xml 
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xml);

            // Obtém o nó da Material
            XmlNode materialNode = xdoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]/material[@id=\"{1}\"]",
                cat_idx, mat_idx));
            // An existing entry with the same id counts as a failure, so adding a material never
            // overwrites one. The check is made on the id only and not on the name.
            if (materialNode != null)
            {
                LWHelper.LAClose(handleLA);
                return false;
            }

            // Cria um Xml a partir dos dados
            string new_xml = ToXml(mat_idx, name, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "material", xml, mat_idx, cat_idx);

            //Grava as traduções para o hLA
            LWHelper.LASetTranslations(handleLA, StringCoder.ToBase64(new_xml));

            // Destrói o Handle
            LWHelper.LAClose(handleLA);

            //Salva o Material Editor
            if (mat_editor != null)
            {
                // Saving the editor comes after the translations are written and the handle is
                // closed, so the save sees the updated translations.
                mat_editor.Save();
            }

            return true;
        }

        //-(OK)--------Material Copy: Copy a material----------------------------------------------------
        public static bool MaterialCopy(string lwa, string orig_cat_idx, string orig_mat_idx,
            string dest_cat_idx, string dest_mat_idx, MaterialEditor mat_editor = null)
        {
            //Abre o lpa
            int handleLA = LWHelper.LAOpen(lwa);
            if (handleLA == 0)
            {
                LWHelper.LAClose(handleLA);
                return false;
            }

            // Obtém o Xml
            string xml = GetXml(handleLA);
            if (xml == null || xml == string.Empty)
            {
                LWHelper.LAClose(handleLA);
                return false;
            }

            // Converte Xml 
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xml);

            // Obtém o nó da Material Origem
            XmlNode omaterialNode = xdoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]/material[@id=\"{1}\"]",
                orig_cat_idx, orig_mat_idx));
            if (omaterialNode == null)
            {
                LWHelper.LAClose(handleLA);
                return false;
            }

            // Obtém o nó da Category Destino
            XmlNode dcategoryNode = xdoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]",
                dest_cat_idx));
            if (dcategoryNode == null)
            {
                LWHelper.LAClose(handleLA);
                return false;
            }

            // Cria um Xml a partir dos dados
            string new_xml = ToXml(dest_mat_idx, omaterialNode.Attributes["name"].Value, omaterialNode.Attributes["pt-BR"].Value,
                omaterialNode.Attributes["cs-CZ"].Value, omaterialNode.Attributes["nl-NL"].Value, omaterialNode.Attributes["en-US"].Value,
                omaterialNode.Attributes["fi-FI"].Value, omaterialNode.Attributes["fr-FR"].Value, omaterialNode.Attributes["de-DE"].Value,
                omaterialNode.Attributes["he-IL"].Value, omaterialNode.Attributes["it-IT"].Value, omaterialNode.Attributes["pt-PT"].Value,
                omaterialNode.Attributes["ru-RU"].Value, omaterialNode.Attributes["es-ES"].Value, omaterialNode.Attributes["zh-TW"].Value,
                "material", xml, dest_mat_idx, dest_cat_idx);

            //Grava as traduções para o hLA
            LWHelper.LASetTranslations(handleLA, StringCoder.ToBase64(new_xml));

            // Destrói o Handle
            LWHelper.LAClose(handleLA);

            //Salva o Material Editor
            if (mat_editor != null)
            {
                mat_editor.Save();
            }

            return true;
        }

        //-(OK)--------Rename a standard category--------------------------------------------------------
        public static bool CategoryRename(string lwa, string categoryIndex, string newName, MaterialEditor mEditor)
        {
            bool ret = false;

            //Abre o lpa
            int handleLA = LWHelper.LAOpen(lwa);
            if (handleLA == 0)
            {
                //Destrói o Handle
                LWHelper.LAClose(handleLA);
                return ret;
            }

            // Obtém o Xml
            string xml = GetXml(handleLA);
            if (xml == null || xml == string.Empty) { LWHelper.LAClose(handleLA); return ret; }

            // Converte Xml 
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xml);

            // Obtém o nó da Category
            XmlNode categoryNode = xdoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]",
                categoryIndex));
            if (categoryNode == null) { LWHelper.LAClose(handleLA); return ret; }

            //Obtém a cultura atual
            string culture = Thread.CurrentThread.CurrentCulture.Name;
            // An invariant culture has an empty name, and renaming is refused in that case.
            if (culture == string.Empty) { LWHelper.LAClose(handleLA); return ret; }

            // Renomeia o nó da category
            foreach (XmlAttribute atr in categoryNode.Attributes)
            {
                // Only an attribute that already exists for the culture is changed. If the node
                // has no attribute for this culture, nothing is renamed, yet the XML is still
                // written back and the method returns true.
                if (atr.Name == culture)
                {
                    atr.Value = newName;
                    break;
                }
            }

            //Grava as traduções para o hLA
            LWHelper.LASetTranslations(handleLA, StringCoder.ToBase64(xdoc.OuterXml));

            // Destrói o Handle
            LWHelper.LAClose(handleLA);

            //Salva o Material Editor
            mEditor.Save();

            return true;
        }

        //-(OK)--------Rename a standard material--------------------------------------------------------
        public static bool MaterialRename(string lwa, string categoryIndex, string materialIndex, string newName, MaterialEditor mEditor)
        {
            bool ret = false;

            //Abre o lpa
            int handleLA = LWHelper.LAOpen(lwa);
            if (handleLA == 0)
            {
                //Destrói o Handle
                LWHelper.LAClose(handleLA);
                return ret;
            }

            // Obtém o Xml
            string xml = GetXml(handleLA);
            if (xml == null || xml == string.Empty) { LWHelper.LAClose(handleLA); return ret; }

            // Converte Xml 
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xml);

            // Obtém o nó da Material
            XmlNode materialNode = xdoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]/material[@id=\"{1}\"]",
                categoryIndex, materialIndex));
            if (materialNode == null) { LWHelper.LAClose(handleLA); return ret; }

            //Obtém a cultura atual
            // The same culture that GetMaterial and GetCategory read for display.
            string culture = Thread.CurrentThread.CurrentCulture.Name;
            if (culture == string.Empty) { LWHelper.LAClose(handleLA); return ret; }

            // Renomeia o nó da Material
            foreach (XmlAttribute atr in materialNode.Attributes)
            {
                if (atr.Name == culture)
                {
                    atr.Value = newName;
                    break;
                }
            }

            //Grava as traduções para o hLA
            LWHelper.LASetTranslations(handleLA, StringCoder.ToBase64(xdoc.OuterXml));

            // Destrói o Handle
            LWHelper.LAClose(handleLA);

            //Salva o Material Editor
            mEditor.Save();

            return true;
        }

        //-(OK)-----------Removes Translation of slected material--------------------------------------------------
        public static bool MaterialDeleted(string lwa, string categoryIndex, string materialIndex, MaterialEditor mEditor)
        {
            bool ret = false;

            //Abre o lpa
            int handleLA = LWHelper.LAOpen(lwa);
            if (handleLA == 0)
            {
                //Destrói o Handle
                LWHelper.LAClose(handleLA);
                return ret;
            }

            // Obtém o Xml
            string xml = GetXml(handleLA);
            if (xml == null || xml == string.Empty) { LWHelper.LAClose(handleLA); return ret; }

            // Converte Xml 
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xml);

            // Obtém o nó da Material
            XmlNode materialNode = xdoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]/material[@id=\"{1}\"]",
                categoryIndex, materialIndex));
            if (materialNode == null) { LWHelper.LAClose(handleLA); return ret; }

            //Remove o Node
            materialNode.ParentNode.RemoveChild(materialNode);

            //Grava as traduções para o hLA
            LWHelper.LASetTranslations(handleLA, StringCoder.ToBase64(xdoc.OuterXml));

            // Destrói o Handle
            LWHelper.LAClose(handleLA);

            //Salva o Material Editor
            mEditor.Save();

            return true;
        }

        //-(OK)-----------Removes category-----------------------------------------------------
        public static bool CategoryDeleted(string lwa, string categoryIndex, MaterialEditor mEditor)
        {
            bool ret = false;

            //Abre o lpa
            int handleLA = LWHelper.LAOpen(lwa);
            if (handleLA == 0)
            {
                //Destrói o Handle
                LWHelper.LAClose(handleLA);
                return ret;
            }

            // Obtém o Xml
            string xml = GetXml(handleLA);
            if (xml == null || xml == string.Empty) { LWHelper.LAClose(handleLA); return ret; }

            // Converte Xml 
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xml);

            // Obtém o nó da Category
            XmlNode categoryNode = xdoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]",
                categoryIndex));
            if (categoryNode == null) { LWHelper.LAClose(handleLA); return ret; }

            //Remove o Node
            categoryNode.ParentNode.RemoveChild(categoryNode);

            //Grava as traduções para o hLA
            LWHelper.LASetTranslations(handleLA, StringCoder.ToBase64(xdoc.OuterXml));

            // Destrói o Handle
            LWHelper.LAClose(handleLA);

            //Salva o Material Editor
            mEditor.Save();

            return true;
        }

        //-(OK)--------Gets the translations Xml of the handle----------------------------------------------
        public static string GetXml(int handleLA)
        {
            string ret = string.Empty;

            // A zero handle returns an empty string, which callers treat the same way as "no
            // translations".
            if (handleLA == 0)
            {
                return ret;
            }

            // Obtém as traduções do hLA
            IntPtr bstrTranslations;
            if (!LWHelper.LAGetTranslations(handleLA, out bstrTranslations))
            {
                return ret;
            }

            // The BSTR is read as an ANSI string and then converted to UTF-8. LASetTranslations
            // receives Base64, so the round trip depends on the pairing of StringCoder.ToBase64
            // and ToUFT8. The BSTR must be freed only after it has been copied into the managed
            // string.
            string xml = StringCoder.ToUFT8(Marshal.PtrToStringAnsi(bstrTranslations));
            Marshal.FreeBSTR(bstrTranslations);

            if (xml != null)
            {
                return xml;
            }

            return ret;
        }

        //-(OK)--------Gets Material Name Translated in current culture----------------------------------------------
        public static string GetMaterial(string lwa, string categoryIndex, string materialIndex)
        {
            //Abre o lpa
            int handleLA = LWHelper.LAOpen(lwa);
            if (handleLA == 0)
            {
                LWHelper.LAClose(handleLA);
                return materialIndex;
            }

            // Obtém o Xml
            string xml = GetXml(handleLA);

            // Destrói o Handle
            LWHelper.LAClose(handleLA);

            // Every failure returns the id itself, so the caller always gets a displayable string.
            if (xml == null || xml == string.Empty)
            {
                return materialIndex;
            }

            // Converte Xml 
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xml);

            // Obtém o nó da Material
            XmlNode materialNode = xdoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]/material[@id=\"{1}\"]",
                categoryIndex, materialIndex));
            if (materialNode == null)
            {
                return materialIndex;
            }

            // obtém o nome na cultura atual
            string name = string.Empty;
            // An attribute that exists but is empty falls through to the default name. For
            // example, with pt-BR="" and name="Steel", the result is "Steel".
            if (materialNode.Attributes[System.Globalization.CultureInfo.CurrentCulture.Name] != null)
            {
                name = materialNode.Attributes[System.Globalization.CultureInfo.CurrentCulture.Name].Value;
                if (name != string.Empty)
                {
                    return name;
                }
            }

            // Caso não exista na cultura atual, usa o nome padrão
            return name = materialNode.Attributes["name"].Value;
        }

        //-(OK)--------Gets Category name translated in current culture---------------------------------------------
        public static string GetCategory(int handleLA, string categoryIndex)
        {
            // Obtém o Xml
            string xml = GetXml(handleLA);
            
            if (xml == null || xml == string.Empty)
            {
                return categoryIndex;
            }

            // Converte Xml 
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xml);

            // Obtém o nó da Category
            XmlNode categoryNode = xdoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]",
                categoryIndex));
            if (categoryNode == null)
            {
                return categoryIndex;
            }

            // obtém o nome na cultura atual
            string name = string.Empty;
            if (categoryNode.Attributes[System.Globalization.CultureInfo.CurrentCulture.Name] != null)
            {
                name = categoryNode.Attributes[System.Globalization.CultureInfo.CurrentCulture.Name].Value;
                if (name != string.Empty)
                {
                    return name;
                }
            }

            // Caso não exista na cultura atual, usa o nome padrão
            return categoryNode.Attributes["name"].Value;
        }

        //-(OK)-------Inner function used to merge newly created attributes---------------

        private static bool ReplaceAttributes(XmlNode from, XmlNode to, XmlDocument xdoc)
        {
            // Attributes are copied from "to" into "from", the reverse of what the parameter names
            // suggest. Existing attributes on "from" that do not appear in "to" are kept, and the
            // attributes in "to" win on conflict, including empty values.
            foreach (XmlAttribute aAttribute in to.Attributes)
            {
                XmlAttribute aFromAttribute = from.Attributes[aAttribute.Name];
                if (aFromAttribute != null)
                {
                    aFromAttribute.Value = aAttribute.Value;
                }
                else
                {
                    XmlAttribute aNewAttribute = xdoc.CreateAttribute(aAttribute.Name);
                    aNewAttribute.Value = aAttribute.Value;
                    from.Attributes.Append(aNewAttribute);
                }

            }

            return true;
        }

        //-(OK)----------Create a new Xml to translation save---------------------------------------
        public static string ToXml(string id, string name, string pt_BR, string cs_CZ, string nl_NL,
            string en_US, string fi_FI, string fr_FR, string de_DE, string he_IL, string it_IT,
            string pt_PT, string ru_RU, string es_ES, string zh_TW, string xmlTag, string xmlTranslations,
            string materialId, string categoryId)
        {
            // An empty string is returned when xmlTag is neither "material" nor "category".
            string ret = string.Empty;

            XmlDocument aXmlDoc = new XmlDocument();

            // Cria o node
            XmlElement el = aXmlDoc.CreateElement(xmlTag);

            // Cria os atributos
            el.SetAttribute("id", id);
            el.SetAttribute("name", name);
            el.SetAttribute("pt-BR", pt_BR);
            el.SetAttribute("cs-CZ", cs_CZ);
            el.SetAttribute("nl-NL", nl_NL);
            el.SetAttribute("en-US", en_US);
            el.SetAttribute("fi-FI", fi_FI);
            el.SetAttribute("fr-FR", fr_FR);
            el.SetAttribute("de-DE", de_DE);
            el.SetAttribute("he-IL", he_IL);
            el.SetAttribute("it-IT", it_IT);
            el.SetAttribute("pt-PT", pt_PT);
            el.SetAttribute("ru-RU", ru_RU);
            el.SetAttribute("es-ES", es_ES);
            el.SetAttribute("zh-TW", zh_TW);


            // Se for passado um xml com traduções para merge, executa o merge
            if (xmlTranslations != null && xmlTranslations != "")
            {
                aXmlDoc.LoadXml(xmlTranslations);
                if (xmlTag == "material")
                {
                    // No raiz
                    XmlNode root = aXmlDoc.FirstChild.FirstChild;
                    // Verifica se já existe um node de tradução de material com o id correspondente
                    XmlNode aMaterialNode = aXmlDoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]/material[@id=\"{1}\"]",
                        categoryId, materialId));
                    // Caso exista um node para este material, substitui os atributos do node
                    if (aMaterialNode != null)
                    {
                        // When the material already exists, its id and all culture attributes are
                        // overwritten by the new values, and empty strings count as values. A
                        // material added with MaterialAdd over an existing id would therefore wipe
                        // its translations, which is why MaterialAdd checks for that id first.
                        ReplaceAttributes(aMaterialNode, el, aXmlDoc);
                        ret = aXmlDoc.OuterXml;
                    }
                    else // Caso não exista um tag da mateial, cria.
                    {
                        // Verifica se já existe um node de tradução para esta categoria
                        XmlNode aCategoryNode = aXmlDoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]", categoryId));
                        if (aCategoryNode != null)
                        {
                            aCategoryNode.AppendChild(el);
                            ret = aXmlDoc.OuterXml;
                        }
                        else // Caso não exista um tag da categoria, cria.
                        {
                            // Cria o nó da categoria da material corrente e adiciona
                            XmlNode aCatNode = aXmlDoc.CreateElement("category");
                            XmlAttribute aAtrCatId = aXmlDoc.CreateAttribute("id");
                            aAtrCatId.Value = categoryId;
                            aCatNode.Attributes.Append(aAtrCatId);
                            root.AppendChild(aCatNode);

                            aCatNode.AppendChild(el);
                            ret = aXmlDoc.OuterXml;
                        }
                    }
                }
                else if (xmlTag == "category")
                {
                    // No raiz
                    XmlNode root = aXmlDoc.FirstChild.FirstChild;
                    XmlNode aCategoryNode = aXmlDoc.SelectSingleNode(string.Format("/translations/categories/category[@id=\"{0}\"]", categoryId));
                    if (aCategoryNode != null) // Caso o node exista, substitui os atributos
                    {
                        // When the category already exists, its attributes are replaced but its
                        // child material nodes are kept.
                        ReplaceAttributes(aCategoryNode, el, aXmlDoc);
                        ret = aXmlDoc.OuterXml;
                    }
                    else // caso não exista, cria
                    {
                        // Cria o nó da categoria
                        root.AppendChild(el);
                        ret = aXmlDoc.OuterXml;
                    }

                }
            }
            else
            {
                // Caso não exita o documento xml com as traduções antigas, cria
                if (xmlTag == "material")
                {
                    // Cria o nó da categoria da material corrente e adiciona
                    XmlNode translations = aXmlDoc.CreateElement("translations");
                    XmlNode cats = aXmlDoc.CreateElement("categories");
                    XmlNode aCatNode = aXmlDoc.CreateElement("category");
                    XmlAttribute aAtrCatId = aXmlDoc.CreateAttribute("id");
                    aAtrCatId.Value = categoryId;
                    translations.AppendChild(cats);
                    cats.AppendChild(aCatNode);
                    aCatNode.Attributes.Append(aAtrCatId);
                    aCatNode.AppendChild(el);

                    ret = translations.OuterXml;
                }
                else if (xmlTag == "category")
                {
                    // Cria o nó da categoria da material corrente e adiciona
                    XmlNode translations = aXmlDoc.CreateElement("translations");
                    XmlNode cats = aXmlDoc.CreateElement("categories");
                    translations.AppendChild(cats);
                    cats.AppendChild(el);

                    ret = translations.OuterXml;
                }
            }

            return ret;
        }

        //-(OK)--------Force save of the MaterialEditor----------------------
        public static bool ForceMEditorSave(MaterialEditor mEditor)
        {
            // The result is whatever Save returns. A null editor is reported as a failed save.
            if (mEditor == null) { return false; }
            else { return mEditor.Save(); }
        }

        //-(OK)-------Check if category is ready to be translated if not, adjust (used in Creation screen)
        public static bool CheckIfCategoryReadyForTranslation(string lwa, string category_name, string category_path,
            out string category_id, out string category_id_path, MaterialEditor material_editor = null)
        {
            //Verifica se a categoria está pronta para ser traduzida
            category_id = string.Empty;
            category_id_path = string.Empty;

            // Abre o LPA
            int hLA = LWHelper.LAOpen(lwa);
            if (hLA == 0)
            {
                LWHelper.LAClose(hLA);
                return false;
            }

            // Verifica se o nome da categoria corrente é um Id
            if (!IdCoder.isId(category_name))
            {
                // Caso não seja um Id, atribui um novo Id, renomeia a pasta e cria os atributos da categoria
                category_id = IdCoder.getNewId();
                // The folder is renamed before the translation is written. If the write fails, the
                // folder keeps the new id without any translation entry.
                LWHelper.LARenameFolder(hLA, category_name, category_id);
                // Everything after the last '/' is replaced by the new id. For example,
                // "lib/Metals" with id X gives "lib/X". A path with no '/' gives just the id.
                category_id_path = category_path.Substring(0, category_path.LastIndexOf('/') + 1) + category_id;

                // Obtém o Xml de tradução atual (com as tags de material, se existirem)
                string translations;
                IntPtr bstrTranslations;
                // The return value is not checked here. The BSTR result is converted and freed
                // whatever the call returned.
                LWHelper.LAGetTranslations(hLA, out bstrTranslations);
                translations = StringCoder.ToUFT8(Marshal.PtrToStringAnsi(bstrTranslations));
                Marshal.FreeBSTR(bstrTranslations);

                // Cria o Xml de tradução da categoria atualizado
                string xml = Translator.ToXml(category_id, StringCoder.ToUFT8(category_name), string.Empty, string.Empty,
                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                    string.Empty, string.Empty, string.Empty, "category", translations, null, category_id);

                // Salva o Xml
                if (!LWHelper.LASetTranslations(hLA, StringCoder.ToBase64(xml)))
                {
                    LWHelper.LAClose(hLA);
                    return false;
                }

                //Destroi o Handle
                LWHelper.LAClose(hLA);

                // Salva o MaterialEditor
                if (material_editor != null)
                {
                    material_editor.Save();
                }
            }
            else LWHelper.LAClose(hLA);

            return true;
        }//-(OK)-------Check if material is ready to be translated if not, adjust (used in Creation screen)

        public static bool CheckIfMaterialReadyForTranslator(string lwa, materialitem material, MaterialEditor mEditor = null)
        {
            // Abre o LPA
            int hLA = LWHelper.LAOpen(lwa);
            if (hLA == 0)
            {
                LWHelper.LAClose(hLA);
                return false;
            }

            // Obtém o nome atual da material
            string name = material.GetName();

            // Caso o nome atual não seja um Id
            if (!IdCoder.isId(name))
            {
                // Obtém um novo Id
                string id = IdCoder.getNewId();

                // Re-nomeia o nome da pasta e atualiza os atributos da material
                if (!material.Rename(id))
                {
                    LWHelper.LAClose(hLA);
                    return false;
                }

                // Obtém o Id da categoria da material
                string cat_idx = material.GetFolderName();

                // Obtém o Xml de tradução atual (com as tags de material, se existirem)
                string translations;
                IntPtr bstrTranslations;
                LWHelper.LAGetTranslations(hLA, out bstrTranslations);
                translations = StringCoder.ToUFT8(Marshal.PtrToStringAnsi(bstrTranslations));
                Marshal.FreeBSTR(bstrTranslations);

                // Cria o Xml de tradução da material atualizado
                string xml = Translator.ToXml(id, StringCoder.ToUFT8(name), string.Empty, string.Empty,
                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                    string.Empty, string.Empty, string.Empty, "material", translations, id, cat_idx);

                // Salva o Xml
                if (!LWHelper.LASetTranslations(hLA, StringCoder.ToBase64(xml)))
                {
                    LWHelper.LAClose(hLA);
                    return false;
                }

                // Atualiza o Path da Mat
                material.Path = material.Path.Replace(name, id);

                // Re-cria o Thumbnail, Force a criação.
                material.GenerateThumbnail3(true);

                //Destroi o Handle
                LWHelper.LAClose(hLA);

                //Salva o MaterialEditor
                if (mEditor != null)
                {
                    mEditor.Save();
                }
            }
            else LWHelper.LAClose(hLA);

            return true;
        }
    }
}
