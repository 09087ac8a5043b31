// Stand-in for a host these machines lack: Internet Explorer, with the pages it has open, as the
// program sees it through the interop types SHDocVw.ShellWindows and mshtml. It holds only the
// types and members that the form uses. The open windows are the HTML files listed in
// GARVIREL_IE_PAGES (separated by the platform's path separator); setting an element's value
// writes the page file back with that value in the element's tag.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace SHDocVw
{
    public class ShellWindows : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            string pages = Environment.GetEnvironmentVariable("GARVIREL_IE_PAGES");
            if (string.IsNullOrEmpty(pages))
            {
                yield break;
            }
            foreach (string page in pages.Split(Path.PathSeparator))
            {
                yield return new InternetExplorer(page);
            }
        }
    }

    public class InternetExplorer
    {
        private readonly string page;

        public InternetExplorer(string page)
        {
            this.page = page;
        }

        public string FullName
        {
            get { return "iexplore.exe"; }
        }

        public object Document
        {
            get { return new mshtml.IHTMLDocument2(page); }
        }
    }
}

namespace mshtml
{
    public class IHTMLDocument2
    {
        // A tag and its attributes; an attribute's value is double-quoted, single-quoted or bare.
        internal static readonly Regex Tag = new Regex(@"<([A-Za-z][\w-]*)((?:\s+[^\s=/>]+(?:\s*=\s*(?:""[^""]*""|'[^']*'|[^\s>]+))?)*)\s*/?>");
        internal static readonly Regex Attribute = new Regex(@"([^\s=/>]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?");

        private readonly string path;

        public IHTMLDocument2(string path)
        {
            this.path = path;
        }

        public string url
        {
            get { return new Uri(Path.GetFullPath(path)).AbsoluteUri; }
        }

        public IHTMLElementCollection all
        {
            get
            {
                List<IHTMLElement> elements = new List<IHTMLElement>();
                int index = 0;
                foreach (Match tag in Tag.Matches(File.ReadAllText(path)))
                {
                    elements.Add(new IHTMLElement(path, index++, tag));
                }
                return new IHTMLElementCollection(elements);
            }
        }
    }

    public class IHTMLElementCollection : IEnumerable
    {
        private readonly List<IHTMLElement> elements;

        internal IHTMLElementCollection(List<IHTMLElement> elements)
        {
            this.elements = elements;
        }

        public object tags(object tagName)
        {
            return new IHTMLElementCollection(elements.FindAll(e => string.Equals(e.tagName, (string)tagName, StringComparison.OrdinalIgnoreCase)));
        }

        public object item(object name)
        {
            return elements.Find(e => (string)e.getAttribute("name", 0) == (string)name);
        }

        public IEnumerator GetEnumerator()
        {
            return elements.GetEnumerator();
        }
    }

    public class IHTMLElement
    {
        private readonly string path;
        private readonly int index;
        private readonly Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        internal IHTMLElement(string path, int index, Match tag)
        {
            this.path = path;
            this.index = index;
            tagName = tag.Groups[1].Value;
            outerHTML = tag.Value;
            foreach (Match attribute in IHTMLDocument2.Attribute.Matches(tag.Groups[2].Value))
            {
                string value = attribute.Groups[2].Value + attribute.Groups[3].Value + attribute.Groups[4].Value;
                attributes[attribute.Groups[1].Value] = WebUtility.HtmlDecode(value);
            }
        }

        public string tagName { get; private set; }

        public string outerHTML { get; private set; }

        /// <summary>
        /// The attribute's text, or null; for "checked" whether it is there.
        /// </summary>
        public object getAttribute(string strAttributeName, int lFlags)
        {
            string value;
            bool present = attributes.TryGetValue(strAttributeName, out value);
            if (string.Equals(strAttributeName, "checked", StringComparison.OrdinalIgnoreCase))
            {
                return present;
            }
            return value;
        }

        /// <summary>
        /// Sets the attribute and writes the page file back with it in this element's tag.
        /// </summary>
        public void setAttribute(string strAttributeName, object AttributeValue, int lFlags)
        {
            string value = Convert.ToString(AttributeValue);
            attributes[strAttributeName] = value;
            string html = File.ReadAllText(path);
            Match tag = IHTMLDocument2.Tag.Matches(html)[index];
            string written = " " + strAttributeName + "=\"" + WebUtility.HtmlEncode(value) + "\"";
            Regex existing = new Regex(@"\s" + Regex.Escape(strAttributeName) + @"(?:\s*=\s*(?:""[^""]*""|'[^']*'|[^\s>]+))?(?=[\s/>])", RegexOptions.IgnoreCase);
            outerHTML = existing.IsMatch(tag.Value)
                ? existing.Replace(tag.Value, written, 1)
                : tag.Value.Insert(1 + tagName.Length, written);
            File.WriteAllText(path, html.Substring(0, tag.Index) + outerHTML + html.Substring(tag.Index + tag.Length));
        }
    }
}
