using System;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Media;
using System.Resources;

namespace ELTEST
{
    public partial class Form1 : Form
    {
        readonly CSnapshot SnapshotThread;
        float TimeStamp = 0;

        bool IsImgSaved = false;
        Size maxImageSize;
        int lasttrbBrightness;

        private SBitmapOpt listBitmapOpt;
        private SPhotoOptRmd listPhotoOptRmd;

        private Bitmap Graypalette = null;
        bool bGrayChangeFlag = false;
        bool bBrightnessChangeFlag = false;
        bool bSharpChangeFlag = false;

        /// <summary>
        /// A pointer field requires the project to be built with unsafe code allowed, and any code
        /// that reads or writes it must sit in an unsafe context.
        /// </summary>
        unsafe byte* MemDelete = null;

        Graphics SelectBmpGraphics = null;
        Pen SelectBmpPen = null;
        /// <summary>
        /// Held as ValueType, so the rectangle is boxed. Reading it back needs a cast to its exact
        /// struct type. The field is null until first assigned, so unboxing it before then throws.
        /// </summary>
        ValueType SelectBmpSRect;

        readonly CFileOperate FileOpt = new CFileOperate();		//just for file save and file load
        CCameraOpt Rs140Camera = null;
        CCameraOpt Rs600Camera = null;
        CCameraOpt MC40Camera = null;
        CCameraOpt MC20Camera = null;
        CCameraOpt QHY8Camera = null;
        CCameraOpt QHY9Camera = null;
        CCameraOpt D7000Camera = null;
        CCameraOpt UsingCamera = null;

        CTcpServer ELServer = null;
        string IPADDR = "";

        bool bSelectBmp = false;
        bool bMouseEnterIMG = false;
        bool bCtlDown = false;

        readonly CPLCControlDIO PLCCtl = new CPLCControlDIO();

        readonly CUseTimeDog TimeDog = new CUseTimeDog();
        string ComPort = "COM3";
        int ModulesCount = 2;

        double XSub = 0.0;
        double YSub = 0.0;
        double XSub2 = 0.0;
        double YSub2 = 0.0;
        double Rotate = 0.0;
        double Rotate2 = 0.0;

        string SNBase = "XYZ";
        List<String> ExpTimeList = new List<string>();

        DirectoryInfo ImgCountDirInfo;
        /// <summary>
        /// Unsigned, so stepping back from 0 in an unchecked context wraps to 4294967295 instead of
        /// going to -1. Any lower-bound check has to come before the decrement.
        /// </summary>
        uint ImgViewIndex = 0;
        string DeleteImgName = null;
        string OldSN = null;
        /// <summary>
        /// Boxed like SelectBmpSRect. It is null until assigned, and unboxing null or casting to a
        /// different struct type throws.
        /// </summary>
        ValueType cutRect;
        bool UsecutRect;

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
        private GroupBox groupBox4;
        private System.Windows.Forms.CheckBox AutoOptimization;
        private System.Windows.Forms.Button btSharp;
        private GroupBox groupBox5;
        private System.Windows.Forms.TrackBar trbBrightness;
        private GroupBox groupBox6;
        private System.Windows.Forms.TrackBar trbSharpgem;
        private System.Windows.Forms.TrackBar trbSharpk;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Label lbThreshold;
        private System.Windows.Forms.Label lbSharpgem;
        private System.Windows.Forms.Label lbSharpk;
        private System.Windows.Forms.Label lbBrightness;

