namespace CustomNames
{
    partial class AccountingUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountingUC));
            this._comboSymbol = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._numericPlaces = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this._numericPlaces)).BeginInit();
            this.SuspendLayout();
            // 
            // _comboSymbol
            // 
            this._comboSymbol.FormattingEnabled = true;
            resources.ApplyResources(this._comboSymbol, "_comboSymbol");
            this._comboSymbol.Name = "_comboSymbol";
            this._comboSymbol.Sorted = true;
            this._comboSymbol.SelectedIndexChanged += new System.EventHandler(this._comboSymbol_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _numericPlaces
            // 
            resources.ApplyResources(this._numericPlaces, "_numericPlaces");
            this._numericPlaces.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this._numericPlaces.Name = "_numericPlaces";
            this._numericPlaces.ValueChanged += new System.EventHandler(this._numericPlaces_ValueChanged);
            // 
            // AccountingUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._comboSymbol);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._numericPlaces);
            this.Name = "AccountingUC";
            this.Load += new System.EventHandler(this.AccountingUC_Load);
            ((System.ComponentModel.ISupportInitialize)(this._numericPlaces)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox _comboSymbol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown _numericPlaces;
    }
}
