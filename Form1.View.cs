using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ELTEST
{
    public partial class Form1
    {
        /// <summary>
        /// Shows a picture file as a new source picture: the processing history starts again from
        /// it, as after a capture. The file is read through a stream, so it is not kept open.
        /// </summary>
        private void OpenImgFile(string path)
        {
            Bitmap SrcPhoto = new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
            photoBox.Image?.Dispose();
            photoBox.Image = SrcPhoto;

            ClearBitmapOptItem(AutoOptimization.Checked);
            listBitmapOpt = new SBitmapOpt { StateOpt = eBitmapOpt.BITMAPOPT_ORIGIN, SrcPhoto = SrcPhoto };
            ResetImgPos(0, 0, 0.0f);
            OnPhotoOpen();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (savefDlg.ShowDialog() == DialogResult.OK)
            {
                SaveImage(savefDlg.FileName);
            }
        }
    }
}
