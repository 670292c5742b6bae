/*
 * Bounds generator speed at Min 20 and Max 400, read by casting to int.
 */
using Zenrilin.Library.Model;

namespace Zenrilin.Library.TextGenerators
{
    public enum GeneratorSpeedLimits { Min = 20, Max = 400 }
}
