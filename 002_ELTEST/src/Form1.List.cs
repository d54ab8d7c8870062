using System;

namespace ELTEST
{
    public partial class Form1
    {
        private void btCount_Click(object sender, EventArgs e) { throw new NotImplementedException("issue 9"); }
    }
}
