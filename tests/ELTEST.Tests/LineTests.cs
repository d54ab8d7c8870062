/*
 * Tests that drive the PLC and power-supply classes over real lines: socat pseudo-terminal pairs
 * for the serial kinds, a loopback TcpListener for the TCP kind, and the files COM3.in and
 * COM3.out for the window's IO card. The test reads the IO card's outputs back one per line from
 * COM3.out and sets its input by writing COM3.in. Each test opens the program's end of a line and
 * plays the device by writing replies on the other end. It then compares what the program sent
 * with exact strings. A Pty must exist before OpenCom, because the program opens the linked path.
 * Tests run one at a time, so reusing the names COM3 and COM5 across tests does not clash.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace ELTEST.Tests
{
    /// <summary>
    /// A socat pty pair: the program's end is linked as the port name in the working directory
    /// (Mono opens a port name as a path); the test plays the device on Peer.
    /// </summary>
    sealed class Pty : IDisposable
    {
        /// <summary>
        /// The socat process that keeps both ptys alive; Dispose kills it.
        /// </summary>
        readonly Process Socat;
        public readonly SerialPort Peer;

        public Pty(string name)
        {
            // Stale links are removed first because the wait below only checks File.Exists, so a
            // link left by an earlier run would pass before socat has made the new pair.
            File.Delete(name);
            File.Delete(name + ".peer");
            // raw,echo=0 on both ends lets bytes pass unchanged and keeps written bytes from being
            // echoed back to the writer, where they would show up in Sent() or in the program's
            // own reads.
            Socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + name + " pty,raw,echo=0,link=" + name + ".peer") { UseShellExecute = false });
            // Polls for up to 3000 ms until socat has created both links; a timeout fails the test
            // in the constructor.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(name) && File.Exists(name + ".peer"), 3000));
            // The 3000 ms read timeout bounds blocking reads such as ReadChar, so a byte that
            // never comes raises TimeoutException instead of hanging the run.
            Peer = new SerialPort(name + ".peer") { ReadTimeout = 3000 };
            Peer.Open();
        }
        /// <summary>What the program has sent since the last look.</summary>
        public string Sent()
        {
            // The pause gives bytes the program just wrote time to cross socat. ReadExisting
            // drains them, so each call returns only what arrived since the previous call, and ""
            // when nothing did.
            Thread.Sleep(100);
            return Peer.BytesToRead > 0 ? Peer.ReadExisting() : "";
        }
        public void Dispose()
        {
            Peer.Close();
            // Waiting for socat to exit keeps a later Pty with the same name from racing the old
            // process while it deletes and relinks the paths.
            Socat.Kill();
            Socat.WaitForExit();
        }
    }

    public class LineTests
    {
        /// <summary>Runs a handler that starts the shot: Snapshot disables btphoto.</summary>
        internal static void AssertShotStarts(Form1 form, string handler)
        {
            // Enabling the button first means the assertion after the call can only pass if the
            // handler itself disabled it.
            UI.Get<Button>(form, "btphoto").Enabled = true;
            UI.Call(form, handler, null, EventArgs.Empty);
            Assert.False(UI.Get<Button>(form, "btphoto").Enabled);
        }

        [Fact]
        public void WindowButtonsReachTheIOCardAndArrivalAfterRedoStartsAShot()
        {
            // Starting with neither file gives an empty output record and no pending input, since
            // the check further down compares the whole of COM3.out.
            File.Delete("COM3.in");
            File.Delete("COM3.out");
            var form = new Form1();
            form.Show();
            try
            {
                // Creating and showing the form opens the IO card on COM3 and logs the result as
                // the first lbinfo row.
                Assert.Equal("PLC COM3 open", UI.Get<ListView>(form, "lbinfo").Items[0].Text);
                var timer = UI.Get<System.Windows.Forms.Timer>(form, "timerAutoPhoto");
                Action<string> click = handler => UI.Call(form, handler, null, EventArgs.Empty);
                // With the text "Redo", btResetGo_Click starts timerAutoPhoto, and
                // btResetall_Click stops it again.
                UI.Get<Button>(form, "btResetGo").Text = "Redo";
                click("btsucc_Click");
                click("btFail_Click");
                click("btResetGo_Click");
                Assert.True(timer.Enabled);
                click("btResetall_Click");
                Assert.False(timer.Enabled);
                foreach (string handler in new[] { "button1_Click_1", "button2_Click", "button3_Click", "button4_Click_1", "button5_Click", "btResetGo_Click" })
                    click(handler);
                // COM3.out holds every value the ten clicks wrote, one per line, in the order they
                // were written.
                Assert.Equal(new[] { "4", "8", "0", "16", "1", "2", "4", "8", "0", "16" }, File.ReadAllLines("COM3.out"));
                Assert.True(timer.Enabled);
                // Writing "1" to COM3.in presents the arrival input. The next tick therefore
                // starts a shot and stops the timer.
                File.WriteAllText("COM3.in", "1");
                AssertShotStarts(form, "timerAutoPhoto_Tick");
                Assert.False(timer.Enabled);
                // The wait request: a failed write gives 0 and leaves the card free, a written one 1.
                var dio = new CPLCControlDIO();
                Assert.Equal(0, dio.GetWaitSignal());
                // Once PLCCom has COM3 open, the wait request's write reaches the same COM3.out,
                // where it shows as the last value.
                dio.PLCCom.Open("COM3");
                Assert.Equal(1, dio.GetWaitSignal());
                Assert.Equal("9", File.ReadAllLines("COM3.out").Last());
            }
            finally
            {
                form.Close();
                File.Delete("COM3.in");
            }
        }

        [Fact]
        public void MissingPortIsReportedNotThrown()
        {
            var form = new Form1();
            form.Show();
            try
            {
                // COM9 has no file or link, so OpenPLC fails to open it. It reports the failure as
                // a log row instead of throwing.
                UI.Set(form, "PLCType", "COM");
                UI.Set(form, "ComPort", "COM9");
                UI.Call(form, "OpenPLC");
                Assert.Equal("PLC COM9 open failed", UI.Get<ListView>(form, "lbinfo").Items[0].Text);
                // The test passes only if this handler, run with no open port, returns without
                // throwing.
                UI.Call(form, "button2_Click", null, EventArgs.Empty);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void EchoKindsMapArrivalRepliesRepeatUntilEchoedAndTurnAwayWhenBusy()
        {
            using (var pty = new Pty("COM5"))
            {
                var com = new CPLCControlCom();
                Assert.Equal(1, com.OpenCom("COM5"));
                // Sent() is checked after each exchange, so every assertion sees only what that
                // one call wrote.
                pty.Peer.Write("G2");
                Assert.Equal(1, com.GetArrivalSignal());
                Assert.Equal("G", pty.Sent());
                // A write that fails once does not leave the next command turned away as busy.
                com.PLCCom.SpComm.Close();
                Assert.Equal(0, com.GetWaitSignal());
                Assert.Equal(0, com.GetArrivalSignal());
                com.PLCCom.SpComm.Open();
                pty.Peer.Write("G");
                Assert.Equal(1, com.GetArrivalSignal());
                Assert.Equal("G", pty.Sent());
                // With bBusy set by hand, SetResultOK returns 0 at once and writes nothing to the
                // line.
                com.bBusy = true;
                Assert.Equal(0, com.SetResultOK());
                Assert.Equal("", pty.Sent());
                // Releases COM5 so the next kind can open the same path.
                com.Dispose();

                var jq = new CPLCControlJQ();
                Assert.Equal(1, jq.OpenCom("COM5"));
                pty.Peer.Write("2");
                // The JQ kind answers the same "G" as CPLCControlCom but maps the reply "2" to
                // arrival code 3.
                Assert.Equal(3, jq.GetArrivalSignal());
                Assert.Equal("G", pty.Sent());
                jq.PLCCom.SpComm.Close();
                Assert.Equal(0, jq.GetArrivalSignal());
                jq.PLCCom.SpComm.Open();
                pty.Peer.Write("G");
                Assert.Equal(1, jq.GetArrivalSignal());
                Assert.Equal("G", pty.Sent());
                // The wait request goes out every 200 ms until the line echoes it.
                Task.Run(() => { pty.Peer.ReadChar(); pty.Peer.ReadChar(); pty.Peer.Write("2"); });
                Assert.Equal(1, jq.GetWaitSignal());
                Assert.Equal("", pty.Sent());
                jq.Dispose();
            }
        }

        [Fact]
        public void FramedAndWriteOnlyKindsSendTheirBytesAndReadOneReply()
        {
            using (var pty = new Pty("COM5"))
            {
                // Both kinds go through the same steps and must write identical bytes.
                foreach (CPLCControl plc in new CPLCControl[] { new CPLCControlOPT(), new CPLCControlJL() })
                {
                    Assert.Equal(1, plc.OpenCom("COM5"));
                    pty.Peer.Write("1");
                    Assert.Equal(1, plc.GetArrivalSignal());
                    // The single "1" was consumed by the first read, so the second finds no reply
                    // and returns 0.
                    Assert.Equal(0, plc.GetArrivalSignal());
                    Assert.Equal(1, plc.SetResetGo());
                    // Sent() has not been drained since the port opened, so this is everything
                    // written by the two arrival reads and SetResetGo together: two copies of one
                    // frame, then five of another.
                    Assert.Equal("\u00020010901\u00035E\u00020010901\u00035E" + string.Concat(Enumerable.Repeat("\u000270A04\u00030F", 5)), pty.Sent());
                    plc.Dispose();
                }
                var peid = new CPLCControlPEID();
                Assert.Equal(1, peid.OpenCom("COM5"));
                pty.Peer.Write("0");
                // The reply is given time to reach the port before GetArrivalSignal reads it.
                Thread.Sleep(100);
                Assert.Equal(1, peid.GetArrivalSignal());
                Assert.Equal(0, peid.GetArrivalSignal());
                Assert.Equal(1, peid.SetResetDown());
                // SetResetDown's text goes out three times, each ending in a newline, the same
                // pattern the TCP kind uses.
                Assert.Equal("01\n01\n01\n", pty.Sent());
                peid.Dispose();
            }
        }

        [Fact]
        public void TcpKindTalksToTheAddressInTheSettings()
        {
            // The IPADDR setting is host:port. The test listens on loopback at that port, so the
            // setting must name this machine.
            string address = new CFileOperate().Read("IPADDR", "");
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(address.Split(':')[1]));
            listener.Start();
            var plc = new CPLCControlBSTCP();
            try
            {
                Assert.Equal(1, plc.OpenCom(address));
                // OpenCom has already returned 1, so its connection is waiting and the accept
                // returns at once.
                using (TcpClient line = listener.AcceptTcpClient())
                {
                    NetworkStream stream = line.GetStream();
                    stream.ReadTimeout = 3000;
                    Assert.Equal(1, plc.SetWaitGo());
                    string got = "";
                    byte[] buf = new byte[64];
                    // TCP may split the nine bytes across reads, so the loop gathers them until
                    // all have arrived. The 3000 ms timeout stops it if they never do.
                    while (got.Length < 9)
                        got += Encoding.ASCII.GetString(buf, 0, stream.Read(buf, 0, buf.Length));
                    Assert.Equal("02\n02\n02\n", got);
                    stream.Write(new byte[] { (byte)'1' }, 0, 1);
                    Thread.Sleep(100);
                    Assert.Equal(1, plc.GetArrivalSignal());
                    Assert.Equal(0, plc.GetArrivalSignal());
                }
            }
            finally
            {
                plc.Dispose();
                listener.Stop();
            }
        }

        [Fact]
        public unsafe void PowerSupplySendsItsCommandsAndParsesTheReading()
        {
            using (var pty = new Pty("COM5"))
            using (var power = new CPOWERControlCom())
            {
                Assert.Equal(1, power.OpenCom("COM5"));
                Assert.Equal(1, power.PowerOn());
                // PowerOn sends each command twice, and every command ends in "\n\r".
                Assert.Equal("A007SYSTem:REMote\n\rA007SYSTem:REMote\n\rA007OUTP 1\n\rA007OUTP 1\n\r", pty.Sent());
                // The reply is written before GetIV so it is waiting when GetIV reads after
                // sending its query. The first field, 1.200E+01, becomes voltage 12.0 and the
                // second becomes current 3.4.
                pty.Peer.Write("1.200E+01,3.4E+00");
                double current, voltage;
                Assert.Equal(1, power.GetIV(&current, &voltage));
                Assert.Equal(12.0, voltage);
                Assert.Equal(3.4, current);
                Assert.Equal("A007FETC?\n\r", pty.Sent());
                // With no reply waiting, GetIV returns 0.
                Assert.Equal(0, power.GetIV(&current, &voltage));
            }
        }
    }
}
