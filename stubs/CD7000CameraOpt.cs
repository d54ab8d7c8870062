// Stand-in for the EL camera and its driver (a device that can't be had here). It reports one
// camera and computes each picture from the settings that reached it: a module of 10 x 6 cells
// with dark gaps and busbars, lit more the longer the exposure and the higher the gain, then
// shaped by gamma, contrast and brightness.
using System;
using System.Collections.Generic;

namespace ELTEST
{
    class CD7000CameraOpt : CCameraOpt
    {
        bool bOpen = false;
        int Width = 1200;
        int Height = 800;
        float Exposure = 10;
        float Gain = 1;
        float Gamma = 10;
        float Contrast = 100;
        float Brightness = 0;

        public CD7000CameraOpt()
        {
            CameraInfo.MaxWidth = 4000;
            CameraInfo.MaxHeight = 3000;
            // Contrast in percent and gamma in tenths; the least of each leaves the picture as it is.
            CameraInfo.MinCtrs = 100;
            CameraInfo.MaxCtrs = 300;
            CameraInfo.MinGam = 10;
            CameraInfo.MaxGam = 30;
            CameraInfo.bXsubsample = true;
            CameraInfo.bYsubsample = true;
        }

        public override string[] ELFindCamera()
        {
            return new string[] { "CC7000 EL" };
        }

        public override int ELOpenCamera(int cameraIdx)
        {
            if (cameraIdx != 1)
            {
                return 1;
            }
            bOpen = true;
            return 0;
        }

        public override int ELCloseCamera()
        {
            bOpen = false;
            return 0;
        }

        public override void ELCloseCool()
        {
        }

        public override void ELSetTimeOut(int timeOut)
        {
        }

        public override List<string> GetExpTimeArray()
        {
            return null;
        }

        public override bool ELSetFrameFormat(int width, int height)
        {
            if (width < 1 || height < 1 || width > CameraInfo.MaxWidth || height > CameraInfo.MaxHeight)
            {
                return false;
            }
            Width = width;
            Height = height;
            return true;
        }

        public override bool ELSetExposure(float exposure)
        {
            Exposure = exposure;
            return true;
        }

        public override bool ELSetGain(float gain)
        {
            Gain = gain;
            return true;
        }

        public override bool ELSetGamma(float gamma)
        {
            if (gamma < CameraInfo.MinGam || gamma > CameraInfo.MaxGam)
            {
                return false;
            }
            Gamma = gamma;
            return true;
        }

        public override bool ELSetContrast(float contrast)
        {
            if (contrast < CameraInfo.MinCtrs || contrast > CameraInfo.MaxCtrs)
            {
                return false;
            }
            Contrast = contrast;
            return true;
        }

        public override bool ELSetBrightness(float brightness)
        {
            Brightness = brightness;
            return true;
        }

        public override byte[] ELSnap(out int width, out int height)
        {
            width = Width;
            height = Height;
            if (!bOpen)
            {
                return null;
            }
            // Gray level of a lit cell, a busbar and a gap, after gamma, contrast and brightness.
            byte[] level = new byte[3];
            float[] light = { 1.0f, 0.3f, 0.05f };
            for (int k = 0; k < 3; k++)
            {
                double s = light[k] * (1 - Math.Exp(-Exposure * Gain / 8));
                s = Math.Pow(s, 10 / Gamma);
                s = 0.5 + (s - 0.5) * Contrast / 100 + Brightness / 255;
                level[k] = (byte)(255 * Math.Max(0, Math.Min(1, s)));
            }
            byte[] img = new byte[width * height];
            for (int y = 0; y < height; y++)
            {
                double cy = (y * 6.0 / height) % 1;
                bool gapY = cy < 0.03 || cy > 0.97;
                for (int x = 0; x < width; x++)
                {
                    double cx = (x * 10.0 / width) % 1;
                    int kind = 0;
                    if (gapY || cx < 0.03 || cx > 0.97)
                    {
                        kind = 2;
                    }
                    else if (Math.Abs(cx - 0.25) < 0.01 || Math.Abs(cx - 0.5) < 0.01 || Math.Abs(cx - 0.75) < 0.01)
                    {
                        kind = 1;
                    }
                    img[y * width + x] = level[kind];
                }
            }
            return img;
        }
    }
}
