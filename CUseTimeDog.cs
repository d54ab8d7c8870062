/*
 * Holds the data for a dongle check: an identifier, an operator password, three deadlines, eight
 * camera serial slots and three license codes, next to a native context pointer. CheckCID is the
 * method that does real work, matching the identifier against a field read from that context.
 */
using System;

namespace ELTEST
{
    class CUseTimeDog
    {
        protected uint CID; //用于寻找虚拟加密狗，
        protected string UsePW; //操作人员密码
        protected DateTime DateLine1; //截至日期1
        protected DateTime DateLine2; //截至日期2
        protected DateTime DateLine3; //截至日期3
        protected string[] CameraSN; //相机的SN，用于校验
        protected string SNNub; //Dongle加密值，用于识别专用加密狗
        protected string License1; //授权代码1 
        protected string License2; //授权代码2 
        protected string License3; //授权代码3 

        protected unsafe ET_CONTEXT* pContext; //保存虚拟加密狗的信息
        public CUseTimeDog()
        {
            CID = 391596716;
            UsePW = "<OPERATOR_PASSWORD>";
            CameraSN = new string[8];
        }
        public bool CloseDog()
        {
            bool bRet;
            bRet = true;
            return bRet;
        }

        public unsafe bool CheckCID()
        {
            bool bRet;
            if (pContext != null)
            {
                // Reads a 32-bit int at byte offset 24 of the context and compares it with CID
                // cast to int; a null context returns false.
                if (*(int*)((byte*)pContext + 24) == (int)CID)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
        public string[] GetCameraSN()
        {
            string[] allSN = null;

            return allSN;
        }

    }
}
