// Stand-in for the IE WebBrowser ActiveX control: its aximp wrapper (AxSHDocVw.AxWebBrowser), the
// interop interfaces it uses (SHDocVw) and the document object (mshtml.HTMLDocument). There is no
// renderer: StandIns.WebBrowser loads a local file or an http(s) page, shows the page's text, keeps
// the back/forward history and raises the four events the app handles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace mshtml
{
    public interface IHTMLElement
    {
        string outerHTML { get; }
    }

    public class HTMLDocument
    {
        private class Element : IHTMLElement
        {
            public string outerHTML { get; set; }
        }

        public HTMLDocument(string url, string html)
        {
            this.url = url;
            // outerHTML is the fetched text exactly as received, not markup serialized from a
            // parsed DOM as mshtml gives it.
            documentElement = new Element { outerHTML = html };
        }

        public string url { get; private set; }
        public IHTMLElement documentElement { get; private set; }
    }
}

namespace SHDocVw
{
    public interface IWebBrowser2
    {
        void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);
        void GoBack();
        void GoForward();
        void GoHome();
        void Stop();
        string LocationURL { get; }
        object Document { get; }
    }

    public interface DWebBrowserEvents2
    {
        void BeforeNavigate2(object URL);
        void ProgressChange(int Progress, int ProgressMax);
        void StatusTextChange(string Text);
        void DocumentComplete(object URL);
    }
}

namespace AxSHDocVw
{
    public delegate void DWebBrowserEvents2_BeforeNavigate2EventHandler(object sender, DWebBrowserEvents2_BeforeNavigate2Event e);
    public delegate void DWebBrowserEvents2_ProgressChangeEventHandler(object sender, DWebBrowserEvents2_ProgressChangeEvent e);
    public delegate void DWebBrowserEvents2_StatusTextChangeEventHandler(object sender, DWebBrowserEvents2_StatusTextChangeEvent e);
    public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

    public class DWebBrowserEvents2_BeforeNavigate2Event
    {
        public object uRL;

        public DWebBrowserEvents2_BeforeNavigate2Event(object uRL)
        {
            this.uRL = uRL;
        }
    }

    public class DWebBrowserEvents2_ProgressChangeEvent
    {
        public int progress;
        public int progressMax;

        public DWebBrowserEvents2_ProgressChangeEvent(int progress, int progressMax)
        {
            this.progress = progress;
            this.progressMax = progressMax;
        }
    }

    public class DWebBrowserEvents2_StatusTextChangeEvent
    {
        public string text;

        public DWebBrowserEvents2_StatusTextChangeEvent(string text)
        {
            this.text = text;
        }
    }

    public class DWebBrowserEvents2_DocumentCompleteEvent
    {
        public object uRL;

        public DWebBrowserEvents2_DocumentCompleteEvent(object uRL)
        {
            this.uRL = uRL;
        }
    }

    [AxHost.Clsid("{8856f961-340a-11d0-a96b-00c04fd705a2}")]
    public class AxWebBrowser : AxHost
    {
        private SHDocVw.IWebBrowser2 ocx;
        private AxWebBrowserEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;

        public AxWebBrowser()
            : base("8856f961-340a-11d0-a96b-00c04fd705a2")
        {
        }

        public event DWebBrowserEvents2_BeforeNavigate2EventHandler BeforeNavigate2;
        public event DWebBrowserEvents2_ProgressChangeEventHandler ProgressChange;
        public event DWebBrowserEvents2_StatusTextChangeEventHandler StatusTextChange;
        public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

        private SHDocVw.IWebBrowser2 Ocx(string name)
        {
            if (ocx == null)
                throw new InvalidActiveXStateException(name, ActiveXInvokeKind.MethodInvoke);
            return ocx;
        }

        public virtual string LocationURL
        {
            get { return Ocx("LocationURL").LocationURL; }
        }

        public virtual object Document
        {
            get { return Ocx("Document").Document; }
        }

        public virtual void Navigate(string uRL, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
        {
            Ocx("Navigate").Navigate(uRL, ref flags, ref targetFrameName, ref postData, ref headers);
        }

        public virtual void GoBack()
        {
            Ocx("GoBack").GoBack();
        }

        public virtual void GoForward()
        {
            Ocx("GoForward").GoForward();
        }

        public virtual void GoHome()
        {
            Ocx("GoHome").GoHome();
        }

        public virtual void Stop()
        {
            Ocx("Stop").Stop();
        }

        internal void RaiseOnBeforeNavigate2(object sender, DWebBrowserEvents2_BeforeNavigate2Event e)
        {
            if (BeforeNavigate2 != null)
                BeforeNavigate2(sender, e);
        }

        internal void RaiseOnProgressChange(object sender, DWebBrowserEvents2_ProgressChangeEvent e)
        {
            if (ProgressChange != null)
                ProgressChange(sender, e);
        }

        internal void RaiseOnStatusTextChange(object sender, DWebBrowserEvents2_StatusTextChangeEvent e)
        {
            if (StatusTextChange != null)
                StatusTextChange(sender, e);
        }

        internal void RaiseOnDocumentComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            if (DocumentComplete != null)
                DocumentComplete(sender, e);
        }

        protected override void CreateSink()
        {
            eventMulticaster = new AxWebBrowserEventMulticaster(this);
            cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(SHDocVw.DWebBrowserEvents2));
        }

        protected override void DetachSink()
        {
            if (cookie != null)
                cookie.Disconnect();
        }

