using System;

namespace ELTEST
{
    public partial class Form1
    {
        /// <summary>
        /// Creates the line controller of the kind the settings name (the I/O card when none is
        /// set) and opens its port: the TCP kind takes IPADDR, the others ComPort.
        /// </summary>
        private void OpenPLC()
        {
            string port = ComPort;
            switch (PLCType)
            {
                case "COM":
                    PLCCtl = new CPLCControlCom();
                    break;
                case "JQ":
                    PLCCtl = new CPLCControlJQ();
                    break;
                case "JL":
                    PLCCtl = new CPLCControlJL();
                    break;
                case "OPT":
                    PLCCtl = new CPLCControlOPT();
                    break;
                case "PEID":
                    PLCCtl = new CPLCControlPEID();
                    break;
                case "BSTCP":
                    PLCCtl = new CPLCControlBSTCP();
                    port = IPADDR;
                    break;
                case "SCIO":
                    PLCCtl = new CPLCControlSCIO();
                    break;
                default:
                    PLCCtl = new CPLCControlDIO();
                    break;
            }
            if (PLCCtl.OpenCom(port) == 1)
            {
                WriteInfo("PLC " + port + " open", 0);
            }
            else
            {
                WriteInfo("PLC " + port + " open failed", 1);
            }
        }
        /// <summary>
        /// A scanned code goes into the SN box without its line end and starts the shot; the timer
        /// stays off until timerSnap_Tick clears the code and restarts it after the shot.
        /// </summary>
        private void timerAutoBarcode_Tick(object sender, EventArgs e)
        {
            if (CBarCodeControl.BarCode != "")
            {
                timerAutoBarcode.Enabled = false;
                tbModuleID.Text = CBarCodeControl.BarCode.TrimEnd('\r', '\n');
                btphoto_Click(sender, e);
            }
        }
        /// <summary>
        /// Ticking Auto barcode drops any earlier code and waits for the next one; unticking stops waiting.
        /// </summary>
        private void cbAutoBarcode_CheckedChanged(object sender, EventArgs e)
        {
            CBarCodeControl.BarCode = "";
            timerAutoBarcode.Enabled = cbAutoBarcode.Checked;
        }
    }
}
