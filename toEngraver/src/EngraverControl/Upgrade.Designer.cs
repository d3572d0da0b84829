using System;

namespace EngraverControl
{
    partial class Upgrade
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private const uint GET_FILE = 1;	// GET
        private const uint PUT_FILE = 2;	// PUT

		private const uint FW_BASE_ADDR = 0xE0080000;	/* Firmware Base Address */

		private const uint BASE_ADDR_FW = 0xE0080000;	// Firmware
		private const uint BASE_ADDR_FONT = 0xE0150000;	// Font
		private const uint BASE_ADDR_LOGO = 0xE0300000;	// Logo

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.buttonFirmware = new System.Windows.Forms.Button();
            this.buttonFont = new System.Windows.Forms.Button();
            this.buttonLogo = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.directoryEntry1 = new System.DirectoryServices.DirectoryEntry();
            this.buttonConfig = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(20, 34);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(86, 34);
            this.buttonBrowse.TabIndex = 0;
            this.buttonBrowse.Text = "选择文件";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // textBoxFile
            // 
            this.textBoxFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFile.Location = new System.Drawing.Point(112, 42);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.ReadOnly = true;
            this.textBoxFile.Size = new System.Drawing.Size(477, 21);
            this.textBoxFile.TabIndex = 1;
            // 
            // buttonFirmware
            // 
            this.buttonFirmware.Location = new System.Drawing.Point(183, 88);
            this.buttonFirmware.Name = "buttonFirmware";
            this.buttonFirmware.Size = new System.Drawing.Size(86, 34);
            this.buttonFirmware.TabIndex = 2;
            this.buttonFirmware.Text = "固件升级";
            this.buttonFirmware.UseVisualStyleBackColor = true;
            this.buttonFirmware.Click += new System.EventHandler(this.buttonFirmware_Click);
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new System.Drawing.Point(333, 88);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(86, 34);
            this.buttonFont.TabIndex = 3;
            this.buttonFont.Text = "更新字库";
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // buttonLogo
            // 
            this.buttonLogo.Location = new System.Drawing.Point(487, 88);
            this.buttonLogo.Name = "buttonLogo";
            this.buttonLogo.Size = new System.Drawing.Size(86, 34);
            this.buttonLogo.TabIndex = 4;
            this.buttonLogo.Text = "更新图标";
            this.buttonLogo.UseVisualStyleBackColor = true;
            this.buttonLogo.Click += new System.EventHandler(this.buttonLogo_Click);
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(20, 140);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(569, 23);
            this.progressBar.TabIndex = 5;
            // 
            // buttonConfig
            // 
            this.buttonConfig.Location = new System.Drawing.Point(20, 88);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Size = new System.Drawing.Size(101, 34);
            this.buttonConfig.TabIndex = 6;
            this.buttonConfig.Text = "更新设备参数";
            this.buttonConfig.UseVisualStyleBackColor = true;
            this.buttonConfig.Click += new System.EventHandler(this.buttonConfig_Click);
            // 
            // Upgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonConfig);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonLogo);
            this.Controls.Add(this.buttonFont);
            this.Controls.Add(this.buttonFirmware);
            this.Controls.Add(this.textBoxFile);
            this.Controls.Add(this.buttonBrowse);
            this.Name = "Upgrade";
            this.Size = new System.Drawing.Size(614, 342);
            this.Load += new System.EventHandler(this.Upgrade_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TextBox textBoxFile;
        private System.Windows.Forms.Button buttonFirmware;
        private System.Windows.Forms.Button buttonFont;
        private System.Windows.Forms.Button buttonLogo;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.DirectoryServices.DirectoryEntry directoryEntry1;
        private System.Windows.Forms.Button buttonConfig;
    }
}
