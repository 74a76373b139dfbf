using System.Xml;

namespace com.game.module.core
{
    /// <summary>
    /// Reads an XML text into its root element.
    /// </summary>
    public class XMLParser
    {
        public static XmlElement Parse(string text)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(text);
            return document.DocumentElement;
        }
    }
}
