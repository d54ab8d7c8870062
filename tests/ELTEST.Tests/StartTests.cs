/*
 * Checks that the main window shows with its barcode reader thread running, and that closing the
 * window disposes it and ends that thread within 3 s.
 */
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ELTEST.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowOpensAndClosingReleasesTheBarcodeReader()
        {
            var form = new Form1();
            form.Show();
            UI.Pump(() => form.Visible, 2000);
            Assert.True(form.Visible);
            Thread reader = UI.Get<CBarCodeControl>(form, "BarCodeCtrl").BarCode_Thread;
            Assert.True(reader.IsAlive);
            form.Close();
            Assert.True(form.IsDisposed);
            Assert.True(reader.Join(3000));
        }
    }
}
