// Stand-in for the trading client's object container (Brivalin.Common.Core.SpringHelper): reads
// the object definitions of the *.objects.xml files in the application's base directory, creates
// an object on request (once, unless singleton="false"), sets each public property and field named
// after another definition, then calls its init-method.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Brivalin.Common.Core
{
    public static class SpringHelper
    {
        private static readonly object sync = new object();
        private static readonly Dictionary<string, object> singletons = new Dictionary<string, object>();
        private static Dictionary<string, XElement> definitions;

        public static T GetObject<T>(string name)
        {
            return (T)GetObject(name);
        }

        private static object GetObject(string name)
        {
            lock (sync)
            {
                if (definitions == null)
                {
                    definitions = new Dictionary<string, XElement>();
                    foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.objects.xml"))
                        foreach (XElement element in XDocument.Load(file).Root.Elements("object"))
                            definitions[(string)element.Attribute("id")] = element;
                }
                XElement definition;
                if (!definitions.TryGetValue(name, out definition))
                    throw new ArgumentException("No object is defined with the id " + name);
                object obj;
                if (singletons.TryGetValue(name, out obj))
                    return obj;
                obj = Activator.CreateInstance(Type.GetType((string)definition.Attribute("type"), true));
                if ((string)definition.Attribute("singleton") != "false")
                    singletons[name] = obj;
                foreach (PropertyInfo property in obj.GetType().GetProperties())
                    if (definitions.ContainsKey(property.Name) && property.GetSetMethod() != null)
                        property.SetValue(obj, GetObject(property.Name));
                foreach (FieldInfo field in obj.GetType().GetFields())
                    if (definitions.ContainsKey(field.Name) && !field.IsInitOnly)
                        field.SetValue(obj, GetObject(field.Name));
                string initMethod = (string)definition.Attribute("init-method");
                if (initMethod != null)
                    obj.GetType().GetMethod(initMethod).Invoke(obj, null);
                return obj;
            }
        }
    }
}
