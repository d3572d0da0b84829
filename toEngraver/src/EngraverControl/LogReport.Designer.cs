namespace EngraverControl
{
    partial class LogReport
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxEnableLog = new System.Windows.Forms.CheckBox();
            this.buttonExportLog = new System.Windows.Forms.Button();
            this.listBoxDevLog = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // checkBoxEnableLog
            // 
            this.checkBoxEnableLog.AutoSize = true;
            this.checkBoxEnableLog.Location = new System.Drawing.Point(12, 17);
            this.checkBoxEnableLog.Name = "checkBoxEnableLog";
            this.checkBoxEnableLog.Size = new System.Drawing.Size(120, 16);
            this.checkBoxEnableLog.TabIndex = 0;
            this.checkBoxEnableLog.Text = "允许设备发送日志";
            this.checkBoxEnableLog.UseVisualStyleBackColor = true;
            this.checkBoxEnableLog.Click += new System.EventHandler(this.checkBoxEnableLog_Click);
            // 
            // buttonExportLog
            // 
            this.buttonExportLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExportLog.Location = new System.Drawing.Point(428, 11);
            this.buttonExportLog.Name = "buttonExportLog";
            this.buttonExportLog.Size = new System.Drawing.Size(138, 29);
            this.buttonExportLog.TabIndex = 1;
            this.buttonExportLog.Text = "导出日志";
            this.buttonExportLog.UseVisualStyleBackColor = true;
            this.buttonExportLog.Click += new System.EventHandler(this.buttonExportLog_Click);
            // 
            // listBoxDevLog
            // 
            this.listBoxDevLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxDevLog.FormattingEnabled = true;
            this.listBoxDevLog.ItemHeight = 12;
            this.listBoxDevLog.Location = new System.Drawing.Point(12, 48);
            this.listBoxDevLog.Name = "listBoxDevLog";
            this.listBoxDevLog.Size = new System.Drawing.Size(554, 316);
            this.listBoxDevLog.TabIndex = 2;
            // 
            // LogReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxDevLog);
            this.Controls.Add(this.buttonExportLog);
            this.Controls.Add(this.checkBoxEnableLog);
            this.Name = "LogReport";
            this.Size = new System.Drawing.Size(577, 373);
            this.Load += new System.EventHandler(this.LogReport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxEnableLog;
        private System.Windows.Forms.Button buttonExportLog;
        private System.Windows.Forms.ListBox listBoxDevLog;
    }
}
