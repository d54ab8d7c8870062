using System;
using System.Threading;

namespace ELTEST
{ 
    /// <summary>
    /// Reads barcodes on a background loop; Com, BarCode and the stop flag are static, so all
    /// instances share one port and one last reading.
    /// </summary>
    class CBarCodeControl : IDisposable
    {
        public bool bBusy;
        public static bool bBCTerminat;
        public static CBarCodeCom Com;  
        public static string BarCode;
        public Thread BarCode_Thread;
        public CBarCodeControl()
        {
            // Com must exist before the thread starts, because the loop reads Com straight away.
            Com = new CBarCodeCom();
            // A new thread is a foreground thread by default, so the process keeps running until
            // Stop sets bBCTerminat.
            BarCode_Thread = new Thread(new ThreadStart(BarCode_ThreadProc));
            BarCode_Thread.Start(); 
            bBCTerminat = false;
            BarCode = "";
        }
        public int OpenCom(string cPort) //打开串口
        {
            bBusy = false;
            int nRet = Com.Open(cPort);
            return nRet;
        }
        #region IDisposable Support
        /// <summary>
        /// 解构函数
        /// </summary>
        private void ReleaseManaged()
        {
            Com.Close();
            { 
                ((IDisposable)Com).Dispose(); 
                
            }
        }
       
        /// <summary>
        /// Disposing closes the port but does not end the loop; call Stop for that.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseManaged();
            }
        }
       public static void BarCode_ThreadProc()
        {
            string tmpBCRecBuf = null;
            tmpBCRecBuf = "";
            // While the port is closed, it retries COM4 every 200 ms, whatever port OpenCom was
            // given.
            while (bBCTerminat == false)
            {
                if (Com.SpComm.IsOpen == false)  //是否打开串口
                {
                    Com.Open("COM4");
                    Thread.Sleep(200);
                }
                else
                {               //串口是否打开
                    tmpBCRecBuf = Com.Read();
                    // BarCode keeps the last non-empty reply without "ERROR"; this loop never
                    // clears it.
                    if (tmpBCRecBuf != null && tmpBCRecBuf != "" && tmpBCRecBuf.Contains("ERROR") != true)
                    {
                        BarCode = tmpBCRecBuf;
                    }
                    Thread.Sleep(50);
                }
            }
        }
        public int Stop()  //停止接收
        {
            Com.Close();
            bBCTerminat = true;
            return 0;

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
