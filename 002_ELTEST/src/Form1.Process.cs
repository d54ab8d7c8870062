using System;
using System.Windows.Forms;

namespace ELTEST
{
    public partial class Form1
    {
        private void ClearBitmapOptItem(bool keepRecord) { throw new NotImplementedException("issue 5"); }
        private void ClearPhotoOptRmdItem(bool all) { throw new NotImplementedException("issue 5"); }
        private void DeleteLastBitmapOptItem(bool record) { throw new NotImplementedException("issue 5"); }
        private void BrightnessCal(int value, bool record) { throw new NotImplementedException("issue 5"); }
        private void GrayCal(int value, bool record) { throw new NotImplementedException("issue 5"); }
        private void SharpCal(int value, bool record) { throw new NotImplementedException("issue 5"); }
        private void DeNoiseCal(bool record) { throw new NotImplementedException("issue 5"); }
        private void ContrastCal(bool record) { throw new NotImplementedException("issue 5"); }
        private void HisConvert() { throw new NotImplementedException("issue 5"); }
        private void Distortion() { throw new NotImplementedException("issue 5"); }
        private void CutImg(int index, bool record) { throw new NotImplementedException("issue 5"); }
        private void photoBox_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException("issue 5"); }
        private void photoBox_MouseMove(object sender, MouseEventArgs e) { throw new NotImplementedException("issue 5"); }
        private void 剪切显示ToolStripMenuItem_Click(object sender, EventArgs e) { throw new NotImplementedException("issue 5"); }
    }
}
