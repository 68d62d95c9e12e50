// Stand-in for the vendor's modified Abot crawler (not the real Abot): event args, IWebCrawler and PoliteWebCrawler.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Abot.Core;
using Abot.Poco;
using log4net;

namespace Abot.Crawler
{
    public class PageCrawlStartingArgs : EventArgs { public PageToCrawl PageToCrawl { get; set; } }
    public class PageCrawlCompletedArgs : EventArgs { public CrawledPage CrawledPage { get; set; } }
    public class PageCrawlDisallowedArgs : EventArgs { public PageToCrawl PageToCrawl { get; set; } public string DisallowedReason { get; set; } }
    public class PageLinksCrawlDisallowedArgs : EventArgs { public CrawledPage CrawledPage { get; set; } public string DisallowedReason { get; set; } }
    public class PagesCrawlHistoryArgs : EventArgs { public ConcurrentQueue<PageToCrawl> _pagesToCrawl; }
    public class SearchComplete : EventArgs { }
    public class MyBackupLinksOnStopArg : EventArgs { public PageToCrawl page; }

    public interface IWebCrawler
    {
        int Crawl(Uri uri);
        void StopCrawler();
        void PauseCrawler(bool pause);
        int UrlInQueque();
        void IsSameDomain(int mode);
        void SameSiteDomainList(List<string> hosts);
        void AddLinksToCrawl(List<string> urls);
        void FilterURLList(List<string> words);
        void FilterPageURLMustHaveList(List<string> words);
        void TopLevelDomainsToCrawl(string tlds);
        void SetSearchEngineEmailCrawling(bool enabled);
        void PreviousCrawledPagesHistory(ConcurrentQueue<PageToCrawl> queue, ConcurrentDictionary<string, object> crawled);
        event EventHandler<PageCrawlStartingArgs> PageCrawlStartingAsync;
        event EventHandler<PageCrawlCompletedArgs> PageCrawlCompletedAsync;
        event EventHandler<PageCrawlDisallowedArgs> PageCrawlDisallowedAsync;
        event EventHandler<PageLinksCrawlDisallowedArgs> PageLinksCrawlDisallowedAsync;
        event EventHandler<PagesCrawlHistoryArgs> ELinksHisotry;
        event EventHandler<SearchComplete> ESearchComplete;
        event EventHandler<MyBackupLinksOnStopArg> MyBackupLinksOnStop;
    }

    /// <summary>Multi-threaded crawler with per-host delays and limits. Crawl blocks until the crawl ends.</summary>
    public class PoliteWebCrawler : IWebCrawler
    {
        static readonly ILog Log = LogManager.GetLogger(typeof(PoliteWebCrawler));

        readonly CrawlConfiguration _cfg;
        readonly PageRequester _requester;
        readonly object _lock = new object();
        readonly ManualResetEvent _end = new ManualResetEvent(false);   // set = no new pages start
        readonly Random _random = new Random();
        ConcurrentQueue<PageToCrawl> _queue = new ConcurrentQueue<PageToCrawl>();
        ConcurrentDictionary<string, object> _history;                  // URLs crawled in earlier runs
        readonly HashSet<string> _seen = new HashSet<string>();         // queued or taken in this run
        readonly HashSet<string> _taken = new HashSet<string>();        // taken from the queue in this run
        readonly Dictionary<string, long> _perHost = new Dictionary<string, long>();
        readonly Dictionary<string, DateTime> _nextSlot = new Dictionary<string, DateTime>();
        readonly List<Uri> _startUris = new List<Uri>();
        HashSet<string> _searchHosts = new HashSet<string>();
        List<string> _sameSiteHosts = new List<string>(), _skipWords = new List<string>(), _mustHaveWords = new List<string>(), _tlds = new List<string>();
        int _sameDomainMode, _active, _crawled, _completeRaised;
        long _started;
        bool _searchEngineMode;
        volatile bool _paused;
        Thread _crawlThread;   // the thread in Crawl: pages are handed out only while it runs (the app pauses by suspending it)

