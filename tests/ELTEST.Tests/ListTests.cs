/*
 * Tests for the picture-count page. btCount_Click searches the subfolders of tbImgCountPath for
 * pictures matching tbSearchID, lists each with its full path and puts the count in lbCount.
 * Double-clicking a row opens that picture in photoBox, and a menu item opens its folder. The
 * folder opener is reached through a stubs directory put first on PATH, and the test expects its
 * record in explorer.log. A folder that does not exist is logged and counts 0.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ELTEST.Tests
{
    public class ListTests
    {
        [Fact]
        public void CountListsThePicturesOfOneSNWhichOpenAndWhoseFolderTheMenuOpens()
        {
            string dir = Path.Combine(Path.GetTempPath(), "eltest-list");
            Directory.CreateDirectory(Path.Combine(dir, "Normal"));
            Directory.CreateDirectory(Path.Combine(dir, "crack"));
            // SN1.jpg and SN1(1).jpg both match SN1, while crack/SN2.jpg in another subfolder must
            // not be counted, which gives lbCount "2".
            foreach (string name in new[] { "Normal/SN1.jpg", "Normal/SN1(1).jpg", "crack/SN2.jpg" })
            {
                // Real 8x8 JPEGs are written so the double-click can open one and its size can be
                // checked.
                using (var bmp = new Bitmap(8, 8))
                using (FileStream fs = File.Create(Path.Combine(dir, name)))
                {
                    bmp.Save(fs, ImageFormat.Jpeg);
                }
            }
            // The stubs folder sits five levels above the test output directory. The ':' separator
            // is the Unix PATH form.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            File.Delete("explorer.log");
            var form = new Form1();
            form.Show();
            try
            {
                // Index 3 is the picture-list page.
                UI.Get<TabControl>(form, "tabControl1").SelectedIndex = 3;
                UI.Get<TextBox>(form, "tbImgCountPath").Text = dir;
                UI.Get<TextBox>(form, "tbSearchID").Text = "SN1";
                UI.Call(form, "btCount_Click", null, EventArgs.Empty);
                ListView list = UI.Get<ListView>(form, "listView1");
                Assert.Equal("2", UI.Get<Label>(form, "lbCount").Text);
                // Sorted first, since the test does not depend on the order the files are listed
                // in.
                Assert.Equal(new[] { "SN1(1).jpg", "SN1.jpg" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                Assert.Equal(Path.Combine(dir, "Normal", list.Items[0].Text), list.Items[0].SubItems[1].Text);
                list.Items[0].Selected = true;
                UI.Call(form, "listView1_MouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                Assert.Equal(new Size(8, 8), UI.Get<PictureBox>(form, "photoBox").Image.Size);
                UI.Call(form, "toolStripMenuItem1_Click", null, EventArgs.Empty);
                // The folder opener runs as a separate process, so the message loop is pumped for
                // up to 5 s until its record appears.
                Assert.True(UI.Pump(() => File.Exists("explorer.log") && File.ReadAllText("explorer.log") == Path.Combine(dir, "Normal") + "\n"));
            }
            finally
            {
                form.Close();
                Directory.Delete(dir, true);
                File.Delete("explorer.log");
            }
        }

        [Fact]
        public void MissingFolderIsReportedInTheLog()
        {
            var form = new Form1();
            form.Show();
            try
            {
                UI.Get<TextBox>(form, "tbImgCountPath").Text = "/no/such/folder";
                UI.Call(form, "btCount_Click", null, EventArgs.Empty);
                Assert.Contains("/no/such/folder", UI.Get<ListView>(form, "lbinfo").Items[0].Text);
                Assert.Equal("0", UI.Get<Label>(form, "lbCount").Text);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
