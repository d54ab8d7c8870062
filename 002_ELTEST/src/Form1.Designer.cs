namespace ELTEST
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        float curGain;
        float curContrast; 
        float curBrightness;
        float curGamma;

        private readonly CSnapshot SnapshotThread;
        private float TimeStamp;
        private bool IsImgSaved;
        private System.Drawing.Size maxImageSize;
        private int lasttrbBrightness;
        private SBitmapOpt listBitmapOpt;
        private SPhotoOptRmd listPhotoOptRmd;
        private System.Drawing.Bitmap Graypalette;
        private bool bGrayChangeFlag;
        private bool bBrightnessChangeFlag;
        private bool bSharpChangeFlag;
        private unsafe byte* MemDelete;
        private System.Drawing.Graphics SelectBmpGraphics;
        private System.Drawing.Pen SelectBmpPen;
        private System.ValueType SelectBmpSRect;
        private readonly CFileOperate FileOpt;
        private CCameraOpt Rs140Camera;
        private CCameraOpt Rs600Camera;
        private CCameraOpt MC40Camera;
        private CCameraOpt MC20Camera;
        private CCameraOpt QHY8Camera;
        private CCameraOpt QHY9Camera;
        private CCameraOpt D7000Camera;
        private CCameraOpt UsingCamera;
        private CTcpServer ELServer;
        private string IPADDR;
        private bool bSelectBmp;
        private bool bMouseEnterIMG;
        private bool bCtlDown;
        private CPLCControl PLCCtl;
        private readonly CUseTimeDog TimeDog;
        private string ComPort;
        private int ModulesCount;
        private double XSub;
        private double YSub;
        private double XSub2;
        private double YSub2;
        private double Rotate;
        private double Rotate2;
        private string SNBase;
        private System.Collections.Generic.List<string> ExpTimeList;
        private System.IO.DirectoryInfo ImgCountDirInfo;
        private uint ImgViewIndex;
        private string DeleteImgName;
        private string OldSN;
        private System.ValueType cutRect;
        private bool UsecutRect;
        private readonly CBarCodeControl BarCodeCtrl;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            BarCodeCtrl.Stop();
            CSnapshot.Stop();
            if ( UsingCamera != null )
            {
                UsingCamera.ELCloseCamera();
            }
            if ( Rs600Camera != null )
            {
                Rs600Camera.Dispose();
                Rs600Camera = null;
            }
            if ( QHY8Camera != null )
            {
                QHY8Camera.Dispose();
                QHY8Camera = null;
            }
            if ( QHY9Camera != null )
            {
                QHY9Camera.Dispose();
                QHY9Camera = null;
            }
            if ( D7000Camera != null )
            {
                D7000Camera.Dispose();
                D7000Camera = null;
            }
            if ( MC40Camera != null )
            {
                MC40Camera.Dispose();
                MC40Camera = null;
            }
            if ( MC20Camera != null )
            {
                MC20Camera.Dispose();
                MC20Camera = null;
            }
            UsingCamera = null;
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        public int SelectCameraIndex;
        #region Windows 窗体设计器生成的代码
        
        #endregion

        private System.Windows.Forms.PictureBox photoBox;
        private FlatTabControl.FlatTabControl tabControl1;
        private System.Windows.Forms.TabPage SystemSet;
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
