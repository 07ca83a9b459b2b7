/*
 * Shows a local HTML map page in a browser control, starting from a stored coordinate, and hands
 * back the coordinate and place the user picks. Initialize stores the coordinate, checks the
 * page's files, then navigates. Once the page has loaded, the stored coordinate is passed into the
 * page's script. OK reads the values back from the script and sets the OK flag before closing, so
 * callers should check OK before using Longitude, Latitude or Place.
 */
namespace EvmeMex
{
	using System;
	using System.IO;
	using System.Windows.Forms;

	public partial class GMap : Form
	{
		private double lon;
		private double lat;
		private string place = "";

		public bool ok = false;
		public bool OK
		{
			get
			{
				return ok;
			}
		}

		public string Place
		{
			get
			{
				return place;
			}
		}

		public double Longitude
		{
			get
			{
				return lon;
			}
		}

		public double Latitude
		{
			get
			{
				return lat;
			}
		}

		public void SetLngLat(double lon, double lat)
		{
			this.lon = lon;
			this.lat = lat;
		}

		public GMap()
		{
			InitializeComponent();
			MinimumSize = new System.Drawing.Size(458, 327);
		}

		/// <summary>
		/// Returns false only when GoogleMap.html or gmapDS.js is missing; a missing jquery.js only
		/// shows a warning.
		/// </summary>
		public bool Initialize(double longitude, double latitude)
		{
			string gmapsDir = Globals.GMAPS_DIR;
			SetLngLat(longitude, latitude);

			string file = gmapsDir + "GoogleMap.html";
			if (!File.Exists(file))
			{
				MessageBox.Show(file + " does not exist! GoogleMaps functionality will not work.");
				return false;
			}
			file = gmapsDir + "gmapDS.js";
			if (!File.Exists(file))
			{
				MessageBox.Show(file + " does not exist! GoogleMaps functionality will not work.");
				return false;
			}
			file = gmapsDir + "jquery.js";
			if (!File.Exists(file))
			{
				MessageBox.Show(file + " does not exist! GoogleMaps autocomplete functionality will only work partially.");
			}
			string dest = "file:///" + Globals.GMAPS_DIR + "GoogleMap.html";
			browser.Navigate(dest);
			return true;
		}

		private object InvokeJS(string methodName, params object[] args)
		{
			return browser.Document.InvokeScript(methodName, args);
		}

		private object InvokeJS(string methodName)
		{
			return browser.Document.InvokeScript(methodName);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// These values replace the ones set by SetLngLat, so the properties hold the user's
			// choice only after OK.
			lon = (double)InvokeJS("getLongitude");
			lat = (double)InvokeJS("getLatitude");
			place = InvokeJS("getLastPlace").ToString();
			ok = true;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{			
			// Uses the coordinate that Initialize stored before navigating.
			InvokeJS("setMarkerLocation", lon, lat);
			InvokeJS("initialize");// Normally we should do it on js onLoad event, but that does not work currently for some reason.
			InvokeJS("showMarkerPopup");
		}
	}
}
