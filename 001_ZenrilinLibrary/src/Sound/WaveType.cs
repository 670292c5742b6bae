/*
 * Four waveform shapes; Sine, being zero, is the default value.
 */
namespace Zenrilin.Library.Sound
{
    public enum WaveType { Sine, Square, Triangle, Sawtooth }
}
