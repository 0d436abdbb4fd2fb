// Stand-in for Spring.NET (not served): the XML application context as this project uses it.
// Objects come from <objects><object id type><property name value|ref/></object></objects>;
// each is a singleton: made, its properties set, the context handed in, then AfterPropertiesSet.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using Spring.Objects.Factory;

namespace Spring.Objects.Factory
{
    public interface IInitializingObject
    {
        void AfterPropertiesSet();
    }
}

namespace Spring.Context
{
    public interface IApplicationContext
    {
        object GetObject(string name);
        string[] GetObjectNamesForType(Type type);
    }

    public interface IApplicationContextAware
    {
        IApplicationContext ApplicationContext { set; }
    }
}

namespace Spring.Context.Support
{
    using Spring.Context;

    public class XmlApplicationContext : IApplicationContext
    {
        readonly Dictionary<string, XmlElement> definitions = new Dictionary<string, XmlElement>();
        readonly Dictionary<string, object> singletons = new Dictionary<string, object>();

        /// <summary>
        /// A relative file name is taken from the program's own folder.
        /// </summary>
        public XmlApplicationContext(params string[] configurationLocations)
        {
            foreach (string location in configurationLocations)
            {
                var doc = new XmlDocument();
                doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, location));
                foreach (XmlElement element in doc.DocumentElement.ChildNodes.OfType<XmlElement>().Where(x => x.LocalName == "object"))
                    definitions.Add(element.GetAttribute("id"), element);
            }
            foreach (string id in definitions.Keys.ToList())
                GetObject(id);
        }

        public object GetObject(string name)
        {
            object made;
            if (singletons.TryGetValue(name, out made)) return made;
            // An unknown name throws ArgumentException in this stub, where Spring.NET throws
            // NoSuchObjectDefinitionException.
            if (!definitions.ContainsKey(name)) throw new ArgumentException("No object named " + name);

            XmlElement definition = definitions[name];
            string typeName = definition.GetAttribute("type");
            Type type = Type.GetType(typeName, true);
            made = Activator.CreateInstance(type);
            singletons[name] = made;

            // Only property elements with a value or ref attribute are read, and every object is
            // made a singleton; Spring.NET also honours constructor-arg elements, nested value and
            // ref elements, and singleton="false".
            foreach (XmlElement property in definition.ChildNodes.OfType<XmlElement>().Where(x => x.LocalName == "property"))
            {
                var info = type.GetProperty(property.GetAttribute("name"));
                object value = property.HasAttribute("ref")
                    ? GetObject(property.GetAttribute("ref"))
                    : TypeDescriptor.GetConverter(info.PropertyType).ConvertFromInvariantString(property.GetAttribute("value"));
                info.SetValue(made, value);
            }
            var aware = made as IApplicationContextAware;
            if (aware != null) aware.ApplicationContext = this;
            (made as IInitializingObject)?.AfterPropertiesSet();
            return made;
        }

        public string[] GetObjectNamesForType(Type type)
        {
            return definitions.Keys.Where(x => type.IsInstanceOfType(GetObject(x))).ToArray();
        }
    }
}
