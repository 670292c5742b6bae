/*
 * Adds only a parameterless constructor to Country and marks it serializable.
 */
namespace Zenrilin.Library.Model
{
    [System.Serializable()]
    public class CountryDropDownItem : Country
    {
        public CountryDropDownItem()
        {
        }
    }
    
    
}
