/*
 * Gives lazy, cached access to the client's embedded resources through a single ResourceManager,
 * and returns the magnifier bitmap for the culture held in Culture.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Zenrilin.Client.Properties
{
    /// <summary>
    /// Images of the client (Resources.resx): magnifier. A blank placeholder.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager(typeof(Resources));
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap magnifier
        {
            // While Culture is null, the lookup uses the current UI culture; the cast fails if the
            // stored object is not a Bitmap.
            get { return (Bitmap)ResourceManager.GetObject("magnifier", Culture); }
        }
    }
}
