using System;
using System.IO;
using System.Windows.Forms;

namespace ELTEST
{
    public partial class Form1
    {
        /// <summary>
        /// Lists the JPEG files under tbImgCountPath whose name holds tbSearchID (all when it is
        /// empty): ID the file name, PATH the full path; lbCount shows how many.
        /// </summary>
        private void btCount_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            lbCount.Text = "0";
            if (!Directory.Exists(tbImgCountPath.Text))
            {
                WriteInfo("Path not exist: " + tbImgCountPath.Text, 1);
                return;
            }
            ImgCountDirInfo = new DirectoryInfo(tbImgCountPath.Text);
            foreach (FileInfo file in ImgCountDirInfo.GetFiles("*.jpg", SearchOption.AllDirectories))
            {
                if (file.Name.Contains(tbSearchID.Text))
                {
                    ListViewItem item = listView1.Items.Add(file.Name);
                    item.SubItems.Add(file.FullName);
                }
            }
            lbCount.Text = listView1.Items.Count.ToString();
        }
    }
}
