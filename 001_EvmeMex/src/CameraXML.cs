using System.Xml;
using System;

namespace EvmeMex {
	/// <summary>
	/// Thin wrapper over a camera element; the name and id are read live from the node each time.
	/// </summary>
	public class acamera {

		private XmlNode node;

		public XmlNode Node {
			get { return node; }
		}
		public acamera( XmlNode n) {
			node = n;
		}
		
		/// <summary>
		/// accessor for name
		/// </summary>
		/// <returns>name</returns>
		public override string ToString()
		{
			XmlAttribute att = node.Attributes["name"];
			if (att == null)
			{
				return "no name";
			}
			return att.Value;
		}

		/// <summary>
		/// accessor for ID
		/// </summary>
		/// <returns>ID</returns>
		public string ID
		{
			get
			{
				XmlAttribute att = node.Attributes["id"];
				if (att == null)
				{
					return "default";
				}
				return att.Value;
			}
		}
	}

	/// <summary>
	/// Holds the camera configuration document; Initialise must succeed before the lock methods are
	/// called, since they dereference m_root.
	/// </summary>
	public class CameraXML {
		XmlDocument xmlDoc = new XmlDocument();
		string VERSION = "1.0.0";
		public XmlNode m_root;

		/// <summary>
		/// saves DOM to file
		/// </summary>
		/// <param name="file">file to save top</param>
		/// <returns>success</returns>
		public bool SaveFile(string file)
		{
			try
			{
				this.xmlDoc.Save(file);
			}
			catch (Exception)
			{
				//could not save out XML file
				return false;
			}
			return true;
		}

		/// <summary>
		/// intiailise the object with data from an XML file
		/// </summary>
		/// <returns>success</returns>
		public bool Initialise()
		{
			try
			{
				this.xmlDoc.Load(Globals.CAMERAMANAGER_FILE);

				// Only a root element carrying exactly version 1.0.0 is accepted; any other
				// version makes Initialise return false.
				string xpath = String.Format("cameramanager[@version='{0}']", VERSION);
				this.m_root = this.xmlDoc.SelectSingleNode(xpath);
				if (this.m_root == null)
				{
					//could not get the XML root node
					return false;
				}
			}
			catch (Exception)
			{
				//could not load Axiom Map XML file
				return false;
			}
			return true;
		}

		/// <summary>
		/// get a lock on the camera with passed ID
		/// </summary>
		/// <param name="camera_id">the Axiom Map ID of the camera to get the lock from</param>
		/// <returns>the lock state for the camera</returns>
		public bool GetCameraLock(string camera_id)
		{
			// The path starts with a slash, so it is searched from the document root rather than
			// from m_root. The id is inserted unescaped, so an id containing a quote breaks the
			// query.
			XmlNode locknode = this.m_root.SelectSingleNode(string.Format("/cameramanager/camera[@id='{0}']/settings/camerasettings[@lock]", camera_id));
			if (locknode == null)
			{
				return false;
			}
			// Only the exact text "True" reads as locked; "true" or any other value reads as
			// unlocked.
			bool locked = (locknode.Attributes["lock"].Value == "True" ? true : false);
			return locked;
		}

		/// <summary>
		/// sets a lock on the camera with the passed Axiom Map ID
		/// </summary>
		/// <param name="camera_id">Axiom Map ID of the camera to set the lock on</param>
		/// <param name="locked">to set the lock or not</param>
		/// <returns>success</returns>
		public bool SetCameraLock(string camera_id, bool locked)
		{
			XmlNode settingsnode = this.m_root.SelectSingleNode(string.Format("/cameramanager/camera[@id='{0}']/settings/camerasettings", camera_id));
			if (settingsnode == null)
			{
				return false;
			}
			// The first lookup finds the settings element and this one tells whether it already
			// has a lock attribute. The value is written as "True" or "False", which GetCameraLock
			// reads back.
			XmlNode locknode = this.m_root.SelectSingleNode(string.Format("/cameramanager/camera[@id='{0}']/settings/camerasettings[@lock]", camera_id));
			//does the lock attribute really exist?
			if (locknode != null)
			{
				//just change it
				locknode.Attributes["lock"].Value = locked.ToString();
			}
			else
			{
				//we need to create it
				XmlAttribute lockAttr = this.xmlDoc.CreateAttribute("lock");
				lockAttr.Value = locked.ToString();
				// Changes stay in memory only until SaveFile is called.
				settingsnode.Attributes.Append(lockAttr);
			}
			return true;
		}
	}
}
