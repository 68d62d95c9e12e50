/*
 * Runs one crawl and keeps the form in step with it. DoWork configures the crawler from the
 * settings (same-domain hosts, exclude and include lists, top-level domains), wires its events and
 * then blocks in Crawl until the crawl ends. Page-start events update the status labels, and
 * AddContactToGrid removes duplicate numbers before adding rows to the grid. The text and number
 * checks sit beside it as helpers. Stopping goes through btnStop_Click, which either calls
 * stopcrawling directly or stops the crawler and lets ResumeThreadComplete wait for ja, which
 * ESearchComplete sets. stopcrawling and changeTextOnDesign share the B90AA guard, so
 * SaveDataToFile runs only once until that flag is reset.
 */
using BelmeRix.Properties;
using Abot.Core;
using Abot.Crawler;
using Abot.Poco;
using log4net.Config;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using Microsoft.Win32;

namespace BelmeRix
{
    public partial class WebPhoneExtracter : Form
    {
        #region Working Methods

        private void DoWork(List<string> urlList, bool isSearchEngineEmailCrawling, IWebCrawler crawler, int searchTab)
        {
            // Loads the log4net configuration from the application config file each time a crawl
            // starts.
            XmlConfigurator.Configure();
            // Only when searchTab is 1 and ht is 1 is the list of allowed hosts built from the
            // start URLs; every other case takes the else branch below.
            if (searchTab == 1 && ht == 1)
            {
                crawler.IsSameDomain(ht); //fetch records from google search URL will be crawl same domain URL

                //Add same domain URL condition
                List<string> _liDomain = new List<string>();
                List<string> _lstinvalidURL = new List<string>();
                string _strDomainURL;

                foreach (string _strurl in urlList)
                {
                    try
                    {
                        _strDomainURL = new Uri(_strurl).Host.ToLower();
                        _liDomain.Add(_strDomainURL);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Invalid URL:"
                                        + _strurl + " Exception " + e.Message);
                        // Invalid entries are collected here and removed after the loop, because
                        // removing from urlList while enumerating it would throw
                        // InvalidOperationException.
                        _lstinvalidURL.Add(_strurl);
                    }
                }
                if (_liDomain.Count > 0)
                    crawler.SameSiteDomainList(_liDomain);
                if (_lstinvalidURL.Count > 0)
                {
                    foreach (string _strInvalid in _lstinvalidURL)
                    {
                        // Remove deletes only the first equal entry, but a duplicated invalid
                        // string was also collected twice, so every copy is removed. The caller's
                        // list is changed in place.
                        urlList.Remove(_strInvalid);
                    }
                }
            }
            else
            {
                crawler.IsSameDomain(0);//fetch records from searched,exclude,include url will be crawl same domain and subdomain URLs.
            }
            // Every address was invalid and removed: nothing to crawl, the run ends here.
            if (urlList.Count == 0)
            {
                // This is the same finishing pair that runs after a normal crawl at the end of
                // this method.
                IsCrawling(true);
                app.changeTextOnDesign();
                return;
            }

            // The last URL becomes the crawl root and the rest are queued as extra links. With [a,
            // b, c], for example, c is passed to Crawl and a and b go to AddLinksToCrawl. The
            // count check above guarantees that at least one entry exists.
            Uri uriForCrawler = ChkAndGetUrlForCrawler(urlList[urlList.Count - 1]);
            urlList.RemoveAt(urlList.Count - 1);
            crawler.AddLinksToCrawl(urlList);

            #region Exclude List

            if (settings.SkipUrlParsing != null)
            {
                // Tabs, LF and CR are each turned into CR, so splitting on CR gives one entry per
                // line. For example, "a\r\nb" becomes ["a", "", "b"], and the empty entry is
                // dropped by the filter below.
                var arrSkipUrl = Regex.Replace(settings.SkipUrlParsing.ToLower(), @"\t|\n|\r", "\r")
               .Split('\r');
                // The same list is also stored in lstSkipPattern, so the exclude patterns stay
                // available after this method. That field is set even when the list ends up empty.
                var lstSkipUrl = lstSkipPattern = arrSkipUrl.Select(x => x.ToLower())
               .Where(x => (!string.IsNullOrEmpty(x) && x != Environment.NewLine)).ToList();
                if (lstSkipUrl.Any())
                {
                    // The exclude list is passed on only when at least one pattern survives the
                    // filtering.
                    crawler.FilterURLList(lstSkipUrl);
                }
            }

