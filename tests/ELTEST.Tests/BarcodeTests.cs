using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ELTEST.Tests
{
    public class BarcodeTests
    {
        [Fact]
        public void ScannedCodeFillsTheSNBoxAndStartsTheShotAndErrorIsIgnored()
        {
            using (var scanner = new Pty("COM4"))
            {
                // The reader's stop flag is static and set again only after its thread starts, so
                // a reader made after an earlier window closed would stop at once.
                CBarCodeControl.bBCTerminat = false;
                var form = new Form1();
                form.Show();
                try
                {
                    Assert.True(UI.Pump(() => CBarCodeControl.Com.SpComm.IsOpen, 3000));
                    // As timerSnap_Tick leaves it after a shot with cbAutoBarcode ticked.
                    var timer = UI.Get<System.Windows.Forms.Timer>(form, "timerAutoBarcode");
                    timer.Enabled = true;
                    scanner.Peer.Write("ERROR");
                    Thread.Sleep(300);
                    UI.Call(form, "timerAutoBarcode_Tick", null, EventArgs.Empty);
                    Assert.Equal("", UI.Get<ToolStripTextBox>(form, "tbModuleID").Text);
                    Assert.True(timer.Enabled);
                    scanner.Peer.Write("M002");
                    Assert.True(SpinWait.SpinUntil(() => CBarCodeControl.BarCode == "M002", 3000));
                    LineTests.AssertShotStarts(form, "timerAutoBarcode_Tick");
                    Assert.Equal("M002", UI.Get<ToolStripTextBox>(form, "tbModuleID").Text);
                    Assert.False(timer.Enabled);
                }
                finally
                {
                    form.Close();
                }
                Assert.True(UI.Get<CBarCodeControl>(form, "BarCodeCtrl").BarCode_Thread.Join(3000));
            }
        }
    }
}
