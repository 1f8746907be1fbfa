using System.Drawing;

namespace PLR_Manager.Properties
{
    /// <summary>
    /// The program's images. The banner's art is not in the source: a blank placeholder of the
    /// banner's size stands in for it.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap contentpressor_banner
        {
            get { return new Bitmap(506, 50); }
        }
    }
}
