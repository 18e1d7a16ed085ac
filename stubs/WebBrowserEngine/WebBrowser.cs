// Stand-in browser engine: the Gecko engine that Mono's WebBrowser needs is not on these machines; it draws nothing and completes each navigation at once.
// Mono picks it when MONO_BROWSER_ENGINE=webkit (Mono.WebBrowser.Manager loads assembly mono-webkit, class Mono.WebKit.WebBrowser).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser
    {
        private Control owner;
        private bool initialized;
        private readonly History navigation;

        public WebBrowser()
        {
            navigation = new History(this);
        }

        public bool Load(IntPtr handle, int width, int height)
        {
            owner = Control.FromHandle(handle);
            initialized = true;
            return true;
        }

        public void Shutdown()
        {
            initialized = false;
            owner = null;
        }

        public bool Initialized { get { return initialized; } }
        public INavigation Navigation { get { return navigation; } }
        // No DOM: WinForms' WebBrowser checks these for null.
        public IDocument Document { get { return null; } }
        public IWindow Window { get { return null; } }
        public bool Offline { get; set; }

        // Nothing is drawn, focused or scripted.
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void ExecuteScript(string script) { }

        // WinForms calls this from its LoadFinished handler (DocumentStream); a new load here would start over.
        public void Render(byte[] data) { }

        public void Render(string html)
        {
            Complete("about:blank");
        }

        public void Render(string html, string uri, string contentType)
        {
            Complete(string.IsNullOrEmpty(uri) ? "about:blank" : uri);
        }

        // Runs the load through the control's message loop, as a real engine does, so handlers hooked after Url= still see it.
        internal void Complete(string url)
        {
            Uri u;
            if (!Uri.TryCreate(url, UriKind.Absolute, out u))
                url = "http://" + url;
            if (owner != null && owner.IsHandleCreated)
                owner.BeginInvoke(new Action<string>(RaiseLoad), url);
            else
                RaiseLoad(url);
        }

        private void RaiseLoad(string url)
        {
            if (!initialized)
                return;
            LoadStartedEventArgs started = new LoadStartedEventArgs(url, "");
            if (LoadStarted != null)
                LoadStarted(this, started);
            if (started.Cancel)
                return;
            if (LoadCommited != null)
                LoadCommited(this, new LoadCommitedEventArgs(url));
            if (ProgressChanged != null)
                ProgressChanged(this, new Mono.WebBrowser.ProgressChangedEventArgs(1, 1));
            if (LoadFinished != null)
                LoadFinished(this, new LoadFinishedEventArgs(url));
        }

        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event Mono.WebBrowser.ProgressChangedEventHandler ProgressChanged;
#pragma warning disable 67
        // Never raised: nothing is shown to click, type into or alert from.
        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;
#pragma warning restore 67

        // Back/forward list of the URLs gone to.
        private class History : INavigation
        {
            private readonly WebBrowser browser;
            private readonly List<string> urls = new List<string>();
            private int current = -1;

            public History(WebBrowser browser)
            {
                this.browser = browser;
            }

            public void Go(string url)
            {
                if (current + 1 < urls.Count)
                    urls.RemoveRange(current + 1, urls.Count - current - 1);
                urls.Add(url);
                current = urls.Count - 1;
                browser.Complete(url);
            }

            public void Go(string url, LoadFlags flags)
            {
                Go(url);
            }

            public void Go(int index)
            {
                Go(index, false);
            }

            public void Go(int index, bool relative)
            {
                int target = relative ? current + index : index;
                if (target < 0 || target >= urls.Count)
                    return;
                current = target;
                browser.Complete(urls[current]);
            }

            public bool Back()
            {
                if (!CanGoBack)
                    return false;
                Go(-1, true);
                return true;
            }

            public bool Forward()
            {
                if (!CanGoForward)
                    return false;
                Go(1, true);
                return true;
            }

            public void Home()
            {
                Go("about:blank");
            }

            // A refresh raises no load events, as with the IE control; Mono's Control.OnEnabledChanged refreshes
            // the browser whenever a modal dialog disables the form, which must not rerun the page's DocumentCompleted.
            public void Reload() { }

            public void Reload(ReloadOption option) { }

            // Each load completes at once; nothing is left to stop.
            public void Stop() { }

            public bool CanGoBack { get { return current > 0; } }
            public bool CanGoForward { get { return current + 1 < urls.Count; } }
            public int HistoryCount { get { return urls.Count; } }
        }
    }
}
