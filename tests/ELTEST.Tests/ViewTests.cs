/*
 * Tests for the picture view: opening a file, zooming through the cmphoto menu, saving, the
 * full-view window, the 坏片 item, typing keys into tbModuleID and the config button. Most start
 * from a window showing a 64x48 grey JPEG loaded through OpenImgFile.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ELTEST.Tests
{
    public class ViewTests
    {
        static Form1 Start()
        {
            var form = new Form1();
            form.Show();
            UI.Pump(() => form.Visible, 2000);
            return form;
        }

        /// <summary>Tries the action on each tick until it finds the modal window (the full view).</summary>
        static void WhenShown(Func<bool> act)
        {
            // A WinForms timer ticks only inside a message loop, and the modal full view runs its
            // own loop, so ticks arrive while PerformClick blocks.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => { if (act()) timer.Stop(); };
            timer.Start();
        }

        static string TempFile(string name)
        {
            // A new folder per call keeps files from clashing between tests.
            string dir = Path.Combine(Path.GetTempPath(), "eltest-view-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>
        /// Starts the window and opens a 64x48 JPEG made here as the open button does, without
        /// Mono's file dialog, which does not answer reliably to a program.
        /// </summary>
        static Form1 StartWithPicture()
        {
            string path = TempFile("module.jpg");
            using (var bmp = new Bitmap(64, 48))
            using (var fs = File.Create(path))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.Gray);
                bmp.Save(fs, ImageFormat.Jpeg);
            }
            var form = Start();
            UI.Call(form, "OpenImgFile", path);
            return form;
        }

        static Image Shown(Form1 form) => UI.Get<PictureBox>(form, "photoBox").Image;

        static ToolStripItem Menu(Form1 form, string name) => UI.Get<ContextMenuStrip>(form, "cmphoto").Items[name];

        [Fact]
        public void OpenShowsThePictureFileAsANewSource()
        {
            var form = StartWithPicture();
            Assert.Equal(new Size(64, 48), Shown(form).Size);
            SBitmapOpt head = UI.Get<SBitmapOpt>(form, "listBitmapOpt");
            // The opened picture becomes the head of listBitmapOpt, marked ORIGIN.
            Assert.Same(Shown(form), head.SrcPhoto);
            Assert.Equal(eBitmapOpt.BITMAPOPT_ORIGIN, head.StateOpt);
            form.Close();
        }

        [Fact]
        public void ZoomDoublesThenHalvesThePicture()
        {
            var form = StartWithPicture();
            PictureBox box = UI.Get<PictureBox>(form, "photoBox");
            Size fit = box.Size;
            Menu(form, "tstbbig").PerformClick();
            Assert.Equal(new Size(fit.Width * 2, fit.Height * 2), box.Size);
            Menu(form, "tstbsmall").PerformClick();
            Assert.Equal(fit, box.Size);
            form.Close();
        }

        [Fact]
        public void SaveWritesAJpegThatOpensAgain()
        {
            var form = StartWithPicture();
            string saved = TempFile("saved.jpg");
            UI.Call(form, "SaveImage", saved);
            // Reading the bytes into memory keeps Image from holding the file open.
            using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(saved))))
            {
                Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
                Assert.Equal(new Size(64, 48), img.Size);
            }
            form.Close();
        }

        [Fact]
        public void FullViewShowsThePicture()
        {
            var form = StartWithPicture();
            Image seen = null;
            WhenShown(() =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is ELImgView)
                    {
                        seen = UI.Get<PictureBox>(f, "pbView").Image;
                        // Closing the view ends its modal loop, so PerformClick returns.
                        f.Close();
                        return true;
                    }
                }
                return false;
            });
            Menu(form, "tstbfull").PerformClick();
            Assert.Same(Shown(form), seen);
            form.Close();
        }

        [Fact]
        public void BadPieceRedrawsThePictureAs32bppRgb()
        {
            var form = StartWithPicture();
            Menu(form, "坏片ToolStripMenuItem").PerformClick();
            Assert.Equal(PixelFormat.Format32bppRgb, Shown(form).PixelFormat);
            Assert.Equal(new Size(64, 48), Shown(form).Size);
            form.Close();
        }

        [Fact]
        public void ABrightnessStepAfterBadPieceGivesABrighterPicture()
        {
            var form = StartWithPicture();
            int before = ((Bitmap)Shown(form)).GetPixel(5, 5).R;
            Menu(form, "坏片ToolStripMenuItem").PerformClick();
            UI.Get<TrackBar>(form, "trbBrightness").Value = 30;
            // The test sets Value directly and calls only MouseUp, which applies the brightness
            // step. Grey plus 30 stays below 255, so the sum is exact.
            UI.Call(form, "trbBrightness_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal(before + 30, ((Bitmap)Shown(form)).GetPixel(5, 5).R);
            form.Close();
        }

        [Fact]
        public void KeysOnTheAnalysisPageTypeTheirCharactersIntoTheSNBox()
        {
            var form = Start();
            // The Shift press alone types nothing; Shift+A gives "A" and D1 gives "1".
            foreach (Keys key in new[] { Keys.ShiftKey | Keys.Shift, Keys.A | Keys.Shift, Keys.D1 })
                UI.Call(form, "PhotoAnalysis_PreviewKeyDown", null, new PreviewKeyDownEventArgs(key));
            Assert.Equal("A1", UI.Get<ToolStripTextBox>(form, "tbModuleID").Text);
            form.Close();
        }

        [Fact]
        public void ConfigButtonHidesThePanelThenShowsThePictureListPage()
        {
            var form = Start();
            SplitContainer split = UI.Get<SplitContainer>(form, "splitContainer1");
            ToolStripButton config = UI.Get<ToolStripButton>(form, "tbtConfig");
            config.PerformClick();
            // The first click collapses the panel to 0, and the second restores 300 and switches
            // to the picture-list page.
            Assert.Equal(0, split.SplitterDistance);
            config.PerformClick();
            Assert.Equal(300, split.SplitterDistance);
            Assert.Equal(3, UI.Get<TabControl>(form, "tabControl1").SelectedIndex);
            form.Close();
        }
    }
}
