/*
 * Pairs a row's PropertyInfo with its untyped Data and a changed flag; ShallowCopy clones
 * memberwise.
 */
namespace Feature.Cases.Details.ViewModels
{
    public class Property
    {
        public PropertyInfo Info { get; set; }
        public object Data { get; set; }
        public bool DataChanged { get; set; }
        
        public Property ShallowCopy()
        {
            return (Property)this.MemberwiseClone();
        }
    }
}
