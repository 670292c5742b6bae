/*
 * Contract for reading and setting a volume as an integer, with the range left to implementers.
 */
namespace Zenrilin.Library.Sound.Classes
{
    public interface ISystemVolume
    {
        int GetVolume();
        void SetVolume(int value);
    }
}
