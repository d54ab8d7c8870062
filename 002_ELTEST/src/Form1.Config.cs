using System;

namespace ELTEST
{
    public partial class Form1
    {
        /// <summary>
        /// Reads the settings file into the fields and controls (start).
        /// </summary>
        private void LoadConfig() { throw new NotImplementedException("issue 8"); }
        private void SaveConfig() { throw new NotImplementedException("issue 8"); }
    }

    public partial class Login
    {
        private void button1_Click(object sender, EventArgs e) { throw new NotImplementedException("issue 8"); }
        private void button2_Click(object sender, EventArgs e) { throw new NotImplementedException("issue 8"); }
    }
}
