using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Model;
using Zenrilin.Library.Sound;
using Zenrilin.Library.TextGenerators;

namespace Zenrilin.Tests
{
    public class SoundTests
    {
        [Fact]
        public void GeneratedTextLastsOneMinuteAndIsSavedAsWav()
        {
            var morse = Generator.GenerateMorseData(20, 400, 20, 400, 20, 400)[CompetitionType.Mixed][38];
            var path = Path.GetTempFileName();
            // As the client calls it, with WaveChannelType.Mono for its MonoLeft.
            using (var sound = MorseGeneratorFactory.Create(CompetitionType.Mixed, morse.Speed, 700, morse.Data, morse.PrefixData, morse.SufixData,
                WaveSampleRate.Rate16000, WaveType.Sine, WaveChannelType.Mono, false, GeneratorVersion.Version2))
            {
                try
                {
                    sound.Generate();
                    // The prefix's time, by which Competition delays each station, ends where the text starts.
                    Assert.InRange(sound.WavePointer.TextStart / 32.0, morse.PrefixMilliseconds - 1, morse.PrefixMilliseconds + 1);

                    sound.SaveToFile(path);
                    var wav = File.ReadAllBytes(path);
                    Assert.Equal("RIFF", Encoding.ASCII.GetString(wav, 0, 4));
                    Assert.Equal(wav.Length - 8, BitConverter.ToInt32(wav, 4));
                    Assert.Equal("WAVEfmt ", Encoding.ASCII.GetString(wav, 8, 8));
                    // PCM, mono, 16000 Hz, 32000 bytes a second, 16 bits.
                    Assert.Equal(new[] { 1, 1, 16000, 32000, 16 }, new[] { BitConverter.ToInt16(wav, 20), BitConverter.ToInt16(wav, 22), BitConverter.ToInt32(wav, 24), BitConverter.ToInt32(wav, 28), BitConverter.ToInt16(wav, 34) });
                    var data = Encoding.ASCII.GetString(wav).IndexOf("data", 36, StringComparison.Ordinal);
                    var length = BitConverter.ToInt32(wav, data + 4);
                    Assert.Equal(wav.Length, data + 8 + length);
                    var suffixUnits = MorsUnitLengths.PauseBetweenChar + MorsUnitLengths.PauseBetweenWord + "+".CalculateUnitCount();
                    var textSeconds = (length - sound.WavePointer.TextStart) / 32000.0 - suffixUnits * 60.0 / morse.Tempo;
                    Assert.InRange(textSeconds, 59.999, 60.001);
                }
                finally
                {
                    File.Delete(path);
                }
            }
        }

        /// <summary>
        /// Plays through NAudio's WaveOutEvent, so it needs the winmm stand-in: run after sourcing
        /// stubs/env.sh. The text alone lasts one minute, so this test takes about that long.
        /// </summary>
        [Fact]
        public void PlayRaisesStartingTransmissionThenStoppedAfterTheSoundsLength()
        {
            var morse = MorseGeneratorFactory.Create(CompetitionType.Letters, 20, 700, new[] { "ABCDE" }, "E", "", WaveSampleRate.Rate16000);
            morse.Generate();
            var clock = new Stopwatch();
            long started = -1;
            var stopped = new ManualResetEvent(false);
            morse.OnStartingTransmission += () => started = clock.ElapsedMilliseconds;
            morse.OnStopped += () => stopped.Set();

            clock.Start();
            morse.Play();
            Assert.True(stopped.WaitOne(120000));
            clock.Stop();
            morse.Dispose();

            // Stereo 16-bit at 16000 Hz: 64 bytes a millisecond. The text is read a little ahead.
            var textMilliseconds = 60000;
            Assert.InRange(started, morse.WavePointer.TextStart / 64 - 500, morse.WavePointer.TextStart / 64 + 100);
            Assert.InRange(clock.ElapsedMilliseconds - started, textMilliseconds - 100, textMilliseconds + 1000);
            Assert.Equal(MorseState.Stopped, morse.State);
        }
    }
}
