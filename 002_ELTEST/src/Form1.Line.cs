using System;

namespace ELTEST
{
    public partial class Form1
    {
        /// <summary>
        /// Creates PLCCtl of the kind PLCType names (DIO when none) and opens its port.
        /// </summary>
        private void OpenPLC() { throw new NotImplementedException("issue 6"); }
        private void timerAutoBarcode_Tick(object sender, EventArgs e) { throw new NotImplementedException("issue 7"); }
    }
}