        public event EventHandler<PageCrawlStartingArgs> PageCrawlStartingAsync;
        public event EventHandler<PageCrawlCompletedArgs> PageCrawlCompletedAsync;
        public event EventHandler<PageCrawlDisallowedArgs> PageCrawlDisallowedAsync;
        public event EventHandler<PageLinksCrawlDisallowedArgs> PageLinksCrawlDisallowedAsync;
        public event EventHandler<PagesCrawlHistoryArgs> ELinksHisotry;
        public event EventHandler<SearchComplete> ESearchComplete;
        public event EventHandler<MyBackupLinksOnStopArg> MyBackupLinksOnStop;

        public PoliteWebCrawler() : this(null, null, null, null, null, null, null, null, null) { }

        /// <summary>The eight extra arguments stand for the vendor's pluggable parts; they are ignored (defaults used).</summary>
        public PoliteWebCrawler(CrawlConfiguration config, object a, object b, object c, object d, object e, object f, object g, object h)
        {
            _cfg = config ?? new CrawlConfiguration();
            _requester = new PageRequester(_cfg);
        }

        // ---- settings called by the app before Crawl ----
        public void IsSameDomain(int mode) { _sameDomainMode = mode; }
        public void SameSiteDomainList(List<string> hosts) { _sameSiteHosts = (hosts ?? new List<string>()).Select(Norm).ToList(); }
        public void FilterURLList(List<string> words) { _skipWords = Lower(words); }
        public void FilterPageURLMustHaveList(List<string> words) { _mustHaveWords = Lower(words); }
        public void TopLevelDomainsToCrawl(string tlds) { _tlds = Lower((tlds ?? "").Split('!').ToList()); }
        public void SetSearchEngineEmailCrawling(bool enabled) { _searchEngineMode = enabled; }
        public void AddLinksToCrawl(List<string> urls)
        {
            foreach (var s in urls ?? new List<string>())
                if (Uri.TryCreate((s ?? "").Trim(), UriKind.Absolute, out Uri u) && (u.Scheme == Uri.UriSchemeHttp || u.Scheme == Uri.UriSchemeHttps))
                    _startUris.Add(u);
        }
        public void PreviousCrawledPagesHistory(ConcurrentQueue<PageToCrawl> queue, ConcurrentDictionary<string, object> crawled)
        {
            if (queue != null) _queue = queue;
            _history = crawled;
        }

        public int UrlInQueque() { return _queue.Count; }
        public void PauseCrawler(bool pause) { _paused = pause; }
        public void StopCrawler() { _end.Set(); }

        public int Crawl(Uri uri)
        {
            _crawlThread = Thread.CurrentThread;
            Raise(ELinksHisotry, new PagesCrawlHistoryArgs { _pagesToCrawl = _queue });
            if (uri != null) _startUris.Add(uri);
            if (_searchEngineMode) _searchHosts = new HashSet<string>(_startUris.Select(u => Norm(u.Host)));
            lock (_lock) foreach (var p in _queue.Where(p => p?.Uri != null)) _seen.Add(p.Uri.AbsoluteUri);
            foreach (var u in _startUris) Enqueue(new PageToCrawl(u));

            var workers = Enumerable.Range(0, Math.Max(1, Math.Min(100, _cfg.MaxConcurrentThreads)))
                .Select(i => new Thread(Work) { IsBackground = true, Name = "crawler " + i }).ToList();
            workers.ForEach(t => t.Start());
            var clock = Stopwatch.StartNew();
            long lastSave = 0;
            while (!_end.WaitOne(100))
            {
                if (_queue.IsEmpty && Volatile.Read(ref _active) == 0) break;   // natural end
                if (_cfg.CrawlTimeoutSeconds > 0 && clock.Elapsed.TotalSeconds > _cfg.CrawlTimeoutSeconds) break;
                if (_cfg.IsSaveLinksEnabled && clock.ElapsedMilliseconds - lastSave > 30000) { SaveLinks(); lastSave = clock.ElapsedMilliseconds; }
            }
            _end.Set();
            var deadline = DateTime.UtcNow.AddSeconds(20);          // let pages in flight finish
            foreach (var t in workers) t.Join(TimeSpan.FromMilliseconds(Math.Max(0, (deadline - DateTime.UtcNow).TotalMilliseconds)));

            foreach (var p in _queue.ToArray()) Raise(MyBackupLinksOnStop, new MyBackupLinksOnStopArg { page = p });
            if (_cfg.IsSaveLinksEnabled) SaveLinks();
            Log.Info("Crawl finished: " + _crawled + " pages crawled, " + _queue.Count + " left in queue");
            if (Interlocked.Exchange(ref _completeRaised, 1) == 0) Raise(ESearchComplete, new SearchComplete());
            return _crawled;
        }