            #endregion Exclude List

            #region Include List

            if (settings.OnlyParseUrlHaving != null)
            {
                // The include list is split and filtered the same way as the exclude list above.
                var arrInUrl = Regex.Replace(settings.OnlyParseUrlHaving.ToLower(), @"\t|\n|\r", "\r")
               .Split('\r');
                var lstIncludeUrl =
                    arrInUrl.Select(x => x.ToLower())
                        .Where(x => (!string.IsNullOrEmpty(x) && x != Environment.NewLine)).ToList();
                if (lstIncludeUrl.Any())
                {
                    crawler.FilterPageURLMustHaveList(lstIncludeUrl);
                }
            }

            #endregion Include List

            // Top-level domains are passed on as the raw settings string, without any splitting
            // here.
            if (!string.IsNullOrEmpty(settings._strTopLevelDomains))
            {
                crawler.TopLevelDomainsToCrawl(settings._strTopLevelDomains);
            }

            crawler.SetSearchEngineEmailCrawling(isSearchEngineEmailCrawling);

            // Handlers are attached only after every filter is set, so the crawler is fully
            // configured before it raises any event.
            crawler.PageCrawlStartingAsync += crawler_PageCrawlStartingAsync;

            crawler.PageCrawlCompletedAsync += crawler_PageCrawlCompleted;

            crawler.PageCrawlDisallowedAsync += crawler_PageCrawlDisallowed;

            crawler.PageLinksCrawlDisallowedAsync += crawler_PageLinksCrawlDisallowed;

            crawler.ELinksHisotry += pagesCrawlHistory;

            crawler.ESearchComplete += ESearchComplete;

            crawler.MyBackupLinksOnStop += MyBackupLinksOnStop;

            // Crawl blocks this thread until the crawl finishes, so the stop and UI reset below
            // run only after the crawl has returned.
            crawler.Crawl(uriForCrawler);

            crawler.StopCrawler();
            IsCrawling(true);
            app.changeTextOnDesign();
        }

        /// <summary>
        /// Sets the static ja flag that ResumeThreadComplete polls, which ends its wait after a
        /// stop request.
        /// </summary>
        private static void ESearchComplete(object sender, SearchComplete e)
        {
            ja = true;
        }

