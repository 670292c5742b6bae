using System;

namespace Zenrilin.Library.Extensions
{
    /// <summary>
    /// Display text of an enum member, read back by GetLabel().
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LabelAttribute : Attribute
    {
        public LabelAttribute(string label)
        {
            Label = label;
        }

        public string Label { get; private set; }
    }
}
