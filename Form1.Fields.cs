/*
 * Holds the form's shared state: the camera driver instances and the one in use, image adjustment
 * flags and values, objects for drawing a selection, controller and barcode settings, and position
 * and rotation offsets. CancelLive tears down the hardware side in a set order. It stops the
 * barcode reader and the snapshot loop first, then closes the camera in use, then disposes each
 * driver and the component container.
 */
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

        unsafe byte* MemDelete = null;

        Graphics SelectBmpGraphics = null;
        Pen SelectBmpPen = null;
        ValueType SelectBmpSRect;

        readonly CFileOperate FileOpt = new CFileOperate();		//just for file save and file load
        CCameraOpt Rs140Camera = null;
        CCameraOpt Rs600Camera = null;
        CCameraOpt MC40Camera = null;
        CCameraOpt MC20Camera = null;
        CCameraOpt QHY8Camera = null;
        CCameraOpt QHY9Camera = null;
        CCameraOpt D7000Camera = null;
        /// <summary>
        /// Refers to the driver that CancelLive closes with ELCloseCamera before it disposes the
        /// individual driver fields.
        /// </summary>
        CCameraOpt UsingCamera = null;

        CTcpServer ELServer = null;
        string IPADDR = "";

        bool bSelectBmp = false;
        bool bMouseEnterIMG = false;
        bool bCtlDown = false;

        CPLCControl PLCCtl;
        readonly CBarCodeControl BarCodeCtrl;

        readonly CUseTimeDog TimeDog = new CUseTimeDog();
        /// <summary>
        /// These are default controller type, serial port and module count values, kept unless
        /// other code assigns new ones.
        /// </summary>
        string PLCType = "DIO";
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
        uint ImgViewIndex = 0;
        string DeleteImgName = null;
        string OldSN = null;
        ValueType cutRect;
        bool UsecutRect;

        #region Dispose
        /// <summary>
        /// Releases the barcode reader, the camera drivers and the form's component container. Each driver field is set
        /// to null after release, so a second call finds nothing left to dispose in those fields.
        /// </summary>
        private void CancelLive()
        {
            // The barcode reader and snapshot loop are stopped before any camera is closed, so
            // neither is running while the drivers are torn down.
            BarCodeCtrl.Stop();
            // Stop is called on the CSnapshot type itself, not on the SnapshotThread field, so it
            // works on state shared by the type.
            CSnapshot.Stop();
            if (UsingCamera != null)
                UsingCamera.ELCloseCamera();
            // Cleared even when it was already null, so afterwards it never points at a driver
            // that the next lines dispose.
            UsingCamera = null;
            Rs140Camera?.Dispose();
            Rs140Camera = null;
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
            components?.Dispose();
        }

        #endregion

        public int SelectCameraIndex = 0;

        private float curGain = 0;
        private float curContrast = 0;
        private float curBrightness = 0;
        private float curGamma = 0;
    }
}
