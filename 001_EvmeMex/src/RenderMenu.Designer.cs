namespace EvmeMex
{
    partial class RenderMenu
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
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnFullscreen = new System.Windows.Forms.Button();
            this.btnMaterialStudio = new System.Windows.Forms.Button();
            this.btnCamera = new System.Windows.Forms.Button();
            this.btnLightworks = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnCameraManager = new System.Windows.Forms.Button();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.AutoSize = true;
            this.layoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutPanel.ColumnCount = 6;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.layoutPanel.Controls.Add(this.btnFullscreen, 0, 0);
            this.layoutPanel.Controls.Add(this.btnMaterialStudio, 1, 0);
            this.layoutPanel.Controls.Add(this.btnCamera, 2, 0);
            this.layoutPanel.Controls.Add(this.btnLightworks, 3, 0);
            this.layoutPanel.Controls.Add(this.btnPreview, 4, 0);
            this.layoutPanel.Controls.Add(this.btnCameraManager, 5, 0);
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.RowCount = 1;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanel.Size = new System.Drawing.Size(234, 39);
            this.layoutPanel.TabIndex = 0;
            // 
            // btnFullscreen
            // 
            this.btnFullscreen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnFullscreen.AutoSize = true;
            this.btnFullscreen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnFullscreen.BackgroundImage = global::EvmeMex.Properties.Resources.BTN_FULLSCREEN;
            this.btnFullscreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFullscreen.Location = new System.Drawing.Point(3, 3);
            this.btnFullscreen.Name = "btnFullscreen";
            this.btnFullscreen.Size = new System.Drawing.Size(33, 33);
            this.btnFullscreen.TabIndex = 22;
            this.btnFullscreen.UseVisualStyleBackColor = true;
            this.btnFullscreen.BackColor = System.Drawing.Color.White;
            // 
            // btnMaterialStudio
            // 
            this.btnMaterialStudio.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnMaterialStudio.AutoSize = true;
            this.btnMaterialStudio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMaterialStudio.BackgroundImage = global::EvmeMex.Properties.Resources.BTN_MATERIAL_STUDIO;
            this.btnMaterialStudio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMaterialStudio.Location = new System.Drawing.Point(42, 3);
            this.btnMaterialStudio.Name = "btnMaterialStudio";
            this.btnMaterialStudio.Size = new System.Drawing.Size(33, 33);
            this.btnMaterialStudio.TabIndex = 21;
            this.btnMaterialStudio.UseVisualStyleBackColor = true;
            this.btnMaterialStudio.BackColor = System.Drawing.Color.White;
            // 
            // btnCamera
            // 
            this.btnCamera.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnCamera.AutoSize = true;
            this.btnCamera.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCamera.BackgroundImage = global::EvmeMex.Properties.Resources.BTN_CAMERA_SETTINGS;
            this.btnCamera.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCamera.Location = new System.Drawing.Point(81, 3);
            this.btnCamera.Name = "btnCamera";
            this.btnCamera.Size = new System.Drawing.Size(33, 33);
            this.btnCamera.TabIndex = 17;
            this.btnCamera.UseVisualStyleBackColor = true;
            this.btnCamera.BackColor = System.Drawing.Color.White;
            // 
            // btnLightworks
            // 
            this.btnLightworks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnLightworks.AutoSize = true;
            this.btnLightworks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnLightworks.BackgroundImage = global::EvmeMex.Properties.Resources.BTN_SETTINGS;
            this.btnLightworks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLightworks.Location = new System.Drawing.Point(120, 3);
            this.btnLightworks.Name = "btnLightworks";
            this.btnLightworks.Size = new System.Drawing.Size(33, 33);
            this.btnLightworks.TabIndex = 23;
            this.btnLightworks.UseVisualStyleBackColor = true;
            this.btnLightworks.BackColor = System.Drawing.Color.White;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnPreview.AutoSize = true;
            this.btnPreview.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPreview.BackgroundImage = global::EvmeMex.Properties.Resources.BTN_PRODUCTION;
            this.btnPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreview.Location = new System.Drawing.Point(159, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(33, 33);
            this.btnPreview.TabIndex = 24;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.BackColor = System.Drawing.Color.White;
            // 
            // btnCameraManager
            // 
            this.btnCameraManager.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnCameraManager.AutoSize = true;
            this.btnCameraManager.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCameraManager.BackgroundImage = global::EvmeMex.Properties.Resources.BTN_CAMERA_MANAGER;
            this.btnCameraManager.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCameraManager.Location = new System.Drawing.Point(198, 3);
            this.btnCameraManager.Name = "btnCameraManager";
            this.btnCameraManager.Size = new System.Drawing.Size(33, 33);
            this.btnCameraManager.TabIndex = 24;
            this.btnCameraManager.UseVisualStyleBackColor = true;
            this.btnCameraManager.BackColor = System.Drawing.Color.White;
            // 
            // RenderMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.layoutPanel);
            this.Name = "RenderMenu";
            this.Size = new System.Drawing.Size(234, 39);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Button btnCamera;
        private System.Windows.Forms.Button btnFullscreen;
        private System.Windows.Forms.Button btnMaterialStudio;
        private System.Windows.Forms.Button btnLightworks;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnCameraManager;
    }
}
