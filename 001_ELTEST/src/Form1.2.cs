namespace ELTEST
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        [return: MarshalAs(UnmanagedType.U1)]
        private bool CheckTimeDog()
        {
            bool flag = true;
            return flag;
        }

        /// <summary>
        /// Builds &lt;SavePath&gt;\ELIMAGE\&lt;short date&gt;\Normal, plus one folder per
        /// classification item text. Directory.CreateDirectory does nothing if the folder already
        /// exists, so repeated calls are harmless. A SavePath that is empty makes Substring throw.
        /// </summary>
        private void CreateDir(string SavePath)
        {
            int num;
            string path = null;
            if (SavePath.Substring(SavePath.Length - 1) != @"\")
            {
                SavePath = SavePath + @"\";
            }
            DateTime now = DateTime.Now;
            path = (SavePath + @"ELIMAGE\") + now.ToShortDateString();
            Directory.CreateDirectory(SavePath + "ELIMAGE");
            Directory.CreateDirectory(path);
            Directory.CreateDirectory(path + @"\Normal");
            // The class folder names come straight from the lvClassify item texts. button1_Click
            // saves into these same names.
            for (num = 0; num < lvClassify.Items.Count; num++)
            {
                Directory.CreateDirectory(path + @"\" + lvClassify.Items[num].Text);
            }
        }

        private void tbExit_Click(object sender, EventArgs e)
        {
        }

        private void tbCamera_Click(object sender, EventArgs e)
        {
            if ((this.tbModuleID.Text.Trim() == "") && !this.cbPhotofront.Checked)
            {
                MessageBox.Show("Input barcode,please");
            }
            else
            {
                this.UpdateFromGUI();
                this.timerTemp.Enabled = false;
                this.btsucc.Enabled = false;
                this.btFail.Enabled = false;
                this.btResetGo.Enabled = false;
                this.Snapshot();
            }
        }

        /// <summary>
        /// Only the first camera reported by ELFindCamera is listed. The driver object is disposed
        /// and set to null when nothing is found, so that UsingCamera cannot point at a dead
        /// instance.
        /// </summary>
        private void FindCamera()
        {
            string[] cameraList = null;
            this.tbCamera.Enabled = false;
            this.cbCamera.Items.Clear();
            this.D7000Camera = new CD7000CameraOpt();
            cameraList = this.D7000Camera.ELFindCamera();
            if ((cameraList != null) && (cameraList.Length > 0))
            {
                this.cbCamera.Items.Add(cameraList[0]);
            }
            else
            {
                this.D7000Camera.Dispose();
                this.D7000Camera = null;
            }
            if (this.cbCamera.Items.Count > 0)
            {
                this.btconnect.Enabled = true;
                this.cbCamera.SelectedIndex = 0;
                this.cbCamera.Text = this.cbCamera.Items[0].ToString();
                // The camera model is picked by substring of the listed name. The first match
                // wins, and a name that matches none of them leaves UsingCamera null, which
                // InitBasicCameraParams then rejects.
                if (this.cbCamera.Text.Contains("MC-20"))
                {
                    this.UsingCamera = this.MC20Camera;
                }
                else if (this.cbCamera.Text.Contains("MC-40"))
                {
                    this.UsingCamera = this.MC40Camera;
                }
                else if (this.cbCamera.Text.Contains("CQ600"))
                {
                    this.UsingCamera = this.QHY8Camera;
                }
                else if (this.cbCamera.Text.Contains("CQ830"))
                {
                    this.UsingCamera = this.QHY9Camera;
                }
                else if (this.cbCamera.Text.Contains("CC7"))
                {
                    this.UsingCamera = this.D7000Camera;
                }
                else
                {
                    this.UsingCamera = null;
                }
                int count = this.cbCamera.Items.Count;
                this.WriteInfo("Find cameras：" + count.ToString(), 0);
            }
            else
            {
                this.tbCamera.Enabled = true;
                this.WriteInfo("Can not find camera", 1);
            }
        }

        private void cbCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The camera index passed to ELOpenCamera is one-based, so the first list entry is
            // opened as 1.
            this.SelectCameraIndex = this.cbCamera.SelectedIndex + 1;
            if (this.cbCamera.Text.Contains("MC-20"))
            {
                this.UsingCamera = this.MC20Camera;
            }
            else if (this.cbCamera.Text.Contains("MC-40"))
            {
                this.UsingCamera = this.MC40Camera;
            }
            else if (this.cbCamera.Text.Contains("CQ600"))
            {
                this.UsingCamera = this.QHY8Camera;
            }
            else if (this.cbCamera.Text.Contains("CQ830"))
            {
                this.UsingCamera = this.QHY9Camera;
            }
            else if (this.cbCamera.Text.Contains("CC7"))
            {
                this.UsingCamera = this.D7000Camera;
            }
            else
            {
                this.UsingCamera = null;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool InitBasicCameraParams(int cameraIdx)
        {
            bool flag;
            if (this.UsingCamera == null)
            {
                this.WriteInfo("Not math", 1);
                flag = false;
            }
            else if (this.UsingCamera.ELOpenCamera(cameraIdx) == 1)
            {
                this.WriteInfo("Open failed", 1);
                flag = false;
            }
            else
            {
                // 0xea60 is 60000, which is presumably a 60 s timeout if the unit is milliseconds.
                this.UsingCamera.ELSetTimeOut(0xea60);
                this.maxImageSize.Width = this.UsingCamera.CameraInfo.MaxWidth;
                this.maxImageSize.Height = this.UsingCamera.CameraInfo.MaxHeight;
                this.trbContrast.Minimum = (int)this.UsingCamera.CameraInfo.MinCtrs;
                this.trbContrast.Maximum = (int)this.UsingCamera.CameraInfo.MaxCtrs;
                this.trabGamma.Minimum = (int)this.UsingCamera.CameraInfo.MinGam;
                this.trabGamma.Maximum = (int)this.UsingCamera.CameraInfo.MaxGam;
                this.trbexposure.Minimum = 2;
                this.trbexposure.Maximum = 50;
                this.subsampleXBox.Enabled = this.UsingCamera.CameraInfo.bXsubsample;
                this.subsampleYBox.Enabled = this.UsingCamera.CameraInfo.bYsubsample;
                flag = this.UpdateFromGUI();
            }
            return flag;
        }

        private void RefreshCameraParametersOnUI()
        {
            this.WriteInfo("Update data", 0);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool UpdateTempFromUI()
        {
            bool flag = true;
            return flag;
        }

        /// <summary>
        /// Pushes frame format, exposure, gain, gamma, contrast, brightness and temperature to the
        /// camera in this order. Every step always runs, because each call comes before the check
        /// on flag. The result is true if any single step reported true, and UpdateTempFromUI
        /// always returns true, so the overall result is always true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool UpdateFromGUI()
        {
            bool flag = false;
            flag = this.UpdateFrameFormatFromUI();
            int num = 0;
            if (!this.UpdateExposureFromUI() && !flag)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            flag = num != 0;
            int num2 = 0;
            if (!this.UpdateGainFromUI() && !flag)
            {
                num2 = 0;
            }
            else
            {
                num2 = 1;
            }
            flag = num2 != 0;
            int num3 = 0;
            if (!this.UpdateGammaFromUI() && !flag)
            {
                num3 = 0;
            }
            else
            {
                num3 = 1;
            }
            flag = num3 != 0;
            int num4 = 0;
            if (!this.UpdateContrastFromUI() && !flag)
            {
                num4 = 0;
            }
            else
            {
                num4 = 1;
            }
            flag = num4 != 0;
            int num5 = 0;
            if (!this.UpdateBrightnessFromUI() && !flag)
            {
                num5 = 0;
            }
            else
            {
                num5 = 1;
            }
            flag = num5 != 0;
            int num6 = 0;
            if (!this.UpdateTempFromUI() && !flag)
            {
                num6 = 0;
            }
            else
            {
                num6 = 1;
            }
            return (num6 != 0);
        }

        /// <summary>
        /// Messages are inserted at the top of the list, and red marks flag 1. The list is capped
        /// at 50 entries by dropping the oldest one at the bottom.
        /// </summary>
        public void WriteInfo(string message, int flag)
        {
            this.lbinfo.Items.Insert(0, message);
            if (flag == 1)
            {
                Color red = Color.Red;
                this.lbinfo.Items[0].ForeColor = red;
            }
            if (this.lbinfo.Items.Count > 50)
            {
                this.lbinfo.Items.RemoveAt(this.lbinfo.Items.Count - 1);
            }
        }

        private void btRefrash_Click(object sender, EventArgs e)
        {
            this.RefreshCameraParametersOnUI();
        }

        private void Snapshot()
        {
            if (!this.cbMorePhoto.Checked)
            {
                this.labTime.Visible = true;
            }
            this.btphoto.Enabled = false;
            this.btPhoto2.Enabled = false;
            this.tbCamera.Enabled = false;
            this.btUpdateppt.Enabled = false;
            this.CSnapshot.StartSnapshot(this.UsingCamera);
            // CheckTimeDog always returns true, so the timer, the time reset and the folder
            // creation always follow StartSnapshot.
            if (this.CheckTimeDog())
            {
                this.timerSnap.Enabled = true;
                this.TimeStamp = 0f;
                this.CreateDir(this.tbSavePath.Text);
            }
        }

        private void AddImgFont(Bitmap BMPSrc)
        {
            string s;
            Graphics target = null;
            s = null;

            if (cbFontSize.Checked)
            {
                try
                {
                    target = Graphics.FromImage(BMPSrc);
                    s = "S/N " + tbModuleID.Text + " " + System.DateTime.Now.ToString();
                    Brush solidBrush = new SolidBrush(Color.White);
                    // The caption is drawn two font sizes above the bottom edge. A non-numeric
                    // font size throws, and the empty catch then skips the caption without any
                    // message.
                    target.DrawString(s, new Font("Verdana", int.Parse(tbFontSize.Text)), solidBrush, 10, BMPSrc.Height - int.Parse(tbFontSize.Text) * 2);
                }
                catch (Exception)
                {
                }
                return;
            }
        }

        /// <summary>
        /// Shows a finished capture, runs the enabled enhancement steps on it, and, unless
        /// cbPhotofront is checked, saves it under ELIMAGE\&lt;short date&gt;\Normal. The bitmap
        /// becomes owned by photoBox, and the previous image there is disposed first.
        /// </summary>
        private unsafe void GetSnapImg(byte* ImgBuff, Bitmap SrcPhoto)
        {
            bool stateOpt = true;
            SBitmapOpt temp = null;
            int num;
            string path = null;
            // The two flips stack. Rotate180FlipX followed by RotateNoneFlipX leaves a plain
            // vertical flip, so when both boxes are checked the image is only flipped top to
            // bottom.
            if (this.cbTop2Bot.Checked)
            {
                SrcPhoto.RotateFlip(RotateFlipType.Rotate180FlipX);
            }
            if (this.cbLeft2Right.Checked)
            {
                SrcPhoto.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            if (this.photoBox.Image != null)
            {
                this.photoBox.Image.Dispose();
            }
            this.photoBox.Image = SrcPhoto;
            // Clears the history before the new source node is linked in. After this,
            // listBitmapOpt holds only the fresh source image, with no per and no next.
            this.ClearBitmapOptItem(this.AutoOptimization.Checked);
            temp = new SBitmapOpt();
            temp.per = null;
            temp.next = null;
            temp.StateOpt = eBitmapOpt.SrcImg;
            temp.SrcPhoto = SrcPhoto;
            listBitmapOpt = temp;
            // The raw buffer pointer is kept on the node. The optimisation steps that follow may
            // read it, so it must belong to this same capture.
            temp.pPhotoBuff = ImgBuff;
            if (this.AutoOptimization.Checked)
            {
                this.MakePhotoOpt();
            }
            else
            {
                this.ClearPhotoOptRmdItem(true);
            }
            if (this.cbDistortion.Checked)
            {
                this.Distortion();
            }
            this.CutImg(0, false);
            if (this.cbUseHis.Checked)
            {
                this.HisConvert();
            }
            this.ResetImgPos(0, 0, 0f);
            this.OnPhotoOpen();
            this.timerTemp.Enabled = true;
            this.labTime.Text = "";
            // stateOpt is always true, so saving happens only when cbPhotofront is unchecked.
            if (this.cbPhotofront.Checked != stateOpt)
            {
                if (this.tbSavePath.Text.Substring(this.tbSavePath.Text.Length - 1) != @"\")
                {
                    this.tbSavePath.Text = this.tbSavePath.Text + @"\";
                }
                // This must build the same path as CreateDir, which is called when the capture
                // starts. Because the date is read again here, a capture that crosses midnight
                // saves into a folder for a date that CreateDir may not have created.
                path = (this.tbSavePath.Text + @"ELIMAGE\") + System.DateTime.Now.ToShortDateString();
                if (tbModuleID.Text != "")
                {
                    // DeleteImgName and OldSN are read later by button1_Click. That handler copies
                    // the image into class folders and deletes this Normal file, so both must be
                    // set on every save that uses a barcode.
                    DeleteImgName = path + @"\Normal\" + tbModuleID.Text + ".jpg";
                    if (!File.Exists(DeleteImgName))
                    {
                        SaveImage(DeleteImgName);
                        OldSN = tbModuleID.Text;
                        AddRecode(tbModuleID.Text);
                        WriteInfo(tbModuleID.Text + "Save succ", 0);
                        tbModuleID.Text = "";
                    }
                    else
                    {
                        // This finds the first free suffix. For example, if ABC.jpg and ABC(1).jpg
                        // already exist, the image is saved as ABC(2).jpg. The loop ends only when
                        // a name is free.
                        for (num = 1; true; num++)
                        {
                            DeleteImgName = path + @"\Normal\" + tbModuleID.Text + "(" + num + ").jpg";
                            if (!File.Exists(DeleteImgName))
                            {
                                SaveImage(DeleteImgName);
                                OldSN = tbModuleID.Text;
                                AddRecode(tbModuleID.Text + "(" + num + ")");
                                WriteInfo(tbModuleID.Text + "(" + num + ")" + "Save succ", 0);
                                tbModuleID.Text = "";
                                break;
                            }
                        }

                    }
                }
                else
                {
                    // With no barcode, the file is named by the long date plus hour, minute and
                    // second. Two saves within the same second get the same name. DeleteImgName,
                    // OldSN and the record are not updated in this branch.
                    string jpgTime = DateTime.Now.ToLongDateString() + " " + DateTime.Now.Hour + "点" + DateTime.Now.Minute + "分" + DateTime.Now.Second + "秒";
                    DeleteImgName = path + @"\Normal\" + jpgTime + ".jpg";
                    SaveImage(DeleteImgName);
                }
            }
        }

        private void ConnectCamera()
        {
            if (this.btconnect.Text == "Connect")
            {
                if (this.InitBasicCameraParams(this.SelectCameraIndex))
                {
                    if (this.CheckTimeDog())
                    {
                        // If the driver gives no exposure table, the values 1 to 50 are used
                        // instead. The trackbar maximum is set to Count-1 so that its value can
                        // index ExpTimeList directly.
                        this.ExpTimeList = this.UsingCamera.GetExpTimeArray();
                        if (this.ExpTimeList == null)
                        {
                            this.ExpTimeList = new List<string>();
                            for (int i = 1; i <= 50; i++)
                            {
                                int exptime = i;
                                this.ExpTimeList.Add(exptime.ToString());
                            }
                        }
                        this.cbImageList.Enabled = true;
                        this.btconnect.Text = "Disconnect";
                        this.cbCamera.Enabled = false;
                        this.btphoto.Enabled = true;
                        this.btUpdateppt.Enabled = true;
                        this.btPhoto2.Enabled = true;
                        this.Slstate.Text = "Connect";
                        this.timerTemp.Enabled = true;
                        this.widthBox.Enabled = true;
                        this.heightBox.Enabled = true;
                        this.tbCamera.Enabled = true;
                        this.tbRot.Enabled = true;
                        this.cbImageList.Enabled = true;
                        // Setting Maximum below the current Value makes the trackbar clamp its
                        // Value, which keeps the index on the next line in range.
                        this.trbexposure.Maximum = this.ExpTimeList.Count - 1;
                        this.exposureBox.Text = this.ExpTimeList[trbexposure.Value];
                    }
                }
            }
            else if (!(this.btconnect.Text != "Disconnect") && (this.UsingCamera.ELCloseCamera() == 0))
            {
                this.timerTemp.Enabled = false;
                this.btconnect.Text = "Connect";
                this.cbCamera.Enabled = true;
                this.btphoto.Enabled = false;
                this.btUpdateppt.Enabled = false;
                this.btPhoto2.Enabled = false;
                this.Slstate.Text = "Disconnect";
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

        private void ResetImgPos(int X, int Y, float fScale)
        {
            // The names are swapped: height holds the panel width and width holds the panel
            // height. Each is used against the matching photoBox dimension, so the image is
            // centred correctly.
            int height = this.splitContainer1.Panel2.Width;
            int width = this.splitContainer1.Panel2.Height;
            // Passing (0,0) centres the image. Any other values pan it by subtracting them from
            // the current position. fScale is not used.
            if ((X == 0) && (Y == 0))
            {
                this.photoBox.Top = (width / 2) - (this.photoBox.Height / 2);
                this.photoBox.Left = (height / 2) - (this.photoBox.Width / 2);
            }
            else
            {
                this.photoBox.Top -= Y;
                this.photoBox.Left -= X;
            }
            this.photoBox.Invalidate();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            this.UpdateFromGUI();
        }

        private void btphoto_Click(object sender, EventArgs e)
        {
            if ((this.tbModuleID.Text.Trim() == "") && (!this.cbPhotofront.Checked))
            {
                MessageBox.Show("Please, input barcode");
            }
            else
            {
                this.UpdateFromGUI();
                this.timerTemp.Enabled = false;
                this.btsucc.Enabled = false;
                this.btFail.Enabled = false;
                this.btResetGo.Enabled = false;
                this.Snapshot();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void btOpenDlg_Click(object sender, EventArgs e)
        {
            this.ofdstandard.ShowDialog();
        }

        private void tsbZoomBig_Click(object sender, EventArgs e)
        {
            this.photoBox.Width *= 2;
            this.photoBox.Height *= 2;
            this.ResetImgPos(0, 0, 0f);
        }

        private void tsbZoomSmall_Click(object sender, EventArgs e)
        {
            // Halving by integer division truncates. Repeated zooming out can reach a size of 0,
            // and zooming back in from 0 stays at 0.
            this.photoBox.Width /= 2;
            this.photoBox.Height /= 2;
            this.ResetImgPos(0, 0, 0f);
        }

        private void photoBox_SizeChanged(object sender, EventArgs e)
        {
            int height = this.photoBox.Height;
            this.toolStripStatusLabel4.Text = this.photoBox.Width.ToString() + "*" + height;
        }

        private void photoBox_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
        }

        private void photoBox_Resize(object sender, EventArgs e)
        {
        }

        private void tsbFullView_Click(object sender, EventArgs e)
        {
            ELImgView view = null;
            view = new ELImgView(this.photoBox.Image);
            view.ShowDialog();
        }

        private void cbCamera_SelectedValueChanged(object sender, EventArgs e)
        {
            this.SelectCameraIndex = this.cbCamera.SelectedIndex + 1;
        }

        private void widthBox_Leave(object sender, EventArgs e)
        {
            if (!this.CheckParamter(this.widthBox.Text, 0f, (float)this.maxImageSize.Width))
            {
                MessageBox.Show("input error ");
            }
        }

        private void heightBox_Leave(object sender, EventArgs e)
        {
            if (!this.CheckParamter(this.heightBox.Text, 0f, (float)this.maxImageSize.Height))
            {
                MessageBox.Show("input error ");
            }
        }

        private void subsampleXBox_Leave(object sender, EventArgs e)
        {
            if (!this.CheckParamter(this.subsampleXBox.Text, -10000f, 10000f))
            {
                MessageBox.Show("input error ");
            }
        }

        private void subsampleYBox_Leave(object sender, EventArgs e)
        {
            if (!this.CheckParamter(this.subsampleYBox.Text, -10000f, 10000f))
            {
                MessageBox.Show("input error ");
            }
        }

        private void exposureBox_Leave(object sender, EventArgs e)
        {
            if (!this.CheckParamter(this.exposureBox.Text, 0f, 100000f))
            {
                MessageBox.Show("input error ");
            }
        }

        private void gainBox_Leave(object sender, EventArgs e)
        {
            if (!this.CheckParamter(this.gainBox.Text, 0f, 10000f))
            {
                MessageBox.Show("input error ");
            }
        }

        private void tbContrast_Leave(object sender, EventArgs e)
        {
            if (!this.CheckParamter(this.tbContrast.Text, (float)this.UsingCamera.CameraInfo.MinCtrs, (float)this.UsingCamera.CameraInfo.MaxCtrs))
            {
                MessageBox.Show("input error ");
            }
        }

        private void tbGamma_Leave(object sender, EventArgs e)
        {
            if (!this.CheckParamter(this.tbGamma.Text, (float)this.UsingCamera.CameraInfo.MinGam, (float)this.UsingCamera.CameraInfo.MaxGam))
            {
                MessageBox.Show("input error ");
            }
        }

        private void xOffsetLabel_Click(object sender, EventArgs e)
        {
        }

        private void btSaveDlg_Click(object sender, EventArgs e)
        {
            if (this.ofdstandard.ShowDialog() == DialogResult.OK)
            {
                this.tbSavePath.Text = this.ofdstandard.SelectedPath;
                this.CreateDir(this.tbSavePath.Text);
                this.tsbPath.Text = this.tbSavePath.Text;
            }
        }

        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {
        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            if (this.openfDlg.ShowDialog() == DialogResult.OK)
            {
                this.OpenImgFile(this.openfDlg.FileName);
            }
        }

        private void OnPhotoOpen()
        {
            this.btReduction.Enabled = true;
            this.trbThreshold.Enabled = true;
            this.trbBrightness.Enabled = true;
            this.trbSharpk.Enabled = true;
            this.trbSharpgem.Enabled = true;
            this.btSharp.Enabled = true;
            this.btDenoise.Enabled = true;
        }

        private void tstbopen_Click(object sender, EventArgs e)
        {
            this.tsbOpen_Click(sender, e);
        }

        private void tstbsave_Click(object sender, EventArgs e)
        {
            this.tsbSave_Click(sender, e);
        }

        /// <summary>
        /// This timer polls the capture every tick and adds 0.5 s to the displayed time, so the
        /// label assumes a 500 ms interval. IsSnapOK returning 0 means done and -1 means failed.
        /// Any other value keeps polling.
        /// </summary>
        private unsafe void timerSnap_Tick(object sender, EventArgs e)
        {
            SBitmapOpt strcBmp = null;
            this.TimeStamp = (float)(this.TimeStamp + 0.5);
            float elapsed = this.TimeStamp;
            this.labTime.Text = "Shoot time(s)：" + elapsed.ToString(".0");
            int num = this.CSnapshot.IsSnapOK();
            if (num == 0)
            {
                this.timerSnap.Enabled = false;
                this.tbModuleID.Enabled = true;
                strcBmp = this.CSnapshot.GetImgBuff();
                if (strcBmp != null)
                {
                    this.GetSnapImg(strcBmp.pPhotoBuff, strcBmp.SrcPhoto);
                }
                else
                {
                    this.WriteInfo("Shoot failed", 1);
                }
                this.btphoto.Enabled = true;
                this.btPhoto2.Enabled = true;
                this.tbCamera.Enabled = true;
                this.btUpdateppt.Enabled = true;
                if (!this.cbAutoOut.Checked)
                {
                    this.btsucc.Enabled = true;
                    this.btFail.Enabled = true;
                    // In manual mode the reset line is lowered only after a successful shot. The
                    // failure branch does not call SetResetDown.
                    this.PLCCtl.SetResetDown();
                    this.btResetGo.Enabled = true;
                }
                else
                {
                    // In auto-out mode the module is passed straight away. btFail stays enabled so
                    // the operator can still reject it afterwards.
                    this.btsucc_Click(sender, e);
                    this.btFail.Enabled = true;
                }
                this.labTime.Visible = false;
                // In continuous mode the next capture is chained only after this one has finished,
                // so captures never overlap.
                if (this.cbMorePhoto.Checked)
                {
                    this.Snapshot();
                }
            }
            else if (num == -1)
            {
                this.timerSnap.Enabled = false;
                this.tbModuleID.Enabled = true;
                this.btphoto.Enabled = true;
                this.btPhoto2.Enabled = true;
                this.tbCamera.Enabled = true;
                this.btUpdateppt.Enabled = true;
                if (!this.cbAutoOut.Checked)
                {
                    this.btsucc.Enabled = true;
                    this.btFail.Enabled = true;
                    this.btResetGo.Enabled = true;
                }
                else
                {
                    this.btsucc_Click(sender, e);
                    this.btFail.Enabled = true;
                }
                this.WriteInfo("Shoot failed", 1);
                this.labTime.Visible = false;
                if (this.cbMorePhoto.Checked)
                {
                    this.Snapshot();
                }
            }
        }

        private void btPhoto2_Click(object sender, EventArgs e)
        {
            this.Snapshot();
        }

        /// <summary>
        /// Walks the recorded enhancement steps from the oldest to the newest and reapplies them to
        /// the new capture. The false argument stops each step from recording itself again, so the
        /// history does not grow.
        /// </summary>
        private int MakePhotoOpt()
        {
            SPhotoOptRmd item;
            if (listPhotoOptRmd == null)
            {
                return 0;
            }
            item = listPhotoOptRmd;
            while (item.per != null)
            {
                item = item.per;
            }
            while (item != null)
            {
                switch (item.StateOpt)
                {
                    case eBitmapOpt.AdjustBrightness:
                        this.BrightnessCal(item.Value, false);
                        break;

                    case eBitmapOpt.AdjustGray:
                        this.GrayCal(item.Value, false);
                        break;

                    case eBitmapOpt.AdjustSharp:
                        this.SharpCal(item.Value, false);
                        break;

                    case eBitmapOpt.AdjustDeNoise:
                        this.DeNoiseCal(false);
                        break;

                    case eBitmapOpt.AdjustContrast:
                        this.ContrastCal(false);
                        break;
                }
                item = item.next;
            }
            return 0;
        }

        private string GetBitmapOptState(eBitmapOpt State, int Value)
        {
            string str = null;
            eBitmapOpt opt = State;
            switch (opt)
            {
                case eBitmapOpt.SrcImg:
                    return "原始图像";

                case eBitmapOpt.AdjustBrightness:
                    {
                        int num = Value;
                        return ("亮度(" + num.ToString() + ")");
                    }
                case eBitmapOpt.AdjustGray:
                    {
                        int num2 = Value;
                        return ("阀值滤波(" + num2.ToString() + ")");
                    }
                case eBitmapOpt.AdjustSharp:
                    {
                        int num3 = Value;
                        return ("锐化(" + num3.ToString() + ")");
                    }
                case eBitmapOpt.AdjustDeNoise:
                    return "去噪";

                case eBitmapOpt.AdjustContrast:
                    return "对比度拉伸";
            }
            return str;
        }

        private void trbBrightness_Scroll(object sender, EventArgs e)
        {
        }

        private void trbBrightness_ValueChanged(object sender, EventArgs e)
        {
            this.bBrightnessChangeFlag = true;
            int value = this.trbBrightness.Value;
            this.lbBrightness.Text = value.ToString();
        }

        private void btSharp_Click(object sender, EventArgs e)
        {
            this.btSharp.Enabled = false;
            this.ContrastCal(true);
            this.btSharp.Enabled = true;
        }

        private void trbSharpgem_ValueChanged(object sender, EventArgs e)
        {
            this.bSharpChangeFlag = true;
            int value = this.trbSharpgem.Value;
            this.lbSharpgem.Text = value.ToString();
        }

        private void trbSharpk_ValueChanged(object sender, EventArgs e)
        {
            this.bSharpChangeFlag = true;
            int value = this.trbSharpk.Value;
            this.lbSharpk.Text = value.ToString();
        }

        private void trbThreshold_ValueChanged(object sender, EventArgs e)
        {
            int value = this.trbThreshold.Value;
            this.lbThreshold.Text = value.ToString();
            this.bGrayChangeFlag = true;
        }

        private void trbBrightness_MouseUp(object sender, MouseEventArgs e)
        {
            bool flag = true;
            if (this.bBrightnessChangeFlag == flag)
            {
                this.trbBrightness.Enabled = false;
                this.BrightnessCal(this.trbBrightness.Value, true);
                this.trbBrightness.Enabled = true;
            }
        }

        private void trbSharpk_MouseUp(object sender, MouseEventArgs e)
        {
            bool flag = true;
            if (this.bSharpChangeFlag == flag)
            {
                this.trbSharpk.Enabled = false;
                // Both sharpening trackbars are packed into one value as k*10 + gem. For example,
                // k=3 and gem=7 gives 37, so gem is expected to stay between 0 and 9.
                int num = (this.trbSharpk.Value * 10) + this.trbSharpgem.Value;
                this.SharpCal(num, true);
                this.trbSharpk.Enabled = true;
            }
        }

        private void trbSharpgem_MouseUp(object sender, MouseEventArgs e)
        {
            bool flag = true;
            if (this.bSharpChangeFlag == flag)
            {
                this.trbSharpgem.Enabled = false;
                int num = (this.trbSharpk.Value * 10) + this.trbSharpgem.Value;
                this.SharpCal(num, true);
                this.trbSharpgem.Enabled = true;
            }
        }

        private void trbThreshold_MouseUp(object sender, MouseEventArgs e)
        {
            bool flag = true;
            if (this.bGrayChangeFlag == flag)
            {
                this.trbThreshold.Enabled = false;
                this.GrayCal(this.trbThreshold.Value, true);
                this.trbThreshold.Enabled = true;
            }
        }

        private void btReduction_Click(object sender, EventArgs e)
        {
            // Undo shows the previous node's bitmap and then drops the newest node. The source
            // node has no per, so it can never be undone.
            if (this.listBitmapOpt.per != null)
            {
                this.photoBox.Image = this.listBitmapOpt.per.SrcPhoto;
                this.DeleteLastBitmapOptItem(false);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string str;
            int num;
            string str2 = null;
            str = null;
            this.btBadImgSave.Enabled = false;
            if (this.photoBox.Image == null)
            {
                this.btBadImgSave.Enabled = true;
                for (num = 0; num < this.lvClassify.Items.Count; num++)
                {
                    if (this.lvClassify.Items[num].Checked)
                    {
                        this.lvClassify.Items[num].Checked = false;
                    }
                }
            }
            else
            {
                if (this.tbSavePath.Text.Substring(this.tbSavePath.Text.Length - 1) != @"\")
                {
                    this.tbSavePath.Text = this.tbSavePath.Text + @"\";
                }
                str2 = (this.tbSavePath.Text + @"ELIMAGE\") + System.DateTime.Now.ToShortDateString();
                str = "";
                for (num = 0; num < this.lvClassify.Items.Count; num++)
                {
                    if (this.lvClassify.Items[num].Checked)
                    {
                        // The "(n)" suffix is copied from the Normal file name, so the classified
                        // copy keeps the same name. For example, ...\Normal\ABC(2).jpg is saved as
                        // <class>\ABC(2).jpg. If the name has no "(", str stays empty. The index >
                        // 0 test can also pick up a "(" that appears earlier in the path.
                        int index = DeleteImgName.IndexOf("(");
                        int num3 = DeleteImgName.IndexOf(")");
                        if (index > 0)
                        {
                            str = DeleteImgName.Substring(index, ((num3 - index) + 1));
                        }
                        this.SaveImage(((str2 + @"\" + this.lvClassify.Items[num].Text) + @"\" + this.OldSN + str) + ".jpg");
                        this.lvClassify.Items[num].Checked = false;
                        WriteInfo("Image" + this.OldSN + str + ".jpg save to：" + this.lvClassify.Items[num].Text, 0);
                    }
                }
                // The Normal copy is removed only after every checked class has been saved, so a
                // module that was classified as defective is left only in its class folders.
                if (File.Exists(DeleteImgName))
                {
                    File.Delete(DeleteImgName);
                }
                if (this.cbAutoMode.Checked)
                {
                    this.btFail_Click(sender, e);
                }
                this.btBadImgSave.Enabled = true;
            }
        }

        private void photoBox_MouseUp(object sender, MouseEventArgs e)
        {
            this.bSelectBmp = false;
            if (this.bCtlDown)
            {
                this.SelectBmpGraphics = this.photoBox.CreateGraphics();
                this.SelectBmpGraphics.DrawRectangle(this.SelectBmpPen, (Rectangle)this.SelectBmpSRect);
                this.SelectBmpGraphics = null;
            }
        }

        private void photoBox_DoubleClick(object sender, EventArgs e)
        {
        }

        private void photboxR_DoubleClick(object sender, EventArgs e)
        {
            this.photboxR.Image = null;
            this.photboxR.Top = 0;
            this.photboxR.Left = 0;
            this.photboxR.Height = 0;
            this.photboxR.Width = 0;
        }

        private void tstbcrack_Click(object sender, EventArgs e)
        {
        }

        private void btUpdateppt_Click(object sender, EventArgs e)
        {
            this.UpdateFromGUI();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            this.SaveConfig();
        }

        private void photoBox_MouseEnter(object sender, EventArgs e)
        {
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
            this.bCtlDown = false;
        }

        private void btDenoise_Click(object sender, EventArgs e)
        {
            this.btDenoise.Enabled = false;
            this.DeNoiseCal(true);
            this.btDenoise.Enabled = true;
        }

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

        private void btsucc_Click(object sender, EventArgs e)
        {
            this.btsucc.Enabled = false;
            this.btFail.Enabled = false;
            this.btResetGo.Enabled = false;
            // A return of 0 from SetResultOK counts as failure. Only the pass button is
            // re-enabled, so the operator can retry. timerAutoPhoto keeps running until the
            // controller accepts the result.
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
