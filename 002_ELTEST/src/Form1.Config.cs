using System;
using System.Globalization;

namespace ELTEST
{
    public partial class Form1
    {
        /// <summary>
        /// Reads the settings file into the fields and controls (at start).
        /// </summary>
        private void LoadConfig()
        {
            PLCType = FileOpt.Read("PLCType", PLCType);
            ComPort = FileOpt.Read("ComPort", ComPort);
            IPADDR = FileOpt.Read("IPADDR", IPADDR);
            tbSavePath.Text = FileOpt.Read("SavePath", tbSavePath.Text);
            tsbPath.Text = tbSavePath.Text;
            tbFontSize.Text = FileOpt.Read("FontSize", tbFontSize.Text);
            ModulesCount = int.Parse(FileOpt.Read("ModulesCount", ModulesCount.ToString()));
            SNBase = FileOpt.Read("SNBase", SNBase);
            XSub = double.Parse(FileOpt.Read("XSub", "0"), CultureInfo.InvariantCulture);
            YSub = double.Parse(FileOpt.Read("YSub", "0"), CultureInfo.InvariantCulture);
            XSub2 = double.Parse(FileOpt.Read("XSub2", "0"), CultureInfo.InvariantCulture);
            YSub2 = double.Parse(FileOpt.Read("YSub2", "0"), CultureInfo.InvariantCulture);
            Rotate = double.Parse(FileOpt.Read("Rotate", "0"), CultureInfo.InvariantCulture);
            Rotate2 = double.Parse(FileOpt.Read("Rotate2", "0"), CultureInfo.InvariantCulture);
        }
        private void SaveConfig() { throw new NotImplementedException("issue 8"); }
    }

    public partial class Login
    {
        private void button1_Click(object sender, EventArgs e) { throw new NotImplementedException("issue 8"); }
        private void button2_Click(object sender, EventArgs e) { throw new NotImplementedException("issue 8"); }
    }
}
