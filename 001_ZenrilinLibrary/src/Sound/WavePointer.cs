namespace Zenrilin.Library.Sound
{
    /// <summary>
    /// Position of a generator's sound: where the text begins and how long the whole sound is,
    /// in bytes of its wave data.
    /// </summary>
    public class WavePointer
    {
        public long TextStart { get; set; }

        public long Length { get; set; }
    }
}
