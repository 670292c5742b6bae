/*
 * Defines a playback state and the contract for a Morse audio generator. The contract covers
 * generating, playing, stopping and saving audio.
 */
using System;
using NAudio.Wave;
using Zenrilin.Library.Model;
using Zenrilin.Library.Extensions;
using Zenrilin.Library.Controls;
using NLog;

namespace Zenrilin.Library.Sound
{
    public enum MorseState { Stopped, Playing }

    /// <summary>
    /// Extends IDisposable, so owners must dispose an implementer when finished with it.
    /// </summary>
    public interface IMorseGenerator : IDisposable
    {
        /// <summary>
        /// Raised when playback stops, with a companion event for the start of transmission.
        /// </summary>
        event Action OnStopped;

        event Action OnStartingTransmission;

        MorseState State { get; }

        int Volume { get; set; }

        WavePointer WavePointer { get; set; }

        void Generate();

        void Play();

        void Stop();

        void SaveToFile(string path);
    }
}
