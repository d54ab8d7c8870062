/*
 * Connects the form's controls to the camera, the PLC controller (PLCCtl), the imaging settings on
 * ElApi and the image views. On a timer, the form polls PLCCtl for an arrival signal and takes a
 * photo through btphoto_Click when it sees one. The result and reset buttons send PLC commands and
 * switch between entering a module ID and automatic polling. Slider handlers copy values into
 * their text boxes. The white and black levels reach ElApi only on mouse up, followed by
 * HisConvert. Login state decides which settings controls are enabled, and Dispose shuts down the
 * live view, the form, PLCCtl and FileOpt in that order.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ELTEST
{
    public partial class Form1 : Form
    {
        private void btFail_Click(object sender, EventArgs e)
        {
            // All three result buttons are disabled first, and only btFail is enabled again, and
            // only when SetResultNG returns 0.
            btsucc.Enabled = false;
            btFail.Enabled = false;
            btResetGo.Enabled = false;

            // A return of 0 counts as failure. Any other value stops arrival polling and hands
            // input back to the module ID box with its text selected, ready to be overwritten.
            if (PLCCtl.SetResultNG() == 0)
            {
                WriteInfo("Line out failed", 1);
                btFail.Enabled = true;
            }
            else
            {
                timerAutoPhoto.Enabled = false;

                tbModuleID.Enabled = true;
                tbModuleID.Focus();
                tbModuleID.SelectAll();
            }
        }

        private void timerAutoPhoto_Tick(object sender, EventArgs e)
        {
            // The timer is switched off before polling, so ticks cannot pile up during the PLC
            // read or the photo handler. It is restarted only when no arrival is seen. After an
            // arrival it stays off until other code enables it again, as btResetGo_Click does.
            timerAutoPhoto.Enabled = false;
            if (PLCCtl.GetArrivalSignal() == 1)
            {
                btphoto_Click(sender, e);
            }
            else
            {
                timerAutoPhoto.Enabled = true;
            }
        }

        private void tbModuleID_TextChanged(object sender, EventArgs e)
        {
        }

        private void trabGamma_Scroll(object sender, EventArgs e)
        {
        }

        private void btconnect_Click_1(object sender, EventArgs e)
        {
            ConnectCamera();
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            FindCamera();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // UsingCamera is skipped when null. Otherwise cooling is closed before the camera
            // itself.
            if (UsingCamera != null)
            {
                UsingCamera.ELCloseCool();
                UsingCamera.ELCloseCamera();
            }
            // Snapshot processing is stopped before the application exits.
            CSnapshot.Stop();
            Application.Exit();
        }

        private void btMinSt_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void trbContrast_ValueChanged(object sender, EventArgs e)
        {
            tbContrast.Text = trbContrast.Value.ToString();
        }

        private void trbexposure_ValueChanged(object sender, EventArgs e)
        {
            if (ExpTimeList != null)
            {
                // The slider value indexes ExpTimeList directly, so the slider's range has to stay
                // within the list's bounds.
                exposureBox.Text = ExpTimeList[trbexposure.Value];
            }
        }

        private void trabGamma_ValueChanged(object sender, EventArgs e)
        {
            tbGamma.Text = trabGamma.Value.ToString();
        }

        private void trbGain_ValueChanged(object sender, EventArgs e)
        {
            float i;
            // The slider works in tenths: a value of 25 shows "2.5" and sets ElApi.Gain to 2.5.
            // The gain is written on every change, not only on release.
            i = (float)(trbGain.Value / 10d);
            gainBox.Text = i.ToString();
            ElApi.Gain = (float)(trbGain.Value / 10d);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 3)
            {
                splitContainer1.SplitterDistance = 300;
            }
            else
            {
                splitContainer1.SplitterDistance = 300;
            }
            // Input focus returns to the module ID box whichever tab is chosen.
            tbModuleID.Focus();
        }

        private void PhotoAnalysis_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Letter and digit keys have the character's own code; other keys add nothing.
            if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.Z)
                tbModuleID.Text += (char)e.KeyCode;
        }

        private void PhotoAnalysis_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps at most ten names with the newest on top. A name already in the list is ignored
        /// and not moved up. Adding an eleventh name removes index 10, the oldest.
        /// </summary>
        private void AddRecord(string record)
        {
            if (!listBoxOldImg.Items.Contains(record))
            {
                listBoxOldImg.Items.Insert(0, record);
                if (listBoxOldImg.Items.Count > 10)
                {
                    listBoxOldImg.Items.RemoveAt(10);
                }
            }
        }

        private void SetMaxPhoto()
        {
            // The photo box is pinned to the panel's corner and sized to fill it. The handler
            // below calls this on every panel resize.
            photoBox.Top = 0;
            photoBox.Left = 0;
            photoBox.Size = splitContainer1.Panel2.Size;
        }

        private void splitContainer1_Panel2_SizeChanged(object sender, EventArgs e)
        {
            SetMaxPhoto();
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void cbImageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UsingCamera == null)
            {
                return;
            }
            // Only the texts "1" and "2" choose a parameter set; any other text leaves the boxes
            // unchanged. Values are shown with one decimal, so 2 becomes "2.0".
            if (cbImageList.Text == "1")
            {
                subsampleXBox.Text = UsingCamera.Xsub.ToString("0.0");
                subsampleYBox.Text = UsingCamera.Ysub.ToString("0.0");
                tbRot.Text = UsingCamera.Rotate.ToString("0.0");
            }
            if (cbImageList.Text == "2")
            {
                subsampleXBox.Text = UsingCamera.Xsub2.ToString("0.0");
                subsampleYBox.Text = UsingCamera.Ysub2.ToString("0.0");
                tbRot.Text = UsingCamera.Rotate2.ToString("0.0");
            }
        }

        private void cbImagePos_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btResetGo_Click(object sender, EventArgs e)
        {
            // Acts only while the button reads "Redo". It locks the ID box, restores the previous
            // serial from OldSN and restarts arrival polling only when SetResetGo returns 1.
            if (btResetGo.Text == "Redo")
            {
                tbModuleID.Enabled = false;
                tbModuleID.Text = OldSN;
                btResetGo.Enabled = false;
                if (PLCCtl.SetResetGo() == 1) { timerAutoPhoto.Enabled = true; }
            }
        }

        private void trbWhite_ValueChanged(object sender, EventArgs e)
        {
            lbtrbwhite.Text = trbWhite.Value.ToString();
        }

        private void trbBlack_ValueChanged(object sender, EventArgs e)
        {
            lbtrbblack.Text = trbBlack.Value.ToString();
        }

        private void trbWhite_MouseUp(object sender, MouseEventArgs e)
        {
            // The level is written to ElApi only on mouse up. The ValueChanged handler above only
            // updates the label, so dragging does not rerun HisConvert. The slider is disabled
            // until the conversion returns.
            trbWhite.Enabled = false;
            ElApi.WhiteLevel = trbWhite.Value;
            HisConvert();
            trbWhite.Enabled = true;
        }

        private void trbBlack_MouseUp(object sender, MouseEventArgs e)
        {
            // Same pattern as the white level: write BlackLevel, run HisConvert, enable the slider
            // again.
            trbBlack.Enabled = false;
            ElApi.BlackLevel = trbBlack.Value;
            HisConvert();
            trbBlack.Enabled = true;
        }

        private void buttonBig_Click(object sender, EventArgs e)
        {
            int i;
            // Zoom factor is an integer: white 200 and black 70 give 260/130 = 2. A gap over 260
            // gives 0 and collapses the picture; equal levels leave it as it is.
            if (trbWhite.Value == trbBlack.Value)
                return;
            // Continuing the example, the factor 2 gives a 380 by 520 picture, shifted 140 pixels
            // left so the black level sits at the panel's left edge. The picture is then
            // bottom-aligned in panelHis.
            i = 260 / (trbWhite.Value - trbBlack.Value);
            pbHisImg.Height = (i * 190);
            pbHisImg.Width = (i * 260);
            pbHisImg.Left = (-trbBlack.Value * i * 260 / 260);
            pbHisImg.Top = panelHis.Height - pbHisImg.Height;
        }

        private void buttonSml_Click(object sender, EventArgs e)
        {
            // Restores the unzoomed 260 by 190 size at the origin, the same base size that
            // buttonBig multiplies.
            pbHisImg.Height = 190;
            pbHisImg.Width = 260;
            pbHisImg.Left = 0;
            pbHisImg.Top = 0;
        }

        private void PhotoAnalysis_Click(object sender, EventArgs e)
        {
        }

        private void rblow_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbhigh_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void lvClassify_DoubleClick(object sender, EventArgs e)
        {
            // A double click forwards to button1_Click only while at least one class is checked.
            if (lvClassify.CheckedItems.Count > 0)
            {
                button1_Click(sender, e);
            }
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string path;
            if (listView1.SelectedItems.Count <= 0)
            {
                return;
            }
            // The second sub-item holds the image's full file path.
            path = listView1.SelectedItems[0].SubItems[1].Text;
            OpenImgFile(path);
        }

        private void btImgSearch_Click(object sender, EventArgs e)
        {
            if (ofdstandard.ShowDialog() == DialogResult.OK)
            {
                tbImgCountPath.Text = ofdstandard.SelectedPath;
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string path;
            if (listView1.SelectedItems.Count <= 0)
            {
                return;
            }
            // Opens Explorer on the folder that contains the selected file. The quotes keep a path
            // with spaces as one argument.
            path = Path.GetDirectoryName(listView1.SelectedItems[0].SubItems[1].Text);

            Process.Start("explorer.exe", "\"" + path + "\"");
        }

        private void tbModuleID_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry or on a click lets a newly typed or scanned ID replace the
            // old one.
            tbModuleID.SelectAll();
        }

        private void tbModuleID_MouseDown(object sender, MouseEventArgs e)
        {
            tbModuleID.SelectAll();
        }

        /// <summary>
        /// Looks for the image by the selected name, first in the Normal folder, then in each
        /// defect class folder in list order; the first existing file wins. With cbTimeSave the
        /// folder of today's date is used, so images from earlier days are not found after midnight.
        /// </summary>
        private void listBoxOldImg_DoubleClick(object sender, EventArgs e)
        {
            string path2, temppath;
            int i;
            string datepath = null;

            // Nothing happens when no history entry is selected.
            if (listBoxOldImg.SelectedIndex < 0)
                return;

            DateTime now = System.DateTime.Now;
            // The same folder GetSnapImg saves to; the save path already ends with a backslash
            // there. The date folder uses the current culture's short date format.
            datepath = tbSavePath.Text + (cbTimeSave.Checked ? now.ToShortDateString() : "");

            path2 = datepath + @"\Normal\" + listBoxOldImg.SelectedItem + ".jpg";
            if (File.Exists(path2))
            {
                // Read through memory, so the file is not kept open; the image shown before is
                // disposed.
                Bitmap img = new Bitmap(new MemoryStream(File.ReadAllBytes(path2)));
                pictureBoxold.Image?.Dispose();
                pictureBoxold.Image = img;
            }
            else
            {
                // If no class folder holds the file either, the picture shown before stays in
                // place.
                for (i = 0; i < lvClassify.Items.Count; i++)
                {
                    temppath = datepath + @"\" + lvClassify.Items[i].Text + @"\" + listBoxOldImg.SelectedItem + ".jpg";
                    if (File.Exists(temppath))
                    {
                        Bitmap img = new Bitmap(new MemoryStream(File.ReadAllBytes(temppath)));
                        pictureBoxold.Image?.Dispose();
                        pictureBoxold.Image = img;
                        break;
                    }
                }
            }
        }

        private void pictureBoxold_DoubleClick(object sender, EventArgs e)
        {
            // The viewer is shown modally and disposed once it closes.
            ELImgView view = new ELImgView(pictureBoxold.Image);
            view.ShowDialog();
            view.Dispose();
        }

        private void frameFormatGrpBox_Enter(object sender, EventArgs e)
        {
        }

        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            tbModuleID.Focus();
        }

        private void cmphoto_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void btSetColor_Click(object sender, EventArgs e)
        {
        }

        private void lvClassify_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// A right click on a class opens a colour picker. The chosen colour is applied unless the
        /// dialog is cancelled.
        /// </summary>
        private void lvClassify_MouseUp(object sender, MouseEventArgs e)
        {
            int i;
            // The item comes from the current selection, not from the mouse position, and a click
            // with nothing selected does nothing.
            if (lvClassify.SelectedItems.Count <= 0)
                return;

            i = lvClassify.SelectedItems[0].Index;

            // Only the right button opens the picker; a left click does nothing here.
            if (e.Button == MouseButtons.Right)
            {
                using (ColorDialog cd = new ColorDialog())
                {
                    if (cd.ShowDialog() != DialogResult.OK)
                        return;
                    lvClassify.Items[i].BackColor = cd.Color;
                }
            }
        }

        /// <summary>
        /// Redraws the shown image as 32bpp RGB when it has any other format; the new image takes
        /// the newest place in the history, which disposes the old one.
        /// </summary>
        private void 坏片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Image Source, Target;
            Graphics gs;
            Rectangle rect;

            // An image that is already 32bpp RGB is left as it is.
            if (photoBox.Image.PixelFormat != PixelFormat.Format32bppRgb)
            {
                Source = photoBox.Image;

                Target = new Bitmap(Source.Width, Source.Height, PixelFormat.Format32bppRgb);

                // The Graphics object is disposed before the new bitmap is handed to the history.
                gs = Graphics.FromImage(Target);

                rect = new Rectangle(0, 0, Source.Width, Source.Height);

                gs.DrawImage(Source, rect);
                gs.Dispose();

                ReplaceBitmapOptItem((Bitmap)Target);
            }
        }

        /// <summary>
        /// Converts one row to 8-bit grey. The source bytes are read in the blue, green, red order
        /// GDI+ uses for 24 and 32 bit pixels, with weights 28, 151 and 77. These add up to 256, so
        /// the shift by 8 divides by 256: white (255,255,255) gives 65280 &gt;&gt; 8 = 255. The
        /// source pointer steps by whole bytes per pixel: 3 for 24 bit, 4 for 32 bit. The
        /// destination gets one byte per pixel.
        /// </summary>
        private unsafe void ConvertGrayScanLine(byte* srcLine, byte* dstLine, int width, int srcPixBit, int dstPixBit)
        {
            int srcStep = srcPixBit / 8;
            for (int i = 0; i < width; i++)
            {
                *dstLine = (byte)((28 * srcLine[0] + 151 * srcLine[1] + 77 * srcLine[2]) >> 8);
                srcLine += srcStep;
                dstLine++;
            }
        }

        /// <summary>
        /// Returns the bits per pixel of a format, so 24bpp RGB gives 24. Formats not listed give
        /// 0.
        /// </summary>
        private int GetPixelSize(PixelFormat format)
        {
            int pixSize;
            switch (format)
            {
                case PixelFormat.Format16bppRgb555:
                    pixSize = 16;
                    break;
                case PixelFormat.Format16bppRgb565:
                    pixSize = 16;
                    break;
                case PixelFormat.Format24bppRgb:
                    pixSize = 24;
                    break;
                case PixelFormat.Format32bppRgb:
                    pixSize = 32;
                    break;
                case PixelFormat.Format1bppIndexed:
                    pixSize = 1;
                    break;
                case PixelFormat.Format4bppIndexed:
                    pixSize = 4;
                    break;
                case PixelFormat.Format8bppIndexed:
                    pixSize = 8;
                    break;
                case PixelFormat.Format16bppArgb1555:
                    pixSize = 16;
                    break;
                case PixelFormat.Format32bppPArgb:
                    pixSize = 32;
                    break;
                case PixelFormat.Format16bppGrayScale:
                    pixSize = 16;
                    break;
                case PixelFormat.Format48bppRgb:
                    pixSize = 48;
                    break;
                case PixelFormat.Format64bppPArgb:
                    pixSize = 64;
                    break;
                case PixelFormat.Canonical:
                    pixSize = 32;
                    break;
                case PixelFormat.Format32bppArgb:
                    pixSize = 32;
                    break;
                case PixelFormat.Format64bppArgb:
                    pixSize = 64;
                    break;
                default:
                    pixSize = 0;
                    break;
            }
            return pixSize;
        }

        private void btResetall_Click(object sender, EventArgs e)
        {
            // Returns the form to manual ID entry. The ID is cleared, the result and redo buttons
            // are disabled and arrival polling stops.
            tbModuleID.Enabled = true;
            tbModuleID.Focus();
            tbModuleID.Text = "";
            btsucc.Enabled = false;
            btFail.Enabled = false;
            btResetGo.Enabled = false;

            timerAutoPhoto.Enabled = false;
        }

        private void cbAutoMode_CheckedChanged(object sender, EventArgs e)
        {
            // Auto mode clears and locks the serial-number-photo and front-photo options. Leaving
            // auto mode unlocks them but does not check them again.
            if (cbAutoMode.Checked)
            {
                cbSNPhoto.Checked = false;
                cbSNPhoto.Enabled = false;
                cbPhotofront.Checked = false;
                cbPhotofront.Enabled = false;
            }
            else
            {
                cbSNPhoto.Enabled = true;
                cbPhotofront.Enabled = true;
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // The buttons below send single PLC commands directly and ignore the returned value.
            PLCCtl.SetWaitGo();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            PLCCtl.SetResetDown();
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            PLCCtl.SetResultOK();
        }

        private void button5_Click(object sender, EventArgs e)
        {
           PLCCtl.SetResultNG();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // A message appears only when the arrival signal reads 1; otherwise nothing is shown.
            if (PLCCtl.GetArrivalSignal() == 1)
            {
                MessageBox.Show("收到到位信号");
            }
        }

        private void btBDistortion_Click(object sender, EventArgs e)
        {
            Distortion();
        }

        private void tsbLogin_Click(object sender, EventArgs e)
        {
            // When logged in, the button logs out. Otherwise it shows the Login dialog modally.
            // The controls below are then enabled or disabled from ElApi.LoggedIn as it stands
            // afterwards, not from the dialog's result.
            if (!ElApi.LoggedIn)
            {
                using (Login Dialog = new Login()) { Dialog.ShowDialog(); }
            }
            else
            {
                ElApi.LoggedIn = false;
            }

            if (!ElApi.LoggedIn)
            {
                trbWhite.Enabled = false;
                trbBlack.Enabled = false;
                trbexposure.Enabled = false;
                trabGamma.Enabled = false;
                cbFSpeed.Enabled = false;
                cbAutoMode.Enabled = false;                
                cbSNPhoto.Enabled = false;
                cbPhotofront.Enabled = false;
                cbUseHis.Enabled = false;
                cbFontSize.Enabled = false;
                tbFontSize.Enabled = false;
                trbGain.Enabled = false;
                cbDistortion.Enabled = false;
                textBox1.Enabled = false;
                textBox2.Enabled = false;
                btBDistortion.Enabled = false;
            }
            else
            {
                trbWhite.Enabled = true;
                trbBlack.Enabled = true;
                trbexposure.Enabled = true;
                trabGamma.Enabled = true;
                cbFSpeed.Enabled = true;
                cbAutoMode.Enabled = true;                
                cbSNPhoto.Enabled = true;
                cbPhotofront.Enabled = true;
                cbUseHis.Enabled = true;
                cbFontSize.Enabled = true;
                tbFontSize.Enabled = true;
                trbGain.Enabled = true;
                cbDistortion.Enabled = true;
                textBox1.Enabled = true;
                textBox2.Enabled = true;
                btBDistortion.Enabled = true;
            }
        }

        private void 取消剪切ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the UsecutRect flag and nothing else.
            UsecutRect = false;
        }

        private void SaveImage(string Path)
        {
            // The parameter Path hides System.IO.Path inside this method.
            Bitmap tempimg, ntempimg;

            tempimg = (Bitmap)photoBox.Image;
            RectangleF rect = new RectangleF(0, 0, tempimg.Width, tempimg.Height);
            // The clone is 24bpp and separate from the shown image, so AddImgFont draws only on
            // the copy that gets saved.
            ntempimg = tempimg.Clone(rect, PixelFormat.Format24bppRgb);

            AddImgFont(ntempimg);

            // The copy is disposed even when creating or writing the file throws, and the
            // exception still propagates to the caller.
            try
            {
                using (Stream file = File.Create(Path)) ntempimg.Save(file, ImageFormat.Jpeg);
            }
            finally
            {
                ntempimg?.Dispose();
            }
        }

        /// <summary>
        /// The nested try/finally blocks keep each later step running even if an earlier one
        /// throws. CancelLive runs first, then the form's own disposal, then PLCCtl and FileOpt.
        /// Without disposing, only the base class is called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    CancelLive();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            PLCCtl?.Dispose();
                        }
                        finally
                        {
                            FileOpt?.Dispose();
                        }
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }

        }
    }
}
