/*
 * Lists the supported audio sample rates, each paired with a display label.
 */
using Zenrilin.Library.Extensions;

namespace Zenrilin.Library.Sound
{
    public enum WaveSampleRate
    {
        /// <summary>
        /// Each value equals its rate in hertz, so (int)Rate44100 yields 44100 directly. No member
        /// is zero, so default(WaveSampleRate) has no name.
        /// </summary>
        [Label("16000 Hz")]
        Rate16000 = 16000,
        [Label("22050 Hz")]
        Rate22050 = 22050,
        [Label("32000 Hz")]
        Rate32000 = 32000,
        [Label("44100 Hz")]
        Rate44100 = 44100,
        [Label("48000 Hz")]
        Rate48000 = 48000,
        [Label("96000 Hz")]
        Rate96000 = 96000,
        [Label("192000 Hz")]
        Rate192000 = 192000,
    }
}
