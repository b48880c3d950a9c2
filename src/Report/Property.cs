/*
 * Mutable key/value pair that carries one locale string from XML into a PropertyCollection.
 */
namespace Torvoza.Plugin.Agent.Report
{
    public class Property
    {
        public object key;
        public object value;

        public Property(object key, object value)
        {
            this.key = key;
            this.value = value;
        }

        public Property()
        { }
    }
}
