namespace toEngraver
{
    partial class toEngraver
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBoxMachines = new System.Windows.Forms.ComboBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.buttonHome = new System.Windows.Forms.Button();
            this.buttonOperation = new System.Windows.Forms.Button();
            this.buttonUpgrade = new System.Windows.Forms.Button();
            this.buttonLog = new System.Windows.Forms.Button();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxMachines
            // 
            this.comboBoxMachines.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMachines.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMachines.FormattingEnabled = true;
            this.comboBoxMachines.Location = new System.Drawing.Point(140, 487);
            this.comboBoxMachines.Name = "comboBoxMachines";
            this.comboBoxMachines.Size = new System.Drawing.Size(547, 20);
            this.comboBoxMachines.TabIndex = 0;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConnect.Location = new System.Drawing.Point(694, 481);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(75, 31);
            this.buttonConnect.TabIndex = 1;
            this.buttonConnect.Text = "连 接";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            "English",
            "简体中文"});
            this.comboBoxLanguage.Location = new System.Drawing.Point(7, 487);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(121, 20);
            this.comboBoxLanguage.TabIndex = 2;
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // buttonHome
            // 
            this.buttonHome.BackColor = System.Drawing.Color.Transparent;
            this.buttonHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonHome.FlatAppearance.BorderSize = 0;
            this.buttonHome.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonHome.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHome.ForeColor = System.Drawing.Color.MediumSpringGreen;
            this.buttonHome.Image = global::toEngraver.Properties.Resources.ArtLogoHot;
            this.buttonHome.Location = new System.Drawing.Point(0, 0);
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.Size = new System.Drawing.Size(96, 96);
            this.buttonHome.TabIndex = 0;
            this.buttonHome.Tag = "";
            this.buttonHome.Text = "主页";
            this.buttonHome.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonHome.UseVisualStyleBackColor = false;
            this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
            this.buttonHome.MouseHover += new System.EventHandler(this.buttonHome_MouseHover);
            // 
            // buttonOperation
            // 
            this.buttonOperation.BackColor = System.Drawing.Color.Transparent;
            this.buttonOperation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonOperation.FlatAppearance.BorderSize = 0;
            this.buttonOperation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonOperation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonOperation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOperation.ForeColor = System.Drawing.Color.MediumSpringGreen;
            this.buttonOperation.Image = global::toEngraver.Properties.Resources.Operation;
            this.buttonOperation.Location = new System.Drawing.Point(96, 0);
            this.buttonOperation.Name = "buttonOperation";
            this.buttonOperation.Size = new System.Drawing.Size(96, 96);
            this.buttonOperation.TabIndex = 1;
            this.buttonOperation.Tag = "";
            this.buttonOperation.Text = "操作";
            this.buttonOperation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonOperation.UseVisualStyleBackColor = false;
            this.buttonOperation.Click += new System.EventHandler(this.buttonOperate_Click);
            this.buttonOperation.MouseHover += new System.EventHandler(this.buttonOperation_MouseHover);
            // 
            // buttonUpgrade
            // 
            this.buttonUpgrade.BackColor = System.Drawing.Color.Transparent;
            this.buttonUpgrade.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonUpgrade.FlatAppearance.BorderSize = 0;
            this.buttonUpgrade.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonUpgrade.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonUpgrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpgrade.ForeColor = System.Drawing.Color.MediumSpringGreen;
            this.buttonUpgrade.Image = global::toEngraver.Properties.Resources.Upgrade;
            this.buttonUpgrade.Location = new System.Drawing.Point(192, 0);
            this.buttonUpgrade.Name = "buttonUpgrade";
            this.buttonUpgrade.Size = new System.Drawing.Size(96, 96);
            this.buttonUpgrade.TabIndex = 2;
            this.buttonUpgrade.Text = "维护";
            this.buttonUpgrade.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonUpgrade.UseVisualStyleBackColor = false;
            this.buttonUpgrade.Click += new System.EventHandler(this.buttonUpgrade_Click);
            this.buttonUpgrade.MouseHover += new System.EventHandler(this.buttonUpgrade_MouseHover);
            // 
            // buttonLog
            // 
            this.buttonLog.BackColor = System.Drawing.Color.Transparent;
            this.buttonLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonLog.FlatAppearance.BorderSize = 0;
            this.buttonLog.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonLog.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLog.ForeColor = System.Drawing.Color.MediumSpringGreen;
            this.buttonLog.Image = global::toEngraver.Properties.Resources.Output;
            this.buttonLog.Location = new System.Drawing.Point(288, 0);
            this.buttonLog.Name = "buttonLog";
            this.buttonLog.Size = new System.Drawing.Size(96, 96);
            this.buttonLog.TabIndex = 3;
            this.buttonLog.Text = "日 志";
            this.buttonLog.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonLog.UseVisualStyleBackColor = false;
            this.buttonLog.Click += new System.EventHandler(this.buttonLog_Click);
            this.buttonLog.MouseHover += new System.EventHandler(this.buttonLog_MouseHover);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::toEngraver.Properties.Resources.LogoExt;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.buttonHome);
            this.panel1.Controls.Add(this.buttonOperation);
            this.panel1.Controls.Add(this.buttonUpgrade);
            this.panel1.Controls.Add(this.buttonLog);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(774, 96);
            this.panel1.TabIndex = 4;
            // 
            // toEngraver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 517);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.comboBoxMachines);
            this.Controls.Add(this.panel1);
            this.Name = "toEngraver";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "雕刻后处理器 (V1.0.01)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.toEngraver_FormClosing);
            this.Load += new System.EventHandler(this.toEngraver_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxMachines;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Button buttonLog;
        private System.Windows.Forms.Button buttonUpgrade;
        private System.Windows.Forms.Button buttonOperation;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.Button buttonHome;
        private System.Windows.Forms.Panel panel1;
    }
}
