/*
 * Exercises the camera side of Form1 through its private handlers: search and connect, pushed
 * exposure and size, shooting and saving by serial number, filing into defect classes, and
 * recalling recent pictures. xUnit builds a new instance per test, so each test gets a fresh
 * visible form and its own temporary save folder with time naming off; Dispose removes both. Shoot
 * starts a snapshot, waits for timerSnap to stop, and returns whatever photoBox then shows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ELTEST.Tests
{
    public class CameraTests : IDisposable
    {
        readonly string SaveDir = Path.Combine(Path.GetTempPath(), "eltest-camera-" + Guid.NewGuid().ToString("N"));
        readonly Form1 form;

        public CameraTests()
        {
            form = new Form1();
            form.Show();
            // Waits up to 2 s for the form to become visible before its controls are touched.
            UI.Pump(() => form.Visible, 2000);
            UI.Get<TextBox>(form, "tbSavePath").Text = SaveDir;
            UI.Get<CheckBox>(form, "cbTimeSave").Checked = false;
        }

        public void Dispose()
        {
            form.Close();
            if (Directory.Exists(SaveDir)) Directory.Delete(SaveDir, true);
        }

        void Connect()
        {
            UI.Call(form, "btSearch_Click", null, EventArgs.Empty);
            UI.Call(form, "btconnect_Click_1", null, EventArgs.Empty);
        }

        Bitmap Shoot(string sn)
        {
            UI.Get<ToolStripTextBox>(form, "tbModuleID").Text = sn;
            UI.Call(form, "btphoto_Click", null, EventArgs.Empty);
            // A stopped timerSnap marks the end of a snapshot, whether it succeeded or failed.
            Assert.True(UI.Pump(() => !UI.Get<Timer>(form, "timerSnap").Enabled, 10000));
            return (Bitmap)UI.Get<PictureBox>(form, "photoBox").Image;
        }

        static int InCell(Bitmap picture)
        {
            // The point is a fraction of the size, so the same spot is compared after the
            // resolution changes.
            return picture.GetPixel(picture.Width * 6 / 100, picture.Height * 75 / 1000).R;
        }

        string LastInfo()
        {
            // Items[0] is the newest log entry.
            return UI.Get<ListView>(form, "lbinfo").Items[0].Text;
        }

        string Normal(string name)
        {
            return Path.Combine(SaveDir, "Normal", name);
        }

        [Fact]
        public void SearchListsTheCamera()
        {
            UI.Call(form, "btSearch_Click", null, EventArgs.Empty);
            ComboBox cameras = UI.Get<ComboBox>(form, "cbCamera");
            Assert.Contains("CC7", cameras.Text);
            Assert.True(UI.Get<Button>(form, "btconnect").Enabled);
        }

        [Fact]
        public void ConnectOpensTheCameraAndDisconnectClosesIt()
        {
            // Connecting before any search only logs a message.
            UI.Call(form, "btconnect_Click_1", null, EventArgs.Empty);
            Assert.Equal("Not math", LastInfo());

            Connect();
            Button connect = UI.Get<Button>(form, "btconnect");
            Assert.Equal("Disconnect", connect.Text);
            Assert.Equal(49, UI.Get<TrackBar>(form, "trbexposure").Maximum);
            Assert.Equal(30, UI.Get<TrackBar>(form, "trabGamma").Maximum);

            UI.Call(form, "btconnect_Click_1", null, EventArgs.Empty);
            Assert.Equal("Connect", connect.Text);
            Assert.False(UI.Get<Button>(form, "btphoto").Enabled);
        }

        [Fact]
        public void PushedSettingsChangeTheNextPicture()
        {
            Connect();
            UI.Get<TrackBar>(form, "trbexposure").Value = 4;
            int dim = InCell(Shoot(""));

            UI.Get<TrackBar>(form, "trbexposure").Value = 9;
            UI.Get<TextBox>(form, "widthBox").Text = "640";
            UI.Get<TextBox>(form, "heightBox").Text = "480";
            // The new exposure and size apply only after btUpdateppt_Click. The next picture must
            // be 640x480 and brighter at the sample point.
            UI.Call(form, "btUpdateppt_Click", null, EventArgs.Empty);
            Bitmap next = Shoot("");
            Assert.Equal(new Size(640, 480), next.Size);
            Assert.True(InCell(next) > dim);
        }

        [Fact]
        public void ParametersMustBeNumbersWithinTheBounds()
        {
            // Accepts only text that parses as a number within the bounds: 64o fails to parse and
            // 4001 exceeds 4000.
            Assert.True((bool)UI.Call(form, "CheckParamter", "640", 0f, 4000f));
            Assert.False((bool)UI.Call(form, "CheckParamter", "64o", 0f, 4000f));
            Assert.False((bool)UI.Call(form, "CheckParamter", "4001", 0f, 4000f));
            Assert.False((bool)UI.Call(form, "UpdateGainFromUI"));
        }

        [Fact]
        public void ShootShowsAndSavesBySerialNumberThenByTime()
        {
            Connect();
            Assert.NotNull(Shoot("M001"));
            Assert.True(File.Exists(Normal("M001.jpg")));
            Assert.Equal("M001Save succeed", LastInfo());

            // A repeated SN is saved as M001(1).jpg instead of overwriting the first file.
            Shoot("M001");
            Assert.True(File.Exists(Normal("M001(1).jpg")));
            Shoot("");
            // The shot without an SN still adds a third file, but the recent list holds only the
            // two SN-named pictures, newest first.
            Assert.Equal(3, Directory.GetFiles(Path.Combine(SaveDir, "Normal")).Length);
            Assert.Equal(new object[] { "M001(1)", "M001" }, UI.Get<ListBox>(form, "listBoxOldImg").Items.Cast<object>());

            // An empty save path is the program's folder.
            string program = AppDomain.CurrentDomain.BaseDirectory;
            UI.Get<TextBox>(form, "tbSavePath").Text = "";
            Shoot("M009");
            Assert.True(File.Exists(Path.Combine(program, "Normal", "M009.jpg")));
            // Saving into the program folder also creates one folder per class, and these are
            // removed here along with Normal.
            foreach (ListViewItem folder in UI.Get<ListView>(form, "lvClassify").Items)
                Directory.Delete(Path.Combine(program, folder.Text));
            Directory.Delete(Path.Combine(program, "Normal"), true);
        }

        [Fact]
        public void ShootWithoutCameraFailsAndAutoOutputFailsTheModule()
        {
            // Removes the earlier output file so the lines read below come only from this shot.
            File.Delete("COM3.out");
            UI.Get<CheckBox>(form, "cbAutoOut").Checked = true;
            Assert.Null(Shoot("M001"));
            Assert.Equal(new[] { "8", "0" }, File.ReadAllLines("COM3.out"));
            Assert.Equal("Shoot failed", LastInfo());
            Assert.True(UI.Get<Button>(form, "btphoto").Enabled);
        }

        [Fact]
        public void FilingADefectCopiesIntoEachTickedClassAndRemovesTheNormalCopy()
        {
            Connect();
            Shoot("M002");
            ListView classes = UI.Get<ListView>(form, "lvClassify");
            classes.Items[0].Checked = true;
            classes.Items[1].Checked = true;
            UI.Call(form, "button1_Click", null, EventArgs.Empty);
            // With two classes ticked, the picture is copied into both class folders and removed
            // from Normal.
            Assert.True(File.Exists(Path.Combine(SaveDir, classes.Items[0].Text, "M002.jpg")));
            Assert.True(File.Exists(Path.Combine(SaveDir, classes.Items[1].Text, "M002.jpg")));
            Assert.False(File.Exists(Normal("M002.jpg")));

            // A picture without SN is filed under its own name, not the SN before it.
            Shoot("");
            classes.Items[0].Checked = true;
            UI.Call(form, "button1_Click", null, EventArgs.Empty);
            // The class folder now holds M002 and the new picture.
            Assert.Equal(2, Directory.GetFiles(Path.Combine(SaveDir, classes.Items[0].Text)).Length);
            // A picture only shown (photo front) removes no Normal copy when filed.
            Shoot("M005");
            // With cbPhotofront set, M006 is only shown, so filing it must leave M005 in Normal.
            UI.Get<CheckBox>(form, "cbPhotofront").Checked = true;
            Shoot("M006");
            classes.Items[1].Checked = true;
            UI.Call(form, "button1_Click", null, EventArgs.Empty);
            Assert.True(File.Exists(Normal("M005.jpg")));
        }

        [Fact]
        public void RecentListBringsBackSavedAndFiledPictures()
        {
            // Time naming is on here, yet both pictures are still found in the recent list by SN.
            UI.Get<CheckBox>(form, "cbTimeSave").Checked = true;
            Connect();
            Size size = Shoot("M003").Size;
            Shoot("M004");
            ListView classes = UI.Get<ListView>(form, "lvClassify");
            classes.Items[1].Checked = true;
            UI.Call(form, "button1_Click", null, EventArgs.Empty);

            ListBox recent = UI.Get<ListBox>(form, "listBoxOldImg");
            PictureBox old = UI.Get<PictureBox>(form, "pictureBoxold");
            foreach (string name in new[] { "M003", "M004" })
            {
                // Clearing the image first proves that the double-click reloaded it, for both the
                // saved M003 and the filed M004.
                old.Image = null;
                recent.SelectedItem = name;
                UI.Call(form, "listBoxOldImg_DoubleClick", null, EventArgs.Empty);
                Assert.Equal(size, old.Image.Size);
            }
        }

        [Fact]
        public void ImageListShowsTheCameraPicturePositions()
        {
            Connect();
            CCameraOpt camera = UI.Get<CCameraOpt>(form, "UsingCamera");
            // Sets the camera's values for picture 2 directly. Selecting 2 must then copy them
            // into the boxes with one decimal in the current culture.
            camera.Xsub2 = 1.5;
            camera.Rotate2 = -2;
            UI.Get<ComboBox>(form, "cbImageList").SelectedItem = "2";
            Assert.Equal((1.5).ToString("0.0"), UI.Get<TextBox>(form, "subsampleXBox").Text);
            Assert.Equal((-2.0).ToString("0.0"), UI.Get<TextBox>(form, "tbRot").Text);
        }
    }
}
