/*
 * Takes one picture from a CCameraOpt on a background thread for a caller that polls.
 * StartSnapshot sets SnapState to 1 and starts Snap. The caller polls IsSnapOK until the value
 * leaves 1, then GetImgBuff hands over the picture. All state is static and shared by the calling
 * thread and the worker.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;

namespace ELTEST
{
    /// <summary>
    /// Takes one picture in the background. The raw picture is kept in unmanaged memory
    /// (pPhotoBuff) and turned into a 24-bit Bitmap with ElApi.Gain applied. That memory belongs
    /// to this class: it is freed when the next picture is handed out and on Stop.
    /// </summary>
    unsafe class CSnapshot
    {
        static Thread SnapThread = null;
        // 0 done, -1 failed, 1 running.
        static volatile int SnapState = -1;
        static SBitmapOpt ImgBuff = null;
        static SBitmapOpt HandedBuff = null;

        public static void StartSnapshot(CCameraOpt camera)
        {
            // Waiting for the earlier thread first stops two Snap calls from writing ImgBuff at
            // the same time.
            SnapThread?.Join();
            Free(ref ImgBuff);
            if (camera == null)
            {
                SnapState = -1;
                return;
            }
            SnapState = 1;
            SnapThread = new Thread(() => Snap(camera));
            SnapThread.IsBackground = true;
            SnapThread.Start();
        }

        public static int IsSnapOK()
        {
            return SnapState;
        }

        /// <summary>The picture just taken, or null when there is none.</summary>
        public static SBitmapOpt GetImgBuff()
        {
            Free(ref HandedBuff);
            // Frees the picture handed out last time, so callers must stop using it before they
            // ask again. Without a new snapshot, a second call returns null.
            HandedBuff = ImgBuff;
            ImgBuff = null;
            return HandedBuff;
        }

        public static void Stop()
        {
            SnapThread?.Join();
            SnapThread = null;
            Free(ref ImgBuff);
            Free(ref HandedBuff);
            SnapState = -1;
        }

        private static void Snap(CCameraOpt camera)
        {
            int width, height;
            byte[] raw = camera.ELSnap(out width, out height);
            if (raw == null)
            {
                SnapState = -1;
                return;
            }
            SBitmapOpt item = new SBitmapOpt();
            item.StateOpt = eBitmapOpt.BITMAPOPT_ORIGIN;
            item.pPhotoBuff = (byte*)Marshal.AllocHGlobal(raw.Length);
            Marshal.Copy(raw, 0, (IntPtr)item.pPhotoBuff, raw.Length);
            item.SrcPhoto = ToBitmap(item.pPhotoBuff, width, height);
            // ImgBuff is stored before SnapState becomes 0, so a caller that sees 0 also finds the
            // picture.
            ImgBuff = item;
            SnapState = 0;
        }

        private static Bitmap ToBitmap(byte* raw, int width, int height)
        {
            // Lookup table scaled by ElApi.Gain and clamped at 255: with Gain 2, 100 maps to 200
            // and 200 maps to 255.
            byte[] gain = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                gain[i] = (byte)Math.Min(255, i * ElApi.Gain);
            }
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < height; y++)
            {
                // Stride pads each row to four bytes: a width of 3 gives 9 pixel bytes but a
                // stride of 12.
                byte* line = (byte*)data.Scan0 + y * data.Stride;
                for (int x = 0; x < width; x++, line += 3)
                {
                    // Raw holds one byte per pixel, row by row, and the same value goes to blue,
                    // green and red, giving grey.
                    line[0] = line[1] = line[2] = gain[raw[y * width + x]];
                }
            }
            bmp.UnlockBits(data);
            return bmp;
        }

        private static void Free(ref SBitmapOpt item)
        {
            if (item != null && item.pPhotoBuff != null)
            {
                Marshal.FreeHGlobal((IntPtr)item.pPhotoBuff);
                // Nulling the pointer keeps a later Free of the same object from freeing it again.
                item.pPhotoBuff = null;
            }
            item = null;
        }
    }
}
