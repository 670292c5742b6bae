/*
 * Turns prefix, text and suffix into 16-bit PCM Morse samples, then plays them or saves them.
 * Generate builds the buffer, and Play and SaveToFile call it when the buffer is missing. Play
 * feeds the buffer to a WaveOutEvent through MorseWaveProvider, which raises
 * OnStartingTransmission once the text part is reached; the output's PlaybackStopped then sets
 * State to Stopped and raises OnStopped. AddText walks words, characters and Morse elements, and
 * AddTone and AddSilence append samples up to the running end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NAudio.Wave;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Model;

namespace Zenrilin.Library.Sound
{
    /// <summary>
    /// Generates the tone of prefix + text + suffix, timed so that the text alone lasts one
    /// minute, and plays it through NAudio's WaveOutEvent.
    /// </summary>
    public class MorseGeneratorNAudio : IMorseGenerator
    {
        private readonly string prefix;
        private readonly string text;
        private readonly string sufix;
        private readonly int frequency;
        private readonly WaveType waveType;
        private readonly WaveFormat format;
        /// <summary>
        /// Interleaved 16-bit samples with the same value in every channel; null until Generate
        /// runs.
        /// </summary>
        private byte[] buffer;
        // The exact end of the sound in samples; each element ends at its rounded value, so the
        // rounding of thousands of elements does not add up (it cut up to 0.1 s from the minute).
        private double end;
        private WaveOutEvent waveOut;
        /// <summary>
        /// Volume in percent, mapped to 0 to 1 for the output.
        /// </summary>
        private int volume = 100;

        public MorseGeneratorNAudio(CompetitionType type, int speed, int frequency, string text, string prefix, string sufix,
            WaveSampleRate sampleRate, WaveType waveType, WaveChannelType waveChannelType, bool testSound)
        {
            this.text = text;
            this.prefix = prefix ?? string.Empty;
            this.sufix = sufix ?? string.Empty;
            this.frequency = frequency;
            this.waveType = waveType;
            // Samples are 16-bit, in one channel or in two for stereo.
            format = new WaveFormat((int)sampleRate, 16, waveChannelType == WaveChannelType.Stereo ? 2 : 1);
        }

        public event Action OnStopped;

        public event Action OnStartingTransmission;

        public MorseState State { get; private set; }

        public int Volume
        {
            get { return volume; }
            set
            {
                volume = value;
                if (waveOut != null)
                    waveOut.Volume = volume / 100f;
            }
        }

        public WavePointer WavePointer { get; set; }

        public void Generate()
        {
            // Samples per Morse unit so that the text's units fill 60 seconds: 3000 units at 48000
            // Hz give 960 samples (20 ms) each. The prefix and suffix use the same unit, so they
            // lengthen the sound rather than speeding up the text.
            var unitSamples = 60.0 / text.CalculateUnitCount() * format.SampleRate;
            var samples = new List<short>();
            // end restarts at zero so that a second Generate builds the sound from scratch.
            end = 0;
            AddText(samples, prefix, unitSamples);
            var textStart = samples.Count;
            // The suffix is joined straight onto the text, so a word gap between them needs a
            // space at the end of one or at the start of the other.
            AddText(samples, text + sufix, unitSamples);

            var channels = format.Channels;
            buffer = new byte[samples.Count * 2 * channels];
            for (int i = 0; i < samples.Count; i++)
                for (int c = 0; c < channels; c++)
                    BitConverter.GetBytes(samples[i]).CopyTo(buffer, (i * channels + c) * 2);

            // TextStart is a byte offset into the buffer: a prefix of 96000 samples in stereo puts
            // it at 384000.
            WavePointer = new WavePointer { TextStart = (long)textStart * 2 * channels };
        }

        public void Play()
        {
            if (buffer == null)
                Generate();
            // The previous output is stopped before a new one is made; each play reads the buffer
            // from its start through a new provider.
            Stop();
            waveOut = new WaveOutEvent();
            waveOut.Init(new MorseWaveProvider(this));
            waveOut.Volume = volume / 100f;
            waveOut.PlaybackStopped += WaveOut_PlaybackStopped;
            State = MorseState.Playing;
            waveOut.Play();
        }

        public void Stop()
        {
            if (waveOut != null)
                waveOut.Stop();
        }

        public void SaveToFile(string path)
        {
            if (buffer == null)
                Generate();
            // GetFullPath resolves a bare file name against the current directory, so there is
            // always a directory to create.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            using (var writer = new WaveFileWriter(path, format))
            {
                writer.Write(buffer, 0, buffer.Length);
            }
        }

        public void Dispose()
        {
            if (waveOut != null)
            {
                // The handler is detached first, so disposing the output never calls it.
                waveOut.PlaybackStopped -= WaveOut_PlaybackStopped;
                waveOut.Dispose();
                waveOut = null;
            }
        }

        private void WaveOut_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            State = MorseState.Stopped;
            if (OnStopped != null)
                OnStopped();
        }

        private void AddText(List<short> samples, string value, double unitSamples)
        {
            // Empty entries are dropped, so a run of spaces makes a single word gap.
            var words = value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // A leading space gives a word gap only after earlier sound, never at the very start.
            if (value.StartsWith(" ") && samples.Count > 0)
                AddSilence(samples, unitSamples * (MorsUnitLengths.PauseBetweenChar + MorsUnitLengths.PauseBetweenWord));
            for (int w = 0; w < words.Length; w++)
            {
                // Characters are upper-cased, and any without an Alphabet entry are skipped; a
                // word left with no characters still gets its trailing gap.
                var chars = words[w].ToUpperInvariant().Where(o => StringExtensions.Alphabet.ContainsKey(o)).ToList();
                for (int c = 0; c < chars.Count; c++)
                {
                    var pattern = StringExtensions.Alphabet[chars[c]].Item1;
                    for (int e = 0; e < pattern.Length; e++)
                    {
                        // Any pattern symbol other than '.' sounds as a dash.
                        AddTone(samples, unitSamples * (pattern[e] == '.' ? MorsUnitLengths.Dot : MorsUnitLengths.Dash));
                        if (e < pattern.Length - 1)
                            AddSilence(samples, unitSamples * MorsUnitLengths.PauseBetweenEachUnit);
                    }
                    if (c < chars.Count - 1)
                        AddSilence(samples, unitSamples * MorsUnitLengths.PauseBetweenChar);
                }
                // A word gap (character pause plus word pause, in units) follows every word except
                // the last, and the last one too when the value ends with a space.
                if (w < words.Length - 1 || value.EndsWith(" "))
                    AddSilence(samples, unitSamples * (MorsUnitLengths.PauseBetweenChar + MorsUnitLengths.PauseBetweenWord));
            }
        }

        private void AddSilence(List<short> samples, double count)
        {
            end += count;
            // Samples are added up to the rounded end: with 960.4 samples per unit, the first unit
            // stops at 960 and the second at round(1920.8) = 1921, so the total never drifts by
            // more than half a sample.
            samples.AddRange(Enumerable.Repeat((short)0, (int)Math.Round(end) - samples.Count));
        }

        private void AddTone(List<short> samples, double count)
        {
            end += count;
            var length = (int)Math.Round(end) - samples.Count;
            // The fade lasts a quarter of the tone but at most 5 ms (SampleRate / 200): 240
            // samples at 48000 Hz, or 100 samples for a 400-sample tone.
            var ramp = Math.Min(length / 4, format.SampleRate / 200);
            for (int i = 0; i < length; i++)
            {
                // The phase restarts at 0 for each tone; 600 Hz at 48000 Hz gives 80 samples per
                // cycle.
                var phase = (double)i * frequency / format.SampleRate % 1.0;
                double value;
                switch (waveType)
                {
                    case WaveType.Square:
                        value = phase < 0.5 ? 1 : -1;
                        break;
                    case WaveType.Triangle:
                        // The triangle rises from -1 at phase 0 to 1 at phase 0.5 and falls back
                        // down.
                        value = phase < 0.5 ? 4 * phase - 1 : 3 - 4 * phase;
                        break;
                    case WaveType.Sawtooth:
                        value = 2 * phase - 1;
                        break;
                    default:
                        value = Math.Sin(2 * Math.PI * phase);
                        break;
                }
                // The envelope rises linearly from 0 at the first sample and falls back to 0 at
                // the last, so each tone starts and ends without a click.
                var envelope = ramp == 0 ? 1 : Math.Min(1.0, Math.Min(i, length - 1 - i) / (double)ramp);
                // Peaks reach 0.8 of full scale, which leaves headroom.
                samples.Add((short)(value * envelope * short.MaxValue * 0.8));
            }
        }

        /// <summary>
        /// Reads the generated sound and raises OnStartingTransmission when the text begins.
        /// </summary>
        private class MorseWaveProvider : IWaveProvider
        {
            private readonly MorseGeneratorNAudio generator;
            /// <summary>
            /// Byte offset of the next read within the generator's buffer.
            /// </summary>
            private int position;
            private bool started;

            public MorseWaveProvider(MorseGeneratorNAudio generator)
            {
                this.generator = generator;
            }

            public WaveFormat WaveFormat
            {
                get { return generator.format; }
            }

            public int Read(byte[] buffer, int offset, int count)
            {
                // At the end of the buffer read is 0, which the output takes as the end of the
                // sound, and playback stops.
                var read = Math.Min(count, generator.buffer.Length - position);
                Array.Copy(generator.buffer, position, buffer, offset, read);
                position += read;
                // Fires once, on the first read that reaches TextStart, that is when the text's
                // bytes are handed to the output, ahead of when they are heard; with an empty
                // prefix it fires on the first read.
                if (!started && position >= generator.WavePointer.TextStart)
                {
                    started = true;
                    if (generator.OnStartingTransmission != null)
                        generator.OnStartingTransmission();
                }
                return read;
            }
        }
    }
}
