using System.Drawing;

namespace ELTEST
{
    enum eBitmapOpt
    {
        BITMAPOPT_ORIGIN,
        BITMAPOPT_BRIGHTNESS,
        BITMAPOPT_GRAY,
        BITMAPOPT_SHARPEN,
        BITMAPOPT_DENOISE,
        BITMAPOPT_CONTRAST
    }

    /// <summary>
    /// One picture of the processing history; per is the picture before this step.
    /// </summary>
    unsafe class SBitmapOpt
    {
        public SBitmapOpt per;
        public SBitmapOpt next;
        public eBitmapOpt StateOpt;
        public Bitmap SrcPhoto;
        public byte* pPhotoBuff;
    }

    /// <summary>
    /// One recorded processing step, replayed on the next capture by MakePhotoOpt.
    /// </summary>
    class SPhotoOptRmd
    {
        public SPhotoOptRmd per;
        public SPhotoOptRmd next;
        public eBitmapOpt StateOpt;
        public int Value;
    }
}
