/*
 * Three generator versions whose stored values run one below their names, so Version3 is 2.
 */
namespace Zenrilin.Library.Model
{
    public enum GeneratorVersion { Version1 = 0, Version2 = 1, Version3 = 2 }
}
