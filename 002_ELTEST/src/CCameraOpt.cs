using System;
using System.Collections.Generic;

namespace ELTEST
{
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

    abstract class CCameraOpt : IDisposable
    {
        public CCameraInfo CameraInfo = new CCameraInfo();
        public double Xsub;
        public double Ysub;
        public double Xsub2;
        public double Ysub2;
        public double Rotate;
        public double Rotate2;

        public virtual string[] ELFindCamera() { throw new NotImplementedException("issue 4"); }
        public virtual int ELOpenCamera(int cameraIdx) { throw new NotImplementedException("issue 4"); }
        public virtual int ELCloseCamera() { throw new NotImplementedException("issue 4"); }
        public virtual void ELCloseCool() { throw new NotImplementedException("issue 4"); }
        public virtual void ELSetTimeOut(int timeOut) { throw new NotImplementedException("issue 4"); }
        public virtual List<string> GetExpTimeArray() { throw new NotImplementedException("issue 4"); }
        public virtual void Dispose() { throw new NotImplementedException("issue 4"); }
    }
}
