// Stand-in for the page model of the browser engine behind Mono's WebBrowser control: a page is
// parsed into its elements, each keeping its text as served. Clicking a button or submit input
// in a form posts the form's named fields. Members that the program's paths don't reach throw
// NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    internal class Document : Node, IDocument
    {
        private static readonly string[] VoidTags = { "INPUT", "BR", "IMG", "META", "LINK", "HR" };

        internal readonly WebBrowser browser;

        internal readonly string html;

        internal readonly List<Element> elements = new List<Element>();

        // Mono's HtmlElement.InvokeMember asks the element for its Owner, then runs the script there.
        internal Element clicked;

        internal Document(WebBrowser browser, string url, string html)
        {
            this.browser = browser;
            this.Url = url;
            this.html = html;
            List<Element> open = new List<Element>();
            // Tags are found by a regex, not an HTML parser: markup inside comments or scripts
            // becomes elements, and a > inside an attribute value ends the tag, unlike in a
            // browser.
            foreach (Match tag in Regex.Matches(html, @"<(/?)(\w+)([^>]*)>"))
            {
                string name = tag.Groups[2].Value.ToUpperInvariant();
                int end = tag.Index + tag.Length;
                if (tag.Groups[1].Value == "")
                {
                    Element element = new Element(this, open.Count > 0 ? open[open.Count - 1] : null, name, tag.Index, end);
                    foreach (Match attribute in Regex.Matches(tag.Groups[3].Value, @"([\w-]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s""'>]+)))?"))
                        element.attributes[attribute.Groups[1].Value] = WebUtility.HtmlDecode(attribute.Groups[2].Value + attribute.Groups[3].Value + attribute.Groups[4].Value);
                    this.elements.Add(element);
                    if (Array.IndexOf(VoidTags, name) < 0)
                        open.Add(element);
                    continue;
                }
                int at = open.FindLastIndex(element => element.TagName == name);
                if (at < 0)
                    continue;
                open.GetRange(at, open.Count - at).ForEach(element => element.end = end);
                open.RemoveRange(at, open.Count - at);
            }
            open.ForEach(element => element.end = html.Length);
        }

        public string Url { get; }

        public IElement DocumentElement => this.elements[0];

        public IElement GetElementById(string id) => this.elements.Find(element => element.GetAttribute("id") == id);

        public IElementCollection GetElementsByTagName(string id) => new ElementList(this.elements.FindAll(element => element.TagName == id.ToUpperInvariant()));

        public string InvokeScript(string script)
        {
            if (script != "eval ('click()');")
                throw new NotSupportedException();
            // Only this exact click script runs; any other script throws, where a real engine
            // would evaluate it.
            this.clicked.Press();
            return null;
        }

#pragma warning disable 0067
        public event EventHandler LoadStopped;
#pragma warning restore 0067

        public IAttribute CreateAttribute(string name) => throw new NotSupportedException();
        public IElement CreateElement(string tagName) => throw new NotSupportedException();
        public IElement GetElement(int x, int y) => throw new NotSupportedException();
        public void Write(string text) => throw new NotSupportedException();
        public IElement Active => throw new NotSupportedException();
        public string ActiveLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Anchors => throw new NotSupportedException();
        public IElementCollection Applets => throw new NotSupportedException();
        public string BackColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Background { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElement Body => throw new NotSupportedException();
        public string Charset { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Cookie { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IDocumentType DocType => throw new NotSupportedException();
        public string Domain => throw new NotSupportedException();
        public string ForeColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Forms => throw new NotSupportedException();
        public IElementCollection Images => throw new NotSupportedException();
        public IDOMImplementation Implementation => throw new NotSupportedException();
        public string LinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Links => throw new NotSupportedException();
        public IStylesheetList Stylesheets => throw new NotSupportedException();
        public string Title { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string VisitedLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IWindow Window => throw new NotSupportedException();
    }

    internal class Element : Node, IElement
    {
        private readonly Document document;

        private readonly Element parent;

        internal readonly Dictionary<string, string> attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private readonly int start;

        internal int end;

        internal Element(Document document, Element parent, string tagName, int start, int end)
        {
            this.document = document;
            this.parent = parent;
            this.TagName = tagName;
            this.start = start;
            this.end = end;
        }

        public string TagName { get; }

        public override IDocument Owner
        {
            get
            {
                this.document.clicked = this;
                return this.document;
            }
        }

        public string GetAttribute(string name) => this.attributes.TryGetValue(name, out string value) ? value : "";

        public void SetAttribute(string name, string value)
        {
            this.attributes[name] = value;
        }

        public IElementCollection All => new ElementList(this.Descendants());

        public string OuterHTML { get => this.document.html.Substring(this.start, this.end - this.start); set => throw new NotSupportedException(); }

        public string OuterText { get => WebUtility.HtmlDecode(Regex.Replace(this.OuterHTML, "<[^>]*>", "")); set => throw new NotSupportedException(); }

        private List<Element> Descendants() => this.document.elements.FindAll(element => element.start > this.start && element.start < this.end);

        // A button or submit input in a form posts the form's named fields, with their values as set, to its action.
        internal void Press()
        {
            string type = this.GetAttribute("type").ToLowerInvariant();
            bool submits = this.TagName == "BUTTON" ? type != "button" && type != "reset" : this.TagName == "INPUT" && (type == "submit" || type == "image");
            Element form = this.parent;
            while (form != null && form.TagName != "FORM")
                form = form.parent;
            if (!submits || form == null)
                return;

            // Only named INPUT fields are posted, checkboxes whether checked or not, and always by
            // POST; a browser sends only checked boxes, adds textarea and select values and the
            // pressing button's name, and uses GET when the form names no method.
            List<string> fields = new List<string>();
            foreach (Element field in form.Descendants())
            {
                if (field.TagName == "INPUT" && field.GetAttribute("name") != "" && !Regex.IsMatch(field.GetAttribute("type"), "^(submit|image|button|reset)$", RegexOptions.IgnoreCase))
                    fields.Add(Uri.EscapeDataString(field.GetAttribute("name")) + "=" + Uri.EscapeDataString(field.GetAttribute("value")));
            }
            this.document.browser.Open(new Uri(new Uri(this.document.Url), form.GetAttribute("action")).AbsoluteUri, string.Join("&", fields));
        }

        public IElement AppendChild(IElement child) => throw new NotSupportedException();
        public void Blur() => throw new NotSupportedException();
        public void Focus() => throw new NotSupportedException();
        public IElementCollection GetElementsByTagName(string id) => throw new NotSupportedException();
        public bool HasAttribute(string name) => throw new NotSupportedException();
        public void ScrollIntoView(bool alignWithTop) => throw new NotSupportedException();
        public IElementCollection Children => throw new NotSupportedException();
        public int ClientHeight => throw new NotSupportedException();
        public int ClientWidth => throw new NotSupportedException();
        public Stream ContentStream => throw new NotSupportedException();
        public bool Disabled { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string InnerHTML { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string InnerText { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int OffsetHeight => throw new NotSupportedException();
        public int OffsetLeft => throw new NotSupportedException();
        public IElement OffsetParent => throw new NotSupportedException();
        public int OffsetTop => throw new NotSupportedException();
        public int OffsetWidth => throw new NotSupportedException();
        public int ScrollHeight => throw new NotSupportedException();
        public int ScrollLeft { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollTop { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int ScrollWidth => throw new NotSupportedException();
        public string Style { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public int TabIndex { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    }

    internal class ElementList : ArrayList, IElementCollection
    {
        internal ElementList(List<Element> elements) : base(elements) { }

        IElement IElementCollection.this[int index] { get => (IElement)this[index]; set => throw new NotSupportedException(); }

        INode INodeList.this[int index] { get => (INode)this[index]; set => throw new NotSupportedException(); }
    }

    internal abstract class Node : INode
    {
        public virtual IDocument Owner => throw new NotSupportedException();

#pragma warning disable 0067
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnBlur, OnFocus;
#pragma warning restore 0067

        public INode AppendChild(INode child) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
        public void AttachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, Delegate handler) => throw new NotSupportedException();
        public void DetachEventHandler(string eventName, EventHandler handler) => throw new NotSupportedException();
        public void FireEvent(string eventName) => throw new NotSupportedException();
        public INode InsertBefore(INode newChild, INode refChild) => throw new NotSupportedException();
        public INode RemoveChild(INode child) => throw new NotSupportedException();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw new NotSupportedException();
        public IntPtr AccessibleObject => throw new NotSupportedException();
        public IAttributeCollection Attributes => throw new NotSupportedException();
        public INodeList ChildNodes => throw new NotSupportedException();
        public INode FirstChild => throw new NotSupportedException();
        public INode LastChild => throw new NotSupportedException();
        public string LocalName => throw new NotSupportedException();
        public INode Next => throw new NotSupportedException();
        public INode Parent => throw new NotSupportedException();
        public INode Previous => throw new NotSupportedException();
        public NodeType Type => throw new NotSupportedException();
        public string Value { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    }
}
