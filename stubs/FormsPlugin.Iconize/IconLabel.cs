// Stand-in for the Xam.FormsPlugin.Iconize package, which is not served here: a plain Label whose
// Text is a Font Awesome icon name (such as fa-globe). Nothing draws icons here.
using Xamarin.Forms;

namespace FormsPlugin.Iconize
{
    public class IconLabel : Label
    {
    }
}