        private GroupBox groupBox7;
        private Button btReduction;
        private PictureBox photboxR;
        private ToolStripStatusLabel tssmousex;
        private ToolStripStatusLabel tssmousey;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel tslMCount;
        private System.Windows.Forms.Timer timerTemp;
        private Button btDenoise;
        private ListBox lbPhotoOpt;
        private Label label8;
        private System.Windows.Forms.Timer timerAutoPhoto;
        private Label label5;
        private ComboBox cbCamera;
        private Button btconnect;
        private Label label3;
        private ComboBox cbFSpeed;
        private Button btSearch;
        private Label labTime;
        private TrackBar trbContrast;
        private TrackBar trbexposure;
        private IContainer components;
        private TrackBar trbGain;
        private TrackBar trabGamma;
        private TextBox tbRot;
        private Label label1;
        private Label tbContrast;
        private Label gainBox;
        private Label tbGamma;
        private Label exposureBox;
        private ToolStripSeparator toolStripSeparator3;
        private CheckBox cbMorePhoto;
        private CheckBox cbAutoMode;
        private Label label6;
        private CheckBox cbAutoOut;
        private ComboBox cbImageList;
        private Label label7;
        private CheckBox cbImagePos;
        private TabPage PhotoAnalysis;
        private Button btFail;
        private Button btsucc;
        private GroupBox gb;
        private CheckBox cbscrap;
        private Button btBadImgSave;
        private CheckBox cbmacula;
        private CheckBox cbcrack;
        private CheckBox cbblack;
        private CheckBox cbchaos;
        private TextBox tbModuleID1;
        private Button btphoto;
        private CheckBox cbSNPhoto;
        private CheckBox cbLeft2Right;
        private CheckBox cbTop2Bot;
        private Button btResetGo;
        private ListView lvClassify;
        private ColumnHeader columnHeader2;
        private ImageList imageList1;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private RadioButton rblow;
        private RadioButton rbhigh;
        private StatusStrip statusStrip1;
        private ToolStrip toolStrip1;
        private ImageList imageListview;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private ToolStripStatusLabel Slstate;
        private ImageList imageListtool;
        private Label lbCount;
        private Label label9;
        private ComboBox cbIMGCount;
        private Button buttonup;
        private Button buttondown;
        private Button btCount;
        private ListView listView1;
        private Label lbImgIndex;
        private ColumnHeader ID;
        private ColumnHeader PATH;
        private TextBox tbImgCountPath;
        private Button btImgSearch;
        private Label label10;
        private TextBox tbSearchID;
        private ToolStripButton tbCamera;
        private ToolStripButton tsbOpen;
        private ToolStripButton tsbSave;
        private ToolStripButton tbtConfig;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private Button btstatistics;
        private ToolStripTextBox tbModuleID;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel toolStripLabel2;
        private GroupBox groupBox1;
        private ListBox listBoxOldImg;
        private PictureBox pictureBoxold;
        private CheckBox cbPhotofront;
        private GroupBox Histogram;
        private CheckBox cbUseHis;
        private Label label12;
        private Label label11;
        private Label lbtrbblack;
        private Label lbtrbwhite;
        private TrackBar trbBlack;
        private TrackBar trbWhite;
        private Button buttonSml;
        private Button buttonBig;
        private Panel panelHis;
        private PictureBox pbHisImg;
        private ListView lbinfo;
        private ColumnHeader columnHeader1;
        private ToolStripTextBox toolStripTextBox2;
        private ToolStripTextBox tsbPath;
        private ToolStripMenuItem tsmIncrs;
        private ToolStripMenuItem 坏片ToolStripMenuItem;
        private ToolStripMenuItem hisToolStripMenuItem;
        private Button btResetall;
        private Button button1;
        private Button button5;
        private Button button4;
        private Button button3;
        private Button button2;
        private Button btBDistortion;
        private Label label14;
        private TextBox textBox2;
        private Label label13;
        private TextBox textBox1;
        private ToolStripButton tsbLogin;
        private ToolStripMenuItem 剪切显示ToolStripMenuItem;
        private ToolStripMenuItem 取消剪切ToolStripMenuItem;
        private TextBox tbFontSize;
        private CheckBox cbFontSize;
        private CheckBox cbDistortion;
        #region Dispose
        /// <summary>
        /// Releases the camera drivers and the form's component container. Each driver field is set
        /// to null after release, so a second call finds nothing left to dispose in those fields.
        /// </summary>
        private void aup()
        {
            // Stop is called on the type before any camera is closed or disposed, so it runs while
            // the drivers are still open.
            CSnapshot.Stop();
            // The active camera is closed before any per-model Dispose call below. UsingCamera
            // itself only gets ELCloseCamera and is then nulled, not disposed.
            if (UsingCamera != null)
                UsingCamera.ELCloseCamera();
            UsingCamera = null;
            // The null-conditional call skips a driver that was never created or has already been
            // released.
            Rs600Camera?.Dispose();
            Rs600Camera = null;
            QHY8Camera?.Dispose();
            QHY8Camera = null;
            QHY9Camera?.Dispose();
            QHY9Camera = null;
            D7000Camera?.Dispose();
            D7000Camera = null;
            MC40Camera?.Dispose();
            MC40Camera = null;
            MC20Camera?.Dispose();
            MC20Camera = null;
            // components is the designer container, and disposing it disposes everything that was
            // added to it.
            if (components != null) components?.Dispose();
        }

        #endregion

        public int SelectCameraIndex = 0;

        private float curGain = 0;
        private float curContrast = 0;
        private float curBrightness = 0;
        private float curGamma = 0;
        private FolderBrowserDialog ofdstandard;
    }
}
