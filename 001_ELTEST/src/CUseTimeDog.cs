namespace ELTEST
{
    using System;
    using System.Windows.Forms;
    internal class CUseTimeDog
    {
        protected uint CID = 391596716;
        protected string UsePW = "PASSWORD_PLACEHOLDER";
        protected DateTime DateLine1;
        protected DateTime DateLine2;
        protected DateTime DateLine3;
        /// <summary>
        /// Room for up to 8 camera serial numbers.
        /// </summary>
        protected string[] CameraSN = new string[8] ;
        protected string SNNub;
        protected string License1;
        protected string License2;
        protected string License3;
        unsafe protected ET_CONTEXT* pContext;
        public bool CloseDog()
        {
            bool ret;
            ret= true;
            return ret;
        }
        public unsafe bool CheckCID()
        {
            bool ret;
            ret= false;
            // True only when a context is present and its CID matches the one stored here. A null
            // context always fails the check.
            if ((pContext != null) && (pContext->CID == this.CID ))
            {ret= true;}
            else { ret = false; }
            
            return ret;
        }
        public string[] GetCameraSN()
        {
            string[] ret = null;
            return ret;
        }
    }
}
