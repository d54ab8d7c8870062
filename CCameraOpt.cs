using System;
using System.Collections.Generic;

namespace ELTEST
{
    /// <summary>
    /// What the opened camera reports: the largest frame and the ranges of contrast and gamma.
    /// </summary>
    class CCameraInfo
    {
        public int MaxWidth;
        public int MaxHeight;
        public double MinCtrs;
        public double MaxCtrs;
        public double MinGam;
        public double MaxGam;
        public bool bXsubsample;
        public bool bYsubsample;
    }

    /// <summary>
    /// One camera model behind the window: find, open and close it, push each setting and take a
    /// picture. Xsub, Ysub and Rotate (Xsub2, Ysub2 and Rotate2 for the second picture) are the
    /// stored picture positions shown by the image list.
    /// </summary>
    abstract class CCameraOpt : IDisposable
    {
        public CCameraInfo CameraInfo = new CCameraInfo();
        public double Xsub;
        public double Ysub;
        public double Xsub2;
        public double Ysub2;
        public double Rotate;
        public double Rotate2;

        /// <summary>The names of the cameras found, or null when there is none.</summary>
        public abstract string[] ELFindCamera();
        /// <summary>Opens the camera of the one-based index; 1 means it failed.</summary>
        public abstract int ELOpenCamera(int cameraIdx);
        /// <summary>Closes the camera; 0 means it is closed.</summary>
        public abstract int ELCloseCamera();
        public abstract void ELCloseCool();
        public abstract void ELSetTimeOut(int timeOut);
        /// <summary>The exposure values the camera offers, or null for the window's own list.</summary>
        public abstract List<string> GetExpTimeArray();
        public abstract bool ELSetFrameFormat(int width, int height);
        public abstract bool ELSetExposure(float exposure);
        public abstract bool ELSetGain(float gain);
        public abstract bool ELSetGamma(float gamma);
        public abstract bool ELSetContrast(float contrast);
        public abstract bool ELSetBrightness(float brightness);
        /// <summary>
        /// Takes one picture: 8-bit gray, row by row, width * height bytes; null when it failed.
        /// </summary>
        public abstract byte[] ELSnap(out int width, out int height);

        public void Dispose()
        {
            ELCloseCamera();
        }
    }
}
