/*
 * Socket connection states from Closed through Connected to Error, numbered implicitly from zero.
 */
using Zenrilin.Library.Model;

namespace Zenrilin.Library.Model
{
    public enum WinSocketStates { Closed, Open, Listening, ConnectionPending, ResolvingHost, HostResolved, Connecting, Connected, Closing, Error }
}
