namespace Zenrilin.Library.Model
{
    //kolejnosc jest istotna wprowadzac nowe elementy przed Fataln
    public enum LogLevel { Info, Debug, Warning, Error, Fatal }
}
