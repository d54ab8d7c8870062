/*
 * Runs a camera inspection station: it finds and connects a camera, takes pictures, applies
 * optional image processing, files each picture by serial number and reports the verdict through
 * PLCCtl. A picture starts in Snapshot, which starts CSnapshot and enables timerSnap.
 * timerSnap_Tick polls for the result and passes a finished image to GetSnapImg, which flips,
 * processes and saves it into the Normal folder. button1_Click then copies it into the checked
 * category folders and deletes the Normal copy, while btsucc_Click reports a pass. These steps
 * share DeleteImgName (the saved Normal file), OldSN (the last name used), UsingCamera and the
 * listBitmapOpt undo chain, so the order of calls matters: FindCamera, then ConnectCamera, then
 * snapshots.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using FlatTabControl;
using System.Drawing.Imaging;

namespace ELTEST
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Creates the controls first, then runs LoadConfig and OpenPLC, and only after those
        /// creates the barcode control.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            LoadConfig();
            OpenPLC();
            BarCodeCtrl = new CBarCodeControl();
        }

        #region UserFunction
        /// <summary>
        /// Returns true unconditionally, so the guards that call it in Snapshot and ConnectCamera
        /// always pass as shown.
        /// </summary>
        private Boolean CheckTimeDog()
        {
            return true;
        }
        /// <summary>
        /// Builds the folder tree that GetSnapImg and button1_Click later save into.
        /// Directory.CreateDirectory also creates any missing parent folders and does nothing for
        /// folders that already exist, so calling this before every snapshot is harmless.
        /// </summary>
        private void CreateDir(String SavePath)
        {

            string BasicDir = null;
            // Folder layout: the base path, then an optional folder named by the current culture's
            // short date, then "Normal" and one folder per category.
            // An empty path, like any relative one, is taken from the program's folder.
            SavePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SavePath);
            // Reads the last character and appends a backslash only when it is missing, so
            // "C:\img" and "C:\img\" both become "C:\img\".
            if (SavePath.Substring(SavePath.Length - 1) != "\\")
            {
                SavePath += "\\";
            }
            BasicDir = SavePath;
            if (cbTimeSave.Checked)
            {
                DateTime dt = DateTime.Now;
                BasicDir = SavePath + "\\" + dt.ToShortDateString();
            }
            Directory.CreateDirectory(BasicDir);
            Directory.CreateDirectory(BasicDir + "\\Normal");
            // Each category folder is named by the text of its lvClassify item, which is the same
            // text button1_Click uses when it files a defect copy.
            for (int index = 0; index < lvClassify.Items.Count; index++)
            {
                Directory.CreateDirectory(BasicDir + "\\" + lvClassify.Items[index].Text);

            }
        }

        private void tbExit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does the same as btphoto_Click. It pushes the UI values to the camera and disables the
        /// temperature timer and the verdict buttons. timerSnap_Tick enables them again once the
        /// shot ends.
        /// </summary>
        private void tbCamera_Click(object sender, EventArgs e)
        {
            UpdateFromGUI();
            timerTemp.Enabled = false;
            btsucc.Enabled = false;
            btFail.Enabled = false;
            btResetGo.Enabled = false;
            Snapshot();
        }
        /// <summary>
        /// Creates a fresh D7000Camera object with the stored offsets and rotations on each call.
        /// Only the first name it reports goes into cbCamera, so the list holds at most one entry.
        /// When nothing is found, that object is disposed and set to null.
        /// </summary>
        private void FindCamera()
        {
            string[] family = null;
            // tbCamera stays disabled after a successful search and is re-enabled only when no
            // camera is found.
            tbCamera.Enabled = false;
            cbCamera.Items.Clear();
            D7000Camera = new CD7000CameraOpt { Xsub = XSub, Ysub = YSub, Xsub2 = XSub2, Ysub2 = YSub2, Rotate = Rotate, Rotate2 = Rotate2 };
            family = D7000Camera.ELFindCamera();
            if ((family != null) && (family.Length > 0))
            {
                cbCamera.Items.Add(family[0]);
            }
            else
            {
                D7000Camera?.Dispose();
                D7000Camera = null;
            }
            if (cbCamera.Items.Count > 0)
            {
                btconnect.Enabled = true;

                // After Clear the index is -1, so setting it to 0 raises SelectedIndexChanged,
                // which already sets SelectCameraIndex to 1 and UsingCamera. The mapping below
                // then repeats that choice.
                cbCamera.SelectedIndex = 0;
                cbCamera.Text = cbCamera.Items[0].ToString();
                // Matches substrings of the camera name in this order, so a name that contains two
                // of them takes the earlier branch. A name that matches none leaves UsingCamera
                // null, and InitBasicCameraParams then refuses to connect.
                if (cbCamera.Text.Contains("MC-20"))
                {
                    UsingCamera = MC20Camera;
                }
                else if (cbCamera.Text.Contains("MC-40"))
                {
                    UsingCamera = MC40Camera;
                }
                else if (cbCamera.Text.Contains("CQ600"))
                {
                    UsingCamera = QHY8Camera;
                }
                else if (cbCamera.Text.Contains("CQ830"))
                {
                    UsingCamera = QHY9Camera;
                }
                else if (cbCamera.Text.Contains("CC7"))
                {
                    UsingCamera = D7000Camera;
                }
                else
                {
                    UsingCamera = null;
                }
                // Because only family[0] is ever added, this count is 1 whenever this branch runs.
                int cnt = cbCamera.Items.Count;
                WriteInfo("Find cameras：" + cnt.ToString(), 0);
            }
            else
            {
                tbCamera.Enabled = true;
                WriteInfo("Can not find camera", 1);
            }
        }
        private void cbCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The camera index is 1-based: the first list entry (index 0) opens camera 1 through
            // ConnectCamera and InitBasicCameraParams.
            SelectCameraIndex = this.cbCamera.SelectedIndex + 1;
            if (cbCamera.Text.Contains("MC-20"))
            {
                UsingCamera = MC20Camera;
            }
            else if (cbCamera.Text.Contains("MC-40"))
            {
                UsingCamera = MC40Camera;
            }
            else if (cbCamera.Text.Contains("CQ600"))
            {
                UsingCamera = QHY8Camera;
            }
            else if (cbCamera.Text.Contains("CQ830"))
            {
                UsingCamera = QHY9Camera;
            }
            else if (cbCamera.Text.Contains("CC7"))
            {
                UsingCamera = D7000Camera;
            }
            else
            {
                UsingCamera = null;
            }
        }
        /// <summary>
        /// Returns false when no camera object is mapped or when ELOpenCamera returns 1; any other
        /// return code counts as opened. The contrast and gamma trackbar limits come from
        /// CameraInfo, and the casts to int drop any fraction. The exposure range set here is
        /// temporary: ConnectCamera replaces its Maximum with the length of the exposure list.
        /// </summary>
        private bool InitBasicCameraParams(int cameraIdx)
        {
            bool bRet = false;
            if (UsingCamera == null)
            {
                WriteInfo("Not math", 1);
                return bRet;
            }
            int iret = UsingCamera.ELOpenCamera(cameraIdx);
            if (iret == 1)
            {
                WriteInfo("Camera open failed", 1);
                return bRet;
            }
            UsingCamera.ELSetTimeOut(60000);
            maxImageSize.Width = UsingCamera.CameraInfo.MaxWidth;
            maxImageSize.Height = UsingCamera.CameraInfo.MaxHeight;

            this.trbContrast.Minimum = (int)UsingCamera.CameraInfo.MinCtrs;
            this.trbContrast.Maximum = (int)UsingCamera.CameraInfo.MaxCtrs;

            this.trabGamma.Minimum = (int)UsingCamera.CameraInfo.MinGam;
            this.trabGamma.Maximum = (int)UsingCamera.CameraInfo.MaxGam;

            this.trbexposure.Minimum = 2;
            this.trbexposure.Maximum = 50;


            this.subsampleXBox.Enabled = UsingCamera.CameraInfo.bXsubsample;
            this.subsampleYBox.Enabled = UsingCamera.CameraInfo.bYsubsample;

            // UpdateFromGUI always returns true as shown, so once the camera opens, this method
            // reports success.
            return UpdateFromGUI();

        }

        private void RefreshCameraParametersOnUI()
        {
            WriteInfo("Update data", 0);
        }
        /// <summary>
        /// Returns true unconditionally. That is what makes UpdateFromGUI's result always true.
        /// </summary>
        private bool UpdateTempFromUI()
        {
            return true;

        }
        /// <summary>
        /// Each Update call sits on the left of "||", so every one of them runs even after bRet
        /// becomes true. Writing "bRet || Update...()" instead would skip all later updates once
        /// one had succeeded.
        /// </summary>
        private Boolean UpdateFromGUI()
        {
            bool bRet = false;
            bRet = UpdateFrameFormatFromUI();
            bRet = UpdateExposureFromUI() || bRet;
            bRet = UpdateGainFromUI() || bRet;
            bRet = UpdateGammaFromUI() || bRet;
            bRet = UpdateContrastFromUI() || bRet;
            bRet = UpdateBrightnessFromUI() || bRet;
            bRet = UpdateTempFromUI() || bRet;
            return bRet;
        }

        /// <summary>
        /// Inserts the newest message at the top. A flag of 1 colours it red, and any other value
        /// leaves the default colour. Each call adds one entry and removes at most one, so the list
        /// holds at most 50: the 51st insert drops the oldest line.
        /// </summary>
        public void WriteInfo(String message, int flag)
        {
            this.lbinfo.Items.Insert(0, message);
            if (flag == 1)
            {
                this.lbinfo.Items[0].ForeColor = Color.Red;
            }
            if (this.lbinfo.Items.Count > 50)
            {
                this.lbinfo.Items.RemoveAt(this.lbinfo.Items.Count - 1);
            }
        }
        private void btRefrash_Click(object sender, EventArgs e)
        {
            RefreshCameraParametersOnUI();
        }
        /// <summary>
        /// Starts an asynchronous capture and returns at once. timerSnap_Tick polls CSnapshot for
        /// the result. labTime shows the running time only for single shots; with cbMorePhoto it
        /// stays hidden because shots chain one after another.
        /// </summary>
        private void Snapshot()
        {
            if (!cbMorePhoto.Checked)
                labTime.Visible = true;
            btphoto.Enabled = false;
            btPhoto2.Enabled = false;
            tbCamera.Enabled = false;
            btUpdateppt.Enabled = false;


            CSnapshot.StartSnapshot(UsingCamera);
            if (CheckTimeDog() == false)
            {
                return;
            }
            // TimeStamp is reset for the elapsed-time display, and the folders are created here so
            // they exist before GetSnapImg saves into them.
            this.timerSnap.Enabled = true;
            TimeStamp = 0;
            CreateDir(tbSavePath.Text);
        }
        /// <summary>
        /// Stamps the serial number and the optional time at the bottom left of the image, plus a
        /// "LastModifyTime" line near the centre. The vertical position is Height minus five font
        /// sizes: a font size of 20 on a 1000-pixel-high image draws at y = 900. The second line
        /// starts at (Width - 400) / 2. Any exception, such as a non-numeric tbFontSize making
        /// int.Parse throw, is swallowed and leaves the image partly or wholly unmarked. The
        /// Graphics is disposed in finally either way.
        /// </summary>
        private void AddImgFont(Bitmap BMPSrc)
        {
            Graphics g = null;
            string StrTime = null;
            string ModuleID_Time = null;
            if (cbFontSize.Checked == false)
                return;
            try
            {
                g = Graphics.FromImage(BMPSrc);
                StrTime = "";
                if (cbMarkTime.Checked)
                {
                    DateTime dt = DateTime.Now;
                    StrTime = dt.ToString("yyyyMMdd_HH:mm:ss");
                }
                if (tbModuleID.Text != "")
                {

                    ModuleID_Time = "SN:" + tbModuleID.Text + "\n\r   " + StrTime;
                }
                else
                {
                    // With no serial number typed, the stamp falls back to OldSN, the name used
                    // for the previous save.
                    ModuleID_Time = "SN:" + OldSN + "\n\r   " + StrTime;
                }
                Color c2 = Color.White;
                g.DrawString(ModuleID_Time, new Font("Arial Narrow", int.Parse(tbFontSize.Text)),
                  new SolidBrush(c2), 10, BMPSrc.Height - int.Parse(tbFontSize.Text) * 5);

                Color c1 = Color.White;
                DateTime Mtime = DateTime.Now;
                g.DrawString("LastModifyTime:" + Mtime.ToString("yyyyMMdd_HH:mm:ss"), new Font("Arial Narrow", int.Parse(tbFontSize.Text)),
                    new SolidBrush(c1), (BMPSrc.Width - 400) / 2, BMPSrc.Height - int.Parse(tbFontSize.Text) * 5);
            }
            catch (Exception)
            {
            }
            finally
            {
                g?.Dispose();
            }
        }
        /// <summary>
        /// Turns a finished capture into the displayed, processed and saved picture. Rotate180FlipX
        /// is a vertical flip, so checking both boxes flips it both ways, which is a 180-degree
        /// turn. The previous image is disposed before the new bitmap replaces it. The new bitmap
        /// becomes the head of a fresh listBitmapOpt chain whose per link is null, which
        /// btReduction_Click relies on to stop undoing at the original.
        /// </summary>
        private unsafe void GetSnapImg(Byte* ImgBuff, Bitmap SrcPhoto)
        {
            if (cbTop2Bot.Checked)
            {
                SrcPhoto.RotateFlip(RotateFlipType.Rotate180FlipX);
            }
            if (cbLeft2Right.Checked)
            {
                SrcPhoto.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            photoBox.Image?.Dispose();

            photoBox.Image = SrcPhoto;

            ClearBitmapOptItem(AutoOptimization.Checked);
            SBitmapOpt _Item = new SBitmapOpt();
            _Item.per = null;
            _Item.next = null;
            _Item.StateOpt = eBitmapOpt.BITMAPOPT_ORIGIN;
            _Item.SrcPhoto = SrcPhoto;
            listBitmapOpt = _Item;
            listBitmapOpt.pPhotoBuff = ImgBuff;
            // With AutoOptimization checked, the recorded processing steps are replayed on the new
            // picture. Otherwise they are cleared, so the next picture starts unprocessed.
            if (AutoOptimization.Checked)
            {
                MakePhotoOpt();
            }
            else
            {
                ClearPhotoOptRmdItem(true);
            }
            if (cbDistortion.Checked)
            {
                Distortion();
            }
            CutImg(0, false);
            if (cbUseHis.Checked)
            {
                HisConvert();
            }
            ResetImgPos(0, 0, 0.0f);
            // OnPhotoOpen clears DeleteImgName, and the save below sets it again. When
            // cbPhotofront returns early, DeleteImgName therefore stays empty and button1_Click
            // deletes no Normal file.
            OnPhotoOpen();
            timerTemp.Enabled = true;
            labTime.Text = "";
            if (cbPhotofront.Checked == true)
            {
                return;
            }
            // Rewrites the text box itself to the absolute path with a trailing backslash, so the
            // user sees the resolved folder. This is the same normalization CreateDir applies.
            tbSavePath.Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, tbSavePath.Text);
            if (tbSavePath.Text.Substring(tbSavePath.Text.Length - 1) != "\\")
            {
                tbSavePath.Text += "\\";
            }
            string ImgBaseDir = tbSavePath.Text;
            if (cbTimeSave.Checked)
            {
                DateTime dt = DateTime.Now;
                ImgBaseDir = tbSavePath.Text + "\\" + dt.ToShortDateString();
            }
            Int32 i = 0;
            // Saves as "<SN>.jpg" in Normal. If that name exists, it tries "<SN>(1).jpg",
            // "<SN>(2).jpg" and so on, and uses the first free name: with SN.jpg and SN(1).jpg
            // present, the picture becomes SN(2).jpg. Success is judged by whether the file exists
            // after SaveImage. OldSN keeps the serial number after the box is cleared, for later
            // defect filing.
            if (tbModuleID.Text != "")
            {
                DeleteImgName = ImgBaseDir + "\\Normal\\" + tbModuleID.Text + ".jpg";
                if (File.Exists(DeleteImgName) == false)
                {
                    SaveImage(DeleteImgName);
                    OldSN = tbModuleID.Text;
                    AddRecord(tbModuleID.Text);

                    if (File.Exists(DeleteImgName))
                    {
                        WriteInfo(tbModuleID.Text + "Save succeed", 0);
                    }
                    else
                    {
                        WriteInfo(tbModuleID.Text + "Save fail", 1);
                    }
                    tbModuleID.Text = "";
                }
                else
                {
                    for (i = 1; ; i++)
                    {
                        DeleteImgName = ImgBaseDir + "\\Normal\\" + tbModuleID.Text + "(" + i.ToString() + ").jpg";
                        if (File.Exists(DeleteImgName) == false)
                        {
                            SaveImage(DeleteImgName);
                            OldSN = tbModuleID.Text;

                            AddRecord(tbModuleID.Text + "(" + i.ToString() + ")");

                            if (File.Exists(DeleteImgName))
                            {
                                WriteInfo(tbModuleID.Text + "(" + i.ToString() + ")" + "Save succeed", 0);
                            }
                            else
                            {
                                WriteInfo(tbModuleID.Text + "(" + i.ToString() + ")" + "Save fail", 1);
                            }
                            tbModuleID.Text = "";
                            break;
                        }

                    }
                }
            }
            else
            {
                // Without a serial number, the name comes from the long date plus unpadded time
                // parts; at 9:05:07 the time part reads "9H5M7S". Unlike the serial-number branch,
                // this branch makes no existence check and adds no record.
                DateTime dt = DateTime.Now;
                string timeName;
                timeName = dt.ToLongDateString() + " " + dt.Hour + "H" + dt.Minute + "M" + dt.Second + "S";
                DeleteImgName = ImgBaseDir + "\\Normal\\" + timeName + ".jpg";
                SaveImage(DeleteImgName);
                OldSN = timeName;
            }
        }
        /// <summary>
        /// Toggles on the button caption, so that text doubles as the connection state. The connect
        /// path runs only when InitBasicCameraParams succeeds. The disconnect path changes the UI
        /// only when ELCloseCamera returns 0; any other code leaves the form looking connected.
        /// </summary>
        private void ConnectCamera()
        {
            if (btconnect.Text == "Connect")
            {
                if (InitBasicCameraParams(this.SelectCameraIndex))
            {
                    if (CheckTimeDog() == false)
                {
                        return;
                }
                ExpTimeList = UsingCamera.GetExpTimeArray();
                // When the camera supplies no exposure list, the fallback holds the strings "1" to
                // "50".
                if (ExpTimeList == null)
                        {
                    ExpTimeList = new List<string>();
                            for (int i = 1; i <= 50; i++)
                        {
                        ExpTimeList.Add(i.ToString());
                                }
                    }

                cbImageList.Enabled = true;
                btconnect.Text = "Disconnect";
                cbCamera.Enabled = false;
                btphoto.Enabled = true;
                btUpdateppt.Enabled = true;
                btPhoto2.Enabled = true;
                Slstate.Text = "Connect";
                this.timerTemp.Enabled = true;
                this.widthBox.Enabled = true;
                this.heightBox.Enabled = true;
                this.tbCamera.Enabled = true;
                this.tbRot.Enabled = true;
                this.cbImageList.Enabled = true;
                // The trackbar value indexes ExpTimeList, so its Maximum is Count - 1. With the
                // 50-entry fallback, the maximum is 49, and a value of 2 shows "3". Lowering
                // Maximum below the current value makes the TrackBar clamp that value.
                this.trbexposure.Maximum = ExpTimeList.Count - 1;
                this.exposureBox.Text = ExpTimeList[trbexposure.Value];
                }
            }
            else if (btconnect.Text == "Disconnect")
            {
                if (UsingCamera.ELCloseCamera() == 0)
                {
                    this.timerTemp.Enabled = false;
                    btconnect.Text = "Connect";
                    cbCamera.Enabled = true;
                    btphoto.Enabled = false;
                    btUpdateppt.Enabled = false;
                    btPhoto2.Enabled = false;
                    Slstate.Text = "Disconnect";
                    this.tbContrast.Enabled = false;
                    this.tbGamma.Enabled = false;
                    this.exposureBox.Enabled = false;
                    this.gainBox.Enabled = false;
                    this.widthBox.Enabled = false;
                    this.heightBox.Enabled = false;
                    this.subsampleXBox.Enabled = false;
                    this.subsampleYBox.Enabled = false;
                    this.tbRot.Enabled = false;
                    this.timerAutoPhoto.Enabled = false;
                    this.tbCamera.Enabled = false;
                    this.cbImageList.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Called with X and Y both 0, it fits the picture box to the panel and ignores any
        /// previous panning. Otherwise it shifts the box by the opposite of the offsets: X = 10
        /// moves it 10 pixels to the left.
        /// </summary>
        private void ResetImgPos(int X, int Y, float fScale)
        {
            int SHeight = splitContainer1.Panel2.Height;
            int SWidth = splitContainer1.Panel2.Width;

            if ((X == 0) && (Y == 0))
            {
                this.photoBox.Top = 0;
                this.photoBox.Left = 0;
                this.photoBox.Height = this.splitContainer1.Panel2.Height;
                this.photoBox.Width = this.splitContainer1.Panel2.Width;
            }
            else
            {
                this.photoBox.Top = this.photoBox.Top - Y;
                this.photoBox.Left = this.photoBox.Left - X;
            }

            this.photoBox.Invalidate();
        }
        private void button6_Click(object sender, EventArgs e)
        {
            UpdateFromGUI();
        }
        private void btphoto_Click(object sender, EventArgs e)
        {
            UpdateFromGUI();
            timerTemp.Enabled = false;
            btsucc.Enabled = false;
            btFail.Enabled = false;
            btResetGo.Enabled = false;
            Snapshot();
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void btOpenDlg_Click(object sender, EventArgs e)
        {
            ofdstandard.ShowDialog();
        }

        /// <summary>
        /// Doubles both sides. The SizeChanged handler then shows the new size in the status bar.
        /// </summary>
        private void tsbZoomBig_Click(object sender, EventArgs e)
        {
            photoBox.Width = photoBox.Width * 2;
            photoBox.Height = photoBox.Height * 2;
        }
        private void tsbZoomSmall_Click(object sender, EventArgs e)
        {
            // Integer division rounds down, so a width of 101 becomes 50. Zooming out and back in
            // can therefore lose a pixel.
            photoBox.Width = photoBox.Width / 2;
            photoBox.Height = photoBox.Height / 2;
        }
        private void photoBox_SizeChanged(object sender, EventArgs e)
        {
            int H = photoBox.Height;
            int W = photoBox.Width;
            this.toolStripStatusLabel4.Text = W.ToString() + "*" + H.ToString();
        }
        private void photoBox_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
        }
        private void photoBox_Resize(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Opens the current image in a modal viewer and disposes the viewer when it closes. The
        /// viewer is given the same Image object that photoBox displays.
        /// </summary>
        private void tsbFullView_Click(object sender, EventArgs e)
        {
            ELImgView _imgview = new ELImgView(photoBox.Image);
            _imgview.ShowDialog();
            _imgview.Dispose();
        }
        private void cbCamera_SelectedValueChanged(object sender, EventArgs e)
        {
            SelectCameraIndex = this.cbCamera.SelectedIndex + 1;
        }

        /// <summary>
        /// These Leave handlers only warn: a value outside the range stays in the box and is still
        /// sent by the next UpdateFromGUI.
        /// </summary>
        private void widthBox_Leave(object sender, EventArgs e)
        {
            if (CheckParamter(widthBox.Text, 0, maxImageSize.Width) == false)
            {
                MessageBox.Show("input error ");
            }
        }

        private void heightBox_Leave(object sender, EventArgs e)
        {
            if (CheckParamter(heightBox.Text, 0, maxImageSize.Height) == false)
            {
                MessageBox.Show("input error ");
            }
        }
        private void subsampleXBox_Leave(object sender, EventArgs e)
        {
            if (CheckParamter(subsampleXBox.Text, -10000, 10000) == false)
            {
                MessageBox.Show("input error ");
            }
        }

        private void subsampleYBox_Leave(object sender, EventArgs e)
        {
            if (CheckParamter(subsampleYBox.Text, -10000, 10000) == false)
            {
                MessageBox.Show("input error ");
            }
        }

        private void exposureBox_Leave(object sender, EventArgs e)
        {
            if (CheckParamter(exposureBox.Text, 0, 100000) == false)
            {
                MessageBox.Show("input error ");
            }
        }

        private void gainBox_Leave(object sender, EventArgs e)
        {
            if (CheckParamter(gainBox.Text, 0, 10000) == false)
            {
                MessageBox.Show("input error ");
            }
        }

        /// <summary>
        /// Reads the limits from UsingCamera.CameraInfo, so it expects a mapped camera; with
        /// UsingCamera null, leaving this box would throw.
        /// </summary>
        private void tbContrast_Leave(object sender, EventArgs e)
        {
            if (CheckParamter(tbContrast.Text, (float)UsingCamera.CameraInfo.MinCtrs, (float)UsingCamera.CameraInfo.MaxCtrs) == false)
            {
                MessageBox.Show("input error ");
            }
        }

        private void tbGamma_Leave(object sender, EventArgs e)
        {
            if (CheckParamter(tbGamma.Text, (float)UsingCamera.CameraInfo.MinGam, (float)UsingCamera.CameraInfo.MaxGam) == false)
            {
                MessageBox.Show("input error ");
            }
        }

        private void xOffsetLabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A chosen folder is created at once, with its Normal and category subfolders, and its
        /// path is mirrored in tsbPath.
        /// </summary>
        private void btSaveDlg_Click(object sender, EventArgs e)
        {
            if (ofdstandard.ShowDialog() == DialogResult.OK)
            {
                tbSavePath.Text = ofdstandard.SelectedPath;
                CreateDir(tbSavePath.Text);
                tsbPath.Text = tbSavePath.Text;
            }
        }

        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {

        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            if (openfDlg.ShowDialog() == DialogResult.OK)
            {
                OpenImgFile(openfDlg.FileName);
            }
        }
        private void OnPhotoOpen()
        {
            // A new picture is not the one saved before: until it is saved, filing it deletes no
            // Normal copy.
            DeleteImgName = "";
            btReduction.Enabled = true;
            trbThreshold.Enabled = true;
            trbBrightness.Enabled = true;
            trbSharpk.Enabled = true;
            trbSharpgem.Enabled = true;
            btSharp.Enabled = true;
            btDenoise.Enabled = true;
        }
        private void tstbopen_Click(object sender, EventArgs e)
        {
            tsbOpen_Click(sender, e);
        }

        private void tstbsave_Click(object sender, EventArgs e)
        {
            tsbSave_Click(sender, e);
        }

        /// <summary>
        /// Adds 0.5 per tick, so the seconds shown match real time only when the timer runs every
        /// 500 ms. The ".0" format prints 1.5 as "1.5" but 0.5 as ".5". IsSnapOK returning 0 means
        /// the picture is ready and -1 means the shot failed. Any other value leaves the timer
        /// running to poll again.
        /// </summary>
        private unsafe void timerSnap_Tick(object sender, EventArgs e)
        {
            TimeStamp += 0.5f;
            labTime.Text = "Shoot time(s)：" + TimeStamp.ToString(".0");

            SBitmapOpt ImgItem = null;
            int iret = CSnapshot.IsSnapOK();

            if (iret == 0)
            {
                this.timerSnap.Enabled = false;
                this.tbModuleID.Enabled = true;

                ImgItem = CSnapshot.GetImgBuff();
                if (ImgItem != null)
                {
                    GetSnapImg(ImgItem.pPhotoBuff, ImgItem.SrcPhoto);
                }
                else
                {
                    this.WriteInfo("Shoot failed", 1);
                }
                btphoto.Enabled = true;
                btPhoto2.Enabled = true;
                tbCamera.Enabled = true;
                btUpdateppt.Enabled = true;
                // In manual mode, the operator decides through btsucc and btFail, and
                // PLCCtl.SetResetDown is signalled. Only this success branch sends that signal;
                // the failure branch below does not.
                if (cbAutoOut.Checked == false)
                {
                    btsucc.Enabled = true;
                    btFail.Enabled = true;
                    PLCCtl.SetResetDown();

                    if (cbAutoMode.Checked)
                    {
                        btResetGo.Enabled = true;
                    }
                }
                else
                {
                    // In auto-out mode, Thread.Sleep blocks the UI thread for 1.5 s before the
                    // pass is reported automatically.
                    Thread.Sleep(1500);
                    btsucc_Click(sender, e);
                    btFail.Enabled = true;
                }
                labTime.Visible = false;
                if (cbAutoBarcode.Checked == true)
                {

                    CBarCodeControl.BarCode = "";
                    timerAutoBarcode.Enabled = true;
                }
                // With cbMorePhoto checked, the next capture starts as soon as this one is
                // handled, which gives continuous shooting.
                if (cbMorePhoto.Checked)
                {
                    Snapshot();
                }
                this.tbModuleID.Focus();
            }
            else if (iret == -1)
            {
                this.timerSnap.Enabled = false;
                this.tbModuleID.Enabled = true;
                btphoto.Enabled = true;
                btPhoto2.Enabled = true;
                tbCamera.Enabled = true;
                btUpdateppt.Enabled = true;
                if (cbAutoOut.Checked == false)
                {
                    btsucc.Enabled = true;
                    btFail.Enabled = true;
                    if (cbAutoMode.Checked)
                    {
                        btResetGo.Enabled = true;
                    }
                }
                else
                {
                    // Without a picture the module is failed.
                    btFail_Click(sender, e);
                    btFail.Enabled = true;
                }
                this.WriteInfo("Shoot failed", 1);
                labTime.Visible = false;
                if (cbAutoBarcode.Checked == true)
                {
                    CBarCodeControl.BarCode = "";
                    timerAutoBarcode.Enabled = true;
                }
                if (cbMorePhoto.Checked)
                {
                    Snapshot();
                }
                this.tbModuleID.Focus();


            }
        }
        /// <summary>
        /// Unlike btphoto_Click, this starts a capture without pushing UI values to the camera and
        /// without disabling the verdict buttons.
        /// </summary>
        private void btPhoto2_Click(object sender, EventArgs e)
        {
            Snapshot();
        }
        #endregion

        #region 图像优化处理函数
        //统一处理(去噪，灰度化，亮度，对比度，锐化) 对应按键处理
        private int MakePhotoOpt()
        {
            // Replays the recorded processing steps. It first walks the per links back to the
            // oldest record, then follows next links so the steps run in their original order.
            // Each call passes false, which appears to keep the replay from recording the steps a
            // second time. States with no case, such as the original image, are skipped. It
            // returns 0 in every case.
            SPhotoOptRmd _Item = null;
            if (listPhotoOptRmd == null)
            {
                return 0;
            }
            _Item = listPhotoOptRmd;
            while (_Item.per != null)
            {
                _Item = _Item.per;
            }
            while (_Item != null)
            {
                switch (_Item.StateOpt)
                {
                    case eBitmapOpt.BITMAPOPT_BRIGHTNESS:
                        BrightnessCal(_Item.Value, false);
                        break;
                    case eBitmapOpt.BITMAPOPT_GRAY:
                        GrayCal(_Item.Value, false);
                        break;
                    case eBitmapOpt.BITMAPOPT_SHARPEN:
                        SharpCal(_Item.Value,false);
                        break;
                    case eBitmapOpt.BITMAPOPT_DENOISE:
                        DeNoiseCal(false);
                        break;
                    case eBitmapOpt.BITMAPOPT_CONTRAST:
                        ContrastCal(false);
                        break;
                    default:
                        break;
                }

                _Item = _Item.next;
            }
            return 0;
        }
        //将处理的事件变为字符串
        private string GetBitmapOptState(eBitmapOpt State, int Value)
        {
            // Returns a display label for each processing state. Only the brightness, threshold
            // and sharpen labels include Value, and any unlisted state gives null.
            string ret;
            switch (State)
            {
                case eBitmapOpt.BITMAPOPT_ORIGIN:
                    ret = "原始图像";
                    break;
                case eBitmapOpt.BITMAPOPT_BRIGHTNESS:
                    ret = "亮度(" + Value.ToString() + ")";
                    break;
                case eBitmapOpt.BITMAPOPT_GRAY:
                    ret = "阀值滤波(" + Value.ToString() + ")";
                    break;
                case eBitmapOpt.BITMAPOPT_SHARPEN:
                    ret = "锐化(" + Value.ToString() + ")";
                    break;
                case eBitmapOpt.BITMAPOPT_DENOISE:
                    ret = "去噪";
                    break;
                case eBitmapOpt.BITMAPOPT_CONTRAST:
                    ret = "对比度拉伸";
                    break;
                default:
                    ret = null;
                    break;
            }
            return ret;
        }
        private void trbBrightness_Scroll(object sender, EventArgs e)
        {
        }
        private void trbBrightness_ValueChanged(object sender, EventArgs e)
        {
            // ValueChanged only marks the slider as changed. The work happens on MouseUp, so
            // dragging does not reprocess the image at every step.
            bBrightnessChangeFlag = true;
            lbBrightness.Text = trbBrightness.Value.ToString();
        }
        private void btSharp_Click(object sender, EventArgs e)
        {
            // This button runs ContrastCal with recording on (true). The button is disabled while
            // it runs so it cannot be clicked again mid-run.
            btSharp.Enabled = false;
            ContrastCal(true);
            btSharp.Enabled = true;
        }
        private void trbSharpgem_ValueChanged(object sender, EventArgs e)
        {
            bSharpChangeFlag = true;
            lbSharpgem.Text = trbSharpgem.Value.ToString();
        }
        private void trbSharpk_ValueChanged(object sender, EventArgs e)
        {
            bSharpChangeFlag = true;
            lbSharpk.Text = trbSharpk.Value.ToString();
        }
        private void trbThreshold_ValueChanged(object sender, EventArgs e)
        {
            lbThreshold.Text = trbThreshold.Value.ToString();
            bGrayChangeFlag = true;
        }

        private void trbBrightness_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs only if the value changed since the flag was set. The trackbar is disabled
            // during the calculation to block input until it finishes.
            if (bBrightnessChangeFlag)
            {
                trbBrightness.Enabled = false;
                BrightnessCal(trbBrightness.Value, true);
                trbBrightness.Enabled = true;
            }
        }
        private void trbSharpk_MouseUp(object sender, MouseEventArgs e)
        {
            if (bSharpChangeFlag)
            {
                trbSharpk.Enabled = false;
                // Packs both sharpen sliders into one number: k = 3 and gem = 4 give 34. Both
                // sliders share bSharpChangeFlag, so either one's MouseUp applies the combined
                // value.
                int num = trbSharpk.Value * 10 + trbSharpgem.Value;
                SharpCal(num, true);
                trbSharpk.Enabled = true;
            }
            
        }
        private void trbSharpgem_MouseUp(object sender, MouseEventArgs e)
        {
            if (bSharpChangeFlag)
            {
                trbSharpgem.Enabled = false;
                int num = trbSharpk.Value * 10 + trbSharpgem.Value;
                SharpCal(num, true);
                trbSharpgem.Enabled = true;
            }
            
        }
        private void trbThreshold_MouseUp(object sender, MouseEventArgs e)
        {
            if (bGrayChangeFlag)
            {
                trbThreshold.Enabled = false;
                GrayCal(trbThreshold.Value, true);
                trbThreshold.Enabled = true;
            }
        }
        /// <summary>
        /// Undoes one step: it shows the bitmap of the previous chain item, then removes the last
        /// item. At the original image, per is null and nothing happens.
        /// </summary>
        private void btReduction_Click(object sender, EventArgs e)
        {
            if (listBitmapOpt.per != null)
            {
                photoBox.Image = listBitmapOpt.per.SrcPhoto;
                DeleteLastBitmapOptItem(false);
            }
        }
        #endregion
        /// <summary>
        /// Files the current picture as a defect. If there is no image, it only clears the category
        /// checks. Otherwise it saves a copy under OldSN into each checked category folder, then
        /// deletes the Normal file in DeleteImgName. That deletion runs even when no category is
        /// checked. In auto mode it then reports a fail to PLCCtl via btFail_Click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int i;
            string StrSuffix = null;
            int leftBracket;
            int rightBracket;

            btBadImgSave.Enabled = false;
            if (photoBox.Image == null)
            {
                btBadImgSave.Enabled = true;
                for (i = 0; i < lvClassify.Items.Count; i++)
                {
                    if (lvClassify.Items[i].Checked)
                    {
                        lvClassify.Items[i].Checked = false;
                    }
                }
                return;
            }
            // Resolves the base folder the same way GetSnapImg does, so the category folders sit
            // beside the Normal folder that picture was saved in.
            tbSavePath.Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, tbSavePath.Text);
            if (tbSavePath.Text.Substring(tbSavePath.Text.Length - 1) != "\\")
            {
                tbSavePath.Text += "\\";
            }
            string ImgBaseDir = tbSavePath.Text;
            if (cbTimeSave.Checked)
            {
                DateTime dt = DateTime.Now;
                ImgBaseDir = tbSavePath.Text + "\\" + dt.ToShortDateString();
            }

            StrSuffix = "";
            for (i = 0; i < lvClassify.Items.Count; i++)
            {
                if (lvClassify.Items[i].Checked)
                {
                    // Reuses the "(n)" suffix of the Normal file name so the defect copy matches
                    // it. For example, "...\Normal\SN(2).jpg" gives "(2)" and the copy becomes
                    // "SN(2).jpg". A name without a suffix leaves StrSuffix empty.
                    leftBracket = DeleteImgName.LastIndexOf("(");
                    rightBracket = DeleteImgName.LastIndexOf(")");
                    // The bracket counts as a suffix only when it lies in the file-name part after
                    // the last backslash. With DeleteImgName empty, both searches give -1, the
                    // test fails and no suffix is added; File.Exists on the empty name is then
                    // false and nothing is deleted.
                    if (leftBracket > DeleteImgName.LastIndexOf("\\"))
                    {
                        StrSuffix = DeleteImgName.Substring(leftBracket, rightBracket - leftBracket + 1);
                    }
                    SaveImage(ImgBaseDir + "\\" + lvClassify.Items[i].Text + "\\" + OldSN + StrSuffix + ".jpg");
                    lvClassify.Items[i].Checked = false;
                    WriteInfo("Image" + OldSN + StrSuffix + ".jpg saveto：" + lvClassify.Items[i].Text, 0);
                }
            }

            if (File.Exists(DeleteImgName))
            {
                File.Delete(DeleteImgName);
            }
            if (cbAutoMode.Checked)
            {
                btFail_Click(sender, e);
            }
            btBadImgSave.Enabled = true;
        }
        /// <summary>
        /// Ends a selection drag. With Ctrl held, it draws the selection rectangle straight onto
        /// the control surface; graphics drawn this way are not part of the image and disappear at
        /// the next repaint.
        /// </summary>
        private void photoBox_MouseUp(object sender, MouseEventArgs e)
        {
            bSelectBmp = false;
            if (bCtlDown == true)
            {
                SelectBmpGraphics = photoBox.CreateGraphics();
                SelectBmpGraphics.DrawRectangle(SelectBmpPen, (Rectangle)SelectBmpSRect);
                SelectBmpGraphics.Dispose();
                SelectBmpGraphics = null;
            }
        }
        private void photoBox_DoubleClick(object sender, EventArgs e)
        {
        }
        private void photboxR_DoubleClick(object sender, EventArgs e)
        {
            // Hides the secondary picture box by clearing its image and shrinking it to zero size
            // at the top-left corner.
            photboxR.Image = null;
            photboxR.Top = 0;
            photboxR.Left = 0;
            photboxR.Height = 0;
            photboxR.Width = 0;
        }
        private void tstbcrack_Click(object sender, EventArgs e)
        {
        }
        private void btUpdateppt_Click(object sender, EventArgs e)
        {
            UpdateFromGUI();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            this.SaveConfig();
        }

        private void photoBox_MouseEnter(object sender, EventArgs e)
        {
            // Taking focus on mouse entry lets photoBox receive the KeyDown and KeyUp events that
            // track the Ctrl key.
            this.photoBox.Focus();
            this.bMouseEnterIMG = true;
        }

        private void photoBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                this.bCtlDown = true;
            }
        }

        private void photoBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key clears the Ctrl state, not only releasing Ctrl itself.
            this.bCtlDown = false;
        }

        private void btDenoise_Click(object sender, EventArgs e)
        {
            this.btDenoise.Enabled = false;
            this.DeNoiseCal(true);
            this.btDenoise.Enabled = true;
        }

        /// <summary>
        /// Toggles the side panel. When it is collapsed, the panel opens to 300 pixels and shows
        /// tab 3; otherwise it collapses to 0.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if (this.splitContainer1.SplitterDistance == 0)
            {
                this.tabControl1.SelectedIndex = 3;
                this.splitContainer1.SplitterDistance = 300;
            }
            else
            {
                this.splitContainer1.SplitterDistance = 0;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reports a pass through PLCCtl. A return of 0 counts as failure: only btsucc is
        /// re-enabled so the operator can retry, and btFail stays off. On success, auto-photo stops
        /// and the module ID box is focused and selected, ready for the next serial number.
        /// </summary>
        private void btsucc_Click(object sender, EventArgs e)
        {
            this.btsucc.Enabled = false;
            this.btFail.Enabled = false;
            this.btResetGo.Enabled = false;
            if (this.PLCCtl.SetResultOK() == 0)
            {
                this.btsucc.Enabled = true;
                this.WriteInfo("Line out failed", 1);
            }
            else
            {
                this.timerAutoPhoto.Enabled = false;
                this.tbModuleID.Enabled = true;
                this.tbModuleID.Focus();
                this.tbModuleID.SelectAll();
            }
        }
    }
}
