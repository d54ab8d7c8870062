/*
 * Tests of the picture-processing steps, each run on a fresh window fed a 64x16 grey bitmap
 * through GetSnapImg. Every step replaces photoBox.Image and appends its name to lbPhotoOpt, whose
 * first entry stands for the source; btReduction_Click removes the last step. With
 * AutoOptimization checked, a new capture replays the recorded steps in order. A capture without
 * it clears the record. Pixels are read on the red channel only, since the picture is grey.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ELTEST.Tests
{
    public class ProcessTests
    {
        static readonly MouseEventArgs Mouse = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        // 64x16: 4*x left of x = 32, 200 right of it, one black dot at (50, 8).
        static Bitmap Picture()
        {
            var bmp = new Bitmap(64, 16);
            for (int y = 0; y < 16; y++)
                for (int x = 0; x < 64; x++)
                {
                    // Left half: x = 10 gives 40 and x = 2 gives 8; x = 31 gives 124 next to the
                    // 200 of the right half.
                    int v = x < 32 ? 4 * x : (x == 50 && y == 8 ? 0 : 200);
                    bmp.SetPixel(x, y, Color.FromArgb(v, v, v));
                }
            return bmp;
        }

        static void WithForm(Action<Form1> test)
        {
            var form = new Form1();
            form.Show();
            // Waits up to 2 s for the window to show, so handlers run against live controls.
            UI.Pump(() => form.Visible, 2000);
            UI.Get<CheckBox>(form, "cbPhotofront").Checked = true;
            try { test(form); }
            finally { form.Close(); }
        }

        static void Capture(Form1 form, bool auto)
        {
            UI.Get<CheckBox>(form, "AutoOptimization").Checked = auto;
            // Each call passes a new bitmap, which GetSnapImg treats as a new capture.
            UI.Call(form, "GetSnapImg", null, Picture());
        }

        static void Slide(Form1 form, string name, int value, bool release = true)
        {
            var tb = UI.Get<TrackBar>(form, name);
            // Widens the range first, because a TrackBar throws when Value falls outside
            // Minimum..Maximum.
            tb.Minimum = Math.Min(tb.Minimum, value);
            tb.Maximum = Math.Max(tb.Maximum, value);
            tb.Value = value;
            UI.Call(form, name + "_ValueChanged", tb, EventArgs.Empty);
            // With release false the MouseUp handler is skipped, so only the value is set; the
            // sharpen test sets trbSharpgem this way before trbSharpk's release applies the step.
            if (release) UI.Call(form, name + "_MouseUp", tb, Mouse);
        }

        static Bitmap Shown(Form1 form) => (Bitmap)UI.Get<PictureBox>(form, "photoBox").Image;
        static int At(Form1 form, int x, int y) => Shown(form).GetPixel(x, y).R;
        static string[] Steps(Form1 form) => UI.Get<ListBox>(form, "lbPhotoOpt").Items.Cast<string>().ToArray();
        static void Undo(Form1 form) => UI.Call(form, "btReduction_Click", null, EventArgs.Empty);

        [Fact]
        public void EachStepChangesThePictureAndIsListedAndUndoStepsBack() => WithForm(form =>
        {
            Capture(form, false);
            // Contrast stretch: x = 10 is 40, and 40*255/200 = 51.
            UI.Call(form, "btSharp_Click", null, EventArgs.Empty);
            Assert.Equal(51, At(form, 10, 5));   // stretched 0..200 to 0..255
            Slide(form, "trbBrightness", 30);
            // Brightness 30 adds to the stretched values: 51 + 30 = 81, and at x = 2, 8*255/200 =
            // 10, plus 30 is 40.
            Assert.Equal(81, At(form, 10, 5));
            Assert.Equal(40, At(form, 2, 5));
            Slide(form, "trbThreshold", 50);
            // Threshold 50 sends 40 to 0 and leaves 81.
            Assert.Equal(0, At(form, 2, 5));
            Assert.Equal(81, At(form, 10, 5));
            int edge = At(form, 31, 5);
            Slide(form, "trbSharpgem", 0, false);
            Slide(form, "trbSharpk", 2);
            // Sharpening darkens the dark side of the step at x = 31/32.
            Assert.True(At(form, 31, 5) < edge);
            Assert.Equal(0, At(form, 50, 8));
            UI.Call(form, "btDenoise_Click", null, EventArgs.Empty);
            // Denoising turns the lone black dot at (50, 8) white.
            Assert.Equal(255, At(form, 50, 8));
            Assert.Equal(new[] { "原始图像", "对比度拉伸", "亮度(30)", "阀值滤波(50)", "锐化(20)", "去噪" }, Steps(form));

            // Undo removes only the last step, denoise, so the dot is black again and five entries
            // remain.
            Undo(form);
            Assert.Equal(0, At(form, 50, 8));
            Assert.Equal(5, Steps(form).Length);
        });

        [Fact]
        public void RecordedStepsReplayInOrderOnlyWithAutoOptimizationAndUndoDropsTheRecord() => WithForm(form =>
        {
            Capture(form, false);
            Slide(form, "trbThreshold", 50);
            Slide(form, "trbBrightness", 30);
            Capture(form, true);
            Assert.Equal(30, At(form, 2, 5));   // 8 -> 0 by the threshold, then +30
            Assert.Equal(new[] { "原始图像", "阀值滤波(50)", "亮度(30)" }, Steps(form));
            // Undo also drops brightness from the record, so the next auto capture replays only
            // the threshold.
            Undo(form);
            Capture(form, true);
            Assert.Equal(new[] { "原始图像", "阀值滤波(50)" }, Steps(form));
            Capture(form, false);
            // Without AutoOptimization the capture shows the raw value 8 and clears the record, so
            // the auto capture after it replays nothing.
            Assert.Equal(8, At(form, 2, 5));
            Capture(form, true);
            Assert.Single(Steps(form));
        });

        [Fact]
        public void UndoWithOnlyTheSourceDoesNothing() => WithForm(form =>
        {
            Capture(form, false);
            Bitmap source = Shown(form);
            Undo(form);
            // With only the source listed, undo keeps the very same Bitmap instance.
            Assert.Same(source, Shown(form));
            Assert.Equal(8, At(form, 2, 5));
            Assert.Single(Steps(form));
        });

        [Fact]
        public void LevelsRemapThePictureAndDrawItsHistogram() => WithForm(form =>
        {
            try
            {
                Capture(form, false);
                // Levels map black 50 to 0 and white 150 to 255 linearly, and clamp the values
                // outside that range.
                Slide(form, "trbBlack", 50);
                Slide(form, "trbWhite", 150);
                Assert.Equal(0, At(form, 10, 5));      // 40 is below black
                Assert.Equal(178, At(form, 30, 5));    // (120-50)*255/100
                Assert.Equal(255, At(form, 40, 5));
                var his = UI.Get<PictureBox>(form, "pbHisImg");
                var graph = (Bitmap)his.Image;
                // 260 columns for 256 levels, so level v is drawn near column v*260/256.
                Assert.Equal(new Size(260, 190), graph.Size);
                Assert.Equal(Color.Black.ToArgb(), graph.GetPixel(200 * 260 / 256, 100).ToArgb());
                Assert.Equal(Color.White.ToArgb(), graph.GetPixel(150 * 260 / 256, 188).ToArgb());
                UI.Call(form, "buttonBig_Click", null, EventArgs.Empty);
                Assert.Equal(520, his.Width);
                Slide(form, "trbWhite", 50);
                UI.Call(form, "buttonBig_Click", null, EventArgs.Empty);
                Assert.Equal(520, his.Width);
            }
            finally { ElApi.BlackLevel = 0; ElApi.WhiteLevel = 255; }
        });

        [Fact]
        public void DistortionMovesThePixelsOutward() => WithForm(form =>
        {
            Capture(form, false);
            UI.Get<TextBox>(form, "textBox1").Text = "0.2";
            UI.Get<TextBox>(form, "textBox2").Text = "0";
            UI.Call(form, "btBDistortion_Click", null, EventArgs.Empty);
            Assert.Equal(new Size(64, 16), Shown(form).Size);
            Assert.Equal(0, At(form, 63, 0));      // the corner now comes from outside the picture
            Assert.Equal(200, At(form, 40, 7));    // near the centre nothing moves
            Assert.Equal(32, At(form, 10, 7));     // from x = 8, further out
            // Distortion changes the shown picture but adds no step to lbPhotoOpt.
            Assert.Single(Steps(form));
        });

        /// <summary>Ctrl-drags from (x0, y0) to (x1, y1) on a box the shown picture's size, then 剪切显示.</summary>
        static void Crop(Form1 form, int x0, int y0, int x1, int y1)
        {
            var box = UI.Get<PictureBox>(form, "photoBox");
            // Sizing the box to the picture maps mouse coordinates one to one onto picture pixels.
            box.Size = Shown(form).Size;
            // The drag below is a selection only while Ctrl is down, so KeyDown with Ctrl comes
            // first.
            UI.Call(form, "photoBox_KeyDown", box, new KeyEventArgs(Keys.Control | Keys.ControlKey));
            UI.Call(form, "photoBox_MouseDown", box, new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
            UI.Call(form, "photoBox_MouseMove", box, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            UI.Call(form, "photoBox_MouseUp", box, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            UI.Call(form, "剪切显示ToolStripMenuItem_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void CtrlDragAndCutCropThisAndLaterCapturesUntilCancelled() => WithForm(form =>
        {
            Capture(form, false);
            // Dragging backwards from (40, 12) to (8, 2) still selects the 32x10 area from (8, 2),
            // so its corner pixel is 4*8 = 32.
            Crop(form, 40, 12, 8, 2);
            Assert.Equal(new Size(32, 10), Shown(form).Size);
            Assert.Equal(32, At(form, 0, 0));
            // The crop stays in force for later captures until 取消剪切 is clicked.
            Capture(form, false);
            Assert.Equal(new Size(32, 10), Shown(form).Size);
            UI.Call(form, "取消剪切ToolStripMenuItem_Click", null, EventArgs.Empty);
            Capture(form, false);
            Assert.Equal(new Size(64, 16), Shown(form).Size);
        });

        [Fact]
        public void ASecondCropCutsTheCroppedPictureWhereSelectedAndLaterCapturesTheSame() => WithForm(form =>
        {
            Capture(form, false);
            Crop(form, 8, 2, 40, 12);
            Crop(form, 10, 2, 30, 8);   // x 18..38, y 4..10 of the whole shot
            Assert.Equal(new Size(20, 6), Shown(form).Size);
            // Pixel (0, 0) is x = 18 of the whole shot, and 4*18 = 72.
            Assert.Equal(72, At(form, 0, 0));
            Capture(form, false);
            Assert.Equal(new Size(20, 6), Shown(form).Size);
            Assert.Equal(72, At(form, 0, 0));
        });
    }
}
