/*
 * Names two application modes, numbered implicitly from zero: Personal and Tournament.
 */
namespace Zenrilin.Library.Model
{
    public enum ApplicationMode { Personal, Tournament }
}
