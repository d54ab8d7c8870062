// Stand-in for the outside FlatTabControl library: a plain TabControl.
namespace FlatTabControl
{
    public class FlatTabControl : System.Windows.Forms.TabControl
    {
    }
}
