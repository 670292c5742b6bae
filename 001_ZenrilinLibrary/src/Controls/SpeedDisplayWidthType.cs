/*
 * Says whether a speed display's width is set automatically or manually.
 */
using System.Windows.Forms;

namespace Zenrilin.Library.Controls
{
    public enum SpeedDisplayWidthType { Auto = 0, Manual = 1 }
}
