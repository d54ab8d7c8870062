/*
 * Shows one image in a maximised window whose picture box fills it and zooms the image without
 * distorting it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELTEST
{
    /// <summary>
    /// Full view of one picture: the picture fills the maximised dialog.
    /// </summary>
    class ELImgView : Form
    {
        private PictureBox pbView;

        public ELImgView(Image img)
        {
            InitializeComponent();
            pbView.Image = img;
        }

        private void InitializeComponent()
        {
            this.pbView = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pbView
            // 
            this.pbView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbView.Name = "pbView";
            this.pbView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // ELImgView
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.pbView);
            this.Name = "ELImgView";
            this.Text = "ELImgView";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
