using System;

namespace ELTEST
{
    class CSnapshot
    {
        public static void StartSnapshot(CCameraOpt camera) { throw new NotImplementedException("issue 4"); }
        public static int IsSnapOK() { throw new NotImplementedException("issue 4"); }
        public static SBitmapOpt GetImgBuff() { throw new NotImplementedException("issue 4"); }
        public static void Stop() { throw new NotImplementedException("issue 4"); }
    }
}
