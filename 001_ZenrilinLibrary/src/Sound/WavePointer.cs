namespace Zenrilin.Library.Sound
{
    /// <summary>
    /// Position of a generator's sound: where the text begins, in bytes of its wave data.
    /// </summary>
    public class WavePointer
    {
        public long TextStart { get; set; }
    }
}
