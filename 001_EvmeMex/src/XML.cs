using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace EvmeMex
{

	/// <summary>
	/// XML class to handle base XML conversion operations for document wide operations.
	/// </summary>
	public class XML
	{
		/// <summary>
		/// The current root node.
		/// </summary>
		private System.Xml.XmlElement rootNode = null;

		/// <summary>
		/// The Xml document.
		/// </summary>
		public System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

		/// <summary>
		/// Constructor without automatic initialization, must be called with either InitialiseFromRootNode or InitialiseFromNode.
		/// </summary>
		public XML()
		{
		}

		/// <summary>
		/// Constructor with automatic initialization from passed root node.
		/// Same as calling InitialiseFromRootNode.
		/// </summary>
		/// <param name="root">The XmlNode to initialize with.</param>
		public XML(XmlNode root)
		{
			this.InitialiseFromRootNode(root);
		}

		/// <summary>
		/// Initialize the XML object with the root node.
		/// </summary>
		/// <param name="xml">XmlNode to use as root.</param>
		/// <remarks>The node must be a valid XmlElement or the operation fails.</remarks>
		public void InitialiseFromRootNode(XmlNode xml)
		{
			rootNode = (XmlElement)xml;
		}

		/// <summary>
		/// Initialize the XML object with the root node and new configuration version. To be used generally when the user loads a file.
		/// </summary>
		/// <remarks>The Xml node specified must to be a parent of settings since the function looks for the specific configuration version node.</remarks>
		/// <param name="xml">XmlNode to use as root.</param>
		/// <returns>Success.</returns>
		public bool InitialiseFromNode(XmlNode xml)
		{
			// Only a settings child with version 2.0.2 is accepted; otherwise rootNode stays null
			// and false is returned.
			string version = "2.0.2";

			string xpath = string.Format("settings[@version='{0}']", version);

			try
			{
				// A node that is not an XmlElement makes the cast throw, and this catch turns that
				// into false.
				rootNode = (XmlElement)xml.SelectSingleNode(xpath);
			}
			catch (Exception)
			{
				return false;
			}
			
			if (rootNode == null)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Initialize the XML object with the specified file (can be default file) from the AppData folder.
		/// If settings don't exist, function will return false and leave the object in non-initialized state.
		/// </summary>
		/// <param name="filename">The name of the file to initialize from (can be default file).</param>
		/// <returns>Success.</returns>
		public bool InitialiseDefaults(string filename)
		{
			
			//Check to see if file exists.
			if (!System.IO.File.Exists(filename))
			{
				return false;
			}

			try {
				this.xmlDoc.Load(filename);
			}
			catch (Exception)
			{
				return false;
			}

			string version = "2.0.2";
			string xpath = string.Format("defaultsettings[@version='{0}']", version);
			// The path is relative to the document node, so defaultsettings must be the top
			// element of the file.
			rootNode = (XmlElement)this.xmlDoc.SelectSingleNode(xpath);

			if (rootNode == null)
			{
				return false;
			}
			else
			{
				return true;
			}

		}

		/// <summary>
		/// Converts a xmlid into a safe xmlpath.
		/// </summary>
		/// <param name="xmlID">The xmlid to convert.</param>
		/// <returns>A string with the specified xmlid correctly formatted for xpath queries.</returns>
		public static string GetSafeXPath(string xmlID)
		{
			//Replace all \ after having transformed //->/
			//Then lower them
			string safexpath;
			// Example: "\Foo\\Bar\" becomes "/Foo//Bar/", then "Foo//Bar", then "Foo/Bar", then
			// "foo/bar".
			xmlID = xmlID.Replace('\\', '/');
			
			string temp = xmlID.TrimStart('/');
			xmlID = temp.TrimEnd('/');
			// The replace runs twice so that runs of up to four slashes collapse to one.
			xmlID = xmlID.Replace("//", "/").Replace("//", "/");
			safexpath = xmlID.ToLower();
			
			return safexpath;
		}

		/// <summary>
		/// Gets the current root node used when saving and loading.
		/// </summary>
		/// <returns>The current root node.</returns>
		public XmlNode GetRoot()
		{
			return this.rootNode;
		}

		/// <summary>
		/// Creates a node on the specified root following the specified pattern in the xmlid.
		/// </summary>
		/// <param name="xmlID">The xmlid specifying the pattern to follow to create the element on the specified root.</param>
		/// <param name="rootNode">The root on which to create the elements.</param>
		/// <returns>Xml element that is either the newly created element or the one specified.</returns>
		public XmlElement CreateNodesFromID(string xmlID, XmlNode rootNode)
		{
			//Transform the XmlID into an XmlPath.
			xmlID = GetSafeXPath(xmlID);
			
			//Split the Xpath on the / notation.
			string[] split = Regex.Split(xmlID, Regex.Escape("/"));
			//Get the root node to start recursion at.
			XmlNode newnode = rootNode.SelectSingleNode(split[0]);
			try {
				if (newnode == null) {
					newnode = rootNode.OwnerDocument.CreateElement(split[0]);
					rootNode.AppendChild(newnode);
				}
			}
			catch (Exception) {
				return null;
			}
			// The remainder keeps its leading slash, for example "/bar"; the next call's
			// GetSafeXPath strips it again.
			string next = xmlID.Substring(split[0].Length);
			
			//Recursion.
			if (next.Length >= 1) {
				return CreateNodesFromID(next, newnode);
			} else {
				return (XmlElement)newnode;
			}
		}

		/// <summary>
		/// Saves the specified control into the XML format. 
		/// </summary>
		/// <remarks>Related functions are CreateNodesFromID and GetSafeXPath.</remarks>
		/// <remarks>This method uses the class properties as attributes.</remarks>
		/// <param name="control">Control to save.</param>
		/// <returns>True if success.</returns>
		public bool SaveToXML(IXmlControl control)
		{
			XMLData data = new XMLData();
			control.SaveToXML(data);
            
			// CreateNodesFromID returns null when the node cannot be made; nothing is saved then.
			XmlElement xmlNode = CreateNodesFromID(control.XmlID, rootNode);
			if (xmlNode == null)
			{
				return false;
			}
            
			foreach (KeyValuePair<string, string> kvp in data.ToDictionary())
			{
				// Existing attributes with the same name are overwritten; attributes absent from
				// the data are left in place.
				xmlNode.SetAttribute(kvp.Key, kvp.Value);
			}
			return true;
		}

		/// <summary>
		/// Loads the specified control from the XML format. 
		/// </summary>
		/// <remarks>Related functions are CreateNodesFromID and GetSafeXPath.</remarks>
		/// <remarks>This method uses the class properties as attributes.</remarks>
		/// <remarks>This XmlID that the control provides is used.</remarks>
		/// <param name="control">Control to load.</param>
		/// <param name="xmlIndex">Index to load.</param>
		/// <returns>True if success.</returns>
		public bool LoadFromXML(IXmlControl control, int xmlIndex)
		{
			if (xmlIndex == -1)
			{
				return false;
			}
            
			// Example: XmlID "A\B" with index 3 gives a[@index='3']. That string goes through
			// CreateNodesFromID, so the predicate is used as an element name when creating.
			string indexedXPath = String.Format("{0}[@index='{1}']", GetSafeXPath(control.XmlID), xmlIndex);
			return LoadFromXML(control, indexedXPath);
		}

		/// <summary>
		/// Loads the specified control from the XML format. 
		/// </summary>
		/// <remarks>Related functions are CreateNodesFromID and GetSafeXPath.</remarks>
		/// <remarks>This method uses the class properties as attributes</remarks>
		/// <param name="control">Control to load.</param>
		/// <param name="xmlID">Optional xmlID to use instead of the one provided by the control.</param>
		/// <returns>True if success.</returns>
		public bool LoadFromXML(IXmlControl control, string xmlID = "")
		{
			XMLData data = new XMLData();

			XmlElement xmlNode;
			if (xmlID == null || xmlID == "")
			{
				// Even if nothing matches, this still reaches the control with empty data, because
				// the missing node is created instead of being reported.
				xmlNode = CreateNodesFromID(control.XmlID.ToLower(), rootNode);
			}
			else
			{
				xmlNode = CreateNodesFromID(xmlID, rootNode);
			}

			if (xmlNode == null) //check to see if node exists
			{
				return false;
			}
			
			//Load all the attributes into a dictionary and set that as the input data.
			foreach (XmlAttribute attr in xmlNode.Attributes)
			{
				data.AddData(attr.Name, attr.Value);
			}
			
			//Call the control's method.
			control.LoadFromXML(data);
			
			return true;
		}
	}
}