        private void changeTextOnDesign()
        {
            try
            {
                // Because of the B90AA guard shared with stopcrawling, data is saved only once,
                // even when both finishing paths run.
                if (!B90AA)
                {
                    SaveDataToFile();
                }
                B90AA = true;
                IsCrawling(true);

                gtotalprocessed = 0;
                // The UI changes are marshalled through cv.Invoke, so this method can be called
                // from the crawl thread.
                cv.Invoke(new MethodInvoker(() =>
                {
                    label22.Invoke(
                            new MethodInvoker(() => {
                                if (crawler != null)
                                {
                                    // The crawler may be null here, so the queue count is shown
                                    // only when one exists.
                                    label22.Text = crawler.UrlInQueque() + "";
                                }
                            }));

                    ToggleInfoPanel(false);
                    foreach (Control c in fy.Controls)
                    {
                        c.Enabled = true;
                    }
                    foreach (Control c in C20A1.Controls)
                    {
                        c.Enabled = true;
                    }
                    enableBackNextButtons(true);
                }));
                // iy and writer are closed and set to null, so a later stopcrawling or a repeat
                // call skips them. Any exception in this method is swallowed.
                if (iy != null)
                {
                    iy.Close();
                    iy = null;
                }

                if (writer != null)
                {
                    writer.Close();
                    writer = null;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets which dx items are enabled from fy.SelectedIndex. For example, index 2 enables only
        /// item 2 of items 0–4, hides item 5 and shows the visit, save and resume buttons. Index 4
        /// hides all three of those buttons. Item 6 follows bEnable. The indexing assumes dx has at
        /// least seven items; exceptions are swallowed.
        /// </summary>
        private void enableBackNextButtons(bool bEnable = true)
        {
            try
            {
                dx.Invoke(new MethodInvoker(() =>
                {
                    int x = fy.SelectedIndex;
                    dx.Items[6].Enabled = bEnable;
                    dx.Items[0].Enabled = x == 0;
                    dx.Items[1].Enabled = x == 1;
                    dx.Items[2].Enabled = x == 2;
                    dx.Items[3].Enabled = x == 3;
                    dx.Items[4].Enabled = x == 0;
                    dx.Items[5].Visible = x == 1;
                    cmdVisitURL.Visible = (x != 1 && x != 4);
                    cmdSave.Visible = (x != 1 && x != 4);
                    // The condition is true only for index 2, 3 or 5.
                    cmdResume.Visible = ((x == 2 || x == 3) && x != 4) || x == 5;
                }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on its own thread after a stop request and polls ja every 100 ms. It gives up after
        /// the elapsed count passes 90000, which first happens after 901 sleeps (90100 ms). It
        /// always ends by hiding C30A1 and calling stopcrawling; after a timeout C30A1 is hidden
        /// twice, which has no further effect. ja is not reset here.
        /// </summary>
        private void ResumeThreadComplete()
        {
            int elapsedMs = 0;
            ToggleInfoPanel(false);

            while (ja == false)
            {
                System.Threading.Thread.Sleep(100);
                elapsedMs = elapsedMs + 100;

                if (elapsedMs > 90000)
                {
                    C30A1.Invoke(
                           new MethodInvoker(() => { C30A1.Visible = false; }));
                    break;
                }
            }
            C30A1.Invoke(
                              new MethodInvoker(() => { C30A1.Visible = false; }));
            app.stopcrawling();
        }

        /// <summary>
        /// Saves once, then aborts the worker thread, hides cv, stops the stopwatch and re-enables
        /// the controls on their own threads. It is called from the UI thread or from the
        /// ResumeThreadComplete thread, never from mainThread itself.
        /// </summary>
        private void stopcrawling()
        {
            if (!B90AA)
            {
                SaveDataToFile();
            }

            B90AA = true;

            // The save runs before the abort, so rows collected so far are written even though the
            // worker is torn down mid-work.
            mainThread.Abort();

            cv.Invoke(new MethodInvoker(() => { cv.Hide(); }));

            gtotalprocessed = 0;
            stopwatch.Stop();
            isRunning = false;
            foreach (Control c in fy.Controls)
            {
                c.Invoke(new MethodInvoker(() => { c.Enabled = true; }));
            }

            foreach (Control c in C20A1.Controls)
            {
                Control ctl = c;
                ctl.Invoke(new MethodInvoker(() => { ctl.Enabled = true; }));
            }

            enableBackNextButtons(true);
            // Only the closing of iy and writer is protected; failures while closing are ignored.
            try
            {
                if (iy != null)
                {
                    iy.Close();
                    iy = null;
                }

                if (writer == null)
                {
                    return;
                }
                writer.Close();
                writer = null;
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Does nothing once IsCrawling(false) reports false. Both labels update only when
        /// InvokeRequired is true, that is, when the call comes from a thread other than the UI
        /// thread, as crawler events do.
        /// </summary>
        private void UpdateCrawlingStatus(string link)
        {
            if (!IsCrawling(false))
            {
                return;
            }

            if (dc.InvokeRequired)
            {
                dc.Invoke(new MethodInvoker(() => { dc.Text = link; }));
            }

            if (label22.InvokeRequired)
            {
                label22.Invoke(new MethodInvoker(() => { label22.Text = crawler.UrlInQueque().ToString() ?? ""; }));
            }
        }

        /// <summary>
        /// The handler is static, so it reaches the form through the static app instance.
        /// </summary>
        private static void crawler_PageCrawlStartingAsync(object sender, PageCrawlStartingArgs e)
        {
            app.UpdateCrawlingStatus(e.PageToCrawl.Uri.AbsoluteUri);
        }

        /// <summary>
        /// XORs every character with enc. For example, 'A' (65) XOR 1 gives '@' (64), and applying
        /// the same enc again restores the input. An empty string returns an empty string.
        /// </summary>
        public string Real(string str, int enc)
        {
            int index = str.Length;
            char[] chars = str.ToCharArray();
            while (--index >= 0)
            {
                chars[index] = (char)(chars[index] ^ enc);
            }
            return new string(chars);
        }

        /// <summary>
        /// By default both script and style blocks are removed. The \1 back-reference requires the
        /// matching closing tag, Singleline lets . span newlines, and the lazy .*? stops at the
        /// first closing tag. With only bRemoveCSS set,
        /// "&lt;style&gt;a&lt;/style&gt;&lt;script&gt;b&lt;/script&gt;" becomes
        /// "&lt;script&gt;b&lt;/script&gt;".
        /// </summary>
        public string RemoveScriptAndStyle(string HTML)
        {
            string pattern = "<(script|style)\\b[^>]*?>.*?</\\1>";
            if (settings.bRemoveCSS && !settings.bRemoveJavascript)
            {
                pattern = "<(style)\\b[^>]*?>.*?</\\1>";
            }
            else if (!settings.bRemoveCSS && settings.bRemoveJavascript)
            {
                pattern = "<(script)\\b[^>]*?>.*?</\\1>";
            }
            return Regex.Replace(HTML, pattern, "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        public string StripHTML(string htmlString)
        {
            // RemoveScriptAndStyle is called only when at least one flag is set, so its default
            // pattern covers the case where both flags are true.
            string html = settings.bRemoveCSS || settings.bRemoveJavascript ? RemoveScriptAndStyle(htmlString) : htmlString;
            // Every tag is replaced by the selected blank token; (.|\n) lets a tag span lines
            // without Singleline. For example, "<b>5</b>" becomes the token, then "5", then the
            // token.
            return Regex.Replace(html, "<(.|\\n)*?>", blankTokens[settings.SubstituteId]);
        }

        /// <summary>
        /// Trims characters that are not letters or digits from both ends. For "(555)-", start
        /// becomes 1 and end becomes 3, giving "555". For "--" or an empty string, end stays -1,
        /// which is below start, so an empty string is returned. The first loop stops before the
        /// last character, so start is at most Length - 1.
        /// </summary>
        private string TrimSpecialCharacters(string value)
        {
            int start = 0;
            int end = -1;
            char[] chars = value.ToCharArray();
            for (int i = 0; i < value.Length - 1; i++)
            {
                if (char.IsLetterOrDigit(chars[i]))
                {
                    break;
                }
                start = i + 1;
            }
            for (int i = value.Length - 1; i >= 0; i--)
            {
                if (char.IsLetterOrDigit(chars[i]))
                {
                    end = i;
                    break;
                }
            }
            if (end < start)
            {
                return string.Empty;
            }
            return value.Substring(start, end - start + 1);
        }

        /// <summary>
        /// Duplicates are detected on digits only. For example, "+1 555-0100" and "1-555-0100" both
        /// give the key "15550100", so the second is ignored. The grid cell keeps digits, '+' and
        /// '-'. Rows are inserted at RowCount - 1, one above the current last row.
        /// </summary>
        private void AddContactToGrid(string contact, string pageTitle, string pageUrl)
        {
            try
            {
                // The lock is held across the blocking Invoke, so cache checks and grid inserts
                // from different crawl threads run one at a time.
                lock (gridLock)
                {
                    if (phoneCache.TryAdd(Regex.Replace(contact, "[^0-9]", ""), null))
                    {
                        dataGridView1.Invoke(new MethodInvoker(() =>
                        {
                            hl = dataGridView1.RowCount - 1;
                            dataGridView1.Rows.Insert(hl, new object[0]);
                            dataGridView1[0, hl].Value = Regex.Replace(contact.Trim(), "[^0-9+-]", "");
                            dataGridView1[1, hl].Value = pageTitle.Replace(Environment.NewLine, "");
                            dataGridView1[2, hl].Value = pageUrl.Replace(Environment.NewLine, "");
                            // While hr is false, the grid scrolls to the bottom below 1000 rows
                            // and jumps to the top once at exactly 1000; after that it stops
                            // scrolling.
                            if (!hr && dataGridView1.RowCount < 1000)
                            {
                                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1;
                            }
                            else if (!hr && dataGridView1.RowCount == 1000)
                            {
                                dataGridView1.FirstDisplayedScrollingRowIndex = 0;
                            }
                            // Numbers from pages drained after the crawl's final save are saved at once.
                            if (!hr && (dataGridView1.RowCount >= DataSaved + settings.iAutoSaveNumRecords || !IsCrawling(false)))
                            {
                                // For example, with DataSaved at 200 and iAutoSaveNumRecords at
                                // 50, a save runs once the grid reaches 250 rows.
                                SaveDataToFile();
                            }
                            if (pageUrl != "")
                            {
                                bool hasScheme = pageUrl.Contains("http://") || pageUrl.Contains("https://");
                                pageCache.TryAdd(new Uri(hasScheme ? pageUrl : "http://" + pageUrl).Host, null);
                            }
                        }));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ib picks the test: 0 is prefix, 1 is suffix and 2 is substring. With those modes an
        /// empty list gives false; any other ib gives true.
        /// </summary>
        private bool MatchesNumberList(List<string> list, string number)
        {
            switch (ib)
            {
                case 0:
                    return list.Any(number.StartsWith);
                case 1:
                    return list.Any(number.EndsWith);
                case 2:
                    return list.Any(number.Contains);
            }
            return true;
        }

        /// <summary>
        /// When a number matches hy and both number types are wanted, it passes at once. Otherwise
        /// the first matching hy entry is stripped before the hz and ia checks. For example, with
        /// ib 0, hy ["44"], mobile only and hz ["77"], "447700" becomes "7700", which matches "77"
        /// and returns true. An exception returns false.
        /// </summary>
        private bool IsNumberInFilters(string number)
        {
            try
            {
                string value = number;
                if (hy.Count > 0)
                {
                    bool matches = MatchesNumberList(hy, value);
                    if (matches && settings.bFetchLandline && settings.bFetchMobile)
                    {
                        return true;
                    }
                    if (matches)
                    {
                        foreach (string part in hy)
                        {
                            bool removed = false;
                            switch (ib)
                            {
                                case 0:
                                    if (value.StartsWith(part))
                                    {
                                        value = value.Remove(0, part.Length);
                                        removed = true;
                                    }
                                    break;

                                case 1:
                                    if (value.EndsWith(part))
                                    {
                                        value = value.Remove(value.Length - part.Length, part.Length);
                                        removed = true;
                                    }
                                    break;

                                case 2:
                                    if (value.Contains(part))
                                    {
                                        value = value.Replace(part, "");
                                        removed = true;
                                    }
                                    break;
                            }
                            if (removed)
                            {
                                break;
                            }
                        }
                    }
                }

                // With both types wanted, an hz match wins; otherwise a non-empty ia decides. If
                // ia is empty and hz did not match, the two checks below both need one flag off,
                // so the result is true.
                if ((ia.Count > 0 || hz.Count > 0) && settings.bFetchLandline && settings.bFetchMobile)
                {
                    if (hz.Count > 0 && MatchesNumberList(hz, value))
                    {
                        return true;
                    }
                    if (ia.Count > 0)
                    {
                        return MatchesNumberList(ia, value);
                    }
                }

                if (!settings.bFetchLandline && settings.bFetchMobile && hz.Count > 0)
                {
                    return MatchesNumberList(hz, value);
                }

                if (settings.bFetchLandline && !settings.bFetchMobile && ia.Count > 0)
                {
                    return MatchesNumberList(ia, value);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the first match whose text splits on '-' or '.' into three parts has
        /// an outer two-digit part from 1 to 31 and a four-digit year from 1971 to 2027. For
        /// example, "12-05-2020" returns true, and "2020-05-40" returns false because no outer part
        /// is a day. Empty parts make Convert throw, which gives false.
        /// </summary>
        private bool IsDateNumber(string numDate)
        {
            try
            {
                if (settings._dateRegEx.Any(dateRegx => Regex.Match(numDate, dateRegx).Success))
                {
                    foreach (string dateRegx in settings._dateRegEx)
                    {
                        MatchCollection matches = Regex.Matches(numDate, dateRegx);
                        if (matches.Count > 0)
                        {
                            string[] parts = matches[0].Groups[0].Value.ToLower().Trim().Split('-', '.');
                            bool validYear = false;
                            int dayState = 0;
                            if (parts.Length == 3)
                            {
                                parts[0] = Regex.Replace(parts[0], "[^0-9]", "");
                                parts[1] = Regex.Replace(parts[1], "[^0-9]", "");
                                parts[2] = Regex.Replace(parts[2], "[^0-9]", "");
                                // A two-digit middle part outside 1–31 rejects at once. Other
                                // middle lengths leave dayState at 0.
                                if (parts[1].Length == 2)
                                {
                                    if (Convert.ToInt32(parts[1]) > 0 && Convert.ToInt32(parts[1]) < 32)
                                    {
                                        dayState = 1;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }

                                switch (parts[0].Length)
                                {
                                    case 4:
                                        if (Convert.ToInt32(parts[0]) > 1970 && Convert.ToInt32(parts[0]) < 2028)
                                        {
                                            validYear = true;
                                        }
                                        break;

                                    case 2:
                                        if (Convert.ToInt32(parts[0]) > 0 && Convert.ToInt32(parts[0]) < 32)
                                        {
                                            dayState = 2;
                                        }
                                        break;
                                }

                                switch (parts[2].Length)
                                {
                                    case 4:
                                        if (Convert.ToInt32(parts[2]) > 1970 && Convert.ToInt32(parts[2]) < 2028)
                                        {
                                            validYear = true;
                                        }
                                        break;

                                    case 2:
                                        if (Convert.ToInt32(parts[2]) > 0 && Convert.ToInt32(parts[2]) < 32)
                                        {
                                            dayState = 2;
                                        }
                                        break;
                                }

                                // Only an outer two-digit part sets dayState to 2. For example,
                                // "2020-5-12" passes even though its middle part has one digit.
                                return dayState == 2 && validYear;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        #endregion Working Methods

        #region Event Methods

        /// <summary>
        /// Works only while cv is visible. When hr is true, the worker is suspended while the
        /// prompt is open and resumed on No. On Yes, the hr path calls stopcrawling directly;
        /// otherwise the crawler is stopped and a background thread waits for completion.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (!cv.Visible == true)
                return;

            if (hr)
            {
                iv = true;
                // ThreadState must be exactly Running, so a worker that is sleeping or waiting is
                // not suspended. Resume is likewise called only when the state is Suspended.
                if (mainThread.ThreadState == System.Threading.ThreadState.Running)
                {
                    mainThread.Suspend();
                }
            }

            if (MessageBox.Show("Are you sure to stop the Phone crawler?", "Web Phone Extractor", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                if (hr)
                {
                    iv = false;
                    if (mainThread.ThreadState == System.Threading.ThreadState.Suspended)
                    {
                        mainThread.Resume();
                    }
                }
                return;
            }

            if (hr)
            {
                iv = false;
                dataGridView1.Invoke(new MethodInvoker(() => { dataGridView1.ScrollBars = ScrollBars.Both; }));
                // The worker is resumed before stopcrawling, which aborts it.
                if (mainThread.ThreadState == System.Threading.ThreadState.Suspended)
                {
                    mainThread.Resume();
                }
            }
            if (hr == false)
            {
                C30A1.Invoke(new MethodInvoker(() =>
                {
                    // Centers the panel in its parent. For example, a parent 800 wide and a panel
                    // 200 wide give Left 300.
                    C30A1.Left = (C30A1.Parent.Width - C30A1.Width) / 2;
                    C30A1.Top = (C30A1.Parent.Height - C30A1.Height) / 2;
                    C30A1.Visible = true;
                }));

                crawler.StopCrawler();

                //Resume Thread
                Thread ResumeThread = new Thread(ResumeThreadComplete);
                // Waiting on a separate thread keeps the UI thread free to run the Invoke calls
                // that ResumeThreadComplete and stopcrawling make; waiting here would block them.
                ResumeThread.Start();
                return;
            }

            ToggleInfoPanel(false);
            stopcrawling();
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            // The toggle depends on the exact button text, including the leading spaces; any other
            // text does nothing.
            switch (cz.Text)
            {
                case "      Resume":
                    mainThread.Resume();
                    cz.Text = "    Pause";
                    isPausing = false;
                    cz.Image = Resources.pause;
                    break;

                case "    Pause":
                    mainThread.Suspend();
                    cz.Text = "      Resume";
                    isPausing = true;
                    cz.Image = Resources.resume;
                    break;
            }
        }

        #endregion Event Methods

        #region CrawlerHost

        /// <summary>
        /// Creates Abot's polite crawler with its default configuration.
        /// </summary>
        private static IWebCrawler CreateCrawler()
        {
            return new PoliteWebCrawler();
        }

        /// <summary>
        /// An empty string shows a message and returns null, and a non-empty blank string throws
        /// ApplicationException. Anything else goes to the Uri constructor, which throws for
        /// relative or malformed input.
        /// </summary>
        private static Uri ChkAndGetUrlForCrawler(string url)
        {
            if (url.Length >= 1)
            {
                if (string.IsNullOrWhiteSpace(url))
                {
                    throw new ApplicationException("Site url to crawl is as a required parameter");
                }
                return new Uri(url);
            }
            MessageBox.Show("Please enter URL", "Message");
            return null;
        }

        #endregion
    }
}
