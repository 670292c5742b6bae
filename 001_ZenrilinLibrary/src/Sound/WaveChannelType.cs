/*
 * Chooses stereo or mono output, with Stereo as the zero default.
 */
namespace Zenrilin.Library.Sound
{
    public enum WaveChannelType { Stereo = 0, Mono = 1 }
}
