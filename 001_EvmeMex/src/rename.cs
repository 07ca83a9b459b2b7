/*
 * Asks for a name in one of two modes. By default it asks for a material name, which is prefilled
 * from newname on Load and must be non-empty and pass Validations.validateMaterialName. The
 * three-argument constructor sets file mode, which rejects a name for a file that already exists
 * in the given folder. On OK, the typed text goes to newname and the dialog closes with OK.
 */
namespace EvmeMex
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for rename.
	/// </summary>
	public class rename : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Chooses which check txtName_Validating runs and whether Load overwrites the text box
		/// with newname.
		/// </summary>
		private bool fileMode = false;
		private string m_newname;
		private string folderPath = "";

		public rename()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public rename(bool fileSelection, string fileName, string folderPath)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.fileMode = fileSelection;
			if(fileSelection)
			{
				this.label1.Text = "File Name";
				this.Text = "File Exists";
				this.txtName.Text = fileName;
				this.folderPath = folderPath;
			}
		}

		/// <summary>
		/// In material mode the caller sets it before showing, to prefill the box, and reads it
		/// after OK.
		/// </summary>
		public string newname
		{
			get
			{
				return m_newname;
			}
			set
			{
				m_newname = value;
			}
		}

		/// <summary>
		/// Validation of txtName runs when focus moves to this button, so in material mode the text
		/// is already trimmed here. File mode skips the empty check and takes the text as typed.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if(fileMode)
			{
				m_newname = this.txtName.Text;
				this.DialogResult = DialogResult.OK;
				this.Close();
				return;
			}

			if(txtName.Text.Trim().Length == 0)
			{
				MessageBox.Show(strings.ENTMAT, strings.RENAMEMAT, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				txtName.Focus();
				return;
			}
			m_newname = txtName.Text;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void rename_Load(object sender, System.EventArgs e)
		{
			if(!fileMode)
				txtName.Text = m_newname;
		}

		/// <summary>
		/// The cancel button has CausesValidation false, and this early return covers other closes
		/// with Cancel. Setting e.Cancel keeps focus in the box. In file mode, folderPath + "\\" +
		/// name must not exist. In material mode the text is trimmed before it is checked.
		/// </summary>
		private void txtName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A dialog being cancelled closes whatever the name.
			if(this.DialogResult == DialogResult.Cancel) return;
			if(fileMode)
			{
				string fname = folderPath + "\\" + txtName.Text;
				if(System.IO.File.Exists(fname))
				{
					MessageBox.Show(strings.ERRFILE);
					e.Cancel = true;
					txtName.Focus();
					return;
				}
			}
			else
			{
				txtName.Text = txtName.Text.Trim();
				if(!Validations.validateMaterialName(txtName.Text))
				{
					e.Cancel = true;
					txtName.Focus();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rename));
			this.label1 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			this.txtName.Validating += new System.ComponentModel.CancelEventHandler(this.txtName_Validating);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.CausesValidation = false;
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// rename
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "rename";
			this.Load += new System.EventHandler(this.rename_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
