/*
 * Checks that settings saved to Config.xml come back in a new window and that the Login form
 * grants, refuses and changes the password as expected. Each test copies Config.xml first and
 * writes it back at the end, and it resets ElApi.LoggedIn, since both are shared by every form.
 * Modal dialogs block the call that opens them, so Answer first schedules timers whose ticks act
 * on those dialogs while their message loops run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ELTEST.Tests
{
    public class ConfigTests
    {
        static readonly string Cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml");

        static Form1 Open()
        {
            var form = new Form1();
            form.Show();
            UI.Pump(() => form.Visible, 2000);
            return form;
        }

        /// <summary>Answers modal windows in turn: each step acts on the open window whose type has
        /// its name, one timer a step (a busy timer does not tick again); after 10 s the windows
        /// are closed instead.</summary>
        static void Answer(params Tuple<string, Action<Form>>[] steps)
        {
            int done = 0;
            DateTime end = DateTime.Now.AddSeconds(10);
            for (int i = 0; i < steps.Length; i++)
            {
                // Copied so each tick handler keeps its own step index rather than the shared loop
                // variable.
                int n = i;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == steps[n].Item1);
                    // A tick keeps waiting while its window is absent or earlier steps are
                    // unfinished, but only until the deadline. After that it stops and closes
                    // whatever window it found, so a missing dialog cannot hang the test.
                    if (f == null ? DateTime.Now < end : done < n && DateTime.Now < end) return;
                    timer.Stop();
                    // done counts finished steps, which makes steps act in the given order even
                    // when several steps wait on the same window type.
                    done++;
                    if (f != null && DateTime.Now < end) steps[n].Item2(f); else f?.Close();
                };
                timer.Start();
            }
        }

        static Tuple<string, Action<Form>> Step(string type, Action<Form> act)
        {
            return Tuple.Create(type, act);
        }

        static readonly Tuple<string, Action<Form>> CloseBox = Step("MessageBoxForm", f => f.Close());

        /// <summary>
        /// Plain login passes empty new passwords.
        /// </summary>
        static void Type(Form login, string psw, string button, string new1 = "", string new2 = "")
        {
            UI.Get<TextBox>(login, "tbPsw").Text = psw;
            UI.Get<TextBox>(login, "tbNewPw").Text = new1;
            UI.Get<TextBox>(login, "tbNewPw2").Text = new2;
            UI.Call(login, button + "_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void SavedSettingsComeBackInANewWindow()
        {
            // The config file is read here and written back in finally, so no saved settings
            // outlive the test.
            string saved = File.ReadAllText(Cfg);
            Form1 form = Open();
            try
            {
                UI.Get<TextBox>(form, "tbSavePath").Text = "/tmp/elsave";
                UI.Get<TextBox>(form, "tbFontSize").Text = "33";
                UI.Get<TextBox>(form, "textBox1").Text = "0.1";
                UI.Get<TextBox>(form, "textBox2").Text = "0.05";
                bool timeSave = !UI.Get<CheckBox>(form, "cbTimeSave").Checked;
                UI.Get<CheckBox>(form, "cbTimeSave").Checked = timeSave;
                UI.Call(form, "btSave_Click", null, EventArgs.Empty);
                form.Close();
                form = Open();
                // The saved path is shown in tsbPath of the new window.
                Assert.Equal("/tmp/elsave", UI.Get<ToolStripTextBox>(form, "tsbPath").Text);
                Assert.Equal("33", UI.Get<TextBox>(form, "tbFontSize").Text);
                Assert.Equal("0.1", UI.Get<TextBox>(form, "textBox1").Text);
                Assert.Equal("0.05", UI.Get<TextBox>(form, "textBox2").Text);
                Assert.Equal(timeSave, UI.Get<CheckBox>(form, "cbTimeSave").Checked);
            }
            finally
            {
                form.Close();
                File.WriteAllText(Cfg, saved);
            }
        }

        [Fact]
        public void OnlyTheRightPasswordUnlocksAndASecondClickLocks()
        {
            Form1 form = Open();
            try
            {
                TrackBar white = UI.Get<TrackBar>(form, "trbWhite");
                // A wrong password shows a message box and leaves Login open, so the third step
                // closes it. The click returns only after the dialog is gone.
                Answer(Step("Login", f => Type(f, "bad", "button1")), CloseBox, Step("Login", f => f.Close()));
                UI.Call(form, "tsbLogin_Click", null, EventArgs.Empty);
                Assert.False(ElApi.LoggedIn);
                Assert.False(white.Enabled);
                Answer(Step("Login", f => Type(f, "123456", "button1")));
                UI.Call(form, "tsbLogin_Click", null, EventArgs.Empty);
                Assert.True(ElApi.LoggedIn);
                Assert.True(white.Enabled);
                // With no Answer scheduled, this click must log out without opening Login, or it
                // would block.
                UI.Call(form, "tsbLogin_Click", null, EventArgs.Empty);
                Assert.False(ElApi.LoggedIn);
                Assert.False(white.Enabled);
            }
            finally
            {
                form.Close();
                ElApi.LoggedIn = false;
            }
        }

        [Fact]
        public void PasswordChangesOnlyWithTheOldOneAndTwoEqualNewOnesAndOutlivesASave()
        {
            string saved = File.ReadAllText(Cfg);
            Form1 form = Open();
            var login = new Login();
            try
            {
                login.Show();
                // One message box is expected for each of the three Type calls below, in turn.
                Answer(CloseBox, CloseBox, CloseBox);
                Type(login, "bad", "button2", "abc", "abc");
                Type(login, "123456", "button2", "abc", "abd");
                // After two refused changes the stored password is still the original one.
                Assert.Contains("<Password>123456</Password>", File.ReadAllText(Cfg));
                Type(login, "123456", "button2", "abc", "abc");
                // Saving the form's settings afterwards must keep the changed password.
                UI.Call(form, "btSave_Click", null, EventArgs.Empty);
                login.Close();
                login = new Login();
                login.Show();
                Answer(CloseBox);
                // The old password is refused and its box closed. The new one logs in and disposes
                // the Login form.
                Type(login, "123456", "button1");
                Assert.False(ElApi.LoggedIn);
                Type(login, "abc", "button1");
                Assert.True(ElApi.LoggedIn);
                Assert.True(login.IsDisposed);
            }
            finally
            {
                login.Close();
                form.Close();
                ElApi.LoggedIn = false;
                File.WriteAllText(Cfg, saved);
            }
        }
    }
}
