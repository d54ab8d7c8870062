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

        /// <summary>Acts on the next modal window (a file dialog or the full view) once it is up.</summary>
        static void WhenShown(Action act)
        {
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => { timer.Stop(); act(); };
            timer.Start();
        }

        /// <summary>Types the path into the file dialog and presses its Open/Save button.</summary>
        static void Choose(FileDialog dlg, string path)
        {
            WhenShown(() =>
            {
                UI.Get<ComboBox>(dlg, "fileNameComboBox").Text = path;
                UI.Get<Button>(dlg, "openSaveButton").PerformClick();
            });
        }

        static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "eltest-view-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>Starts the window and opens a 64x48 JPEG made here through tsbOpen.</summary>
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
            Choose(UI.Get<OpenFileDialog>(form, "openfDlg"), path);
            UI.Get<ToolStripButton>(form, "tsbOpen").PerformClick();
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
            Choose(UI.Get<SaveFileDialog>(form, "savefDlg"), saved);
            Menu(form, "tstbsave").PerformClick();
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
                        f.Close();
                        break;
                    }
                }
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
        public void ConfigButtonHidesThePanelThenShowsThePictureListPage()
        {
            var form = Start();
            SplitContainer split = UI.Get<SplitContainer>(form, "splitContainer1");
            ToolStripButton config = UI.Get<ToolStripButton>(form, "tbtConfig");
            config.PerformClick();
            Assert.Equal(0, split.SplitterDistance);
            config.PerformClick();
            Assert.Equal(300, split.SplitterDistance);
            Assert.Equal(3, UI.Get<TabControl>(form, "tabControl1").SelectedIndex);
            form.Close();
        }
    }
}
