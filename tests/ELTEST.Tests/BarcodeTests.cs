/*
 * Tests the serial barcode reader end to end over a pseudo serial port. The test writes scanner
 * data on the peer side, then checks either that the form fills the serial number and saves a
 * shot, or that the reader reopens and releases its port. UI.Pump keeps messages flowing while it
 * waits for a condition.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ELTEST.Tests
{
    public class BarcodeTests
    {
        [Fact]
        public void ScannedCodeFillsTheSNBoxWithoutItsLineEndAndTheShotSavesItAndErrorIsIgnored()
        {
            string saveDir = Path.Combine(Path.GetTempPath(), "eltest-barcode-" + Guid.NewGuid().ToString("N"));
            using (var scanner = new Pty("COM4"))
            {
                var form = new Form1();
                form.Show();
                try
                {
                    UI.Get<TextBox>(form, "tbSavePath").Text = saveDir;
                    UI.Get<CheckBox>(form, "cbTimeSave").Checked = false;
                    UI.Get<CheckBox>(form, "cbAutoBarcode").Checked = true;
                    // The same search-and-connect calls the camera tests use come first. The test
                    // then waits up to 3 s for the reader's port to open.
                    UI.Call(form, "btSearch_Click", null, EventArgs.Empty);
                    UI.Call(form, "btconnect_Click_1", null, EventArgs.Empty);
                    Assert.True(UI.Pump(() => CBarCodeControl.Com.SpComm.IsOpen, 3000));
                    var sn = UI.Get<ToolStripTextBox>(form, "tbModuleID");
                    // An ERROR reply must leave the SN box empty for the whole 500 ms wait.
                    scanner.Peer.Write("ERROR");
                    Assert.False(UI.Pump(() => sn.Text != "", 500));
                    // A code ending in CR LF, with cbAutoBarcode on and time naming off, must
                    // produce Normal/B001.jpg within 10 s.
                    scanner.Peer.Write("B001\r\n");
                    Assert.True(UI.Pump(() => File.Exists(Path.Combine(saveDir, "Normal", "B001.jpg")), 10000));
                    // The box is emptied after the save; the log tells what it held.
                    Assert.Equal("B001Save succeed", UI.Get<ListView>(form, "lbinfo").Items[0].Text);
                }
                finally
                {
                    form.Close();
                    if (Directory.Exists(saveDir)) Directory.Delete(saveDir, true);
                }
                // Once the form is closed, the reader thread must end within 3 s.
                Assert.True(UI.Get<CBarCodeControl>(form, "BarCodeCtrl").BarCode_Thread.Join(3000));
            }
        }

        [Fact]
        public void ReaderReopensTheNamedPortAndDisposeEndsItWithThePortClosed()
        {
            using (var scanner = new Pty("COM6"))
            {
                var reader = new CBarCodeControl();
                // The reader's loop may open the named port before OpenCom does.
                reader.OpenCom("COM6");
                Assert.True(SpinWait.SpinUntil(() => CBarCodeControl.Com.SpComm.IsOpen, 2000));
                // After Close, the reader's loop reopens the same port by itself within 2 s.
                CBarCodeControl.Com.Close();
                Assert.True(SpinWait.SpinUntil(() => CBarCodeControl.Com.SpComm.IsOpen, 2000));
                // The port object is taken before Dispose so its state can still be checked
                // afterwards.
                SerialPort port = CBarCodeControl.Com.SpComm;
                reader.Dispose();
                Assert.False(reader.BarCode_Thread.IsAlive);
                Assert.False(port.IsOpen);
            }
        }
    }
}
