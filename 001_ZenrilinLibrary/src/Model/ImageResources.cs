using System.Drawing;
using System.Resources;
using Zenrilin.Library.Properties;
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library.Model
{
    public static class ImageResources
    {
       public static IconResouce Icons
        {
            get { return new IconResouce(); }
        }
       public static FlagResouce Flags
       {
           get { return new FlagResouce(); }
       }
    }

    public class IconResouce
    {
        /// <summary>
        /// Creates a ResourceManager per lookup. A null key or an unknown name yields null; a
        /// resource that is not a Bitmap throws on the cast.
        /// </summary>
        public Bitmap this[string key]
        {
            get
            {
                if (key == null) return null;
                return (Bitmap)new ResourceManager(typeof(Properties.Icons)).GetObject(key);
            }
        }
    }

    public class FlagResouce
    {
        /// <summary>
        /// Returns the flag resized to a size×size square (16 by default), or null when the key is
        /// null or not found.
        /// </summary>
        public Bitmap this[string key, int size = 16]
        {
            get
            {
                if (key == null) return null;

                var o = new ResourceManager(typeof(Properties.Flags)).GetObject(key);
                if (o != null)
                    return (Bitmap)((Bitmap)o).ResizeImage(size, size);

                return null;
            }
        }
    }
}
