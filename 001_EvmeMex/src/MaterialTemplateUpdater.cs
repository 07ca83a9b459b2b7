using System;
using System.Xml;
using System.IO;

namespace EvmeMex
{
    /// <summary>
    /// Brings a material's stored template XML up to date with the matching definition in the
    /// materials directory, while keeping the material's own lw values.
    /// </summary>
    class MaterialTemplateUpdater
    {
        public MaterialTemplateUpdater() { }

        // Using this function, we can load a new Material
        // Translate any values from a material xml that is now out of date
        // and return a new version of the materialitem
        public static materialitem Translate(materialitem material)
        {
            if (material == null)
                return material;

            // Templateid holds the template XML itself, not an id. It is parsed with LoadXml
            // below.
            if (material.Templateid == "")
                return material;

            var mPath = Globals.MATERIALS_DIR;

            if (!Directory.Exists(mPath))    // if there is no materials dir, we return
                return material;

            var files = Directory.GetFiles(mPath, "*.xml");

            if (files.Length == 0)
                return material;

            var template = new XmlDocument();
            template.LoadXml(material.Templateid);
            var templateMaterial = template.SelectSingleNode("//material[@id]");
            if (templateMaterial == null)
                return material;

            // The id attribute of templateMaterial itself.
            var templateid = templateMaterial.SelectSingleNode("@id").Value;
            var newMaterial = new XmlDocument();
            XmlNode newMaterialNode = null;

            // find the new material template in the defaults materials
            foreach (var file in files)
            {
                // The files are searched in GetFiles order, and the first file that contains the
                // id wins.
                newMaterial.Load(file);
                newMaterialNode = newMaterial.SelectSingleNode(
                    string.Format("//material[@id='{0}']", templateid));
                if (newMaterialNode != null)
                    break;
            }
            if (newMaterialNode == null)    // material not found
                return material;


            // count the number of LW nodes in material template and new xml
            var templateLWs = templateMaterial.SelectNodes("//lw");
            // ".//lw" counts only lw nodes inside the matched material. The template side uses
            // "//lw", which counts over its whole document.
            var materialLWs = newMaterialNode.SelectNodes(".//lw");

            // if the numbers differ, we return the input
            if (templateLWs.Count != materialLWs.Count)
                return material;

            var updatedMaterial = new XmlDocument();
            // The matched node is copied into its own document, so the edits below leave the
            // loaded file untouched.
            updatedMaterial.LoadXml(newMaterialNode.OuterXml);

            // fixing problem with castshadows being a bit screwed up
            var castshadow = template.SelectSingleNode("*/control[@type=\"castshadow\"]");
            if (castshadow != null)
            {
                var NewCastshadow = updatedMaterial.SelectSingleNode("*/control[@type=\"castshadow\"]");
                if (NewCastshadow != null)
                {
                    // The castshadow control is rebuilt with just the four attributes copied from
                    // the old template. Any of them missing on the old node throws.
                    NewCastshadow.RemoveAll();
                    NewCastshadow.Attributes.Append(updatedMaterial.CreateAttribute("type")).Value = "castshadow";
                    NewCastshadow.Attributes.Append(updatedMaterial.CreateAttribute("label")).Value = castshadow.Attributes["label"].Value;
                    NewCastshadow.Attributes.Append(updatedMaterial.CreateAttribute("visible")).Value = castshadow.Attributes["visible"].Value;
                    NewCastshadow.Attributes.Append(updatedMaterial.CreateAttribute("value")).Value = castshadow.Attributes["value"].Value;
                }
            }

            material.Templateid = UnifyTemplates(updatedMaterial, templateLWs).OuterXml;
            return material;
        }

        // Return an XmlDocument where material values have been unified
        // Material based on the new XML Template
        // and values from XML material
        private static XmlDocument UnifyTemplates(XmlDocument newMaterial, XmlNodeList materialLWs)
        {
            // Each old lw replaces the whole content of the parent of the first new lw with the
            // same parameter. An lw without a parameter attribute throws, and an empty one is
            // skipped.
            for (var i = 0; i < materialLWs.Count; i++)
            {
                var parameter = materialLWs[i].SelectSingleNode("@parameter").Value;
                if (parameter == "") // no parameter
                    continue;
                // Copy material lw to new material template
                if (newMaterial.SelectSingleNode(string.Format(
                    "//lw[@parameter='{0}']", parameter)) != null)
                {
                    newMaterial.SelectSingleNode(
                            string.Format("//lw[@parameter='{0}']", parameter)
                        ).ParentNode.InnerXml = materialLWs[i].OuterXml;
                }
            }
            return newMaterial;
        }
    }
}
