using System.Drawing;

namespace CalteTix.Properties
{
    /// <summary>
    /// The form's images, embedded in the exe. picbox.png is a blank placeholder: its art is missing.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap picbox
        {
            get { return new Bitmap(typeof(Resources), "picbox.png"); }
        }
    }
}
