/*
 * Declares an attribute with no members that serves only as a marker.
 */
using System;

namespace Zenrilin.Library.Attributes
{
    public class UseConfig : Attribute
    {
    }
}
