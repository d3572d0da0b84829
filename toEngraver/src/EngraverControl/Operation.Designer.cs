namespace EngraverControl
{
    partial class Operation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.buttonZfw = new System.Windows.Forms.Button();
            this.buttonHomeZ = new System.Windows.Forms.Button();
            this.buttonZbw = new System.Windows.Forms.Button();
            this.buttonYbw = new System.Windows.Forms.Button();
            this.buttonHomeXY = new System.Windows.Forms.Button();
            this.buttonYfw = new System.Windows.Forms.Button();
            this.buttonXbw = new System.Windows.Forms.Button();
            this.buttonXfw = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPosX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPosY = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxPosXZ = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxPosA = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxPosB = new System.Windows.Forms.TextBox();
            this.labelTravel = new System.Windows.Forms.Label();
            this.textBoxTravel = new System.Windows.Forms.TextBox();
            this.labelFeed = new System.Windows.Forms.Label();
            this.textBoxFeed = new System.Windows.Forms.TextBox();
            this.labelSpindle = new System.Windows.Forms.Label();
            this.textBoxSpindle = new System.Windows.Forms.TextBox();
            this.checkBoxFirstPlunge = new System.Windows.Forms.CheckBox();
            this.textBoxEntrySlowdown = new System.Windows.Forms.TextBox();
            this.checkBoxStartTag = new System.Windows.Forms.CheckBox();
            this.textBoxStartTag = new System.Windows.Forms.TextBox();
            this.textBoxCurTag = new System.Windows.Forms.TextBox();
            this.labelCurTag = new System.Windows.Forms.Label();
            this.textBoxPathFile = new System.Windows.Forms.TextBox();
            this.labelGCodePath = new System.Windows.Forms.Label();
            this.buttonOnline = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.progressBarImport = new System.Windows.Forms.ProgressBar();
            this.textBoxPosC = new System.Windows.Forms.TextBox();
            this.labelC = new System.Windows.Forms.Label();
            this.labelPlunge = new System.Windows.Forms.Label();
            this.textBoxPlunge = new System.Windows.Forms.TextBox();
            this.checkBoxSlowStart = new System.Windows.Forms.CheckBox();
            this.textBoxSlowdownDistance = new System.Windows.Forms.TextBox();
            this.labelLimitSpeed = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.textBoxStart = new System.Windows.Forms.TextBox();
            this.splitContainerOper = new System.Windows.Forms.SplitContainer();
            this.checkBoxIgnorePower = new System.Windows.Forms.CheckBox();
            this.checkBoxLaser = new System.Windows.Forms.CheckBox();
            this.labelNormalAcc = new System.Windows.Forms.Label();
            this.textBoxNormalAcc = new System.Windows.Forms.TextBox();
            this.labelParams = new System.Windows.Forms.Label();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.comboBoxParams = new System.Windows.Forms.ComboBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonCheckData = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.checkBox2D = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerOper)).BeginInit();
            this.splitContainerOper.Panel1.SuspendLayout();
            this.splitContainerOper.Panel2.SuspendLayout();
            this.splitContainerOper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonZfw
            // 
            this.buttonZfw.Enabled = false;
            this.buttonZfw.Location = new System.Drawing.Point(46, 45);
            this.buttonZfw.Name = "buttonZfw";
            this.buttonZfw.Size = new System.Drawing.Size(68, 52);
            this.buttonZfw.TabIndex = 0;
            this.buttonZfw.Text = "Z+";
            this.buttonZfw.UseVisualStyleBackColor = true;
            this.buttonZfw.Visible = false;
            this.buttonZfw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonZfw_KeyDown);
            this.buttonZfw.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonZfw_KeyUp);
            this.buttonZfw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonZfw_MouseDown);
            this.buttonZfw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonZfw_MouseUp);
            // 
            // buttonHomeZ
            // 
            this.buttonHomeZ.Enabled = false;
            this.buttonHomeZ.Location = new System.Drawing.Point(46, 45);
            this.buttonHomeZ.Name = "buttonHomeZ";
            this.buttonHomeZ.Size = new System.Drawing.Size(68, 52);
            this.buttonHomeZ.TabIndex = 1;
            this.buttonHomeZ.Text = "Reset Z";
            this.buttonHomeZ.UseVisualStyleBackColor = true;
            this.buttonHomeZ.Visible = false;
            this.buttonHomeZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonHomeZ_KeyDown);
            this.buttonHomeZ.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonHomeZ_KeyUp);
            this.buttonHomeZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonHomeZ_MouseDown);
            this.buttonHomeZ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonHomeZ_MouseUp);
            // 
            // buttonZbw
            // 
            this.buttonZbw.Enabled = false;
            this.buttonZbw.Location = new System.Drawing.Point(46, 45);
            this.buttonZbw.Name = "buttonZbw";
            this.buttonZbw.Size = new System.Drawing.Size(68, 52);
            this.buttonZbw.TabIndex = 1;
            this.buttonZbw.Text = "Z-";
            this.buttonZbw.UseVisualStyleBackColor = true;
            this.buttonZbw.Visible = false;
            this.buttonZbw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonZbw_KeyDown);
            this.buttonZbw.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonZbw_KeyUp);
            this.buttonZbw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonZbw_MouseDown);
            this.buttonZbw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonZbw_MouseUp);
            // 
            // buttonYbw
            // 
            this.buttonYbw.Enabled = false;
            this.buttonYbw.Location = new System.Drawing.Point(46, 46);
            this.buttonYbw.Name = "buttonYbw";
            this.buttonYbw.Size = new System.Drawing.Size(68, 52);
            this.buttonYbw.TabIndex = 3;
            this.buttonYbw.Text = "Y-";
            this.buttonYbw.UseVisualStyleBackColor = true;
            this.buttonYbw.Visible = false;
            this.buttonYbw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonYbw_KeyDown);
            this.buttonYbw.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonYbw_KeyUp);
            this.buttonYbw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonYbw_MouseDown);
            this.buttonYbw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonYbw_MouseUp);
            // 
            // buttonHomeXY
            // 
            this.buttonHomeXY.Enabled = false;
            this.buttonHomeXY.Location = new System.Drawing.Point(46, 45);
            this.buttonHomeXY.Name = "buttonHomeXY";
            this.buttonHomeXY.Size = new System.Drawing.Size(68, 52);
            this.buttonHomeXY.TabIndex = 4;
            this.buttonHomeXY.Text = "Reset XY";
            this.buttonHomeXY.UseVisualStyleBackColor = true;
            this.buttonHomeXY.Visible = false;
            this.buttonHomeXY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonHomeXY_KeyDown);
            this.buttonHomeXY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonHomeXY_KeyUp);
            this.buttonHomeXY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonHomeXY_MouseDown);
            this.buttonHomeXY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonHomeXY_MouseUp);
            // 
            // buttonYfw
            // 
            this.buttonYfw.Enabled = false;
            this.buttonYfw.Location = new System.Drawing.Point(46, 45);
            this.buttonYfw.Name = "buttonYfw";
            this.buttonYfw.Size = new System.Drawing.Size(68, 52);
            this.buttonYfw.TabIndex = 2;
            this.buttonYfw.Text = "Y+";
            this.buttonYfw.UseVisualStyleBackColor = true;
            this.buttonYfw.Visible = false;
            this.buttonYfw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonYfw_KeyDown);
            this.buttonYfw.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonYfw_KeyUp);
            this.buttonYfw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonYfw_MouseDown);
            this.buttonYfw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonYfw_MouseUp);
            // 
            // buttonXbw
            // 
            this.buttonXbw.Enabled = false;
            this.buttonXbw.Location = new System.Drawing.Point(46, 45);
            this.buttonXbw.Name = "buttonXbw";
            this.buttonXbw.Size = new System.Drawing.Size(68, 52);
            this.buttonXbw.TabIndex = 2;
            this.buttonXbw.Text = "X -";
            this.buttonXbw.UseVisualStyleBackColor = true;
            this.buttonXbw.Visible = false;
            this.buttonXbw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonXbw_KeyDown);
            this.buttonXbw.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonXbw_KeyUp);
            this.buttonXbw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonXbw_MouseDown);
            this.buttonXbw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonXbw_MouseUp);
            // 
            // buttonXfw
            // 
            this.buttonXfw.Enabled = false;
            this.buttonXfw.Location = new System.Drawing.Point(46, 45);
            this.buttonXfw.Name = "buttonXfw";
            this.buttonXfw.Size = new System.Drawing.Size(68, 52);
            this.buttonXfw.TabIndex = 2;
            this.buttonXfw.Text = "X+";
            this.buttonXfw.UseVisualStyleBackColor = true;
            this.buttonXfw.Visible = false;
            this.buttonXfw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonXfw_KeyDown);
            this.buttonXfw.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonXfw_KeyUp);
            this.buttonXfw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonXfw_MouseDown);
            this.buttonXfw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonXfw_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(27, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "X";
            this.label1.Visible = false;
            // 
            // textBoxPosX
            // 
            this.textBoxPosX.Enabled = false;
            this.textBoxPosX.Location = new System.Drawing.Point(43, 20);
            this.textBoxPosX.Name = "textBoxPosX";
            this.textBoxPosX.ReadOnly = true;
            this.textBoxPosX.Size = new System.Drawing.Size(100, 21);
            this.textBoxPosX.TabIndex = 6;
            this.textBoxPosX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPosX.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(27, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "Y";
            this.label2.Visible = false;
            // 
            // textBoxPosY
            // 
            this.textBoxPosY.Enabled = false;
            this.textBoxPosY.Location = new System.Drawing.Point(49, 22);
            this.textBoxPosY.Name = "textBoxPosY";
            this.textBoxPosY.ReadOnly = true;
            this.textBoxPosY.Size = new System.Drawing.Size(100, 21);
            this.textBoxPosY.TabIndex = 6;
            this.textBoxPosY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPosY.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.Location = new System.Drawing.Point(27, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "Z";
            this.label3.Visible = false;
            // 
            // textBoxPosXZ
            // 
            this.textBoxPosXZ.Enabled = false;
            this.textBoxPosXZ.Location = new System.Drawing.Point(49, 20);
            this.textBoxPosXZ.Name = "textBoxPosXZ";
            this.textBoxPosXZ.ReadOnly = true;
            this.textBoxPosXZ.Size = new System.Drawing.Size(100, 21);
            this.textBoxPosXZ.TabIndex = 6;
            this.textBoxPosXZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPosXZ.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(27, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "A";
            this.label4.Visible = false;
            // 
            // textBoxPosA
            // 
            this.textBoxPosA.Enabled = false;
            this.textBoxPosA.Location = new System.Drawing.Point(44, 19);
            this.textBoxPosA.Name = "textBoxPosA";
            this.textBoxPosA.ReadOnly = true;
            this.textBoxPosA.Size = new System.Drawing.Size(100, 21);
            this.textBoxPosA.TabIndex = 6;
            this.textBoxPosA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPosA.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Enabled = false;
            this.label5.Location = new System.Drawing.Point(27, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "B";
            this.label5.Visible = false;
            // 
            // textBoxPosB
            // 
            this.textBoxPosB.Enabled = false;
            this.textBoxPosB.Location = new System.Drawing.Point(44, 20);
            this.textBoxPosB.Name = "textBoxPosB";
            this.textBoxPosB.ReadOnly = true;
            this.textBoxPosB.Size = new System.Drawing.Size(100, 21);
            this.textBoxPosB.TabIndex = 6;
            this.textBoxPosB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPosB.Visible = false;
            // 
            // labelTravel
            // 
            this.labelTravel.Location = new System.Drawing.Point(17, 67);
            this.labelTravel.Name = "labelTravel";
            this.labelTravel.Size = new System.Drawing.Size(66, 12);
            this.labelTravel.TabIndex = 7;
            this.labelTravel.Text = "空走速度";
            this.labelTravel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxTravel
            // 
            this.textBoxTravel.Location = new System.Drawing.Point(88, 62);
            this.textBoxTravel.Name = "textBoxTravel";
            this.textBoxTravel.Size = new System.Drawing.Size(57, 21);
            this.textBoxTravel.TabIndex = 8;
            this.textBoxTravel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelFeed
            // 
            this.labelFeed.Location = new System.Drawing.Point(8, 121);
            this.labelFeed.Name = "labelFeed";
            this.labelFeed.Size = new System.Drawing.Size(75, 12);
            this.labelFeed.TabIndex = 7;
            this.labelFeed.Text = "加工速度";
            this.labelFeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxFeed
            // 
            this.textBoxFeed.Location = new System.Drawing.Point(88, 116);
            this.textBoxFeed.Name = "textBoxFeed";
            this.textBoxFeed.Size = new System.Drawing.Size(57, 21);
            this.textBoxFeed.TabIndex = 8;
            this.textBoxFeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelSpindle
            // 
            this.labelSpindle.Location = new System.Drawing.Point(156, 93);
            this.labelSpindle.Name = "labelSpindle";
            this.labelSpindle.Size = new System.Drawing.Size(62, 12);
            this.labelSpindle.TabIndex = 7;
            this.labelSpindle.Text = "主轴/功率";
            this.labelSpindle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxSpindle
            // 
            this.textBoxSpindle.Location = new System.Drawing.Point(222, 89);
            this.textBoxSpindle.Name = "textBoxSpindle";
            this.textBoxSpindle.Size = new System.Drawing.Size(57, 21);
            this.textBoxSpindle.TabIndex = 8;
            this.textBoxSpindle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBoxFirstPlunge
            // 
            this.checkBoxFirstPlunge.AutoSize = true;
            this.checkBoxFirstPlunge.Location = new System.Drawing.Point(27, 179);
            this.checkBoxFirstPlunge.Name = "checkBoxFirstPlunge";
            this.checkBoxFirstPlunge.Size = new System.Drawing.Size(108, 16);
            this.checkBoxFirstPlunge.TabIndex = 9;
            this.checkBoxFirstPlunge.Text = "仅限于首次入刀";
            this.checkBoxFirstPlunge.UseVisualStyleBackColor = true;
            // 
            // textBoxEntrySlowdown
            // 
            this.textBoxEntrySlowdown.Location = new System.Drawing.Point(222, 175);
            this.textBoxEntrySlowdown.Name = "textBoxEntrySlowdown";
            this.textBoxEntrySlowdown.Size = new System.Drawing.Size(57, 21);
            this.textBoxEntrySlowdown.TabIndex = 10;
            this.textBoxEntrySlowdown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBoxStartTag
            // 
            this.checkBoxStartTag.AutoSize = true;
            this.checkBoxStartTag.Location = new System.Drawing.Point(27, 207);
            this.checkBoxStartTag.Name = "checkBoxStartTag";
            this.checkBoxStartTag.Size = new System.Drawing.Size(72, 16);
            this.checkBoxStartTag.TabIndex = 9;
            this.checkBoxStartTag.Text = "起始段号";
            this.checkBoxStartTag.UseVisualStyleBackColor = true;
            this.checkBoxStartTag.CheckedChanged += new System.EventHandler(this.checkBoxStartTag_CheckedChanged);
            // 
            // textBoxStartTag
            // 
            this.textBoxStartTag.Location = new System.Drawing.Point(111, 203);
            this.textBoxStartTag.Name = "textBoxStartTag";
            this.textBoxStartTag.Size = new System.Drawing.Size(49, 21);
            this.textBoxStartTag.TabIndex = 10;
            this.textBoxStartTag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxCurTag
            // 
            this.textBoxCurTag.Location = new System.Drawing.Point(170, 204);
            this.textBoxCurTag.Name = "textBoxCurTag";
            this.textBoxCurTag.ReadOnly = true;
            this.textBoxCurTag.Size = new System.Drawing.Size(60, 21);
            this.textBoxCurTag.TabIndex = 11;
            this.textBoxCurTag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelCurTag
            // 
            this.labelCurTag.AutoSize = true;
            this.labelCurTag.Location = new System.Drawing.Point(30, 269);
            this.labelCurTag.Name = "labelCurTag";
            this.labelCurTag.Size = new System.Drawing.Size(53, 12);
            this.labelCurTag.TabIndex = 12;
            this.labelCurTag.Text = "当前段号";
            // 
            // textBoxPathFile
            // 
            this.textBoxPathFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxPathFile.Location = new System.Drawing.Point(63, 316);
            this.textBoxPathFile.Name = "textBoxPathFile";
            this.textBoxPathFile.ReadOnly = true;
            this.textBoxPathFile.Size = new System.Drawing.Size(216, 21);
            this.textBoxPathFile.TabIndex = 14;
            // 
            // labelGCodePath
            // 
            this.labelGCodePath.AutoSize = true;
            this.labelGCodePath.Enabled = false;
            this.labelGCodePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelGCodePath.Location = new System.Drawing.Point(122, 339);
            this.labelGCodePath.Name = "labelGCodePath";
            this.labelGCodePath.Size = new System.Drawing.Size(53, 12);
            this.labelGCodePath.TabIndex = 13;
            this.labelGCodePath.Text = "路径文件";
            this.labelGCodePath.Visible = false;
            this.labelGCodePath.Click += new System.EventHandler(this.labelGCode_Click);
            // 
            // buttonOnline
            // 
            this.buttonOnline.Enabled = false;
            this.buttonOnline.Location = new System.Drawing.Point(46, 47);
            this.buttonOnline.Name = "buttonOnline";
            this.buttonOnline.Size = new System.Drawing.Size(98, 50);
            this.buttonOnline.TabIndex = 15;
            this.buttonOnline.Text = "Online";
            this.buttonOnline.UseVisualStyleBackColor = true;
            this.buttonOnline.Visible = false;
            this.buttonOnline.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonOnline_KeyDown);
            this.buttonOnline.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonOnline_KeyUp);
            this.buttonOnline.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonOnline_MouseDown);
            this.buttonOnline.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonOnline_MouseUp);
            // 
            // buttonStart
            // 
            this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonStart.Location = new System.Drawing.Point(200, 265);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(79, 40);
            this.buttonStart.TabIndex = 16;
            this.buttonStart.Text = "开始作业";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // progressBarImport
            // 
            this.progressBarImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressBarImport.Location = new System.Drawing.Point(26, 347);
            this.progressBarImport.Name = "progressBarImport";
            this.progressBarImport.Size = new System.Drawing.Size(253, 21);
            this.progressBarImport.TabIndex = 18;
            // 
            // textBoxPosC
            // 
            this.textBoxPosC.Enabled = false;
            this.textBoxPosC.Location = new System.Drawing.Point(44, 19);
            this.textBoxPosC.Name = "textBoxPosC";
            this.textBoxPosC.ReadOnly = true;
            this.textBoxPosC.Size = new System.Drawing.Size(100, 21);
            this.textBoxPosC.TabIndex = 20;
            this.textBoxPosC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPosC.Visible = false;
            // 
            // labelC
            // 
            this.labelC.AutoSize = true;
            this.labelC.Enabled = false;
            this.labelC.Location = new System.Drawing.Point(27, 79);
            this.labelC.Name = "labelC";
            this.labelC.Size = new System.Drawing.Size(11, 12);
            this.labelC.TabIndex = 19;
            this.labelC.Text = "C";
            this.labelC.Visible = false;
            // 
            // labelPlunge
            // 
            this.labelPlunge.Location = new System.Drawing.Point(155, 121);
            this.labelPlunge.Name = "labelPlunge";
            this.labelPlunge.Size = new System.Drawing.Size(63, 12);
            this.labelPlunge.TabIndex = 7;
            this.labelPlunge.Text = "入刀速度";
            this.labelPlunge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxPlunge
            // 
            this.textBoxPlunge.Location = new System.Drawing.Point(222, 116);
            this.textBoxPlunge.Name = "textBoxPlunge";
            this.textBoxPlunge.Size = new System.Drawing.Size(57, 21);
            this.textBoxPlunge.TabIndex = 8;
            this.textBoxPlunge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBoxSlowStart
            // 
            this.checkBoxSlowStart.AutoSize = true;
            this.checkBoxSlowStart.Location = new System.Drawing.Point(26, 148);
            this.checkBoxSlowStart.Name = "checkBoxSlowStart";
            this.checkBoxSlowStart.Size = new System.Drawing.Size(186, 16);
            this.checkBoxSlowStart.TabIndex = 21;
            this.checkBoxSlowStart.Text = "入刀时降低加工速度,距离(mm)";
            this.checkBoxSlowStart.UseVisualStyleBackColor = true;
            this.checkBoxSlowStart.CheckedChanged += new System.EventHandler(this.checkBoxSlowStart_CheckedChanged);
            // 
            // textBoxSlowdownDistance
            // 
            this.textBoxSlowdownDistance.Location = new System.Drawing.Point(222, 145);
            this.textBoxSlowdownDistance.Name = "textBoxSlowdownDistance";
            this.textBoxSlowdownDistance.Size = new System.Drawing.Size(57, 21);
            this.textBoxSlowdownDistance.TabIndex = 22;
            this.textBoxSlowdownDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelLimitSpeed
            // 
            this.labelLimitSpeed.Location = new System.Drawing.Point(182, 179);
            this.labelLimitSpeed.Name = "labelLimitSpeed";
            this.labelLimitSpeed.Size = new System.Drawing.Size(38, 12);
            this.labelLimitSpeed.TabIndex = 23;
            this.labelLimitSpeed.Text = "速度";
            this.labelLimitSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStart
            // 
            this.labelStart.Location = new System.Drawing.Point(155, 67);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(63, 12);
            this.labelStart.TabIndex = 7;
            this.labelStart.Text = "启动速度";
            this.labelStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxStart
            // 
            this.textBoxStart.Location = new System.Drawing.Point(222, 62);
            this.textBoxStart.Name = "textBoxStart";
            this.textBoxStart.Size = new System.Drawing.Size(57, 21);
            this.textBoxStart.TabIndex = 8;
            this.textBoxStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // splitContainerOper
            // 
            this.splitContainerOper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerOper.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerOper.Location = new System.Drawing.Point(0, 0);
            this.splitContainerOper.Name = "splitContainerOper";
            // 
            // splitContainerOper.Panel1
            // 
            this.splitContainerOper.Panel1.Controls.Add(this.checkBox2D);
            this.splitContainerOper.Panel1.Controls.Add(this.checkBoxIgnorePower);
            this.splitContainerOper.Panel1.Controls.Add(this.checkBoxLaser);
            this.splitContainerOper.Panel1.Controls.Add(this.labelNormalAcc);
            this.splitContainerOper.Panel1.Controls.Add(this.textBoxNormalAcc);
            this.splitContainerOper.Panel1.Controls.Add(this.labelParams);
            this.splitContainerOper.Panel1.Controls.Add(this.buttonEdit);
            this.splitContainerOper.Panel1.Controls.Add(this.comboBoxParams);
            this.splitContainerOper.Panel1.Controls.Add(this.buttonBrowse);
            this.splitContainerOper.Panel1.Controls.Add(this.buttonImport);
            this.splitContainerOper.Panel1.Controls.Add(this.buttonCheckData);
            this.splitContainerOper.Panel1.Controls.Add(this.buttonStart);
            this.splitContainerOper.Panel1.Controls.Add(this.checkBoxStartTag);
            this.splitContainerOper.Panel1.Controls.Add(this.labelLimitSpeed);
            this.splitContainerOper.Panel1.Controls.Add(this.textBoxStartTag);
            this.splitContainerOper.Panel1.Controls.Add(this.labelTravel);
            this.splitContainerOper.Panel1.Controls.Add(this.textBoxEntrySlowdown);
            this.splitContainerOper.Panel1.Controls.Add(this.textBoxSlowdownDistance);
            this.splitContainerOper.Panel1.Controls.Add(this.textBoxCurTag);
            this.splitContainerOper.Panel1.Controls.Add(this.textBoxTravel);
            this.splitContainerOper.Panel1.Controls.Add(this.checkBoxFirstPlunge);
            this.splitContainerOper.Panel1.Controls.Add(this.checkBoxSlowStart);
            this.splitContainerOper.Panel1.Controls.Add(this.labelCurTag);
            this.splitContainerOper.Panel1.Controls.Add(this.labelPlunge);
            this.splitContainerOper.Panel1.Controls.Add(this.textBoxSpindle);
            this.splitContainerOper.Panel1.Controls.Add(this.textBoxPlunge);
            this.splitContainerOper.Panel1.Controls.Add(this.labelGCodePath);
            this.splitContainerOper.Panel1.Controls.Add(this.labelStart);
            this.splitContainerOper.Panel1.Controls.Add(this.labelSpindle);
            this.splitContainerOper.Panel1.Controls.Add(this.progressBarImport);
            this.splitContainerOper.Panel1.Controls.Add(this.textBoxPathFile);
            this.splitContainerOper.Panel1.Controls.Add(this.textBoxStart);
            this.splitContainerOper.Panel1.Controls.Add(this.textBoxFeed);
            this.splitContainerOper.Panel1.Controls.Add(this.labelFeed);
            // 
            // splitContainerOper.Panel2
            // 
            this.splitContainerOper.Panel2.Controls.Add(this.pictureBox);
            this.splitContainerOper.Size = new System.Drawing.Size(696, 384);
            this.splitContainerOper.SplitterDistance = 304;
            this.splitContainerOper.TabIndex = 24;
            this.splitContainerOper.SizeChanged += new System.EventHandler(this.splitContainerOper_SizeChanged);
            // 
            // checkBoxIgnorePower
            // 
            this.checkBoxIgnorePower.AutoSize = true;
            this.checkBoxIgnorePower.Location = new System.Drawing.Point(130, 15);
            this.checkBoxIgnorePower.Name = "checkBoxIgnorePower";
            this.checkBoxIgnorePower.Size = new System.Drawing.Size(156, 16);
            this.checkBoxIgnorePower.TabIndex = 32;
            this.checkBoxIgnorePower.Text = "忽略路径中的功率和速度";
            this.checkBoxIgnorePower.UseVisualStyleBackColor = true;
            // 
            // checkBoxLaser
            // 
            this.checkBoxLaser.AutoSize = true;
            this.checkBoxLaser.Location = new System.Drawing.Point(28, 30);
            this.checkBoxLaser.Name = "checkBoxLaser";
            this.checkBoxLaser.Size = new System.Drawing.Size(72, 16);
            this.checkBoxLaser.TabIndex = 31;
            this.checkBoxLaser.Text = "激光输出";
            this.checkBoxLaser.UseVisualStyleBackColor = true;
            this.checkBoxLaser.CheckedChanged += new System.EventHandler(this.checkBoxLaser_CheckedChanged);
            // 
            // labelNormalAcc
            // 
            this.labelNormalAcc.Location = new System.Drawing.Point(20, 94);
            this.labelNormalAcc.Name = "labelNormalAcc";
            this.labelNormalAcc.Size = new System.Drawing.Size(63, 12);
            this.labelNormalAcc.TabIndex = 29;
            this.labelNormalAcc.Text = "法向加速";
            this.labelNormalAcc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxNormalAcc
            // 
            this.textBoxNormalAcc.Location = new System.Drawing.Point(88, 89);
            this.textBoxNormalAcc.Name = "textBoxNormalAcc";
            this.textBoxNormalAcc.Size = new System.Drawing.Size(57, 21);
            this.textBoxNormalAcc.TabIndex = 30;
            this.textBoxNormalAcc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelParams
            // 
            this.labelParams.AutoSize = true;
            this.labelParams.Location = new System.Drawing.Point(21, 239);
            this.labelParams.Name = "labelParams";
            this.labelParams.Size = new System.Drawing.Size(41, 12);
            this.labelParams.TabIndex = 28;
            this.labelParams.Text = "参数组";
            this.labelParams.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(222, 234);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(57, 23);
            this.buttonEdit.TabIndex = 27;
            this.buttonEdit.Text = "编辑";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // comboBoxParams
            // 
            this.comboBoxParams.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParams.FormattingEnabled = true;
            this.comboBoxParams.Location = new System.Drawing.Point(88, 236);
            this.comboBoxParams.Name = "comboBoxParams";
            this.comboBoxParams.Size = new System.Drawing.Size(124, 20);
            this.comboBoxParams.TabIndex = 26;
            this.comboBoxParams.SelectedIndexChanged += new System.EventHandler(this.comboBoxParams_SelectedIndexChanged);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBrowse.Location = new System.Drawing.Point(26, 316);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(31, 21);
            this.buttonBrowse.TabIndex = 25;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonImport.Location = new System.Drawing.Point(27, 265);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(73, 40);
            this.buttonImport.TabIndex = 24;
            this.buttonImport.Text = "导入路径";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonCheckData
            // 
            this.buttonCheckData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCheckData.Location = new System.Drawing.Point(111, 265);
            this.buttonCheckData.Name = "buttonCheckData";
            this.buttonCheckData.Size = new System.Drawing.Size(79, 40);
            this.buttonCheckData.TabIndex = 16;
            this.buttonCheckData.Text = "检查作业";
            this.buttonCheckData.UseVisualStyleBackColor = true;
            this.buttonCheckData.Click += new System.EventHandler(this.buttonCheckData_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(384, 380);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // checkBox2D
            // 
            this.checkBox2D.AutoSize = true;
            this.checkBox2D.Location = new System.Drawing.Point(130, 37);
            this.checkBox2D.Name = "checkBox2D";
            this.checkBox2D.Size = new System.Drawing.Size(66, 16);
            this.checkBox2D.TabIndex = 33;
            this.checkBox2D.Text = "2D 路径";
            this.checkBox2D.UseVisualStyleBackColor = true;
            // 
            // Operation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerOper);
            this.Controls.Add(this.textBoxPosC);
            this.Controls.Add(this.labelC);
            this.Controls.Add(this.buttonOnline);
            this.Controls.Add(this.textBoxPosB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxPosA);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxPosXZ);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxPosY);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxPosX);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonYbw);
            this.Controls.Add(this.buttonHomeXY);
            this.Controls.Add(this.buttonXbw);
            this.Controls.Add(this.buttonXfw);
            this.Controls.Add(this.buttonYfw);
            this.Controls.Add(this.buttonZbw);
            this.Controls.Add(this.buttonHomeZ);
            this.Controls.Add(this.buttonZfw);
            this.Name = "Operation";
            this.Size = new System.Drawing.Size(696, 384);
            this.Load += new System.EventHandler(this.Operation_Load);
            this.splitContainerOper.Panel1.ResumeLayout(false);
            this.splitContainerOper.Panel1.PerformLayout();
            this.splitContainerOper.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerOper)).EndInit();
            this.splitContainerOper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonZfw;
        private System.Windows.Forms.Button buttonHomeZ;
        private System.Windows.Forms.Button buttonZbw;
        private System.Windows.Forms.Button buttonYbw;
        private System.Windows.Forms.Button buttonHomeXY;
        private System.Windows.Forms.Button buttonYfw;
        private System.Windows.Forms.Button buttonXbw;
        private System.Windows.Forms.Button buttonXfw;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxPosX;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxPosY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxPosXZ;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxPosA;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxPosB;
        private System.Windows.Forms.Label labelTravel;
        private System.Windows.Forms.TextBox textBoxTravel;
        private System.Windows.Forms.Label labelFeed;
        private System.Windows.Forms.TextBox textBoxFeed;
        private System.Windows.Forms.Label labelSpindle;
        private System.Windows.Forms.TextBox textBoxSpindle;
        private System.Windows.Forms.CheckBox checkBoxFirstPlunge;
        private System.Windows.Forms.TextBox textBoxEntrySlowdown;
        private System.Windows.Forms.CheckBox checkBoxStartTag;
        private System.Windows.Forms.TextBox textBoxStartTag;
        private System.Windows.Forms.TextBox textBoxCurTag;
        private System.Windows.Forms.Label labelCurTag;
        private System.Windows.Forms.TextBox textBoxPathFile;
        private System.Windows.Forms.Label labelGCodePath;
        private System.Windows.Forms.Button buttonOnline;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.ProgressBar progressBarImport;
        private System.Windows.Forms.TextBox textBoxPosC;
        private System.Windows.Forms.Label labelC;
        private System.Windows.Forms.Label labelPlunge;
        private System.Windows.Forms.TextBox textBoxPlunge;
        private System.Windows.Forms.CheckBox checkBoxSlowStart;
        private System.Windows.Forms.TextBox textBoxSlowdownDistance;
        private System.Windows.Forms.Label labelLimitSpeed;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.TextBox textBoxStart;
        private System.Windows.Forms.SplitContainer splitContainerOper;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Label labelParams;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.ComboBox comboBoxParams;
        private System.Windows.Forms.CheckBox checkBoxLaser;
        private System.Windows.Forms.Label labelNormalAcc;
        private System.Windows.Forms.TextBox textBoxNormalAcc;
        private System.Windows.Forms.CheckBox checkBoxIgnorePower;
        private System.Windows.Forms.Button buttonCheckData;
        private System.Windows.Forms.CheckBox checkBox2D;
    }
}
