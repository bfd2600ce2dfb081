using System;
using System.IO;
using System.Xml;

namespace TeldeBex.Variables
{
    /// <summary>
    /// The settings file BsConfiguration.xml (root Settings) next to the executable, which
    /// FormSettings edits and VardiyaXmlManager reads.
    /// </summary>
    public class XmlClass
    {
        public string getXmlFileName
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BsConfiguration.xml"); }
        }

        public XmlDocument loadXml()
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(getXmlFileName);
            return xmlDocument;
        }
    }
}
