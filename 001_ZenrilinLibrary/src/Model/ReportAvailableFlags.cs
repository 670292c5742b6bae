/*
 * Bit flags for which reports are available. Indyvidual | Final combines to 3.
 */
using System;

namespace Zenrilin.Library.Model
{
    [Flags]
    public enum ReportAvailableFlags
    {
        None = 0,
        Indyvidual = 1,
        Final = 2,
    }
}
