/*
 * Keeps an undo history of bitmap versions for the form's photo and applies pixel filters, a
 * histogram view, lens-distortion correction and cropping to the newest version. Each filter reads
 * the current entry's bitmap as a 32bppArgb byte array, builds new pixels and hands them to
 * AddBitmapOptItem, which links a new entry, shows it in photoBox and lists it in lbPhotoOpt.
 * Distortion and cropping instead swap the current bitmap through ReplaceBitmapOptItem. A second
 * linked list records filter steps and their values so they can be replayed on later shots. A
 * Ctrl-drag on photoBox gives the rectangle that CutImg maps to image pixels and remembers as
 * cutRect.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ELTEST
{
    public partial class Form1
    {
        // Where the Ctrl-drag selection on photoBox started.
        Point SelectBmpStart;

        #region 图像历史
        //新图像前清空历史; bKeepRmd = false 同时清空记录的步骤
        private void ClearBitmapOptItem(bool bKeepRmd)
        {
            // Walks from the newest entry back through per and disposes every stored bitmap, so no
            // image from the old history stays alive.
            for (SBitmapOpt _Item = listBitmapOpt; _Item != null; _Item = _Item.per)
            {
                _Item.SrcPhoto?.Dispose();
            }
            listBitmapOpt = null;
            if (!bKeepRmd)
            {
                ClearPhotoOptRmdItem(true);
            }
            lbPhotoOpt.Items.Clear();
            lbPhotoOpt.Items.Add(GetBitmapOptState(eBitmapOpt.BITMAPOPT_ORIGIN, 0));
        }
        //bAll = true 清空全部记录, false 只删除最后一步
        private void ClearPhotoOptRmdItem(bool bAll)
        {
            // With bAll false, only the newest record is dropped. The head steps back to per, and
            // that node's next is cut so the dropped record is no longer reachable. An empty list
            // simply stays null.
            if (bAll || listPhotoOptRmd == null)
            {
                listPhotoOptRmd = null;
                return;
            }
            listPhotoOptRmd = listPhotoOptRmd.per;
            if (listPhotoOptRmd != null)
            {
                listPhotoOptRmd.next = null;
            }
        }
        //撤销最后一步; bKeepRmd = false 同时删除其记录, 使下次拍照不再重放
        private void DeleteLastBitmapOptItem(bool bKeepRmd)
        {
            // Steps the head back one entry and unlinks it, disposes its bitmap and removes the
            // last lbPhotoOpt row, so entries and rows stay one-to-one.
            SBitmapOpt _Item = listBitmapOpt;
            listBitmapOpt = _Item.per;
            listBitmapOpt.next = null;
            _Item.SrcPhoto.Dispose();
            lbPhotoOpt.Items.RemoveAt(lbPhotoOpt.Items.Count - 1);
            if (!bKeepRmd)
            {
                ClearPhotoOptRmdItem(false);
            }
        }
        //新图像接到历史末尾, 显示并列出; bRecord 记录此步供下次拍照重放
        private void AddBitmapOptItem(Bitmap Photo, eBitmapOpt State, int Value, bool bRecord)
        {
            // Links after the current head. listBitmapOpt must already hold an entry because its
            // next is set here. From now on the history owns Photo and disposes it when the entry
            // is removed or cleared.
            SBitmapOpt _Item = new SBitmapOpt();
            _Item.per = listBitmapOpt;
            _Item.StateOpt = State;
            _Item.SrcPhoto = Photo;
            listBitmapOpt.next = _Item;
            listBitmapOpt = _Item;
            photoBox.Image = Photo;
            lbPhotoOpt.Items.Add(GetBitmapOptState(State, Value));
            if (bRecord)
            {
                SPhotoOptRmd _Rmd = new SPhotoOptRmd();
                _Rmd.per = listPhotoOptRmd;
                _Rmd.StateOpt = State;
                _Rmd.Value = Value;
                // The record list may be empty, so the forward link is set only when a previous
                // record exists.
                if (listPhotoOptRmd != null)
                {
                    listPhotoOptRmd.next = _Rmd;
                }
                listPhotoOptRmd = _Rmd;
            }
        }
        //最新图像换成 Photo (畸变校正, 剪切), 不增加步骤
        private void ReplaceBitmapOptItem(Bitmap Photo)
        {
            // Photo is shown before the old bitmap is disposed, so photoBox never holds a disposed
            // image. The entry's state and its list row are unchanged.
            Bitmap Old = listBitmapOpt.SrcPhoto;
            listBitmapOpt.SrcPhoto = Photo;
            photoBox.Image = Photo;
            Old.Dispose();
        }
        #endregion

        #region 像素读写 (32bppArgb, 每像素 B G R A)
        private static byte[] ReadPixels(Bitmap Src)
        {
            // Copying into a new Bitmap leaves Src unlocked. LockBits with Format32bppArgb gives 4
            // bytes per pixel in B, G, R, A order, so every row is exactly Width*4 bytes, one copy
            // moves all rows, and index i is alpha whenever (i & 3) == 3.
            using (Bitmap Bmp = new Bitmap(Src))
            {
                BitmapData Data = Bmp.LockBits(new Rectangle(0, 0, Bmp.Width, Bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] Pixels = new byte[Bmp.Width * Bmp.Height * 4];
                Marshal.Copy(Data.Scan0, Pixels, 0, Pixels.Length);
                Bmp.UnlockBits(Data);
                return Pixels;
            }
        }
        /// <summary>
        /// Pixels must hold exactly Width*Height*4 bytes in ReadPixels' layout. The caller owns the
        /// returned bitmap.
        /// </summary>
        private static Bitmap WritePixels(byte[] Pixels, int Width, int Height)
        {
            Bitmap Bmp = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            BitmapData Data = Bmp.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(Pixels, 0, Data.Scan0, Pixels.Length);
            Bmp.UnlockBits(Data);
            return Bmp;
        }
        /// <summary>
        /// Clamps instead of wrapping: -20 gives 0 and 300 gives 255.
        /// </summary>
        private static byte ToByte(int Value)
        {
            return (byte)(Value < 0 ? 0 : (Value > 255 ? 255 : Value));
        }
        #endregion

        #region 图像优化
        //亮度: 每个颜色分量加 Value
        private void BrightnessCal(int Value, bool bRecord)
        {
            Bitmap Src = listBitmapOpt.SrcPhoto;
            byte[] Pixels = ReadPixels(Src);
            for (int i = 0; i < Pixels.Length; i++)
            {
                // Alpha is skipped so transparency is kept. Value 40 turns 230 into 255, and a
                // negative Value darkens.
                if ((i & 3) != 3)
                {
                    Pixels[i] = ToByte(Pixels[i] + Value);
                }
            }
            AddBitmapOptItem(WritePixels(Pixels, Src.Width, Src.Height), eBitmapOpt.BITMAPOPT_BRIGHTNESS, Value, bRecord);
        }
        //阀值滤波: 低于阀值的分量置 0
        private void GrayCal(int Value, bool bRecord)
        {
            Bitmap Src = listBitmapOpt.SrcPhoto;
            byte[] Pixels = ReadPixels(Src);
            for (int i = 0; i < Pixels.Length; i++)
            {
                // Each component is tested on its own: with Value 50, a pixel B=40, G=60, R=30
                // becomes B=0, G=60, R=0.
                if ((i & 3) != 3 && Pixels[i] < Value)
                {
                    Pixels[i] = 0;
                }
            }
            AddBitmapOptItem(WritePixels(Pixels, Src.Width, Src.Height), eBitmapOpt.BITMAPOPT_GRAY, Value, bRecord);
        }
        //锐化: Value = k * 10 + gem; 与四邻平均之差超过 gem 的分量加 k 倍差值
        private void SharpCal(int Value, bool bRecord)
        {
            Bitmap Src = listBitmapOpt.SrcPhoto;
            // Value packs two settings: 23 gives gain k = 2 and threshold gem = 3.
            int k = Value / 10, gem = Value % 10, Stride = Src.Width * 4;
            byte[] Pixels = ReadPixels(Src);
            // Reads come from the untouched Pixels and writes go to Dst, so pixels already
            // sharpened never feed their neighbours.
            byte[] Dst = (byte[])Pixels.Clone();
            // Skipping the first and last rows here, and the edge columns below, keeps all four
            // neighbours inside the image. Border pixels stay unchanged.
            for (int i = Stride; i < Pixels.Length - Stride; i++)
            {
                int x = (i % Stride) / 4;
                if ((i & 3) == 3 || x == 0 || x == Src.Width - 1)
                {
                    continue;
                }
                // Same-component difference from the mean of the left, right, upper and lower
                // pixels. For example, 100 against a neighbour average of 90 gives d = 10, which
                // is above gem 3, so the value becomes 100 + 2*10 = 120.
                int d = Pixels[i] - (Pixels[i - 4] + Pixels[i + 4] + Pixels[i - Stride] + Pixels[i + Stride]) / 4;
                if (Math.Abs(d) > gem)
                {
                    Dst[i] = ToByte(Pixels[i] + k * d);
                }
            }
            AddBitmapOptItem(WritePixels(Dst, Src.Width, Src.Height), eBitmapOpt.BITMAPOPT_SHARPEN, Value, bRecord);
        }
        //去噪: 3x3 中值滤波
        private void DeNoiseCal(bool bRecord)
        {
            Bitmap Src = listBitmapOpt.SrcPhoto;
            int Stride = Src.Width * 4;
            byte[] Pixels = ReadPixels(Src);
            byte[] Dst = (byte[])Pixels.Clone();
            byte[] Win = new byte[9];
            for (int i = Stride; i < Pixels.Length - Stride; i++)
            {
                int x = (i % Stride) / 4;
                if ((i & 3) == 3 || x == 0 || x == Src.Width - 1)
                {
                    continue;
                }
                for (int n = 0; n < 9; n++)
                {
                    // n = 0..8 covers rows -1..1 and columns -1..1 around i. Column steps of 4
                    // bytes keep the same color component.
                    Win[n] = Pixels[i + (n / 3 - 1) * Stride + (n % 3 - 1) * 4];
                }
                // The sorted middle value Win[4] is the median, so a lone 255 among values near 30
                // is replaced by about 30.
                Array.Sort(Win);
                Dst[i] = Win[4];
            }
            AddBitmapOptItem(WritePixels(Dst, Src.Width, Src.Height), eBitmapOpt.BITMAPOPT_DENOISE, 0, bRecord);
        }
        //对比度拉伸: 最暗到最亮拉到 0..255
        private void ContrastCal(bool bRecord)
        {
            Bitmap Src = listBitmapOpt.SrcPhoto;
            byte[] Pixels = ReadPixels(Src);
            // One minimum and maximum shared by B, G and R, so all channels are stretched
            // together.
            int Min = 255, Max = 0;
            for (int i = 0; i < Pixels.Length; i++)
            {
                if ((i & 3) != 3)
                {
                    Min = Math.Min(Min, Pixels[i]);
                    Max = Math.Max(Max, Pixels[i]);
                }
            }
            for (int i = 0; i < Pixels.Length; i++)
            {
                // Max equal to Min leaves pixels as they are, avoiding division by zero. With Min
                // 50 and Max 200, a value of 125 maps to 75*255/150 = 127.
                if ((i & 3) != 3 && Max > Min)
                {
                    Pixels[i] = (byte)((Pixels[i] - Min) * 255 / (Max - Min));
                }
            }
            AddBitmapOptItem(WritePixels(Pixels, Src.Width, Src.Height), eBitmapOpt.BITMAPOPT_CONTRAST, 0, bRecord);
        }
        #endregion

        #region 直方图, 畸变校正, 剪切
        //按黑白电平重映射显示的图像, 直方图画到 pbHisImg (横轴 0..255 占 260 点)
        private void HisConvert()
        {
            Bitmap Src = listBitmapOpt.SrcPhoto;
            byte[] Pixels = ReadPixels(Src);
            int[] His = new int[256];
            // At least 1, so equal levels cannot divide by zero. With levels 20 and 220, a value
            // of 120 maps to 127, and anything below 20 clamps to 0.
            int Range = Math.Max(1, ElApi.WhiteLevel - ElApi.BlackLevel);
            for (int i = 0; i < Pixels.Length; i += 4)
            {
                // Bins the mean of B, G and R before remapping, so the histogram describes the
                // stored image.
                His[(Pixels[i] + Pixels[i + 1] + Pixels[i + 2]) / 3]++;
                for (int c = i; c < i + 3; c++)
                {
                    Pixels[c] = ToByte((Pixels[c] - ElApi.BlackLevel) * 255 / Range);
                }
            }
            // Only displayed, not added to the history, so later filters still work on the
            // unmapped image.
            photoBox.Image = WritePixels(Pixels, Src.Width, Src.Height);

            int Peak = Math.Max(1, His.Max());
            Bitmap HisImg = new Bitmap(260, 190);
            using (Graphics g = Graphics.FromImage(HisImg))
            {
                g.Clear(Color.White);
                for (int v = 0; v < 256; v++)
                {
                    // 256 levels spread over 260 pixels, so level 255 lands at x = 258.
                    int x = v * 260 / 256;
                    // The tallest bin reaches the top. The long cast keeps His[v]*189 from
                    // overflowing on large images.
                    g.DrawLine(Pens.Black, x, 189, x, 189 - (int)((long)His[v] * 189 / Peak));
                }
            }
            pbHisImg.Image?.Dispose();
            pbHisImg.Image = HisImg;
        }
        //径向畸变校正: textBox1 = k1, textBox2 = k2, 半径以半对角线为 1
        private void Distortion()
        {
            Bitmap Src = listBitmapOpt.SrcPhoto;
            int Width = Src.Width, Height = Src.Height;
            // Unparsable text leaves the coefficient at 0. Two such boxes give f = 1 and an
            // unchanged image.
            double.TryParse(textBox1.Text, out double k1);
            double.TryParse(textBox2.Text, out double k2);
            // rn is the centre-to-corner distance, so r2 is 1 at the corners.
            double cx = (Width - 1) / 2.0, cy = (Height - 1) / 2.0, rn = Math.Sqrt(cx * cx + cy * cy);
            byte[] Pixels = ReadPixels(Src);
            byte[] Dst = new byte[Pixels.Length];
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    // Each output pixel fetches its source position, scaled from the centre by f.
                    // With k1 = 0.1 and k2 = 0, a corner samples at 1.1 times its radius, which is
                    // outside the frame.
                    double dx = (x - cx) / rn, dy = (y - cy) / rn, r2 = dx * dx + dy * dy;
                    double f = 1 + k1 * r2 + k2 * r2 * r2;
                    int sx = (int)Math.Round(cx + dx * f * rn), sy = (int)Math.Round(cy + dy * f * rn);
                    // Out-of-frame sources leave the output bytes at 0, which is transparent
                    // black.
                    if (sx >= 0 && sx < Width && sy >= 0 && sy < Height)
                    {
                        Array.Copy(Pixels, (sy * Width + sx) * 4, Dst, (y * Width + x) * 4, 4);
                    }
                }
            }
            ReplaceBitmapOptItem(WritePixels(Dst, Width, Height));
        }
        //剪切: bRecord 按选框剪切显示的图像, 并把它在整幅图像中的位置记为 cutRect, 以后每次拍照都剪切到它; Margin 向外扩展的点数
        private void CutImg(int Margin, bool bRecord)
        {
            Bitmap Src = listBitmapOpt.SrcPhoto;
            // Without bRecord the crop is the stored cutRect, which holds full-frame coordinates.
            Rectangle Cut = UsecutRect ? (Rectangle)cutRect : Rectangle.Empty;
            if (bRecord)
            {
                Rectangle r = (Rectangle)SelectBmpSRect;
                float sx = 1, sy = 1, ox = 0, oy = 0;
                // Maps client coordinates to image pixels. StretchImage scales each axis
                // separately. Zoom uses the larger ratio for both axes and removes the centring
                // margin. Other modes keep a 1:1 scale.
                if (photoBox.SizeMode == PictureBoxSizeMode.StretchImage || photoBox.SizeMode == PictureBoxSizeMode.Zoom)
                {
                    sx = (float)Src.Width / photoBox.ClientSize.Width;
                    sy = (float)Src.Height / photoBox.ClientSize.Height;
                }
                if (photoBox.SizeMode == PictureBoxSizeMode.Zoom)
                {
                    sx = sy = Math.Max(sx, sy);
                    ox = (photoBox.ClientSize.Width - Src.Width / sx) / 2;
                    oy = (photoBox.ClientSize.Height - Src.Height / sy) / 2;
                }
                // For example, a 2000x1000 image in a 500x500 Zoom box has scale 4 and shows as
                // 500x250 with oy = 125. A 50x50 selection at (100,150) then becomes a 200x200
                // rectangle at (400,100).
                r = Rectangle.Round(new RectangleF((r.X - ox) * sx, (r.Y - oy) * sy, r.Width * sx, r.Height * sy));
                Cut = r;
                // Cut stays relative to the displayed image. If an earlier crop is active, that
                // image is already cropped, so the stored rectangle is shifted by the earlier
                // crop's origin to stay full-frame.
                if (UsecutRect)
                {
                    r.Offset(((Rectangle)cutRect).Location);
                }
                cutRect = r;
                UsecutRect = true;
            }
            if (!UsecutRect)
            {
                return;
            }
            // Margin grows every side. Clipping to the image keeps Clone within bounds, and an
            // empty result leaves the image as it is.
            Cut.Inflate(Margin, Margin);
            Cut.Intersect(new Rectangle(0, 0, Src.Width, Src.Height));
            if (Cut.Width > 0 && Cut.Height > 0)
            {
                ReplaceBitmapOptItem(Src.Clone(Cut, Src.PixelFormat));
            }
        }
        private void photoBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a press with Ctrl held starts a selection. The pen is created once and then
            // reused.
            if (bCtlDown)
            {
                bSelectBmp = true;
                SelectBmpStart = e.Location;
                SelectBmpSRect = new Rectangle(e.Location, Size.Empty);
                if (SelectBmpPen == null)
                {
                    SelectBmpPen = new Pen(Color.Red);
                }
            }
        }
        private void photoBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (bSelectBmp && bCtlDown)
            {
                // Min and max let the drag run in any direction and still give a positive size.
                SelectBmpSRect = Rectangle.FromLTRB(Math.Min(SelectBmpStart.X, e.X), Math.Min(SelectBmpStart.Y, e.Y),
                    Math.Max(SelectBmpStart.X, e.X), Math.Max(SelectBmpStart.Y, e.Y));
            }
        }
        private void 剪切显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Needs a selection and a current image. The menu command always records the crop for
            // later shots.
            if (SelectBmpSRect != null && listBitmapOpt != null)
            {
                CutImg(0, true);
            }
        }
        #endregion
    }
}
