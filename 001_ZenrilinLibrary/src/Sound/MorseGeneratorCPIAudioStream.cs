using Zenrilin.Library.Model;

namespace Zenrilin.Library.Sound
{
    /// <summary>
    /// Version3 of the generator; it shares the synthesis and playback of MorseGeneratorNAudio.
    /// </summary>
    public class MorseGeneratorCPIAudioStream : MorseGeneratorNAudio
    {
        public MorseGeneratorCPIAudioStream(CompetitionType type, int speed, int frequency, string text, string prefix, string sufix,
            WaveSampleRate sampleRate, WaveType waveType, WaveChannelType waveChannelType, bool testSound)
            : base(type, speed, frequency, text, prefix, sufix, sampleRate, waveType, waveChannelType, testSound)
        {
        }
    }
}
