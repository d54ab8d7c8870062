using System;

namespace ELTEST
{
    public partial class Form1
    {
        private void OpenImgFile(string path) { throw new NotImplementedException("issue 3"); }
        private void tsbSave_Click(object sender, EventArgs e) { throw new NotImplementedException("issue 3"); }
    }
}
