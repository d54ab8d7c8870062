using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELTEST
{
    class ELImgView : Form
    {
        public ELImgView(Image img) { throw new NotImplementedException("issue 3"); }
    }
}
