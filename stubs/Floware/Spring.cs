// Working replacement of the maker's Floware.Spring (not served), on the Spring stand-in.
using Spring.Context.Support;

namespace Floware.Spring
{
    public class AppContextXmlFile : XmlApplicationContext
    {
        public AppContextXmlFile(string[] files) : base(files) { }

        public object this[string id] => GetObject(id);
    }
}
