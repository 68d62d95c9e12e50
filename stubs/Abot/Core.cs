// Stand-in for the vendor's modified Abot crawler (not the real Abot): HTTP page requester and link parser.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Abot.Poco;

namespace Abot.Core
{
    /// <summary>Downloads one page with HttpWebRequest (GET, redirects followed, ~15 s timeout).</summary>
    public class PageRequester
    {
        readonly CrawlConfiguration _config;
        readonly HashSet<string> _types;

        public PageRequester(CrawlConfiguration config)
        {
            _config = config;
            _types = new HashSet<string>((config.DownloadableContentTypes ?? "").Split(',')
                .Select(t => t.Trim().ToLowerInvariant()).Where(t => t.Length > 0));
        }

        /// <summary>Fills StatusCode, and RawContent when the content type is downloadable.
        /// Returns the final address (after redirects). Throws WebException on failure.</summary>
        public Uri Fetch(CrawledPage page)
        {
            var req = (HttpWebRequest)WebRequest.Create(page.Uri);
            req.Method = "GET";
            req.UserAgent = _config.UserAgentString;
            req.AllowAutoRedirect = true;
            req.Timeout = req.ReadWriteTimeout = 15000;
            if (_config.ProxyServer != null) req.Proxy = _config.ProxyServer;
            req.ServicePoint.ConnectionLimit = Math.Max(req.ServicePoint.ConnectionLimit, _config.MaxConcurrentThreads);
            using (var resp = (HttpWebResponse)req.GetResponse())
            {
                page.StatusCode = resp.StatusCode;
                string[] parts = (resp.ContentType ?? "").Split(';');
                if (_types.Contains(parts[0].Trim().ToLowerInvariant()))
                {
                    Encoding enc = Encoding.UTF8;
                    string charset = parts.Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("charset=", StringComparison.OrdinalIgnoreCase));
                    try { if (charset != null) enc = Encoding.GetEncoding(charset.Substring(8).Trim('"', ' ')); } catch (ArgumentException) { }
                    using (var reader = new StreamReader(resp.GetResponseStream(), enc))
                        page.RawContent = reader.ReadToEnd();
                }
                return resp.ResponseUri ?? page.Uri;
            }
        }
    }

    /// <summary>Finds href links in HTML: resolved to absolute http(s) URLs, without #fragments.</summary>
    public static class HyperLinkParser
    {
        static readonly Regex Href = new Regex("href\\s*=\\s*(?:\"([^\"]*)\"|'([^']*)'|([^\\s>]+))",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public static List<Uri> GetLinks(string html, Uri baseUri)
        {
            var result = new List<Uri>();
            var seen = new HashSet<string>();
            if (string.IsNullOrEmpty(html)) return result;
            foreach (Match m in Href.Matches(html))
            {
                string href = WebUtility.HtmlDecode(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value).Trim();
                Uri uri;
                if (href.Length == 0 || href.StartsWith("#") || !Uri.TryCreate(baseUri, href, out uri)) continue;
                if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps) continue;
                if (uri.Fragment.Length > 0) uri = new Uri(uri.GetLeftPart(UriPartial.Query));
                if (seen.Add(uri.AbsoluteUri)) result.Add(uri);
            }
            return result;
        }
    }
}
