/*
 * Loads and saves the form's settings through FileOpt, one string per key. LoadConfig passes each
 * current value as the second argument to FileOpt.Read, and passes 0 for the offsets and
 * rotations. SaveConfig writes the same keys. Both walk OptionBoxes, so the two key lists must
 * stay in step.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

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
            // A relative save path is taken from the program's folder.
            tbSavePath.Text = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileOpt.Read("SavePath", tbSavePath.Text));
            // The toolbar path box mirrors the resolved save path.
            tsbPath.Text = tbSavePath.Text;
            tbFontSize.Text = FileOpt.Read("FontSize", tbFontSize.Text);
            // int.Parse throws when the stored value is not a whole number.
            ModulesCount = int.Parse(FileOpt.Read("ModulesCount", ModulesCount.ToString()));
            SNBase = FileOpt.Read("SNBase", SNBase);
            // Invariant culture keeps the decimal point, so 0.5 written by SaveConfig reads back
            // as 0.5 under any locale.
            XSub = double.Parse(FileOpt.Read("XSub", "0"), CultureInfo.InvariantCulture);
            YSub = double.Parse(FileOpt.Read("YSub", "0"), CultureInfo.InvariantCulture);
            XSub2 = double.Parse(FileOpt.Read("XSub2", "0"), CultureInfo.InvariantCulture);
            YSub2 = double.Parse(FileOpt.Read("YSub2", "0"), CultureInfo.InvariantCulture);
            Rotate = double.Parse(FileOpt.Read("Rotate", "0"), CultureInfo.InvariantCulture);
            Rotate2 = double.Parse(FileOpt.Read("Rotate2", "0"), CultureInfo.InvariantCulture);
            textBox1.Text = FileOpt.Read("K1", textBox1.Text);
            textBox2.Text = FileOpt.Read("K2", textBox2.Text);
            foreach (CheckBox box in OptionBoxes)
            {
                // bool.ToString writes True or False, which bool.Parse reads back; any other text
                // throws.
                box.Checked = bool.Parse(FileOpt.Read(box.Name, box.Checked.ToString()));
            }
        }
        /// <summary>
        /// Writes the same values back to the settings file (btSave).
        /// </summary>
        private void SaveConfig()
        {
            FileOpt.Write("PLCType", PLCType);
            FileOpt.Write("ComPort", ComPort);
            FileOpt.Write("IPADDR", IPADDR);
            // After LoadConfig this box holds the combined full path, so that full path is what
            // gets saved.
            FileOpt.Write("SavePath", tbSavePath.Text);
            FileOpt.Write("FontSize", tbFontSize.Text);
            FileOpt.Write("ModulesCount", ModulesCount.ToString());
            FileOpt.Write("SNBase", SNBase);
            FileOpt.Write("XSub", XSub.ToString(CultureInfo.InvariantCulture));
            FileOpt.Write("YSub", YSub.ToString(CultureInfo.InvariantCulture));
            FileOpt.Write("XSub2", XSub2.ToString(CultureInfo.InvariantCulture));
            FileOpt.Write("YSub2", YSub2.ToString(CultureInfo.InvariantCulture));
            FileOpt.Write("Rotate", Rotate.ToString(CultureInfo.InvariantCulture));
            FileOpt.Write("Rotate2", Rotate2.ToString(CultureInfo.InvariantCulture));
            FileOpt.Write("K1", textBox1.Text);
            FileOpt.Write("K2", textBox2.Text);
            foreach (CheckBox box in OptionBoxes)
            {
                FileOpt.Write(box.Name, box.Checked.ToString());
            }
        }
        /// <summary>
        /// The option check boxes kept in the settings file, each under its control name.
        /// </summary>
        private CheckBox[] OptionBoxes
        {
            get
            {
                // Builds a new array on each call. Each box is stored under its Name, so renaming
                // a control changes its settings key.
                return new CheckBox[] { cbMorePhoto, cbAutoMode, cbAutoOut, cbSNPhoto, cbLeft2Right, cbTop2Bot,
                    cbPhotofront, cbFontSize, cbMarkTime, cbTimeSave, cbAutoBarcode, cbkeyin, cbDistortion,
                    cbUseHis, AutoOptimization };
            }
        }
    }
}