        protected override void AttachInterfaces()
        {
            ocx = (SHDocVw.IWebBrowser2)GetOcx();
        }
    }

    public class AxWebBrowserEventMulticaster : SHDocVw.DWebBrowserEvents2
    {
        private AxWebBrowser parent;

        public AxWebBrowserEventMulticaster(AxWebBrowser parent)
        {
            this.parent = parent;
        }

        public virtual void BeforeNavigate2(object uRL)
        {
            parent.RaiseOnBeforeNavigate2(parent, new DWebBrowserEvents2_BeforeNavigate2Event(uRL));
        }

        public virtual void ProgressChange(int progress, int progressMax)
        {
            parent.RaiseOnProgressChange(parent, new DWebBrowserEvents2_ProgressChangeEvent(progress, progressMax));
        }

        public virtual void StatusTextChange(string text)
        {
            parent.RaiseOnStatusTextChange(parent, new DWebBrowserEvents2_StatusTextChangeEvent(text));
        }

        public virtual void DocumentComplete(object uRL)
        {
            parent.RaiseOnDocumentComplete(parent, new DWebBrowserEvents2_DocumentCompleteEvent(uRL));
        }
    }
}

namespace StandIns
{
    [Guid("8856f961-340a-11d0-a96b-00c04fd705a2")]
    public class WebBrowser : StandInControl, SHDocVw.IWebBrowser2
    {
        private const string Home = "about:blank";
        /// <summary>
        /// Pages appear only as plain text in a read-only text box, unlike the IE control, which
        /// renders the HTML, runs scripts and follows links.
        /// </summary>
        private readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, BackColor = System.Drawing.SystemColors.Window };
        private readonly List<string> history = new List<string>();
        private int current = -1;
        private int loads;
        private volatile mshtml.HTMLDocument document;

        public WebBrowser()
        {
            Controls.Add(view);
        }

        public string LocationURL
        {
            get { return document == null ? "" : document.url; }
        }

        public object Document
        {
            get { return document; }
        }

        /// <summary>
        /// Flags, TargetFrameName, PostData and Headers are ignored, so every load is a plain GET
        /// of the URL, whereas the IE control posts PostData, sends Headers and can target a named
        /// frame.
        /// </summary>
        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            if (URL != Home && !URL.Contains("://") && !File.Exists(URL))
                URL = "http://" + URL;  // no scheme and no such file: a web address, as IE takes it
            history.RemoveRange(current + 1, history.Count - current - 1);
            history.Add(URL);
            Load(++current);
        }

        public void GoBack()
        {
            // With nothing to go back to this throws InvalidOperationException, where the IE
            // control's failing call surfaces as a COMException.
            if (current < 1)
                throw new InvalidOperationException("No page to go back to");
            Load(--current);
        }

        public void GoForward()
        {
            if (current + 1 >= history.Count)
                throw new InvalidOperationException("No page to go forward to");
            Load(++current);
        }

        public void GoHome()
        {
            object none = null;
            Navigate(Home, ref none, ref none, ref none, ref none);
        }

        public void Stop()
        {
            // Stop only makes a pending result be dropped when it arrives; the download or file
            // read runs on and no event follows, whereas the IE control cancels the transfer.
            Interlocked.Increment(ref loads);
        }

        /// <summary>Fetches history entry i on a worker thread and shows it, unless Stop or another load came first.</summary>
        private void Load(int i)
        {
            string url = history[i];
            int load = Interlocked.Increment(ref loads);
            if (!IsHandleCreated)
                CreateHandle();
            // BeforeNavigate2 carries only the URL, so a handler cannot cancel the navigation as
            // it can through the IE control's Cancel argument.
            Raise<SHDocVw.DWebBrowserEvents2>(s => s.BeforeNavigate2(url));
            Raise<SHDocVw.DWebBrowserEvents2>(s => s.ProgressChange(0, 100));
            Raise<SHDocVw.DWebBrowserEvents2>(s => s.StatusTextChange("Opening page " + url + "..."));
            ThreadPool.QueueUserWorkItem(delegate
            {
                string html;
                try
                {
                    html = Fetch(url);
                }
                catch (Exception ex)
                {
                    // A failed fetch becomes a page holding the exception message, and
                    // DocumentComplete still follows; the IE control raises NavigateError instead.
                    html = "<html><body>" + WebUtility.HtmlEncode(ex.Message) + "</body></html>";
                }
                if (load != loads || IsDisposed)
                    return;
                document = new mshtml.HTMLDocument(url, html);
                try
                {
                    OnUI(() => view.Text = TextOf(html));
                    Raise<SHDocVw.DWebBrowserEvents2>(s => s.ProgressChange(100, 100));
                    Raise<SHDocVw.DWebBrowserEvents2>(s => s.StatusTextChange("Done"));
                    Raise<SHDocVw.DWebBrowserEvents2>(s => s.DocumentComplete(url));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            });
        }

        private static string Fetch(string url)
        {
            if (url == Home)
                return "";
            if (url.StartsWith("http:", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https:", StringComparison.OrdinalIgnoreCase))
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                    return client.DownloadString(url);
            if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                url = new Uri(url).LocalPath;
            return File.ReadAllText(url);
        }

        /// <summary>The page's text: scripts, styles and tags dropped, entities decoded, blank runs closed up.</summary>
        private static string TextOf(string html)
        {
            string text = Regex.Replace(html, @"<(script|style)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<br\s*/?>|</(p|div|tr|h\d|li)\s*>", "\n", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            text = Regex.Replace(text, @"[ \t\r]+", " ");
            return Regex.Replace(text, @"\s*\n\s*", "\r\n").Trim();
        }
    }
}
