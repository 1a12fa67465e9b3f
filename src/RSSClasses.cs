/*
 * Reads RSS 2.0 channels into plain objects and moves channel lists to and from OPML. SimpleRSS
 * keeps the url at construction and fills title, description, link and items only when InitParsing
 * succeeds, which also sets IsUpdate. SimpleRSSItem takes the title, link and enclosure of one
 * item node, sharing the ChildText helper with SimpleRSS. OPMLParser reads back the feed urls of
 * an OPML file and writes a ListView's channels, using a parsed title where one exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace RSSClasses
{
    /// <summary>
    /// RSS 2.0 channel
    /// </summary>
    public class SimpleRSS
    {
        string url;
        string title;
        string description;
        string link;
        /// <summary>
        /// Set only at the end of a successful InitParsing; stays false when parsing was deferred
        /// or threw.
        /// </summary>
        bool isUpdate;
        List<SimpleRSSItem> items = new List<SimpleRSSItem>();

        /// <param name="url">address of the channel</param>
        /// <param name="parseNow">parse at once, else on InitParsing</param>
        public SimpleRSS(string url, bool parseNow)
        {
            this.url = url;
            if (parseNow)
                InitParsing();
        }

        public string Url { get { return url; } }
        public string Title { get { return title; } }
        public string Description { get { return description; } }
        public string Link { get { return link; } }
        public bool IsUpdate { get { return isUpdate; } }
        public List<SimpleRSSItem> Items { get { return items; } }

        /// <summary>
        /// Loads the channel and its items
        /// </summary>
        public void InitParsing()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // Ignore lets documents with a DOCTYPE load; the reader's default setting would throw
            // on one.
            settings.DtdProcessing = DtdProcessing.Ignore;
            XmlDocument document = new XmlDocument();
            // XmlReader.Create fetches the url itself, so a network error or a body that is not
            // XML, such as plain text, reaches the caller as an exception from here.
            using (XmlReader reader = XmlReader.Create(url, settings))
            {
                document.Load(reader);
            }
            XmlNode channel = document.SelectSingleNode("/rss/channel");
            // Well-formed XML that is not RSS, such as an HTML page, has no /rss/channel and is
            // refused with the same exception type as malformed input.
            if (channel == null)
                throw new XmlException("No RSS channel in " + url);
            title = SimpleRSSItem.ChildText(channel, "title");
            description = SimpleRSSItem.ChildText(channel, "description");
            link = SimpleRSSItem.ChildText(channel, "link");
            // A fresh list, so parsing the same channel twice does not duplicate its items.
            items = new List<SimpleRSSItem>();
            foreach (XmlNode item in channel.SelectNodes("item"))
            {
                items.Add(new SimpleRSSItem(item));
            }
            isUpdate = true;
        }
    }

    /// <summary>
    /// Item of a RSS channel
    /// </summary>
    public class SimpleRSSItem
    {
        string title;
        string link;
        string enclosure;
        string mimeType;

        public SimpleRSSItem(XmlNode item)
        {
            title = ChildText(item, "title");
            link = ChildText(item, "link");
            // Items without an enclosure keep null Enclosure and MimeType; an enclosure lacking
            // one of the attributes gets an empty string from GetAttribute instead.
            XmlElement enclosureNode = item.SelectSingleNode("enclosure") as XmlElement;
            if (enclosureNode != null)
            {
                enclosure = enclosureNode.GetAttribute("url");
                mimeType = enclosureNode.GetAttribute("type");
            }
        }

        public string Title { get { return title; } }
        public string Link { get { return link; } }
        public string Enclosure { get { return enclosure; } }
        public string MimeType { get { return mimeType; } }

        /// <summary>
        /// File name of the enclosure
        /// </summary>
        public string FileName
        {
            get { return enclosure == null ? null : Path.GetFileName(new Uri(enclosure).AbsolutePath); }
        }

        /// <summary>
        /// Text of the first child element with that name, or null when there is none.
        /// </summary>
        internal static string ChildText(XmlNode node, string name)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child == null ? null : child.InnerText;
        }
    }

    /// <summary>
    /// Reads and writes channel lists as OPML
    /// </summary>
    public static class OPMLParser
    {
        /// <summary>
        /// Returns the xmlUrl of every outline in document order
        /// </summary>
        public static ArrayList ReadOpml(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            ArrayList urls = new ArrayList();
            // Also finds outlines nested inside folder outlines; outlines without xmlUrl, such as
            // the folders themselves, are skipped.
            foreach (XmlElement outline in document.GetElementsByTagName("outline"))
            {
                if (outline.HasAttribute("xmlUrl"))
                    urls.Add(outline.GetAttribute("xmlUrl"));
            }
            return urls;
        }

        /// <summary>
        /// Writes the channels of the list, their url in the item text
        /// </summary>
        public static void WriteOpml(string path, ListView.ListViewItemCollection items)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                writer.WriteStartElement("opml");
                writer.WriteAttributeString("version", "1.1");
                writer.WriteStartElement("head");
                writer.WriteElementString("title", "AV Funny Space channels");
                writer.WriteEndElement();
                writer.WriteStartElement("body");
                foreach (ListViewItem item in items)
                {
                    SimpleRSS rss = item.Tag as SimpleRSS;
                    writer.WriteStartElement("outline");
                    writer.WriteAttributeString("type", "rss");
                    // Uses the channel title only once the Tag holds a parsed SimpleRSS; otherwise
                    // the url doubles as the text.
                    writer.WriteAttributeString("text", rss != null && rss.IsUpdate ? rss.Title : item.Text);
                    writer.WriteAttributeString("xmlUrl", item.Text);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
