using System.Collections.Generic;
using System.Xml;
using com.game.module.core;

namespace com.game.manager
{
    /// <summary>
    /// 语言表: the words of the language file, by key
    /// </summary>
    public class LanguageManager
    {
        private static readonly Dictionary<string, string> words = new Dictionary<string, string>();

        /// <summary>
        /// Reads elements such as &lt;word key="UpdateView.NetFail"&gt;text&lt;/word&gt; under the root.
        /// </summary>
        public static void SetUp(string xml)
        {
            words.Clear();
            foreach (XmlNode node in XMLParser.Parse(xml).ChildNodes)
            {
                XmlElement word = node as XmlElement;
                if (word != null)
                {
                    words[word.GetAttribute("key")] = word.InnerText;
                }
            }
        }

        /// <summary>
        /// The key itself where the language file has no such word.
        /// </summary>
        public static string GetWord(string key)
        {
            string word;
            return words.TryGetValue(key, out word) ? word : key;
        }
    }
}
