using System;
using System.IO;
using System.Xml;

namespace ELTEST
{
    /// <summary>
    /// Reads and writes the settings file Config.xml beside the program: one element per value
    /// under the root element.
    /// </summary>
    class CFileOperate : IDisposable
    {
        readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml");
        readonly XmlDocument Doc = new XmlDocument();

        public CFileOperate()
        {
            if (File.Exists(FileName))
            {
                Doc.Load(FileName);
            }
            else
            {
                Doc.AppendChild(Doc.CreateElement("ELTEST"));
            }
        }
        public string Read(string key, string defaultValue)
        {
            XmlElement node = Doc.DocumentElement[key];
            return node == null ? defaultValue : node.InnerText;
        }
        /// <summary>
        /// Sets one value and writes the whole file, read anew first so that values another
        /// instance wrote (the login dialog's password) are kept.
        /// </summary>
        public void Write(string key, string value)
        {
            if (File.Exists(FileName))
            {
                Doc.Load(FileName);
            }
            XmlElement node = Doc.DocumentElement[key];
            if (node == null)
            {
                node = (XmlElement)Doc.DocumentElement.AppendChild(Doc.CreateElement(key));
            }
            node.InnerText = value;
            Doc.Save(FileName);
        }
        public void Dispose()
        {
        }
    }
}
