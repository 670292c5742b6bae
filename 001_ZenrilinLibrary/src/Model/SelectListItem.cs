/*
 * A label and value pair for list controls. It displays its Label but compares, sorts and hashes
 * by Value alone, so two items with the same Value and different Labels count as equal.
 */
namespace Zenrilin.Library.Model
{
    public class SelectListItem : System.IComparable
    {
        public string Label { get; set; }

        public string Value { get; set; }

        #region IComparable Members
        public override string ToString()
        {
            return Label;
        }

        /// <summary>
        /// A null argument returns 1, so this item sorts after null. An object of any other type
        /// compares as 0, meaning equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return 1;

            SelectListItem otherSelectListItem = obj as SelectListItem;
            if (otherSelectListItem != null)
                return this.Value.CompareTo(otherSelectListItem.Value);
            else
                return 0;
        }
        #endregion

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            SelectListItem other = obj as SelectListItem;
            return other != null && this.Value.Equals(other.Value);
        }
    }
}