        void Work()
        {
            while (!_end.WaitOne(0))
            {
                if (_paused || (_crawlThread.ThreadState & (System.Threading.ThreadState.Suspended | System.Threading.ThreadState.SuspendRequested)) != 0) { _end.WaitOne(100); continue; }
                bool idle;
                Interlocked.Increment(ref _active);   // before dequeuing, so the end check never misses a taken page
                try
                {
                    idle = !_queue.TryDequeue(out PageToCrawl page);
                    if (!idle) Process(page);
                }
                catch (Exception ex) { idle = false; Log.Error("Crawler worker error", ex); }
                finally { Interlocked.Decrement(ref _active); }
                if (idle) _end.WaitOne(50);
            }
        }

        void Process(PageToCrawl page)
        {
            string url = page.Uri.AbsoluteUri, host = Norm(page.Uri.Host), reason;
            bool search = _searchHosts.Contains(host);
            DateTime slot;
            lock (_lock)
            {
                if (_cfg.MaxPagesToCrawl > 0 && _started >= _cfg.MaxPagesToCrawl) { _queue.Enqueue(page); _end.Set(); return; }
                if (!_cfg.IsUriRecrawlingEnabled && (!_taken.Add(url) || (_history != null && _history.ContainsKey(url)))) return;
                _seen.Add(url);
                reason = Disallowed(page, host, search);
                if (reason == null)
                {
                    _started++;
                    _perHost[host] = Count(host) + 1;
                    long gap = search ? _random.Next((int)_cfg.MinSearchEningeMinCrawlDelayPerDomainMilliSeconds,
                                                     (int)Math.Max(_cfg.MinSearchEningeMinCrawlDelayPerDomainMilliSeconds, _cfg.MinSearchEningeMaxCrawlDelayPerDomainMilliSeconds) + 1)
                                      : _cfg.MinCrawlDelayPerDomainMilliSeconds;
                    slot = _nextSlot.TryGetValue(host, out DateTime next) && next > DateTime.UtcNow ? next : DateTime.UtcNow;
                    _nextSlot[host] = slot.AddMilliseconds(gap);
                }
                else slot = DateTime.UtcNow;
            }
            if (reason != null)
            {
                Log.Info("Disallowed " + url + ": " + reason);
                Raise(PageCrawlDisallowedAsync, new PageCrawlDisallowedArgs { PageToCrawl = page, DisallowedReason = reason });
                return;
            }
            var wait = slot - DateTime.UtcNow;                        // politeness delay for this host
            if (wait > TimeSpan.Zero && _end.WaitOne(wait)) { _queue.Enqueue(page); return; }   // stopped while waiting: hand it back

            var crawled = new CrawledPage(page.Uri) { ParentUri = page.ParentUri, CrawlDepth = page.CrawlDepth, RootHost = page.RootHost ?? host };
            Raise(PageCrawlStartingAsync, new PageCrawlStartingArgs { PageToCrawl = crawled });
            Uri final;
            try { final = _requester.Fetch(crawled); }
            catch (Exception ex)
            {
                var status = (ex as WebException)?.Response is HttpWebResponse r ? ((int)r.StatusCode).ToString() : "no response";
                Log.Info("Failed " + url + " [" + status + "]: " + ex.Message);
                return;
            }
            Interlocked.Increment(ref _crawled);
            Log.Info("Crawled " + url + " [" + (int)crawled.StatusCode + "]" + (crawled.RawContent == null ? " (content not downloaded)" : ""));
            if (crawled.RawContent == null) return;
            Raise(PageCrawlCompletedAsync, new PageCrawlCompletedArgs { CrawledPage = crawled });
            QueueLinks(crawled, final, host, search);
        }

