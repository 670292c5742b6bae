namespace Zenrilin.Library.Properties
{
    /// <summary>
    /// Status icons (Icons.resx): status_online, status_offline. Blank placeholders.
    /// </summary>
    internal class Icons
    {
    }
}
