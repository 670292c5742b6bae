/*
 * Names three application kinds, Client, Server and Home, with explicit values zero to two.
 */
namespace Zenrilin.Library.Model
{
    public enum ApplicationType { Client = 0, Server = 1, Home = 2 }
}
