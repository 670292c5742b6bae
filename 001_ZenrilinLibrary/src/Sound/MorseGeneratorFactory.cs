/*
 * Picks the Morse generator implementation by GeneratorVersion. All three get the same arguments,
 * with the text array joined into one string separated by single spaces.
 */
using System;
using Zenrilin.Library.Model;

namespace Zenrilin.Library.Sound
{
    public sealed class MorseGeneratorFactory
    {
        public static IMorseGenerator Create(CompetitionType type, int speed, int frequency, string[] text, string prefix,
            string sufix, WaveSampleRate sampleRate = WaveSampleRate.Rate16000, WaveType waveType = WaveType.Sine,
            WaveChannelType waveChannelType = WaveChannelType.Stereo, bool testSound = false,
            GeneratorVersion version = GeneratorVersion.Version1)
        {
            // A version value outside the three handled cases throws ArgumentOutOfRangeException
            // naming the parameter.
            switch (version)
            {
                case GeneratorVersion.Version1:
                    // For example {"CQ", "TEST"} becomes "CQ TEST", while a null text array makes
                    // string.Join throw.
                    return new MorseGeneratorNAudio(type, speed, frequency, string.Join(" ", text), prefix, sufix,
                        sampleRate, waveType, waveChannelType, testSound);
                case GeneratorVersion.Version2:
                    return new MorseGeneratorCPIAudio(type, speed, frequency, string.Join(" ", text), prefix, sufix,
                        sampleRate, waveType, waveChannelType, testSound);
                case GeneratorVersion.Version3:
                    return new MorseGeneratorCPIAudioStream(type, speed, frequency, string.Join(" ", text), prefix, sufix,
                        sampleRate, waveType, waveChannelType, testSound);
                default:
                    throw new ArgumentOutOfRangeException("version");
            }
        }
    }
}