        void QueueLinks(CrawledPage page, Uri final, string host, bool search)
        {
            string reason = null;
            if (!search && host != page.RootHost && !_cfg.IsExternalPageLinksCrawlingEnabled) reason = "links on external pages are not crawled";
            else if (page.CrawlDepth + 1 > _cfg.MaxCrawlDepth) reason = "max crawl depth reached";
            if (reason != null) { Raise(PageLinksCrawlDisallowedAsync, new PageLinksCrawlDisallowedArgs { CrawledPage = page, DisallowedReason = reason }); return; }
            foreach (var link in HyperLinkParser.GetLinks(page.RawContent, final))
            {
                string linkHost = Norm(link.Host);
                Enqueue(new PageToCrawl(link)
                {
                    ParentUri = page.Uri,
                    CrawlDepth = page.CrawlDepth + 1,
                    RootHost = search && linkHost != host ? linkHost : page.RootHost,   // a search result starts a new site
                });
            }
        }

        void Enqueue(PageToCrawl page)
        {
            string url = page.Uri.AbsoluteUri, host = Norm(page.Uri.Host), reason;
            lock (_lock)
            {
                if (!_cfg.IsUriRecrawlingEnabled && (_seen.Contains(url) || (_history != null && _history.ContainsKey(url)))) return;
                reason = Disallowed(page, host, _searchHosts.Contains(host));
                if (reason == null) { _seen.Add(url); _queue.Enqueue(page); }
            }
            if (reason != null) Raise(PageCrawlDisallowedAsync, new PageCrawlDisallowedArgs { PageToCrawl = page, DisallowedReason = reason });
        }

        /// <summary>Filter and limit rules; returns why the page must not be crawled, or null. Call under _lock.</summary>
        string Disallowed(PageToCrawl page, string host, bool search)
        {
            string url = page.Uri.AbsoluteUri.ToLowerInvariant();
            bool start = page.CrawlDepth == 0;
            if (_sameDomainMode == 1 && _sameSiteHosts.Count > 0 && !_sameSiteHosts.Contains(host)) return "host is not one of the sites to crawl";
            if (_skipWords.Any(url.Contains)) return "url contains an excluded word";
            if (!start && _mustHaveWords.Count > 0 && !_mustHaveWords.Any(url.Contains)) return "url has none of the required words";
            if (!start && !search && _tlds.Count > 0 && !_tlds.Any(host.EndsWith)) return "top-level domain not allowed";
            if (!search && page.RootHost != null && page.RootHost != host && !_cfg.IsExternalPageCrawlingEnabled) return "external page";
            long max = search ? _cfg.MaxPagesToCrawlPerSearchEngine : _cfg.MaxPagesToCrawlPerDomain;
            if (max > 0 && Count(host) >= max) return search ? "search engine page limit reached" : "domain page limit reached";
            return null;
        }

        long Count(string host) { return _perHost.TryGetValue(host, out long n) ? n : 0; }

        /// <summary>Writes the queued links to the app's data folder (same path the app computes).</summary>
        void SaveLinks()
        {
            try
            {
                string path = AppDomain.CurrentDomain.FriendlyName;
                path = path.Substring(0, path.IndexOf('.'));
                path = Path.Combine(Path.GetTempPath(), path);
                Directory.CreateDirectory(path);
                File.WriteAllLines(Path.Combine(path, "UnprocesssedLinks.dat"), _queue.ToArray().Select(p => p.Uri.AbsoluteUri));
            }
            catch (Exception ex) { Log.Warn("Could not save unprocessed links", ex); }
        }

        void Raise<T>(EventHandler<T> handler, T args)
        {
            try { handler?.Invoke(this, args); }
            catch (Exception ex) { Log.Error("Crawler event handler failed", ex); }
        }

        static string Norm(string host)
        {
            host = (host ?? "").Trim().ToLowerInvariant();
            return host.StartsWith("www.") ? host.Substring(4) : host;
        }

        static List<string> Lower(IEnumerable<string> words)
        {
            return (words ?? Enumerable.Empty<string>()).Select(w => (w ?? "").Trim().ToLowerInvariant()).Where(w => w.Length > 0).ToList();
        }
    }
}
