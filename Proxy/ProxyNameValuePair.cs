/*
 * Models a table as rows, each holding an ordered list of name/value string pairs. Both
 * collections are plain lists, so duplicate names and null values are kept as given.
 */
namespace Proxy
{
    using System.Collections.Generic;

    public class ProxyNameValuePair
    {
        public string Name;
        public string Value;

        public ProxyNameValuePair(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    public class ProxyNameValuePairCollection : List<ProxyNameValuePair>
    {
        public ProxyNameValuePairCollection() : base() { }
    }

    public class ProxyRow
    {
        public ProxyNameValuePairCollection Properties;

        public ProxyRow()
        {
            // Created here so that Properties is never null on a newly constructed row.
            Properties = new ProxyNameValuePairCollection();
        }
    }

    public class ProxyRowCollection : List<ProxyRow>
    {
        public ProxyRowCollection() : base() { }
    }
}
