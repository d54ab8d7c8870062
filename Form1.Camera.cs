using System;

namespace ELTEST
{
    public partial class Form1
    {
        /// <summary>
        /// True when the text is a number from min to max.
        /// </summary>
        private bool CheckParamter(string text, float min, float max)
        {
            float value;
            return float.TryParse(text, out value) && value >= min && value <= max;
        }

        // Each step pushes one setting to the camera; false without a camera or when the camera
        // does not take the value.
        private bool UpdateFrameFormatFromUI()
        {
            if (UsingCamera == null || !CheckParamter(widthBox.Text, 0, maxImageSize.Width) || !CheckParamter(heightBox.Text, 0, maxImageSize.Height))
            {
                return false;
            }
            return UsingCamera.ELSetFrameFormat((int)float.Parse(widthBox.Text), (int)float.Parse(heightBox.Text));
        }

        private bool UpdateExposureFromUI()
        {
            if (UsingCamera == null || !CheckParamter(exposureBox.Text, 0, 100000))
            {
                return false;
            }
            return UsingCamera.ELSetExposure(float.Parse(exposureBox.Text));
        }

        private bool UpdateGainFromUI()
        {
            return UsingCamera != null && UsingCamera.ELSetGain(ElApi.Gain);
        }

        private bool UpdateGammaFromUI()
        {
            return UsingCamera != null && UsingCamera.ELSetGamma(trabGamma.Value);
        }

        private bool UpdateContrastFromUI()
        {
            return UsingCamera != null && UsingCamera.ELSetContrast(trbContrast.Value);
        }

        private bool UpdateBrightnessFromUI()
        {
            return UsingCamera != null && UsingCamera.ELSetBrightness(curBrightness);
        }
    }
}
