using System;

namespace ELTEST
{
    public partial class Form1
    {
        private bool CheckParamter(string text, float min, float max) { throw new NotImplementedException("issue 4"); }
        private bool UpdateFrameFormatFromUI() { throw new NotImplementedException("issue 4"); }
        private bool UpdateExposureFromUI() { throw new NotImplementedException("issue 4"); }
        private bool UpdateGainFromUI() { throw new NotImplementedException("issue 4"); }
        private bool UpdateGammaFromUI() { throw new NotImplementedException("issue 4"); }
        private bool UpdateContrastFromUI() { throw new NotImplementedException("issue 4"); }
        private bool UpdateBrightnessFromUI() { throw new NotImplementedException("issue 4"); }
    }
}
