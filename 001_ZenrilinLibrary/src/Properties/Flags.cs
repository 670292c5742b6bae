namespace Zenrilin.Library.Properties
{
    /// <summary>
    /// Flags (Flags.resx), keyed by lower-case region code and by culture name. Blank placeholders.
    /// </summary>
    internal class Flags
    {
    }
}
