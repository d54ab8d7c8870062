namespace ELTEST
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.photoBox = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new FlatTabControl.FlatTabControl();
            this.SystemSet = new System.Windows.Forms.TabPage();
            this.btUpdateppt = new System.Windows.Forms.Button();
            this.btPhoto2 = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gainLabel = new System.Windows.Forms.Label();
            this.exposureLabel = new System.Windows.Forms.Label();
            this.frameFormatGrpBox = new System.Windows.Forms.GroupBox();
            this.heightBox = new System.Windows.Forms.TextBox();
            this.subsampleYBox = new System.Windows.Forms.TextBox();
            this.widthBox = new System.Windows.Forms.TextBox();
            this.subsampleXBox = new System.Windows.Forms.TextBox();
            this.subsampleYLabel = new System.Windows.Forms.Label();
            this.heightLabel = new System.Windows.Forms.Label();
            this.subsampleXLabel = new System.Windows.Forms.Label();
            this.widthLabel = new System.Windows.Forms.Label();
            this.cmphoto = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btSaveDlg = new System.Windows.Forms.Button();
            this.tbSavePath = new System.Windows.Forms.TextBox();
            this.tstbbig = new System.Windows.Forms.ToolStripMenuItem();
            this.tstbsmall = new System.Windows.Forms.ToolStripMenuItem();
            this.tstbopen = new System.Windows.Forms.ToolStripMenuItem();
            this.tstbsave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tstbfull = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.openfDlg = new System.Windows.Forms.OpenFileDialog();
            this.savefDlg = new System.Windows.Forms.SaveFileDialog();
            this.timerSnap = new System.Windows.Forms.Timer(this.components);
            this.PhotoProcess = new System.Windows.Forms.TabPage();
            this.trbThreshold = new System.Windows.Forms.TrackBar();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.AutoOptimization = new System.Windows.Forms.CheckBox();
            this.btSharp = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.trbBrightness = new System.Windows.Forms.TrackBar();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.trbSharpgem = new System.Windows.Forms.TrackBar();
            this.trbSharpk = new System.Windows.Forms.TrackBar();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lbThreshold = new System.Windows.Forms.Label();
            this.lbSharpgem = new System.Windows.Forms.Label();
            this.lbSharpk = new System.Windows.Forms.Label();
            this.lbBrightness = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btReduction = new System.Windows.Forms.Button();
            this.photboxR = new System.Windows.Forms.PictureBox();
            this.tssmousex = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssmousey = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslMCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerTemp = new System.Windows.Forms.Timer(this.components);
            this.btDenoise = new System.Windows.Forms.Button();
            this.lbPhotoOpt = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.timerAutoPhoto = new System.Windows.Forms.Timer(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.cbCamera = new System.Windows.Forms.ComboBox();
            this.btconnect = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFSpeed = new System.Windows.Forms.ComboBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.labTime = new System.Windows.Forms.Label();
            this.trbContrast = new System.Windows.Forms.TrackBar();
            this.trbexposure = new System.Windows.Forms.TrackBar();
            this.trbGain = new System.Windows.Forms.TrackBar();
            this.trabGamma = new System.Windows.Forms.TrackBar();
            this.tbRot = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbContrast = new System.Windows.Forms.Label();
            this.gainBox = new System.Windows.Forms.Label();
            this.tbGamma = new System.Windows.Forms.Label();
            this.exposureBox = new System.Windows.Forms.Label();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cbMorePhoto = new System.Windows.Forms.CheckBox();
            this.cbAutoMode = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbAutoOut = new System.Windows.Forms.CheckBox();
            this.cbImageList = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbImagePos = new System.Windows.Forms.CheckBox();
            this.PhotoAnalysis = new System.Windows.Forms.TabPage();
            this.btFail = new System.Windows.Forms.Button();
            this.btsucc = new System.Windows.Forms.Button();
            this.gb = new System.Windows.Forms.GroupBox();
            this.cbscrap = new System.Windows.Forms.CheckBox();
            this.btBadImgSave = new System.Windows.Forms.Button();
            this.cbmacula = new System.Windows.Forms.CheckBox();
            this.cbcrack = new System.Windows.Forms.CheckBox();
            this.cbblack = new System.Windows.Forms.CheckBox();
            this.cbchaos = new System.Windows.Forms.CheckBox();
            this.tbModuleID1 = new System.Windows.Forms.TextBox();
            this.btphoto = new System.Windows.Forms.Button();
            this.cbSNPhoto = new System.Windows.Forms.CheckBox();
            this.cbLeft2Right = new System.Windows.Forms.CheckBox();
            this.cbTop2Bot = new System.Windows.Forms.CheckBox();
            this.btResetGo = new System.Windows.Forms.Button();
            this.lvClassify = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.rblow = new System.Windows.Forms.RadioButton();
            this.rbhigh = new System.Windows.Forms.RadioButton();
            this.imageListview = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lbCount = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cbIMGCount = new System.Windows.Forms.ComboBox();
            this.buttonup = new System.Windows.Forms.Button();
            this.buttondown = new System.Windows.Forms.Button();
            this.btCount = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.lbImgIndex = new System.Windows.Forms.Label();
            this.ID = new System.Windows.Forms.ColumnHeader();
            this.PATH = new System.Windows.Forms.ColumnHeader();
            this.tbImgCountPath = new System.Windows.Forms.TextBox();
            this.btImgSearch = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.tbSearchID = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btstatistics = new System.Windows.Forms.Button();
            this.tbModuleID = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBoxOldImg = new System.Windows.Forms.ListBox();
            this.pictureBoxold = new System.Windows.Forms.PictureBox();
            this.cbPhotofront = new System.Windows.Forms.CheckBox();
            this.直方图对比度 = new System.Windows.Forms.GroupBox();
            this.cbUseHis = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbtrbblack = new System.Windows.Forms.Label();
            this.lbtrbwhite = new System.Windows.Forms.Label();
            this.trbBlack = new System.Windows.Forms.TrackBar();
            this.trbWhite = new System.Windows.Forms.TrackBar();
            this.buttonSml = new System.Windows.Forms.Button();
            this.buttonBig = new System.Windows.Forms.Button();
            this.panelHis = new System.Windows.Forms.Panel();
            this.pbHisImg = new System.Windows.Forms.PictureBox();
            this.lbinfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.tsbPath = new System.Windows.Forms.ToolStripTextBox();
            this.tsmIncrs = new System.Windows.Forms.ToolStripMenuItem();
            this.坏片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btResetall = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btBDistortion = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tsbLogin = new System.Windows.Forms.ToolStripButton();
            this.剪切显示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消剪切ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbFontSize = new System.Windows.Forms.TextBox();
            this.cbFontSize = new System.Windows.Forms.CheckBox();
            this.cbDistortion = new System.Windows.Forms.CheckBox();
            this.cbAutoBarcode = new System.Windows.Forms.CheckBox();
            this.timerAutoBarcode = new System.Windows.Forms.Timer(this.components);
            this.cbkeyin = new System.Windows.Forms.CheckBox();
            this.cbMarkTime = new System.Windows.Forms.CheckBox();
            this.cbTimeSave = new System.Windows.Forms.CheckBox();
            this.ofdstandard = new System.Windows.Forms.FolderBrowserDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Slstate = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageListtool = new System.Windows.Forms.ImageList(this.components);
            this.tbCamera = new System.Windows.Forms.ToolStripButton();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tbtConfig = new System.Windows.Forms.ToolStripButton();
            this.PhotoList = new System.Windows.Forms.TabPage();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SystemSet.SuspendLayout();
            this.PhotoProcess.SuspendLayout();
            this.PhotoAnalysis.SuspendLayout();
            this.PhotoList.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.tsbSave,
            this.toolStripSeparator3,
            this.tbCamera,
            this.tbtConfig,
            this.tsbLogin,
            this.toolStripSeparator4,
            this.toolStripLabel1,
            this.tbModuleID,
            this.toolStripLabel2,
            this.tsbPath,
            this.toolStripTextBox2});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            // 
            // tsbOpen
            // 
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Text = "Open";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // tbCamera
            // 
            this.tbCamera.Enabled = false;
            this.tbCamera.Name = "tbCamera";
            this.tbCamera.Text = "Photo";
            this.tbCamera.Click += new System.EventHandler(this.tbCamera_Click);
            // 
            // tbtConfig
            // 
            this.tbtConfig.Name = "tbtConfig";
            this.tbtConfig.Text = "Config";
            this.tbtConfig.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // tsbLogin
            // 
            this.tsbLogin.Name = "tsbLogin";
            this.tsbLogin.Text = "Login";
            this.tsbLogin.Click += new System.EventHandler(this.tsbLogin_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "SN";
            // 
            // tbModuleID
            // 
            this.tbModuleID.Name = "tbModuleID";
            this.tbModuleID.TextBox.MinimumSize = new System.Drawing.Size(160, 0);
            this.tbModuleID.Enter += new System.EventHandler(this.tbModuleID_Enter);
            this.tbModuleID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbModuleID_MouseDown);
            this.tbModuleID.TextChanged += new System.EventHandler(this.tbModuleID_TextChanged);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Text = "Path";
            // 
            // tsbPath
            // 
            this.tsbPath.Name = "tsbPath";
            this.tsbPath.TextBox.MinimumSize = new System.Drawing.Size(250, 0);
            // 
            // toolStripTextBox2
            // 
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            this.toolStripTextBox2.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Slstate,
            this.tssmousex,
            this.tssmousey,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.tslMCount});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // Slstate
            // 
            this.Slstate.Name = "Slstate";
            this.Slstate.Text = "Disconnect";
            // 
            // tssmousex
            // 
            this.tssmousex.Name = "tssmousex";
            // 
            // tssmousey
            // 
            this.tssmousey.Name = "tssmousey";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            // 
            // tslMCount
            // 
            this.tslMCount.Name = "tslMCount";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel1MinSize = 0;
            this.splitContainer1.Panel2.Controls.Add(this.photboxR);
            this.splitContainer1.Panel2.Controls.Add(this.photoBox);
            this.splitContainer1.Panel2.SizeChanged += new System.EventHandler(this.splitContainer1_Panel2_SizeChanged);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Size = new System.Drawing.Size(1200, 813);
            this.splitContainer1.SplitterDistance = 300;
            // 
            // photboxR
            // 
            this.photboxR.Name = "photboxR";
            this.photboxR.Size = new System.Drawing.Size(0, 0);
            this.photboxR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.photboxR.DoubleClick += new System.EventHandler(this.photboxR_DoubleClick);
            // 
            // photoBox
            // 
            this.photoBox.ContextMenuStrip = this.cmphoto;
            this.photoBox.Name = "photoBox";
            this.photoBox.Size = new System.Drawing.Size(896, 813);
            this.photoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.photoBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.photoBox_MouseUp);
            this.photoBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.photoBox_MouseDown);
            this.photoBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.photoBox_MouseMove);
            this.photoBox.MouseEnter += new System.EventHandler(this.photoBox_MouseEnter);
            this.photoBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.photoBox_KeyDown);
            this.photoBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.photoBox_KeyUp);
            this.photoBox.SizeChanged += new System.EventHandler(this.photoBox_SizeChanged);
            this.photoBox.DoubleClick += new System.EventHandler(this.photoBox_DoubleClick);
            this.photoBox.Resize += new System.EventHandler(this.photoBox_Resize);
            this.photoBox.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.photoBox_LoadCompleted);
            // 
            // cmphoto
            // 
            this.cmphoto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstbbig,
            this.tstbsmall,
            this.toolStripSeparator1,
            this.tstbopen,
            this.tstbsave,
            this.toolStripSeparator2,
            this.tstbfull,
            this.剪切显示ToolStripMenuItem,
            this.取消剪切ToolStripMenuItem,
            this.坏片ToolStripMenuItem,
            this.hisToolStripMenuItem,
            this.tsmIncrs});
            this.cmphoto.Name = "cmphoto";
            this.cmphoto.Opening += new System.ComponentModel.CancelEventHandler(this.cmphoto_Opening);
            // 
            // tstbbig
            // 
            this.tstbbig.Name = "tstbbig";
            this.tstbbig.Text = "放大";
            this.tstbbig.Click += new System.EventHandler(this.tsbZoomBig_Click);
            // 
            // tstbsmall
            // 
            this.tstbsmall.Name = "tstbsmall";
            this.tstbsmall.Text = "缩小";
            this.tstbsmall.Click += new System.EventHandler(this.tsbZoomSmall_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tstbopen
            // 
            this.tstbopen.Name = "tstbopen";
            this.tstbopen.Text = "打开";
            this.tstbopen.Click += new System.EventHandler(this.tstbopen_Click);
            // 
            // tstbsave
            // 
            this.tstbsave.Name = "tstbsave";
            this.tstbsave.Text = "保存";
            this.tstbsave.Click += new System.EventHandler(this.tstbsave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tstbfull
            // 
            this.tstbfull.Name = "tstbfull";
            this.tstbfull.Text = "全屏";
            this.tstbfull.Click += new System.EventHandler(this.tsbFullView_Click);
            // 
            // 剪切显示ToolStripMenuItem
            // 
            this.剪切显示ToolStripMenuItem.Name = "剪切显示ToolStripMenuItem";
            this.剪切显示ToolStripMenuItem.Text = "剪切显示";
            this.剪切显示ToolStripMenuItem.Click += new System.EventHandler(this.剪切显示ToolStripMenuItem_Click);
            // 
            // 取消剪切ToolStripMenuItem
            // 
            this.取消剪切ToolStripMenuItem.Name = "取消剪切ToolStripMenuItem";
            this.取消剪切ToolStripMenuItem.Text = "取消剪切";
            this.取消剪切ToolStripMenuItem.Click += new System.EventHandler(this.取消剪切ToolStripMenuItem_Click);
            // 
            // 坏片ToolStripMenuItem
            // 
            this.坏片ToolStripMenuItem.Name = "坏片ToolStripMenuItem";
            this.坏片ToolStripMenuItem.Text = "坏片";
            this.坏片ToolStripMenuItem.Click += new System.EventHandler(this.坏片ToolStripMenuItem_Click);
            // 
            // hisToolStripMenuItem
            // 
            this.hisToolStripMenuItem.Name = "hisToolStripMenuItem";
            this.hisToolStripMenuItem.Text = "直方图";
            // 
            // tsmIncrs
            // 
            this.tsmIncrs.Name = "tsmIncrs";
            this.tsmIncrs.Text = "增强";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.SystemSet);
            this.tabControl1.Controls.Add(this.PhotoProcess);
            this.tabControl1.Controls.Add(this.PhotoAnalysis);
            this.tabControl1.Controls.Add(this.PhotoList);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // SystemSet
            // 
            this.SystemSet.AutoScroll = true;
            this.SystemSet.Controls.Add(this.label5);
            this.SystemSet.Controls.Add(this.cbCamera);
            this.SystemSet.Controls.Add(this.btSearch);
            this.SystemSet.Controls.Add(this.label3);
            this.SystemSet.Controls.Add(this.cbFSpeed);
            this.SystemSet.Controls.Add(this.btconnect);
            this.SystemSet.Controls.Add(this.groupBox2);
            this.SystemSet.Controls.Add(this.frameFormatGrpBox);
            this.SystemSet.Controls.Add(this.label6);
            this.SystemSet.Controls.Add(this.tbSavePath);
            this.SystemSet.Controls.Add(this.btSaveDlg);
            this.SystemSet.Controls.Add(this.btSave);
            this.SystemSet.Controls.Add(this.cbMorePhoto);
            this.SystemSet.Controls.Add(this.cbAutoMode);
            this.SystemSet.Controls.Add(this.cbAutoOut);
            this.SystemSet.Controls.Add(this.cbSNPhoto);
            this.SystemSet.Controls.Add(this.cbLeft2Right);
            this.SystemSet.Controls.Add(this.cbTop2Bot);
            this.SystemSet.Controls.Add(this.cbPhotofront);
            this.SystemSet.Controls.Add(this.cbTimeSave);
            this.SystemSet.Controls.Add(this.cbFontSize);
            this.SystemSet.Controls.Add(this.tbFontSize);
            this.SystemSet.Controls.Add(this.cbMarkTime);
            this.SystemSet.Controls.Add(this.cbAutoBarcode);
            this.SystemSet.Controls.Add(this.cbkeyin);
            this.SystemSet.Controls.Add(this.cbDistortion);
            this.SystemSet.Controls.Add(this.btBDistortion);
            this.SystemSet.Controls.Add(this.label13);
            this.SystemSet.Controls.Add(this.textBox1);
            this.SystemSet.Controls.Add(this.label14);
            this.SystemSet.Controls.Add(this.textBox2);
            this.SystemSet.Controls.Add(this.rblow);
            this.SystemSet.Controls.Add(this.rbhigh);
            this.SystemSet.Controls.Add(this.button1);
            this.SystemSet.Controls.Add(this.button2);
            this.SystemSet.Controls.Add(this.button3);
            this.SystemSet.Controls.Add(this.button4);
            this.SystemSet.Controls.Add(this.button5);
            this.SystemSet.Controls.Add(this.btphoto);
            this.SystemSet.Controls.Add(this.btPhoto2);
            this.SystemSet.Controls.Add(this.labTime);
            this.SystemSet.Name = "SystemSet";
            this.SystemSet.Text = "Setting";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 11);
            this.label5.Name = "label5";
            this.label5.Text = "Camera";
            // 
            // cbCamera
            // 
            this.cbCamera.Location = new System.Drawing.Point(62, 8);
            this.cbCamera.Name = "cbCamera";
            this.cbCamera.Size = new System.Drawing.Size(140, 20);
            this.cbCamera.SelectedIndexChanged += new System.EventHandler(this.cbCamera_SelectedIndexChanged);
            this.cbCamera.SelectedValueChanged += new System.EventHandler(this.cbCamera_SelectedValueChanged);
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(208, 7);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 23);
            this.btSearch.Text = "Search";
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 39);
            this.label3.Name = "label3";
            this.label3.Text = "Speed";
            // 
            // cbFSpeed
            // 
            this.cbFSpeed.Enabled = false;
            this.cbFSpeed.Location = new System.Drawing.Point(62, 36);
            this.cbFSpeed.Name = "cbFSpeed";
            this.cbFSpeed.Size = new System.Drawing.Size(140, 20);
            // 
            // btconnect
            // 
            this.btconnect.Enabled = false;
            this.btconnect.Location = new System.Drawing.Point(208, 35);
            this.btconnect.Name = "btconnect";
            this.btconnect.Size = new System.Drawing.Size(75, 23);
            this.btconnect.Text = "Connect";
            this.btconnect.Click += new System.EventHandler(this.btconnect_Click_1);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.exposureLabel);
            this.groupBox2.Controls.Add(this.trbexposure);
            this.groupBox2.Controls.Add(this.exposureBox);
            this.groupBox2.Controls.Add(this.gainLabel);
            this.groupBox2.Controls.Add(this.trbGain);
            this.groupBox2.Controls.Add(this.gainBox);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.trabGamma);
            this.groupBox2.Controls.Add(this.tbGamma);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.trbContrast);
            this.groupBox2.Controls.Add(this.tbContrast);
            this.groupBox2.Controls.Add(this.btUpdateppt);
            this.groupBox2.Location = new System.Drawing.Point(3, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(283, 215);
            this.groupBox2.Text = "Camera";
            // 
            // exposureLabel
            // 
            this.exposureLabel.AutoSize = true;
            this.exposureLabel.Location = new System.Drawing.Point(6, 22);
            this.exposureLabel.Name = "exposureLabel";
            this.exposureLabel.Text = "Exposure";
            // 
            // trbexposure
            // 
            this.trbexposure.Enabled = false;
            this.trbexposure.Location = new System.Drawing.Point(64, 17);
            this.trbexposure.Maximum = 50;
            this.trbexposure.Minimum = 2;
            this.trbexposure.Name = "trbexposure";
            this.trbexposure.Size = new System.Drawing.Size(170, 45);
            this.trbexposure.Value = 2;
            this.trbexposure.ValueChanged += new System.EventHandler(this.trbexposure_ValueChanged);
            // 
            // exposureBox
            // 
            this.exposureBox.AutoSize = true;
            this.exposureBox.Location = new System.Drawing.Point(238, 22);
            this.exposureBox.Name = "exposureBox";
            this.exposureBox.Leave += new System.EventHandler(this.exposureBox_Leave);
            // 
            // gainLabel
            // 
            this.gainLabel.AutoSize = true;
            this.gainLabel.Location = new System.Drawing.Point(6, 67);
            this.gainLabel.Name = "gainLabel";
            this.gainLabel.Text = "Gain";
            // 
            // trbGain
            // 
            this.trbGain.Enabled = false;
            this.trbGain.Location = new System.Drawing.Point(64, 62);
            this.trbGain.Maximum = 100;
            this.trbGain.Minimum = 10;
            this.trbGain.Name = "trbGain";
            this.trbGain.Size = new System.Drawing.Size(170, 45);
            this.trbGain.ValueChanged += new System.EventHandler(this.trbGain_ValueChanged);
            // 
            // gainBox
            // 
            this.gainBox.AutoSize = true;
            this.gainBox.Location = new System.Drawing.Point(238, 67);
            this.gainBox.Name = "gainBox";
            this.gainBox.Text = "1";
            this.gainBox.Leave += new System.EventHandler(this.gainBox_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 112);
            this.label2.Name = "label2";
            this.label2.Text = "Gamma";
            // 
            // trabGamma
            // 
            this.trabGamma.Enabled = false;
            this.trabGamma.Location = new System.Drawing.Point(64, 107);
            this.trabGamma.Name = "trabGamma";
            this.trabGamma.Size = new System.Drawing.Size(170, 45);
            this.trabGamma.ValueChanged += new System.EventHandler(this.trabGamma_ValueChanged);
            this.trabGamma.Scroll += new System.EventHandler(this.trabGamma_Scroll);
            // 
            // tbGamma
            // 
            this.tbGamma.AutoSize = true;
            this.tbGamma.Location = new System.Drawing.Point(238, 112);
            this.tbGamma.Name = "tbGamma";
            this.tbGamma.Text = "0";
            this.tbGamma.Leave += new System.EventHandler(this.tbGamma_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 157);
            this.label4.Name = "label4";
            this.label4.Text = "Contrast";
            // 
            // trbContrast
            // 
            this.trbContrast.Location = new System.Drawing.Point(64, 152);
            this.trbContrast.Name = "trbContrast";
            this.trbContrast.Size = new System.Drawing.Size(170, 45);
            this.trbContrast.ValueChanged += new System.EventHandler(this.trbContrast_ValueChanged);
            // 
            // tbContrast
            // 
            this.tbContrast.AutoSize = true;
            this.tbContrast.Location = new System.Drawing.Point(238, 157);
            this.tbContrast.Name = "tbContrast";
            this.tbContrast.Text = "0";
            this.tbContrast.Leave += new System.EventHandler(this.tbContrast_Leave);
            // 
            // btUpdateppt
            // 
            this.btUpdateppt.Enabled = false;
            this.btUpdateppt.Location = new System.Drawing.Point(202, 186);
            this.btUpdateppt.Name = "btUpdateppt";
            this.btUpdateppt.Size = new System.Drawing.Size(75, 23);
            this.btUpdateppt.Text = "Update";
            this.btUpdateppt.Click += new System.EventHandler(this.btUpdateppt_Click);
            // 
            // frameFormatGrpBox
            // 
            this.frameFormatGrpBox.Controls.Add(this.widthLabel);
            this.frameFormatGrpBox.Controls.Add(this.widthBox);
            this.frameFormatGrpBox.Controls.Add(this.heightLabel);
            this.frameFormatGrpBox.Controls.Add(this.heightBox);
            this.frameFormatGrpBox.Controls.Add(this.subsampleXLabel);
            this.frameFormatGrpBox.Controls.Add(this.subsampleXBox);
            this.frameFormatGrpBox.Controls.Add(this.subsampleYLabel);
            this.frameFormatGrpBox.Controls.Add(this.subsampleYBox);
            this.frameFormatGrpBox.Controls.Add(this.label1);
            this.frameFormatGrpBox.Controls.Add(this.tbRot);
            this.frameFormatGrpBox.Controls.Add(this.label7);
            this.frameFormatGrpBox.Controls.Add(this.cbImageList);
            this.frameFormatGrpBox.Controls.Add(this.cbImagePos);
            this.frameFormatGrpBox.Location = new System.Drawing.Point(3, 285);
            this.frameFormatGrpBox.Name = "frameFormatGrpBox";
            this.frameFormatGrpBox.Size = new System.Drawing.Size(283, 130);
            this.frameFormatGrpBox.Text = "Frame format";
            this.frameFormatGrpBox.Enter += new System.EventHandler(this.frameFormatGrpBox_Enter);
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(6, 22);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Text = "Width";
            // 
            // widthBox
            // 
            this.widthBox.Enabled = false;
            this.widthBox.Location = new System.Drawing.Point(58, 19);
            this.widthBox.Name = "widthBox";
            this.widthBox.Size = new System.Drawing.Size(70, 21);
            this.widthBox.Leave += new System.EventHandler(this.widthBox_Leave);
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new System.Drawing.Point(140, 22);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Text = "Height";
            // 
            // heightBox
            // 
            this.heightBox.Enabled = false;
            this.heightBox.Location = new System.Drawing.Point(200, 19);
            this.heightBox.Name = "heightBox";
            this.heightBox.Size = new System.Drawing.Size(70, 21);
            this.heightBox.Leave += new System.EventHandler(this.heightBox_Leave);
            // 
            // subsampleXLabel
            // 
            this.subsampleXLabel.AutoSize = true;
            this.subsampleXLabel.Location = new System.Drawing.Point(6, 49);
            this.subsampleXLabel.Name = "subsampleXLabel";
            this.subsampleXLabel.Text = "X";
            // 
            // subsampleXBox
            // 
            this.subsampleXBox.Enabled = false;
            this.subsampleXBox.Location = new System.Drawing.Point(58, 46);
            this.subsampleXBox.Name = "subsampleXBox";
            this.subsampleXBox.Size = new System.Drawing.Size(70, 21);
            this.subsampleXBox.Leave += new System.EventHandler(this.subsampleXBox_Leave);
            // 
            // subsampleYLabel
            // 
            this.subsampleYLabel.AutoSize = true;
            this.subsampleYLabel.Location = new System.Drawing.Point(140, 49);
            this.subsampleYLabel.Name = "subsampleYLabel";
            this.subsampleYLabel.Text = "Y";
            // 
            // subsampleYBox
            // 
            this.subsampleYBox.Enabled = false;
            this.subsampleYBox.Location = new System.Drawing.Point(200, 46);
            this.subsampleYBox.Name = "subsampleYBox";
            this.subsampleYBox.Size = new System.Drawing.Size(70, 21);
            this.subsampleYBox.Leave += new System.EventHandler(this.subsampleYBox_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 76);
            this.label1.Name = "label1";
            this.label1.Text = "Rotate";
            // 
            // tbRot
            // 
            this.tbRot.Enabled = false;
            this.tbRot.Location = new System.Drawing.Point(58, 73);
            this.tbRot.Name = "tbRot";
            this.tbRot.Size = new System.Drawing.Size(70, 21);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(140, 76);
            this.label7.Name = "label7";
            this.label7.Text = "Image";
            // 
            // cbImageList
            // 
            this.cbImageList.Enabled = false;
            this.cbImageList.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cbImageList.Location = new System.Drawing.Point(200, 73);
            this.cbImageList.Name = "cbImageList";
            this.cbImageList.Size = new System.Drawing.Size(70, 20);
            this.cbImageList.SelectedIndexChanged += new System.EventHandler(this.cbImageList_SelectedIndexChanged);
            // 
            // cbImagePos
            // 
            this.cbImagePos.AutoSize = true;
            this.cbImagePos.Location = new System.Drawing.Point(6, 102);
            this.cbImagePos.Name = "cbImagePos";
            this.cbImagePos.Text = "Image position";
            this.cbImagePos.CheckedChanged += new System.EventHandler(this.cbImagePos_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 423);
            this.label6.Name = "label6";
            this.label6.Text = "Save path";
            // 
            // tbSavePath
            // 
            this.tbSavePath.Location = new System.Drawing.Point(6, 440);
            this.tbSavePath.Name = "tbSavePath";
            this.tbSavePath.Size = new System.Drawing.Size(198, 21);
            // 
            // btSaveDlg
            // 
            this.btSaveDlg.Location = new System.Drawing.Point(208, 438);
            this.btSaveDlg.Name = "btSaveDlg";
            this.btSaveDlg.Size = new System.Drawing.Size(30, 23);
            this.btSaveDlg.Text = "...";
            this.btSaveDlg.Click += new System.EventHandler(this.btSaveDlg_Click);
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(242, 438);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(44, 23);
            this.btSave.Text = "Save";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // cbMorePhoto
            // 
            this.cbMorePhoto.AutoSize = true;
            this.cbMorePhoto.Location = new System.Drawing.Point(6, 470);
            this.cbMorePhoto.Name = "cbMorePhoto";
            this.cbMorePhoto.Text = "Continuous";
            // 
            // cbAutoMode
            // 
            this.cbAutoMode.AutoSize = true;
            this.cbAutoMode.Enabled = false;
            this.cbAutoMode.Location = new System.Drawing.Point(150, 470);
            this.cbAutoMode.Name = "cbAutoMode";
            this.cbAutoMode.Text = "Auto mode";
            this.cbAutoMode.CheckedChanged += new System.EventHandler(this.cbAutoMode_CheckedChanged);
            // 
            // cbAutoOut
            // 
            this.cbAutoOut.AutoSize = true;
            this.cbAutoOut.Location = new System.Drawing.Point(6, 493);
            this.cbAutoOut.Name = "cbAutoOut";
            this.cbAutoOut.Text = "Auto out";
            // 
            // cbSNPhoto
            // 
            this.cbSNPhoto.AutoSize = true;
            this.cbSNPhoto.Enabled = false;
            this.cbSNPhoto.Location = new System.Drawing.Point(150, 493);
            this.cbSNPhoto.Name = "cbSNPhoto";
            this.cbSNPhoto.Text = "SN photo";
            // 
            // cbLeft2Right
            // 
            this.cbLeft2Right.AutoSize = true;
            this.cbLeft2Right.Location = new System.Drawing.Point(6, 516);
            this.cbLeft2Right.Name = "cbLeft2Right";
            this.cbLeft2Right.Text = "Flip left-right";
            // 
            // cbTop2Bot
            // 
            this.cbTop2Bot.AutoSize = true;
            this.cbTop2Bot.Location = new System.Drawing.Point(150, 516);
            this.cbTop2Bot.Name = "cbTop2Bot";
            this.cbTop2Bot.Text = "Flip top-bottom";
            // 
            // cbPhotofront
            // 
            this.cbPhotofront.AutoSize = true;
            this.cbPhotofront.Enabled = false;
            this.cbPhotofront.Location = new System.Drawing.Point(6, 539);
            this.cbPhotofront.Name = "cbPhotofront";
            this.cbPhotofront.Text = "Photo front";
            // 
            // cbTimeSave
            // 
            this.cbTimeSave.AutoSize = true;
            this.cbTimeSave.Location = new System.Drawing.Point(150, 539);
            this.cbTimeSave.Name = "cbTimeSave";
            this.cbTimeSave.Text = "Date folder";
            // 
            // cbFontSize
            // 
            this.cbFontSize.AutoSize = true;
            this.cbFontSize.Enabled = false;
            this.cbFontSize.Location = new System.Drawing.Point(6, 562);
            this.cbFontSize.Name = "cbFontSize";
            this.cbFontSize.Text = "Stamp";
            // 
            // tbFontSize
            // 
            this.tbFontSize.Enabled = false;
            this.tbFontSize.Location = new System.Drawing.Point(90, 560);
            this.tbFontSize.Name = "tbFontSize";
            this.tbFontSize.Size = new System.Drawing.Size(40, 21);
            // 
            // cbMarkTime
            // 
            this.cbMarkTime.AutoSize = true;
            this.cbMarkTime.Location = new System.Drawing.Point(150, 562);
            this.cbMarkTime.Name = "cbMarkTime";
            this.cbMarkTime.Text = "Mark time";
            // 
            // cbAutoBarcode
            // 
            this.cbAutoBarcode.AutoSize = true;
            this.cbAutoBarcode.Location = new System.Drawing.Point(6, 585);
            this.cbAutoBarcode.Name = "cbAutoBarcode";
            this.cbAutoBarcode.Text = "Auto barcode";
            this.cbAutoBarcode.CheckedChanged += new System.EventHandler(this.cbAutoBarcode_CheckedChanged);
            // 
            // cbkeyin
            // 
            this.cbkeyin.AutoSize = true;
            this.cbkeyin.Location = new System.Drawing.Point(150, 585);
            this.cbkeyin.Name = "cbkeyin";
            this.cbkeyin.Text = "Key in";
            // 
            // cbDistortion
            // 
            this.cbDistortion.AutoSize = true;
            this.cbDistortion.Enabled = false;
            this.cbDistortion.Location = new System.Drawing.Point(6, 610);
            this.cbDistortion.Name = "cbDistortion";
            this.cbDistortion.Text = "Distortion";
            // 
            // btBDistortion
            // 
            this.btBDistortion.Enabled = false;
            this.btBDistortion.Location = new System.Drawing.Point(150, 608);
            this.btBDistortion.Name = "btBDistortion";
            this.btBDistortion.Size = new System.Drawing.Size(75, 23);
            this.btBDistortion.Text = "Correct";
            this.btBDistortion.Click += new System.EventHandler(this.btBDistortion_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 640);
            this.label13.Name = "label13";
            this.label13.Text = "k1";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(30, 637);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(80, 21);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(150, 640);
            this.label14.Name = "label14";
            this.label14.Text = "k2";
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(174, 637);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(80, 21);
            // 
            // rblow
            // 
            this.rblow.AutoSize = true;
            this.rblow.Location = new System.Drawing.Point(6, 666);
            this.rblow.Name = "rblow";
            this.rblow.Text = "Low";
            this.rblow.CheckedChanged += new System.EventHandler(this.rblow_CheckedChanged);
            // 
            // rbhigh
            // 
            this.rbhigh.AutoSize = true;
            this.rbhigh.Location = new System.Drawing.Point(150, 666);
            this.rbhigh.Name = "rbhigh";
            this.rbhigh.Text = "High";
            this.rbhigh.CheckedChanged += new System.EventHandler(this.rbhigh_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 692);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 23);
            this.button1.Text = "Wait go";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(62, 692);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(54, 23);
            this.button2.Text = "Arrive";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(118, 692);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(54, 23);
            this.button3.Text = "Reset";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(174, 692);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(54, 23);
            this.button4.Text = "OK";
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(230, 692);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(54, 23);
            this.button5.Text = "NG";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // btphoto
            // 
            this.btphoto.Enabled = false;
            this.btphoto.Location = new System.Drawing.Point(6, 724);
            this.btphoto.Name = "btphoto";
            this.btphoto.Size = new System.Drawing.Size(135, 30);
            this.btphoto.Text = "Photo";
            this.btphoto.Click += new System.EventHandler(this.btphoto_Click);
            // 
            // btPhoto2
            // 
            this.btPhoto2.Enabled = false;
            this.btPhoto2.Location = new System.Drawing.Point(150, 724);
            this.btPhoto2.Name = "btPhoto2";
            this.btPhoto2.Size = new System.Drawing.Size(135, 30);
            this.btPhoto2.Text = "Photo2";
            this.btPhoto2.Click += new System.EventHandler(this.btPhoto2_Click);
            // 
            // labTime
            // 
            this.labTime.AutoSize = true;
            this.labTime.Location = new System.Drawing.Point(6, 762);
            this.labTime.Name = "labTime";
            // 
            // PhotoProcess
            // 
            this.PhotoProcess.AutoScroll = true;
            this.PhotoProcess.Controls.Add(this.groupBox4);
            this.PhotoProcess.Controls.Add(this.groupBox5);
            this.PhotoProcess.Controls.Add(this.groupBox6);
            this.PhotoProcess.Controls.Add(this.groupBox7);
            this.PhotoProcess.Controls.Add(this.直方图对比度);
            this.PhotoProcess.Name = "PhotoProcess";
            this.PhotoProcess.Text = "Process";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.trbThreshold);
            this.groupBox4.Controls.Add(this.lbThreshold);
            this.groupBox4.Controls.Add(this.AutoOptimization);
            this.groupBox4.Location = new System.Drawing.Point(3, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(283, 95);
            this.groupBox4.Text = "Threshold";
            // 
            // trbThreshold
            // 
            this.trbThreshold.Enabled = false;
            this.trbThreshold.Location = new System.Drawing.Point(6, 18);
            this.trbThreshold.Maximum = 255;
            this.trbThreshold.Name = "trbThreshold";
            this.trbThreshold.Size = new System.Drawing.Size(220, 45);
            this.trbThreshold.ValueChanged += new System.EventHandler(this.trbThreshold_ValueChanged);
            this.trbThreshold.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trbThreshold_MouseUp);
            // 
            // lbThreshold
            // 
            this.lbThreshold.AutoSize = true;
            this.lbThreshold.Location = new System.Drawing.Point(232, 25);
            this.lbThreshold.Name = "lbThreshold";
            this.lbThreshold.Text = "0";
            // 
            // AutoOptimization
            // 
            this.AutoOptimization.AutoSize = true;
            this.AutoOptimization.Location = new System.Drawing.Point(6, 68);
            this.AutoOptimization.Name = "AutoOptimization";
            this.AutoOptimization.Text = "Auto optimization";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.trbBrightness);
            this.groupBox5.Controls.Add(this.lbBrightness);
            this.groupBox5.Location = new System.Drawing.Point(3, 105);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(283, 70);
            this.groupBox5.Text = "Brightness";
            // 
            // trbBrightness
            // 
            this.trbBrightness.Enabled = false;
            this.trbBrightness.Location = new System.Drawing.Point(6, 18);
            this.trbBrightness.Maximum = 100;
            this.trbBrightness.Minimum = -100;
            this.trbBrightness.Name = "trbBrightness";
            this.trbBrightness.Size = new System.Drawing.Size(220, 45);
            this.trbBrightness.ValueChanged += new System.EventHandler(this.trbBrightness_ValueChanged);
            this.trbBrightness.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trbBrightness_MouseUp);
            this.trbBrightness.Scroll += new System.EventHandler(this.trbBrightness_Scroll);
            // 
            // lbBrightness
            // 
            this.lbBrightness.AutoSize = true;
            this.lbBrightness.Location = new System.Drawing.Point(232, 25);
            this.lbBrightness.Name = "lbBrightness";
            this.lbBrightness.Text = "0";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.trbSharpk);
            this.groupBox6.Controls.Add(this.lbSharpk);
            this.groupBox6.Controls.Add(this.trbSharpgem);
            this.groupBox6.Controls.Add(this.lbSharpgem);
            this.groupBox6.Controls.Add(this.btSharp);
            this.groupBox6.Location = new System.Drawing.Point(3, 179);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(283, 135);
            this.groupBox6.Text = "Sharpen";
            // 
            // trbSharpk
            // 
            this.trbSharpk.Enabled = false;
            this.trbSharpk.Location = new System.Drawing.Point(6, 16);
            this.trbSharpk.Maximum = 9;
            this.trbSharpk.Name = "trbSharpk";
            this.trbSharpk.Size = new System.Drawing.Size(220, 45);
            this.trbSharpk.ValueChanged += new System.EventHandler(this.trbSharpk_ValueChanged);
            this.trbSharpk.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trbSharpk_MouseUp);
            // 
            // lbSharpk
            // 
            this.lbSharpk.AutoSize = true;
            this.lbSharpk.Location = new System.Drawing.Point(232, 23);
            this.lbSharpk.Name = "lbSharpk";
            this.lbSharpk.Text = "0";
            // 
            // trbSharpgem
            // 
            this.trbSharpgem.Enabled = false;
            this.trbSharpgem.Location = new System.Drawing.Point(6, 60);
            this.trbSharpgem.Maximum = 9;
            this.trbSharpgem.Name = "trbSharpgem";
            this.trbSharpgem.Size = new System.Drawing.Size(220, 45);
            this.trbSharpgem.ValueChanged += new System.EventHandler(this.trbSharpgem_ValueChanged);
            this.trbSharpgem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trbSharpgem_MouseUp);
            // 
            // lbSharpgem
            // 
            this.lbSharpgem.AutoSize = true;
            this.lbSharpgem.Location = new System.Drawing.Point(232, 67);
            this.lbSharpgem.Name = "lbSharpgem";
            this.lbSharpgem.Text = "0";
            // 
            // btSharp
            // 
            this.btSharp.Enabled = false;
            this.btSharp.Location = new System.Drawing.Point(202, 106);
            this.btSharp.Name = "btSharp";
            this.btSharp.Size = new System.Drawing.Size(75, 23);
            this.btSharp.Text = "Contrast";
            this.btSharp.Click += new System.EventHandler(this.btSharp_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btReduction);
            this.groupBox7.Controls.Add(this.btDenoise);
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Controls.Add(this.lbPhotoOpt);
            this.groupBox7.Location = new System.Drawing.Point(3, 318);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(283, 124);
            this.groupBox7.Text = "Steps";
            // 
            // btReduction
            // 
            this.btReduction.Enabled = false;
            this.btReduction.Location = new System.Drawing.Point(6, 18);
            this.btReduction.Name = "btReduction";
            this.btReduction.Size = new System.Drawing.Size(75, 23);
            this.btReduction.Text = "Undo";
            this.btReduction.Click += new System.EventHandler(this.btReduction_Click);
            // 
            // btDenoise
            // 
            this.btDenoise.Enabled = false;
            this.btDenoise.Location = new System.Drawing.Point(87, 18);
            this.btDenoise.Name = "btDenoise";
            this.btDenoise.Size = new System.Drawing.Size(75, 23);
            this.btDenoise.Text = "Denoise";
            this.btDenoise.Click += new System.EventHandler(this.btDenoise_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(170, 23);
            this.label8.Name = "label8";
            this.label8.Text = "History";
            // 
            // lbPhotoOpt
            // 
            this.lbPhotoOpt.Location = new System.Drawing.Point(6, 47);
            this.lbPhotoOpt.Name = "lbPhotoOpt";
            this.lbPhotoOpt.Size = new System.Drawing.Size(271, 69);
            // 
            // 直方图对比度
            // 
            this.直方图对比度.Controls.Add(this.cbUseHis);
            this.直方图对比度.Controls.Add(this.label11);
            this.直方图对比度.Controls.Add(this.trbWhite);
            this.直方图对比度.Controls.Add(this.lbtrbwhite);
            this.直方图对比度.Controls.Add(this.label12);
            this.直方图对比度.Controls.Add(this.trbBlack);
            this.直方图对比度.Controls.Add(this.lbtrbblack);
            this.直方图对比度.Controls.Add(this.buttonBig);
            this.直方图对比度.Controls.Add(this.buttonSml);
            this.直方图对比度.Controls.Add(this.panelHis);
            this.直方图对比度.Location = new System.Drawing.Point(3, 446);
            this.直方图对比度.Name = "直方图对比度";
            this.直方图对比度.Size = new System.Drawing.Size(283, 334);
            this.直方图对比度.Text = "直方图对比度";
            // 
            // cbUseHis
            // 
            this.cbUseHis.AutoSize = true;
            this.cbUseHis.Enabled = false;
            this.cbUseHis.Location = new System.Drawing.Point(6, 18);
            this.cbUseHis.Name = "cbUseHis";
            this.cbUseHis.Text = "Use histogram";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 47);
            this.label11.Name = "label11";
            this.label11.Text = "White";
            // 
            // trbWhite
            // 
            this.trbWhite.Enabled = false;
            this.trbWhite.Location = new System.Drawing.Point(50, 42);
            this.trbWhite.Maximum = 255;
            this.trbWhite.Name = "trbWhite";
            this.trbWhite.Size = new System.Drawing.Size(180, 45);
            this.trbWhite.Value = 255;
            this.trbWhite.ValueChanged += new System.EventHandler(this.trbWhite_ValueChanged);
            this.trbWhite.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trbWhite_MouseUp);
            // 
            // lbtrbwhite
            // 
            this.lbtrbwhite.AutoSize = true;
            this.lbtrbwhite.Location = new System.Drawing.Point(236, 47);
            this.lbtrbwhite.Name = "lbtrbwhite";
            this.lbtrbwhite.Text = "255";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 92);
            this.label12.Name = "label12";
            this.label12.Text = "Black";
            // 
            // trbBlack
            // 
            this.trbBlack.Enabled = false;
            this.trbBlack.Location = new System.Drawing.Point(50, 87);
            this.trbBlack.Maximum = 255;
            this.trbBlack.Name = "trbBlack";
            this.trbBlack.Size = new System.Drawing.Size(180, 45);
            this.trbBlack.ValueChanged += new System.EventHandler(this.trbBlack_ValueChanged);
            this.trbBlack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trbBlack_MouseUp);
            // 
            // lbtrbblack
            // 
            this.lbtrbblack.AutoSize = true;
            this.lbtrbblack.Location = new System.Drawing.Point(236, 92);
            this.lbtrbblack.Name = "lbtrbblack";
            this.lbtrbblack.Text = "0";
            // 
            // buttonBig
            // 
            this.buttonBig.Location = new System.Drawing.Point(190, 14);
            this.buttonBig.Name = "buttonBig";
            this.buttonBig.Size = new System.Drawing.Size(40, 23);
            this.buttonBig.Text = "+";
            this.buttonBig.Click += new System.EventHandler(this.buttonBig_Click);
            // 
            // buttonSml
            // 
            this.buttonSml.Location = new System.Drawing.Point(234, 14);
            this.buttonSml.Name = "buttonSml";
            this.buttonSml.Size = new System.Drawing.Size(40, 23);
            this.buttonSml.Text = "-";
            this.buttonSml.Click += new System.EventHandler(this.buttonSml_Click);
            // 
            // panelHis
            // 
            this.panelHis.Controls.Add(this.pbHisImg);
            this.panelHis.Location = new System.Drawing.Point(6, 134);
            this.panelHis.Name = "panelHis";
            this.panelHis.Size = new System.Drawing.Size(260, 190);
            // 
            // pbHisImg
            // 
            this.pbHisImg.Name = "pbHisImg";
            this.pbHisImg.Size = new System.Drawing.Size(260, 190);
            this.pbHisImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // PhotoAnalysis
            // 
            this.PhotoAnalysis.AutoScroll = true;
            this.PhotoAnalysis.Controls.Add(this.lvClassify);
            this.PhotoAnalysis.Controls.Add(this.btsucc);
            this.PhotoAnalysis.Controls.Add(this.btFail);
            this.PhotoAnalysis.Controls.Add(this.btResetGo);
            this.PhotoAnalysis.Controls.Add(this.btResetall);
            this.PhotoAnalysis.Controls.Add(this.gb);
            this.PhotoAnalysis.Controls.Add(this.groupBox1);
            this.PhotoAnalysis.Controls.Add(this.lbinfo);
            this.PhotoAnalysis.Name = "PhotoAnalysis";
            this.PhotoAnalysis.Text = "Analysis";
            this.PhotoAnalysis.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PhotoAnalysis_PreviewKeyDown);
            this.PhotoAnalysis.Enter += new System.EventHandler(this.PhotoAnalysis_Enter);
            this.PhotoAnalysis.Click += new System.EventHandler(this.PhotoAnalysis_Click);
            // 
            // lvClassify
            // 
            this.lvClassify.CheckBoxes = true;
            this.lvClassify.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lvClassify.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("隐裂"),
            new System.Windows.Forms.ListViewItem("黑片"),
            new System.Windows.Forms.ListViewItem("混档"),
            new System.Windows.Forms.ListViewItem("斑点"),
            new System.Windows.Forms.ListViewItem("报废")});
            this.lvClassify.Location = new System.Drawing.Point(3, 6);
            this.lvClassify.Name = "lvClassify";
            this.lvClassify.Size = new System.Drawing.Size(283, 120);
            this.lvClassify.View = System.Windows.Forms.View.Details;
            this.lvClassify.DoubleClick += new System.EventHandler(this.lvClassify_DoubleClick);
            this.lvClassify.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvClassify_MouseDown);
            this.lvClassify.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvClassify_MouseUp);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Class";
            this.columnHeader2.Width = 250;
            // 
            // btsucc
            // 
            this.btsucc.Enabled = false;
            this.btsucc.Location = new System.Drawing.Point(3, 130);
            this.btsucc.Name = "btsucc";
            this.btsucc.Size = new System.Drawing.Size(68, 30);
            this.btsucc.Text = "OK";
            this.btsucc.Click += new System.EventHandler(this.btsucc_Click);
            // 
            // btFail
            // 
            this.btFail.Enabled = false;
            this.btFail.Location = new System.Drawing.Point(74, 130);
            this.btFail.Name = "btFail";
            this.btFail.Size = new System.Drawing.Size(68, 30);
            this.btFail.Text = "NG";
            this.btFail.Click += new System.EventHandler(this.btFail_Click);
            // 
            // btResetGo
            // 
            this.btResetGo.Enabled = false;
            this.btResetGo.Location = new System.Drawing.Point(145, 130);
            this.btResetGo.Name = "btResetGo";
            this.btResetGo.Size = new System.Drawing.Size(68, 30);
            this.btResetGo.Text = "Redo";
            this.btResetGo.Click += new System.EventHandler(this.btResetGo_Click);
            // 
            // btResetall
            // 
            this.btResetall.Location = new System.Drawing.Point(216, 130);
            this.btResetall.Name = "btResetall";
            this.btResetall.Size = new System.Drawing.Size(70, 30);
            this.btResetall.Text = "Reset";
            this.btResetall.Click += new System.EventHandler(this.btResetall_Click);
            // 
            // gb
            // 
            this.gb.Controls.Add(this.cbcrack);
            this.gb.Controls.Add(this.cbblack);
            this.gb.Controls.Add(this.cbchaos);
            this.gb.Controls.Add(this.cbmacula);
            this.gb.Controls.Add(this.cbscrap);
            this.gb.Controls.Add(this.tbModuleID1);
            this.gb.Controls.Add(this.btBadImgSave);
            this.gb.Location = new System.Drawing.Point(3, 164);
            this.gb.Name = "gb";
            this.gb.Size = new System.Drawing.Size(283, 72);
            this.gb.Text = "Defect";
            // 
            // cbcrack
            // 
            this.cbcrack.AutoSize = true;
            this.cbcrack.Location = new System.Drawing.Point(6, 18);
            this.cbcrack.Name = "cbcrack";
            this.cbcrack.Text = "隐裂";
            // 
            // cbblack
            // 
            this.cbblack.AutoSize = true;
            this.cbblack.Location = new System.Drawing.Point(76, 18);
            this.cbblack.Name = "cbblack";
            this.cbblack.Text = "黑片";
            // 
            // cbchaos
            // 
            this.cbchaos.AutoSize = true;
            this.cbchaos.Location = new System.Drawing.Point(146, 18);
            this.cbchaos.Name = "cbchaos";
            this.cbchaos.Text = "混档";
            // 
            // cbmacula
            // 
            this.cbmacula.AutoSize = true;
            this.cbmacula.Location = new System.Drawing.Point(216, 18);
            this.cbmacula.Name = "cbmacula";
            this.cbmacula.Text = "斑点";
            // 
            // cbscrap
            // 
            this.cbscrap.AutoSize = true;
            this.cbscrap.Location = new System.Drawing.Point(6, 44);
            this.cbscrap.Name = "cbscrap";
            this.cbscrap.Text = "报废";
            // 
            // tbModuleID1
            // 
            this.tbModuleID1.Location = new System.Drawing.Point(76, 42);
            this.tbModuleID1.Name = "tbModuleID1";
            this.tbModuleID1.Size = new System.Drawing.Size(106, 21);
            // 
            // btBadImgSave
            // 
            this.btBadImgSave.Location = new System.Drawing.Point(188, 40);
            this.btBadImgSave.Name = "btBadImgSave";
            this.btBadImgSave.Size = new System.Drawing.Size(89, 23);
            this.btBadImgSave.Text = "Save defect";
            this.btBadImgSave.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listBoxOldImg);
            this.groupBox1.Controls.Add(this.pictureBoxold);
            this.groupBox1.Location = new System.Drawing.Point(3, 240);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(283, 300);
            this.groupBox1.Text = "Recent";
            // 
            // listBoxOldImg
            // 
            this.listBoxOldImg.Location = new System.Drawing.Point(6, 18);
            this.listBoxOldImg.Name = "listBoxOldImg";
            this.listBoxOldImg.Size = new System.Drawing.Size(271, 95);
            this.listBoxOldImg.DoubleClick += new System.EventHandler(this.listBoxOldImg_DoubleClick);
            // 
            // pictureBoxold
            // 
            this.pictureBoxold.Location = new System.Drawing.Point(6, 118);
            this.pictureBoxold.Name = "pictureBoxold";
            this.pictureBoxold.Size = new System.Drawing.Size(271, 175);
            this.pictureBoxold.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxold.DoubleClick += new System.EventHandler(this.pictureBoxold_DoubleClick);
            // 
            // lbinfo
            // 
            this.lbinfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lbinfo.Location = new System.Drawing.Point(3, 544);
            this.lbinfo.Name = "lbinfo";
            this.lbinfo.Size = new System.Drawing.Size(283, 220);
            this.lbinfo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Info";
            this.columnHeader1.Width = 260;
            // 
            // PhotoList
            // 
            this.PhotoList.Controls.Add(this.splitContainer2);
            this.PhotoList.Name = "PhotoList";
            this.PhotoList.Text = "Pictures";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.tbImgCountPath);
            this.splitContainer2.Panel1.Controls.Add(this.btImgSearch);
            this.splitContainer2.Panel1.Controls.Add(this.label10);
            this.splitContainer2.Panel1.Controls.Add(this.tbSearchID);
            this.splitContainer2.Panel1.Controls.Add(this.btCount);
            this.splitContainer2.Panel1.Controls.Add(this.label9);
            this.splitContainer2.Panel1.Controls.Add(this.cbIMGCount);
            this.splitContainer2.Panel1.Controls.Add(this.lbCount);
            this.splitContainer2.Panel1.Controls.Add(this.btstatistics);
            this.splitContainer2.Panel1.Controls.Add(this.buttonup);
            this.splitContainer2.Panel1.Controls.Add(this.buttondown);
            this.splitContainer2.Panel1.Controls.Add(this.lbImgIndex);
            this.splitContainer2.Panel2.Controls.Add(this.listView1);
            this.splitContainer2.Size = new System.Drawing.Size(292, 760);
            this.splitContainer2.SplitterDistance = 120;
            // 
            // tbImgCountPath
            // 
            this.tbImgCountPath.Location = new System.Drawing.Point(6, 8);
            this.tbImgCountPath.Name = "tbImgCountPath";
            this.tbImgCountPath.Size = new System.Drawing.Size(198, 21);
            // 
            // btImgSearch
            // 
            this.btImgSearch.Location = new System.Drawing.Point(210, 6);
            this.btImgSearch.Name = "btImgSearch";
            this.btImgSearch.Size = new System.Drawing.Size(75, 23);
            this.btImgSearch.Text = "Browse";
            this.btImgSearch.Click += new System.EventHandler(this.btImgSearch_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 38);
            this.label10.Name = "label10";
            this.label10.Text = "SN";
            // 
            // tbSearchID
            // 
            this.tbSearchID.Location = new System.Drawing.Point(40, 35);
            this.tbSearchID.Name = "tbSearchID";
            this.tbSearchID.Size = new System.Drawing.Size(164, 21);
            // 
            // btCount
            // 
            this.btCount.Location = new System.Drawing.Point(210, 33);
            this.btCount.Name = "btCount";
            this.btCount.Size = new System.Drawing.Size(75, 23);
            this.btCount.Text = "Count";
            this.btCount.Click += new System.EventHandler(this.btCount_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 65);
            this.label9.Name = "label9";
            this.label9.Text = "Count";
            // 
            // cbIMGCount
            // 
            this.cbIMGCount.Location = new System.Drawing.Point(50, 62);
            this.cbIMGCount.Name = "cbIMGCount";
            this.cbIMGCount.Size = new System.Drawing.Size(80, 20);
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(140, 65);
            this.lbCount.Name = "lbCount";
            // 
            // btstatistics
            // 
            this.btstatistics.Location = new System.Drawing.Point(210, 60);
            this.btstatistics.Name = "btstatistics";
            this.btstatistics.Size = new System.Drawing.Size(75, 23);
            this.btstatistics.Text = "Statistics";
            // 
            // buttonup
            // 
            this.buttonup.Location = new System.Drawing.Point(6, 90);
            this.buttonup.Name = "buttonup";
            this.buttonup.Size = new System.Drawing.Size(50, 23);
            this.buttonup.Text = "Up";
            // 
            // buttondown
            // 
            this.buttondown.Location = new System.Drawing.Point(60, 90);
            this.buttondown.Name = "buttondown";
            this.buttondown.Size = new System.Drawing.Size(50, 23);
            this.buttondown.Text = "Down";
            // 
            // lbImgIndex
            // 
            this.lbImgIndex.AutoSize = true;
            this.lbImgIndex.Location = new System.Drawing.Point(120, 95);
            this.lbImgIndex.Name = "lbImgIndex";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ID,
            this.PATH});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.Name = "listView1";
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // ID
            // 
            this.ID.Text = "ID";
            this.ID.Width = 90;
            // 
            // PATH
            // 
            this.PATH.Text = "PATH";
            this.PATH.Width = 400;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Open folder";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // timerSnap
            // 
            this.timerSnap.Interval = 500;
            this.timerSnap.Tick += new System.EventHandler(this.timerSnap_Tick);
            // 
            // timerAutoPhoto
            // 
            this.timerAutoPhoto.Tick += new System.EventHandler(this.timerAutoPhoto_Tick);
            // 
            // timerAutoBarcode
            // 
            this.timerAutoBarcode.Tick += new System.EventHandler(this.timerAutoBarcode_Tick);
            // 
            // savefDlg
            // 
            this.savefDlg.DefaultExt = "jpg";
            this.savefDlg.Filter = "JPEG|*.jpg";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1200, 860);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Form1";
            this.Text = "ELTEST";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.SystemSet.ResumeLayout(false);
            this.SystemSet.PerformLayout();
            this.PhotoProcess.ResumeLayout(false);
            this.PhotoAnalysis.ResumeLayout(false);
            this.PhotoList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.PictureBox photoBox;
        private FlatTabControl.FlatTabControl tabControl1;
        private System.Windows.Forms.TabPage SystemSet;
        private System.Windows.Forms.TabPage PhotoList;
        private System.Windows.Forms.Button btUpdateppt;
        private System.Windows.Forms.Button btPhoto2;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label gainLabel;
        private System.Windows.Forms.Label exposureLabel;
        private System.Windows.Forms.GroupBox frameFormatGrpBox;
        private System.Windows.Forms.TextBox heightBox;
        private System.Windows.Forms.TextBox subsampleYBox;
        private System.Windows.Forms.TextBox widthBox;
        private System.Windows.Forms.TextBox subsampleXBox;
        private System.Windows.Forms.Label subsampleYLabel;
        private System.Windows.Forms.Label heightLabel;
        private System.Windows.Forms.Label subsampleXLabel;
        private System.Windows.Forms.Label widthLabel;
        private System.Windows.Forms.ContextMenuStrip cmphoto;
        private System.Windows.Forms.Button btSaveDlg;
        private System.Windows.Forms.TextBox tbSavePath;
        private System.Windows.Forms.ToolStripMenuItem tstbbig;
        private System.Windows.Forms.ToolStripMenuItem tstbsmall;
        private System.Windows.Forms.ToolStripMenuItem tstbopen;
        private System.Windows.Forms.ToolStripMenuItem tstbsave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tstbfull;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.OpenFileDialog openfDlg;
        private System.Windows.Forms.SaveFileDialog savefDlg;
        private System.Windows.Forms.Timer timerSnap;
        private System.Windows.Forms.TabPage PhotoProcess;
        private System.Windows.Forms.TrackBar trbThreshold;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox AutoOptimization;
        private System.Windows.Forms.Button btSharp;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TrackBar trbBrightness;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TrackBar trbSharpgem;
        private System.Windows.Forms.TrackBar trbSharpk;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Label lbThreshold;
        private System.Windows.Forms.Label lbSharpgem;
        private System.Windows.Forms.Label lbSharpk;
        private System.Windows.Forms.Label lbBrightness;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button btReduction;
        private System.Windows.Forms.PictureBox photboxR;
        private System.Windows.Forms.ToolStripStatusLabel tssmousex;
        private System.Windows.Forms.ToolStripStatusLabel tssmousey;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel tslMCount;
        private System.Windows.Forms.Timer timerTemp;
        private System.Windows.Forms.Button btDenoise;
        private System.Windows.Forms.ListBox lbPhotoOpt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Timer timerAutoPhoto;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbCamera;
        private System.Windows.Forms.Button btconnect;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbFSpeed;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Label labTime;
        private System.Windows.Forms.TrackBar trbContrast;
        private System.Windows.Forms.TrackBar trbexposure;
        private System.Windows.Forms.TrackBar trbGain;
        private System.Windows.Forms.TrackBar trabGamma;
        private System.Windows.Forms.TextBox tbRot;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label tbContrast;
        private System.Windows.Forms.Label gainBox;
        private System.Windows.Forms.Label tbGamma;
        private System.Windows.Forms.Label exposureBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.CheckBox cbMorePhoto;
        private System.Windows.Forms.CheckBox cbAutoMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cbAutoOut;
        private System.Windows.Forms.ComboBox cbImageList;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbImagePos;
        private System.Windows.Forms.TabPage PhotoAnalysis;
        private System.Windows.Forms.Button btFail;
        private System.Windows.Forms.Button btsucc;
        private System.Windows.Forms.GroupBox gb;
        private System.Windows.Forms.CheckBox cbscrap;
        private System.Windows.Forms.Button btBadImgSave;
        private System.Windows.Forms.CheckBox cbmacula;
        private System.Windows.Forms.CheckBox cbcrack;
        private System.Windows.Forms.CheckBox cbblack;
        private System.Windows.Forms.CheckBox cbchaos;
        private System.Windows.Forms.TextBox tbModuleID1;
        private System.Windows.Forms.Button btphoto;
        private System.Windows.Forms.CheckBox cbSNPhoto;
        private System.Windows.Forms.CheckBox cbLeft2Right;
        private System.Windows.Forms.CheckBox cbTop2Bot;
        private System.Windows.Forms.Button btResetGo;
        private System.Windows.Forms.ListView lvClassify;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.RadioButton rblow;
        private System.Windows.Forms.RadioButton rbhigh;
        private System.Windows.Forms.ImageList imageListview;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbIMGCount;
        private System.Windows.Forms.Button buttonup;
        private System.Windows.Forms.Button buttondown;
        private System.Windows.Forms.Button btCount;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label lbImgIndex;
        private System.Windows.Forms.ColumnHeader ID;
        private System.Windows.Forms.ColumnHeader PATH;
        private System.Windows.Forms.TextBox tbImgCountPath;
        private System.Windows.Forms.Button btImgSearch;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbSearchID;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Button btstatistics;
        private System.Windows.Forms.ToolStripTextBox tbModuleID;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox listBoxOldImg;
        private System.Windows.Forms.PictureBox pictureBoxold;
        private System.Windows.Forms.CheckBox cbPhotofront;
        private System.Windows.Forms.GroupBox 直方图对比度;
        private System.Windows.Forms.CheckBox cbUseHis;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbtrbblack;
        private System.Windows.Forms.Label lbtrbwhite;
        private System.Windows.Forms.TrackBar trbBlack;
        private System.Windows.Forms.TrackBar trbWhite;
        private System.Windows.Forms.Button buttonSml;
        private System.Windows.Forms.Button buttonBig;
        private System.Windows.Forms.Panel panelHis;
        private System.Windows.Forms.PictureBox pbHisImg;
        private System.Windows.Forms.ListView lbinfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox2;
        private System.Windows.Forms.ToolStripTextBox tsbPath;
        private System.Windows.Forms.ToolStripMenuItem tsmIncrs;
        private System.Windows.Forms.ToolStripMenuItem 坏片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hisToolStripMenuItem;
        private System.Windows.Forms.Button btResetall;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btBDistortion;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ToolStripButton tsbLogin;
        private System.Windows.Forms.ToolStripMenuItem 剪切显示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消剪切ToolStripMenuItem;
        private System.Windows.Forms.TextBox tbFontSize;
        private System.Windows.Forms.CheckBox cbFontSize;
        private System.Windows.Forms.CheckBox cbDistortion;
        private System.Windows.Forms.CheckBox cbAutoBarcode;
        private System.Windows.Forms.Timer timerAutoBarcode;
        private System.Windows.Forms.CheckBox cbkeyin;
        private System.Windows.Forms.CheckBox cbMarkTime;
        private System.Windows.Forms.CheckBox cbTimeSave;
        private System.Windows.Forms.FolderBrowserDialog ofdstandard;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripStatusLabel Slstate;
        private System.Windows.Forms.ImageList imageListtool;
        private System.Windows.Forms.ToolStripButton tbCamera;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tbtConfig;
    }
}
