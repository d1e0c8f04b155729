// Stand-in for CefSharp.WinForms.ChromiumWebBrowser (the Chromium browser control). No Chromium runs here: the
// control renders nothing, keeps the address and its history, records the scripts it is asked to run, asks the
// request handler about each navigation and raises the load events after each load, as the program expects.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser, IBrowser
    {
        private static int _lastId;
        private readonly List<string> _history = new List<string>();
        private readonly List<string> _scripts = new List<string>();
        private readonly MainFrame _frame;
        private int _historyIndex = -1;

        public ChromiumWebBrowser(string address)
        {
            Identifier = Interlocked.Increment(ref _lastId);
            _frame = new MainFrame(this);
            if (!string.IsNullOrEmpty(address))
            {
                Load(address);
            }
        }

        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;
        public event EventHandler<JavascriptMessageReceivedEventArgs> JavascriptMessageReceived;
        public event EventHandler<ConsoleMessageEventArgs> ConsoleMessage;

        public int Identifier { get; }
        public string Address { get; private set; }
        public bool IsBrowserInitialized => !IsDisposed;
        public bool CanGoBack => _historyIndex > 0;
        public bool CanGoForward => _historyIndex < _history.Count - 1;
        /// <summary>No JavaScript engine here.</summary>
        public bool CanExecuteJavascriptInMainFrame => false;
        public IRequestHandler RequestHandler { get; set; }
        /// <summary>Every script handed to ExecuteScriptAsync or EvaluateScriptAsync, in order.</summary>
        public IReadOnlyList<string> ExecutedScripts => _scripts;

        public void Load(string url)
        {
            _history.RemoveRange(_historyIndex + 1, _history.Count - _historyIndex - 1);
            _history.Add(url);
            _historyIndex = _history.Count - 1;
            Navigate(url);
        }

        public void Reload() => Reload(false);

        public void Reload(bool ignoreCache)
        {
            if (Address != null)
                Navigate(Address);
        }

        public void Back()
        {
            if (CanGoBack)
                Navigate(_history[--_historyIndex]);
        }

        public void Forward()
        {
            if (CanGoForward)
                Navigate(_history[++_historyIndex]);
        }

        public IFrame GetMainFrame() => _frame;

        public void ExecuteScriptAsync(string script)
        {
            lock (_scripts)
                _scripts.Add(script);
        }

        public Task<JavascriptResponse> EvaluateScriptAsync(string script)
        {
            ExecuteScriptAsync(script);
            return Task.FromResult(new JavascriptResponse { Success = false, Message = "No JavaScript engine in this browser stand-in." });
        }

        /// <summary>
        /// Sets the address and, once the caller's code has run on, raises the load sequence: loading, the request
        /// handler's look at the navigation request, the main frame's load end, loaded.
        /// </summary>
        private void Navigate(string url)
        {
            Address = url;
            bool canGoBack = CanGoBack, canGoForward = CanGoForward;
            SendOrPostCallback load = _ =>
            {
                if (IsDisposed)
                    return;
                LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(this, canGoBack, canGoForward, true));
                bool disableDefaultHandling = false;
                RequestHandler?.GetResourceRequestHandler(this, this, _frame, new Request(url), true, false, null, ref disableDefaultHandling);
                FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(this, _frame));
                LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(this, canGoBack, canGoForward, false));
            };
            var context = SynchronizationContext.Current;
            if (context != null)
                context.Post(load, null);
            else
                Task.Run(() => load(null));
        }

        private sealed class MainFrame : IFrame
        {
            private readonly ChromiumWebBrowser _browser;

            public MainFrame(ChromiumWebBrowser browser) => _browser = browser;

            public bool IsMain => true;
            public bool IsValid => !_browser.IsDisposed;
            public string Url => _browser.Address;
            public Task<JavascriptResponse> EvaluateScriptAsync(string script) => _browser.EvaluateScriptAsync(script);
        }

        private sealed class Request : IRequest
        {
            public Request(string url) => Url = url;

            public string Url { get; }
        }
    }
}
