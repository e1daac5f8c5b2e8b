// Stand-in for the browser engine behind Mono's WebBrowser control (Internet Explorer on Windows).
// Mono loads it from the assembly mono-webkit when MONO_BROWSER_ENGINE=webkit. It draws nothing:
// it loads pages with HttpWebRequest (so the HTTP proxy setting applies), keeps their cookies and
// raises the load events on the control's own thread. Members that Mono's WebBrowser, HtmlDocument,
// HtmlElement and HtmlElementCollection don't call on the program's paths throw NotSupportedException.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private Control control;

        private readonly CookieContainer cookies = new CookieContainer();

        private Document document;

        public bool Load(IntPtr handle, int width, int height)
        {
            this.control = Control.FromHandle(handle);
            return true;
        }

        public void Resize(int width, int height) { }

        public void Activate() { }

        public void Deactivate() { }

        public void FocusOut() { }

        public void Shutdown() { }

        public IDocument Document => this.document;

        public INavigation Navigation => this;

        public void Go(string url)
        {
            this.Open(url, null);
        }

        // Mono's WebBrowser forgets its document and reloads it whenever its form is disabled, as under a dialog.
        public void Reload(ReloadOption option)
        {
            if (this.document != null)
                this.Go(this.document.Url);
        }

        // Loads url later on the control's thread, posting form when it is not null.
        internal void Open(string url, string form)
        {
            this.control.BeginInvoke(new MethodInvoker(() => this.Fetch(url, form)));
        }

        private void Fetch(string url, string form)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = this.cookies;
            if (form != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(form);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                response = (HttpWebResponse)e.Response;
                if (response == null)
                    return;
            }

            using (response)
            {
                if (response.StatusCode == HttpStatusCode.NoContent)
                    return;
                string address = response.ResponseUri.GetLeftPart(UriPartial.Query) + new Uri(url).Fragment;
                this.document = new Document(this, address, new StreamReader(response.GetResponseStream()).ReadToEnd());
                this.LoadStarted?.Invoke(this, new LoadStartedEventArgs(address, null));
                this.LoadCommited?.Invoke(this, new LoadCommitedEventArgs(address));
                this.LoadFinished?.Invoke(this, new LoadFinishedEventArgs(address));
            }
        }

        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;

#pragma warning disable 0067 // never raised: the stand-in draws nothing and takes no input
        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;
#pragma warning restore 0067

        public void ExecuteScript(string script) => throw new NotSupportedException();
        public void FocusIn(FocusOption focus) => throw new NotSupportedException();
        public void Render(byte[] data) => throw new NotSupportedException();
        public void Render(string html) => throw new NotSupportedException();
        public void Render(string html, string uri, string contentType) => throw new NotSupportedException();
        public bool Initialized => throw new NotSupportedException();
        public bool Offline { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IWindow Window => throw new NotSupportedException();

        public bool Back() => throw new NotSupportedException();
        public bool Forward() => throw new NotSupportedException();
        public void Go(int index) => throw new NotSupportedException();
        public void Go(int index, bool relative) => throw new NotSupportedException();
        public void Go(string url, LoadFlags flags) => throw new NotSupportedException();
        public void Home() => throw new NotSupportedException();
        public void Reload() => throw new NotSupportedException();
        public void Stop() => throw new NotSupportedException();
        public bool CanGoBack => throw new NotSupportedException();
        public bool CanGoForward => throw new NotSupportedException();
        public int HistoryCount => throw new NotSupportedException();
    }
}
