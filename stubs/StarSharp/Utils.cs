// Stand-in for the StarSharp utility library (not available here), written for its callers: reading a list from XML.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

namespace StarSharp
{
    public static class Utils
    {
        // The TextAsset name from Resources, read with XmlSerializer (root <ArrayOfT>).
        public static List<T> LoadXML<T>(string name)
        {
            using (MemoryStream stream = new MemoryStream(Resources.Load<TextAsset>(name).bytes))
            {
                return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(stream);
            }
        }
    }
}
