// Stand-in for the vendor's modified Abot crawler (not the real Abot): configuration and page objects.
using System;
using System.Collections.Generic;
using System.Net;

namespace Abot.Poco
{
    public class CrawlConfiguration
    {
        public int CrawlTimeoutSeconds { get; set; }                  // 0 = no time limit
        public string DownloadableContentTypes { get; set; } = "text/html, text/plain";
        public bool IsExternalPageCrawlingEnabled { get; set; }
        public bool IsExternalPageLinksCrawlingEnabled { get; set; }
        public int MaxCrawlDepth { get; set; } = 3;
        public int MaxConcurrentThreads { get; set; } = 10;
        public bool IsRespectRobotsDotTextEnabled { get; set; }      // ignored
        public bool IsUriRecrawlingEnabled { get; set; }
        public long MaxPagesToCrawl { get; set; } = 1000;             // 0 = no limit (all limits below too)
        public long MaxPagesToCrawlPerSearchEngine { get; set; }
        public long MaxPagesToCrawlPerDomain { get; set; }
        public long MinCrawlDelayPerDomainMilliSeconds { get; set; } = 1000;
        public long MinSearchEningeMinCrawlDelayPerDomainMilliSeconds { get; set; } = 2000;
        public long MinSearchEningeMaxCrawlDelayPerDomainMilliSeconds { get; set; } = 5000;
        public string UserAgentString { get; set; } = "Mozilla/5.0 (compatible; StandInCrawler/1.0)";
        public bool IsSaveLinksEnabled { get; set; }
        public IWebProxy ProxyServer { get; set; }                    // null = system default
        public Dictionary<string, string> ConfigurationExtensions { get; set; } = new Dictionary<string, string>();
    }

    public class PageToCrawl
    {
        public PageToCrawl() { }
        public PageToCrawl(Uri uri) { Uri = uri; }
        public Uri Uri { get; set; }
        public Uri ParentUri { get; set; }
        /// <summary>0 for start pages (and pages restored from a saved queue).</summary>
        public int CrawlDepth { get; set; }
        /// <summary>Host (without "www.") of the site this page descends from; null = its own host.</summary>
        public string RootHost { get; set; }
    }

    public class CrawledPage : PageToCrawl
    {
        public CrawledPage(Uri uri) : base(uri) { }
        public string RawContent { get; set; }
        public HttpStatusCode? StatusCode { get; set; }
    }
}
