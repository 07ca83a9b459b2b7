/*
 * Adds search and expand/collapse buttons to a TreeView assigned through SearchTree. The first
 * Previous or Next press after the search text changes, or after a new tree is assigned, rebuilds
 * the match list by walking the tree and selects the first match. Later presses move through that
 * list and wrap around at either end. The match list, the last search text, the current position
 * and the dirty flag form the state shared between the button handlers and the search methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class TreeNavigator : UserControl
    {
        private IContainer components;
        private Button btnNext;
        private Button btnPrev;
        private Button btnExpand;
        private TextBox txtSearch;
        private Button btnCollapse;

        // Associated tree we are searching through
        private TreeView m_Tree;

        // Store the last search done
        private string previousSearchString = "";

        // A list of entities that match our search
        private System.Collections.ArrayList EntityMatchList = new System.Collections.ArrayList();

        // Index of which search node we are currently at
        private int currentlySelectedItem;

        /// <summary>
        /// Set when a tree is assigned, so the next search rebuilds the match list even if the
        /// search text is unchanged.
        /// </summary>
        private bool bdirty = true;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeNavigator));
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnExpand = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnCollapse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnNext
            // 
            this.btnNext.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Image = global::EvmeMex.Properties.Resources.next;
            this.btnNext.Name = "btnNext";
            this.btnNext.TabStop = false;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.Image = global::EvmeMex.Properties.Resources.Previous;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.TabStop = false;
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnExpand
            // 
            this.btnExpand.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnExpand, "btnExpand");
            this.btnExpand.Image = global::EvmeMex.Properties.Resources.toggle_expand_icon;
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.TabStop = false;
            this.btnExpand.UseVisualStyleBackColor = true;
            this.btnExpand.Click += new System.EventHandler(this.btnExpandArchives_Click);
            // 
            // txtSearch
            // 
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.Name = "txtSearch";
            // 
            // btnCollapse
            // 
            this.btnCollapse.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnCollapse, "btnCollapse");
            this.btnCollapse.Image = global::EvmeMex.Properties.Resources.toggle_icon;
            this.btnCollapse.Name = "btnCollapse";
            this.btnCollapse.TabStop = false;
            this.btnCollapse.UseVisualStyleBackColor = true;
            this.btnCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
            // 
            // TreeNavigator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCollapse);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnExpand);
            this.Controls.Add(this.txtSearch);
            this.Name = "TreeNavigator";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public TreeNavigator()
        {
            InitializeComponent();
        }

        public TreeView SearchTree
        {
            set
            {
                m_Tree = value;
                bdirty = true;
            }

        }

        private void btnExpandArchives_Click(object sender, EventArgs e)
        {

            // SearchTree must be set before any button is used, because m_Tree is used directly.
            m_Tree.ExpandAll();
        }
        private void btnCollapse_Click(object sender, EventArgs e)
        {

            m_Tree.CollapseAll();
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {


        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            performSearch(2);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            performSearch(3);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Direction 1 selects the first match, 2 the previous, 3 the next and 4 the last. The
        /// value is ignored on a call that rebuilds the list, which always lands on the first
        /// match.
        /// </summary>
        private bool performSearch(int Direction)
        {
            // An empty search box does nothing and keeps the existing match list.
            if (txtSearch.Text == "") return false;

            bool bFind = false;

            if ((txtSearch.Text != previousSearchString) || bdirty)
            {
                bdirty = false;
                EntityMatchList.Clear();
                searchTreeView(m_Tree, txtSearch.Text);
                previousSearchString = txtSearch.Text;
                currentlySelectedItem = 0;
                bFind = true;
            }

            if (EntityMatchList.Count > 0)
            {
                if (!bFind)
                {
                    switch (Direction)
                    {
                        case 1:
                            currentlySelectedItem = 0;
                            break;
                        case 2:
                            // Example: with 3 matches and the position at 0, Previous wraps to 2;
                            // Next from 2 wraps back to 0.
                            if ((currentlySelectedItem - 1) < 0)

                                currentlySelectedItem = (EntityMatchList.Count - 1);
                            else
                                currentlySelectedItem -= 1;
                            break;
                        case 3:
                            if ((currentlySelectedItem + 1) > (EntityMatchList.Count - 1))

                                currentlySelectedItem = 0;
                            else
                                currentlySelectedItem += 1;
                            break;
                        case 4:
                            currentlySelectedItem = (EntityMatchList.Count - 1);
                            break;
                    }
                }

                // Focus moves to the tree so its newly selected node is shown as selected.
                m_Tree.Focus();
                m_Tree.SelectedNode = (TreeNode)EntityMatchList[currentlySelectedItem];



                return true;
            }

            return false;

        }


        /// <summary>
        /// Root nodes are never added to the match list. A root whose Name contains the text only
        /// becomes the tree's selected node; the matches come from descendants through searchNodes.
        /// </summary>
        private void searchTreeView(TreeView TreeViewIn, string TextToSearch)
        {
            //Search all Root Nodes
            foreach (TreeNode Node in TreeViewIn.Nodes)
            {

                if (Node.Name.ToUpper().Contains(TextToSearch.ToUpper()))
                {
                    TreeViewIn.SelectedNode = Node;
                }

                //Search Nested Nodes
                searchNodes(Node, ref TreeViewIn, TextToSearch);
            }

        }

        /// <summary>
        /// Depth-first, case-insensitive substring match on each descendant's Text, so matches are
        /// listed in tree order with each parent before its children.
        /// </summary>
        private void searchNodes(TreeNode NodeIn, ref TreeView TreeViewIn, string TextToSearch)
        {


            foreach (TreeNode Node in NodeIn.Nodes)
            {
                if (Node.Text.ToUpper().Contains(TextToSearch.ToUpper()))
                {
                    EntityMatchList.Add(Node);
                }

                //Search Nested Nodes
                searchNodes(Node, ref TreeViewIn, TextToSearch);

            }
        }


    }

}
