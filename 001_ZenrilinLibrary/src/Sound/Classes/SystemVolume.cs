/*
 * Follows the default console playback device through NAudio's Core Audio wrapper and exposes its
 * master volume as a whole-number percent. The device is chosen once in the constructor, which
 * also subscribes to its volume notifications and forwards each as OnChangeVolume. GetVolume and
 * SetVolume read and write the same device's scalar level, which runs from 0.0 to 1.0.
 */
using NAudio.CoreAudioApi;

namespace Zenrilin.Library.Sound.Classes
{
    public class SystemVolume : ISystemVolume
    {
        #region Member

        /// <summary>
        ///     Interface to the Device Actions
        /// </summary>
        private MMDeviceEnumerator mmde;

        /// <summary>
        ///     Controls the sound input and output devices of the PC
        /// </summary>
        private MMDevice device;

        #endregion

        #region Event

        /// <summary>
        ///     This Event will called, when the system volume will changed
        /// </summary>
        public event System.Action<int> OnChangeVolume;

        #endregion

        #region Constructor

        /// <summary>
        ///     Ctor
        /// </summary>
        public SystemVolume()
        {
            mmde = new MMDeviceEnumerator();
            // The device is fixed at construction, so a later change of the default device is not
            // followed.
            device = mmde.GetDefaultAudioEndpoint(DataFlow.Render, NAudio.CoreAudioApi.Role.Console);
            device.AudioEndpointVolume.OnVolumeNotification +=
                new AudioEndpointVolumeNotificationDelegate(AudioEndpointVolume_OnVolumeNotification);
        }

        /// <summary>
        ///     Sets the Value of the OnChangeVolume Event
        /// </summary>
        /// <param name="data"></param>
        private void AudioEndpointVolume_OnVolumeNotification(AudioVolumeNotificationData data)
        {
            if (OnChangeVolume != null)
            {
                // Converts the scalar to a percent by truncation, so 0.499 becomes 49.
                OnChangeVolume((int) (data.MasterVolume*100));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Read the Volume from the Soundchip
        /// </summary>
        /// <returns>Volume (0-100%)</returns>
        public int GetVolume()
        {
            // Truncates toward zero instead of rounding, the same as the notification path.
            return (int) (device.AudioEndpointVolume.MasterVolumeLevelScalar*100);
        }

        /// <summary>
        ///     Sets the Volume of the Soundchip
        /// </summary>
        /// <param name="value"></param>
        public void SetVolume(int value)
        {
            // Clamps to 0..100 before scaling, so 150 gives 1.0, -5 gives 0.0 and 42 gives 0.42.
            float volume = (System.Math.Max(System.Math.Min(value, 100), 0))/100.0f;
            device.AudioEndpointVolume.MasterVolumeLevelScalar = volume;
        }

        #endregion
    }
}
