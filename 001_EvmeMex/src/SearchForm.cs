#region Using Directives

using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace EvmeMex
{
	/// <summary>
	/// Summary description for SearchForm.
	/// </summary>
	public class SearchForm : System.Windows.Forms.Form
	{
		
		//public member fields
		public System.Windows.Forms.TreeView TreeViewToSearch;
		
		//private member fields
		private System.Windows.Forms.UserControl ParentControl;
		private string previousSearchString;
		private int currentlySelectedItem;



		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Button btnSearch;
		private System.Collections.ArrayList EntityMatchList = new System.Collections.ArrayList();
		

		/// <summary>
		/// Public constructor
		/// </summary>
		public SearchForm(System.Windows.Forms.UserControl ControlIn)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ParentControl = ControlIn;
			// KeyPreview is set in InitializeComponent, so this handler sees keys typed into the
			// text box before the box does.
			this.KeyPress += new KeyPressEventHandler(SearchForm_KeyPress);
		}

		#region keypressEventHandlers
		
		private void SearchForm_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter searches again, the same as pressing the button, so repeated presses step
			// through the matches.
			if (e.KeyChar== '\r')
			{
				performSearch();
			}
			
			// Character 27 is Escape, which closes the form.
			if (e.KeyChar== 27)
			{
				Close();
			}
		}

		#endregion

		/// <summary>
		/// The main search function
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			performSearch();
		}

		/// <summary>
		/// Method called whenever a search is launched.
		/// </summary>
		private bool performSearch()
		{
			// An empty box neither searches nor resets the match list or the current position.
			if (txtText.Text == "")
			{
				//don't search
				return false;
			}
                        
			// The match list is rebuilt only when the text changes; pressing again with the same
			// text steps through the cached list, so later tree edits are not seen until the text
			// changes.
			if (txtText.Text != previousSearchString)
			{
				
				EntityMatchList.Clear();
	
				//this means that the string has changed, so reinit
				searchTreeView(TreeViewToSearch, txtText.Text);
				
				previousSearchString = txtText.Text;	
				currentlySelectedItem = 0;
			}

			//now select the next item from the EntityMatchTreeNode
			if (EntityMatchList.Count > 0)
			{
				//focus form which display dialog
				ParentControl.Focus();
				//select matched item
				TreeViewToSearch.SelectedNode = (TreeNode) EntityMatchList[currentlySelectedItem];

				//now look at currentlySelectedItem and update it
				if (currentlySelectedItem + 1 > EntityMatchList.Count-1) 
				{
					// Wraps after the last match; with three matches, successive presses select 0,
					// 1, 2, 0.
					currentlySelectedItem = 0;
				}
				else 
				{
					currentlySelectedItem ++;
				}
				return true;
			}
			return false;				
		}


		/// <summary>
		/// Method to perform operation on all objects within the Tree View
		/// </summary>
		/// <param name="TreeViewIn"></param>
		private void searchTreeView(System.Windows.Forms.TreeView TreeViewIn, string TextToSearch)
		{
			//call walk tree method for each child of each node
			foreach (TreeNode child in TreeViewIn.Nodes)
			{
				if(child.Text.ToUpper().Contains(TextToSearch.ToUpper())){
					this.EntityMatchList.Add(child);
				}
				//initially pass in the top level node (for example if searching for surface text nodes, pass the "Surfaces" node
				searchNodes(child, ref TreeViewIn, TextToSearch);
			}

		}

		/// <summary>
		/// This is the actual relation method responsible for iterating through each node and process the user data
		/// </summary>
		/// <param name="NodeIn"></param>
		/// <param name="TreeViewIn"></param>
		private void searchNodes(System.Windows.Forms.TreeNode NodeIn, ref System.Windows.Forms.TreeView TreeViewIn, string TextToSearch)
		{
			// Depth first, so matches keep the tree's top-to-bottom order; ToUpper on both sides
			// makes the match ignore case.
			foreach(TreeNode child in NodeIn.Nodes)
			{
				//collect every node whose text contains the search string
				if(child.Text.ToUpper().Contains(TextToSearch.ToUpper()))
				{
					this.EntityMatchList.Add(child);
				}
				searchNodes(child, ref TreeViewIn, TextToSearch);
			}
		}

		#region Windows Form Designer generated code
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
		#endregion
		
		
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
			this.txtText = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtText
			// 
			this.txtText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtText, "txtText");
			this.txtText.Name = "txtText";
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.btnSearch, "btnSearch");
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// SearchForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.txtText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "SearchForm";
			this.UseWaitCursor = true;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
