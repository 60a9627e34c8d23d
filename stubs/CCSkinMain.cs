// Stand-in, not part of the product: the skinned window base of a skin library that no package
// registry serves. Frm751Udp uses only plain Form members through it, so a plain Form stands in.
namespace CCWin
{
    public class CCSkinMain : System.Windows.Forms.Form
    {
    }
}
