/*
 * Turns crawled pages and local text files into phone-number rows in the results grid. Crawler
 * callbacks push each page's raw content and address into the ip and iq lists through
 * GetProcessingData. That method holds listLock, pauses the crawler once more than 50 items wait,
 * and resumes it below 50. StartC_DowontLoadResource loops on a worker thread, takes the oldest
 * item and hands it to GetData, which filters the text, pulls out candidate numbers by pattern and
 * passes accepted ones to AddContactToGrid. ExtractData feeds files from the fi list through the
 * same GetData path, and the remaining handlers size columns, edit list views and track time and
 * connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Abot.Crawler;

namespace BelmeRix
{
    public partial class WebPhoneExtracter : Form
    {
        /// <summary>
        /// Runs every extraction rule on one page or chunk of text and saves each accepted number
        /// with the page title and address. A page is skipped when the limit is reached or hs is
        /// set. It is also skipped when it has none of the ir words, or when its address contains
        /// any lstSkipPattern entry.
        /// </summary>
        private void GetData(string rawContent, string url)
        {
            try
            {
                // Every early return here also skips the processed counters at the end, so a
                // rejected page is not counted.
                if (RegistrationCancelled(0))
                {
                    return;
                }

                // Once the limit code at the end of this method sets hs, later pages return here
                // until hs is cleared again.
                if (hs)
                {
                    return;
                }

                // Each ir word is searched for in the lowercased content, so a word holding an
                // uppercase letter can never match; a null or empty ir list lets every page
                // through.
                if (ir != null && ir.Count > 0 && !ir.Any(word => rawContent.ToLower().Contains(word)))
                {
                    return;
                }

                // File chunks from ExtractData pass an empty url, so they never meet the address
                // filter.
                if (!string.IsNullOrEmpty(url) && lstSkipPattern.Any(url.Contains))
                {
                    return;
                }

                string websiteurl = url;

                // For a google.com address the real target is looked for among the query values.
                // The pattern takes each run of text between an equals sign and the next
                // ampersand, so a last parameter with no ampersand after it is never taken.
                // Example: in q=abc&url=<absolute address>&ved=1, abc has neither http nor a dot
                // and is passed over, while the second value parses as absolute and becomes
                // websiteurl, lowercased.
                if (url.Contains("google.com"))
                {
                    Regex regexObj = new Regex(@"(?<==).*?(?=&)", RegexOptions.IgnoreCase);
                    MatchCollection matchResults = regexObj.Matches(url);

                    for (int i = 0; i < matchResults.Count; i++)
                    {
                        try
                        {
                            // Because && binds tighter than ||, this reads: empty, or (no "http"
                            // and no dot).
                            if (matchResults[i].Groups[0].Value == string.Empty || !matchResults[i].Groups[0].Value.Contains("http") && !matchResults[i].Groups[0].Value.Contains("."))
                            {
                                continue;
                            }
                            // The Uri constructor throws for text that is not an absolute address,
                            // such as a bare host name with a dot; the empty catch then moves on
                            // to the next value.
                            Uri uri = new Uri(matchResults[i].Groups[0].Value);
                            if (uri.IsAbsoluteUri)
                            {
                                websiteurl = matchResults[i].Groups[0].Value.ToLower();
                                break;
                            }
                        }
                        catch (Exception e)
                        {

                        }
                    }
                }
                // The title is read from the raw content before any stripping; with no title
                // element the group value is an empty string, and the numbers are saved with that.
                Regex re = new Regex(@"\<title\b[^>]*\>\s*(?<Title>[\s\S]*?)\</title\>", RegexOptions.IgnoreCase);
                var match = re.Match(rawContent);
                string websitetitle = match.Groups["Title"].Value;

                string contentWithoutTag = settings.bRemoveHtml ? StripHTML(rawContent) : rawContent;

                // Each regex match is one candidate that can yield zero, one or several saved
                // numbers below.
                MatchCollection matches = Regex.Matches(contentWithoutTag, phoneCharactersPattern);

                foreach (Match m in matches)
                {
                    // While hr is set, each candidate first suspends the current thread if iv is
                    // set, then abandons the rest of the page as soon as IsCrawling(false) is
                    // false, which also skips the counters.
                    if (hr)
                    {
                        if (iv)
                        {
                            Thread.CurrentThread.Suspend();
                        }
                        if (!IsCrawling(false))
                        {
                            return;
                        }
                    }

                    // Only digits, plus, dot, space, comma and dash are kept, after trimming.
                    // Example: "Tel: (555) 123-4567" becomes " 555 123-4567", with a leading space
                    // left from the removed "tel:".
                    string phone = Regex.Replace(m.Groups[0].Value.ToLower().Trim(), @"[^0-9+. ,-]", "");

                    // The whole candidate is dropped when any separator count is over its setting;
                    // the example above needs Spaces of at least 2, counting the leading space,
                    // and Dashes of at least 1.
                    if (Regex.Matches(phone, "[-]").Count > settings.Dashes ||
                        Regex.Matches(phone, "[.]").Count > settings.Dots ||
                        Regex.Matches(phone, "[ ]").Count > settings.Spaces ||
                        Regex.Matches(phone, ",").Count > settings.Commas
                       )
                        continue;

                    // Only digits count toward the length, so the example has 10.
                    var c = phone.Count(Char.IsDigit);

                    if (c < minPhoneLength)
                    {
                        continue;
                    }

                    // More digits than maxPhoneLength may mean several numbers run together. So
                    // the untrimmed match text is matched again: an optional plus or opening
                    // parenthesis, digits, an optional closing parenthesis, then one or more digit
                    // groups, each after at most one dash, slash, dot or whitespace.
                    if (phone.Count(Char.IsDigit) > maxPhoneLength)
                    {
                        List<Match> morematches = Regex.Matches(m.Groups[0].Value.Trim(), @"([+(]?\d+[)]?)([-/.\s]?\d+)+").Cast<Match>().ToList();

                        for (int mc = 0; mc < morematches.Count; mc++)
                        {
                            // The same character set is kept as before; a slash is dropped, so
                            // "555/1234" becomes "5551234".
                            phone = Regex.Replace(morematches[mc].Groups[0].Value.ToLower().Trim(), "[^0-9., +-]", "");
                            c = phone.Count(Char.IsDigit);

                            // A sub-match still outside the digit range is split only when some
                            // separator occurs in it exactly once. The first such kind, checked in
                            // the order dash, comma, dot, space, becomes the split character. If
                            // no kind occurs exactly once, the sub-match is dropped.
                            if (c < minPhoneLength ||
                                c > maxPhoneLength
                            )
                            {
                                char splitChar;

                                if (Regex.Matches(phone, "-").Count == 1)
                                {
                                    splitChar = '-';
                                }
                                else if (Regex.Matches(phone, ",").Count == 1)
                                {
                                    splitChar = ',';
                                }
                                else if (Regex.Matches(phone, "[.]").Count == 1)
                                {
                                    splitChar = '.';
                                }
                                else if (Regex.Matches(phone, "[ ]").Count == 1)
                                {
                                    splitChar = ' ';
                                }
                                else
                                    continue;

                                // A character that occurs exactly once always gives two pieces.
                                // Example: "5551234567-5559876543" splits on the dash into two
                                // 10-digit pieces, and each piece is filtered on its own.
                                var splitPhones = phone.Split(splitChar);
                                // Pieces holding any C50A1 word, compared without case, are
                                // dropped, and pieces must match the phoneDigitsPattern pattern. These run
                                // before the date and B60AA checks, as in the other two branches.
                                foreach (string splitPhone in splitPhones.Where(
                                                                    (splitPhone) => C50A1 == null || !C50A1.Any(w => splitPhone.ToLower().Contains(w.ToLower()))
                                                )
                                            .Where(
                                                    splitPhone => Regex.Match(splitPhone, phoneDigitsPattern).Success
                                              )
                                    )
                                {
                                    // IsDateNumber is consulted only when date patterns are
                                    // configured; a piece it returns true for is skipped.
                                    if (settings._dateRegEx.Any() && IsDateNumber(splitPhone))
                                        continue;

                                    // With B60AA entries, a piece must match at least one of them
                                    // as a regular expression.
                                    if (B60AA.Count > 0 && !B60AA.Any((r) => Regex.Match(splitPhone, r).Success))
                                       continue;

                                    // The saved value keeps only digits, plus and dash, so dots,
                                    // spaces and commas inside the piece are removed before
                                    // AddContactToGrid.
                                    if (splitPhone.Count(Char.IsDigit) <= maxPhoneLength)
                                    {
                                        // A number is saved when none of the ia, hz and hy lists
                                        // has entries, or when IsNumberInFilters accepts it.
                                        if ((ia.Count <= 0 && hz.Count <= 0 && hy.Count <= 0) || IsNumberInFilters(splitPhone))
                                            AddContactToGrid(Regex.Replace(splitPhone.Trim(), @"[^0-9+-]", ""), websitetitle, websiteurl);
                                    }
                                }
                            }
                            else
                            {
                                // Here the uncleaned sub-match text is searched for C50A1 words,
                                // so words containing letters can still be found.
                                if (C50A1 != null && C50A1.Any(w => morematches[mc].Groups[0].Value.ToLower().Contains(w.ToLower())))
                                {
                                    continue;
                                }

                                // phoneDigitsPattern and the date check run on the uncleaned
                                // sub-match, while the B60AA and length checks below use the
                                // cleaned phone.
                                if (Regex.Match(morematches[mc].Groups[0].Value, phoneDigitsPattern).Success)
                                {
                                    if (settings._dateRegEx.Any() && IsDateNumber(morematches[mc].Groups[0].Value))
                                        continue;

                                    if (B60AA.Count > 0 && !B60AA.Any((r) => Regex.Match(phone, r).Success))
                                       continue;

                                    if (phone.Count(Char.IsDigit) <= maxPhoneLength)
                                    {
                                        if ((ia.Count <= 0 && hz.Count <= 0 && hy.Count <= 0) || IsNumberInFilters(phone))
                                            AddContactToGrid(Regex.Replace(phone.Trim(), @"[^0-9+-]", ""), websitetitle, websiteurl);
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // The candidate's digit count lies within range here, so it is tested
                        // whole, and its uncleaned text is searched for C50A1 words.
                        if (C50A1 != null && C50A1.Any(w => m.Groups[0].Value.ToLower().Contains(w.ToLower())))
                        {
                            continue;
                        }

                        // The same order as the other branches applies: pattern, date, B60AA,
                        // upper length bound, then the ia, hz and hy filters.
                        if (Regex.Match(m.Groups[0].Value, phoneDigitsPattern).Success)
                        {
                            if (settings._dateRegEx.Any() && IsDateNumber(m.Groups[0].Value))
                                continue;

                            if (B60AA.Count > 0 && !B60AA.Any((r) => Regex.Match(phone, r).Success))
                               continue;

                            if (phone.Count(Char.IsDigit) <= maxPhoneLength)
                            {
                                if ((ia.Count <= 0 && hz.Count <= 0 && hy.Count <= 0) || IsNumberInFilters(phone))
                                    AddContactToGrid(Regex.Replace(phone.Trim(), @"[^0-9+-]", ""), websitetitle, websiteurl);
                            }
                        }
                    }
                }

                // The counters are updated through dataGridView1.Invoke because this method runs off the UI
                // thread. Checking label25.InvokeRequired skips the update when already on the UI
                // thread.
                gtotalprocessed += 1;
                if (label25.InvokeRequired)
                {
                    dataGridView1.Invoke((MethodInvoker)delegate
                    {
                        label25.Text = "" + gtotalprocessed;
                    });
                }
                if (label25.InvokeRequired)
                {
                    dataGridView1.Invoke((MethodInvoker)delegate
                    {
                        label24.Text = "" + (dataGridView1.RowCount - 1);
                    });
                }
                if (label25.InvokeRequired)
                {
                    dataGridView1.Invoke((MethodInvoker)delegate
                    {
                        label26.Text = "" + pageCache.Count;
                    });
                }
                // While hr is set, the row limit is not checked at all.
                if (hr)
                    return;
                // When started equals BDAAA the row limit never applies.
                if (started == BDAAA)
                    return;
                // The limit acts only once the grid has more rows than trialPhoneLimit; with a
                // limit of 100 a grid of 100 rows passes, and 101 rows stops the crawl.
                if (dataGridView1.RowCount <= trialPhoneLimit)
                    return;

                // The lock and the it flag let only the first thread that passes the limit show
                // the message and stop crawling. The flag is cleared inside the lock, so later
                // callers return at the it check while it stays false.
                lock (resultsLock)
                {
                    if (!it)
                        return;

                    // hs is set before StopCrawling, so pages taken after this point return at the
                    // hs check at the top.
                    hs = true;
                    StopCrawling();
                    it = false;
                    MessageBox.Show(trialLimitMessage);
                    // Any result other than BDAAA leaves the crawl stopped and hs set.
                    if (cs.Activate() != BDAAA)
                        return;

                    // From here on started equals BDAAA, which turns off the row limit both in
                    // this method and in ExtractData.
                    started = BDAAA;
                    btnSendToPanel.Visible = false;
                    toolStripSeparator2.Visible = false;
                    if (!mainBgWorker.IsBusy)
                    {
                        mainBgWorker.RunWorkerAsync();
                    }

                    dataGridView1.Invoke((MethodInvoker)delegate
                    {
                        dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                    });
                }
            }
            catch (Exception e)
            {

            }
        }

        private void StartC_DowontLoadResource()
        {
            string raw = "", urlAddress="";
            bool yes = true;

            try
            {
                // The loop keeps going after IsCrawling turns false for as long as pages are
                // queued. Already queued pages are drained before the thread ends.
                while (IsCrawling(false) || yes || ip.Count > 0)
                {
                    // In take mode the empty data and url arguments are ignored; the oldest item
                    // comes back through raw and urlAddress.
                    yes = GetProcessingData("", "", ref raw, ref urlAddress, false);
                    if (yes)
                    {
                        GetData(raw, urlAddress);
                        // nt is called only when hr is not set, and only after GetData has
                        // finished with the page.
                        if (!hr)
                        {
                            nt(urlAddress);
                        }
                        Thread.Sleep(10);
                    }
                    else
                    {
                        // An empty take sets yes to false, so the loop can end only when crawling
                        // has stopped and the queue is empty; until then it polls once a second.
                        Thread.Sleep(1000);
                    }
                }
            }
            catch (Exception e)
            {

            }
        }
        /// <summary>
        /// Producer and consumer both go through this method under listLock, so ip and iq change
        /// together and stay aligned: entry k of ip is the content whose address is entry k of iq.
        /// </summary>
        private bool GetProcessingData(string data, string url, ref string raw, ref string urlAddress, bool add=true)
        {
            bool retVal = false;

            try
            {
                lock (listLock)
                {
                    if (add)
                    {
                        ip.Add(data);
                        iq.Add(url);
                    }
                    else
                    {
                        // Items are taken from the front, so pages are processed in the order they
                        // arrived.
                        if (ip.Any())
                        {
                            raw = ip[0];
                            ip.RemoveAt(0);
                            urlAddress = iq[0];
                            iq.RemoveAt(0);
                            retVal = true;
                        }
                        else
                        {
                            // On an empty queue both outputs become null and the method returns
                            // false.
                            raw = urlAddress = null;
                        }
                    }

                    this.label23.Invoke((MethodInvoker)delegate
                    {
                        this.label23.Text = "" + ip.Count;
                    });

                    // jc records whether the crawler is running, so PauseCrawler is called only on
                    // a change. Example: adding the 51st item pauses it; taking items until 49
                    // remain resumes it; at exactly 50 nothing changes.
                    if (ip.Count > 50 && jc)
                    {
                        jc = false;
                        crawler.PauseCrawler(true);
                    }
                    else if (ip.Count < 50 && !jc)
                    {
                        jc = true;
                        crawler.PauseCrawler(false);
                    }
                }
            }
            catch (Exception e)
            {
            }

            return retVal;
        }

        private static void crawler_PageCrawlCompleted(object sender, PageCrawlCompletedArgs e)
        {
            string r = "";
            // r fills both ref arguments and is left untouched, because add defaults to true and
            // only the take mode assigns them.
            app.GetProcessingData(e.CrawledPage.RawContent, e.CrawledPage.Uri.ToString(), ref r, ref r);
            // Recording the absolute address lets MyBackupLinksOnStop leave pages that reached the
            // queue out of the backup.
            il.TryAdd(e.CrawledPage.Uri.AbsoluteUri, null);
        }

        private static void crawler_PageLinksCrawlDisallowed(object sender, PageLinksCrawlDisallowedArgs e)
        {
        }

        private static void crawler_PageCrawlDisallowed(object sender, PageCrawlDisallowedArgs e)
        {
        }

        private static void pagesCrawlHistory(object sender, PagesCrawlHistoryArgs e)
        {
            // links_to_crawl then refers to the collection carried by the event, and
            // MyBackupLinksOnStop adds to it.
            links_to_crawl = e._pagesToCrawl;
        }

        /// <summary>
        /// When the crawl stops, this puts pages that were never crawled back into the saved queue
        /// links_to_crawl. It skips pages already crawled and pages already in the queue, so nothing is added
        /// twice.
        /// </summary>
        private static void MyBackupLinksOnStop(object sender, MyBackupLinksOnStopArg e)
        {
            // Any exception is swallowed, and that page is then not saved.
            try
            {
                if (il.ContainsKey(e.page.Uri.AbsoluteUri))
                {
                    return;
                }

                if (!links_to_crawl.Contains(e.page))
                {
                    links_to_crawl.Enqueue(e.page);
                }
            }
            catch (Exception e1)
            {

            }
        }

        private void WebPhoneExtracter_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;

            ToggleInfoPanel(false);

            if (started != BDAAA)
                return;

            // The last run is restarted only when auto-save and loading the last search are both
            // on, and only when started equals BDAAA.
            if (!settings.AutoSave || !settings.bLoadLastSearchAndData)
                return;

            // ns runs on a new thread while BBAAA runs on this thread right after; the two are not
            // joined.
            Thread t1 = new Thread(ns);
            t1.Start();

            BBAAA();
        }

        private void SetColumnWidth()
        {
            // Widths follow the grid width with integer division. Example: a 900-pixel grid gives
            // columns of 230, 280 and 303 pixels.
            dataGridView1.Columns[0].Width = dataGridView1.Width / 3 - 70;
            dataGridView1.Columns[1].Width = dataGridView1.Width / 3 - 20;
            dataGridView1.Columns[2].Width = dataGridView1.Width / 3 + 3;

            lvSearchEngines.Columns[0].Width = lvSearchEngines.Width / 2 - 5;
            lvSearchEngines.Columns[1].Width = lvSearchEngines.Width / 2 - 15;

            CA0A1.Columns[0].Width = CA0A1.Width - 25;
            fu.Columns[0].Width = fu.Width - 20;
            fn.Columns[0].Width = fn.Width - 20;
            fi.Columns[0].Width = fi.Width - 20;
            // Below 850 pixels of da width, CDAA1 is hidden, and it shows again on the next resize
            // or tab change once da is wide enough.
            CDAA1.Visible = da.Width >= 850;
        }

        private void WebPhoneExtracter_Resize(object sender, EventArgs e)
        {
            SetColumnWidth();
        }

        private void WebPhoneExtracter_Paint(object sender, PaintEventArgs e)
        {
            OnPaintBackground(e);
        }

        /// <summary>
        /// The item whose text is the whole text, case ignored; FindItemWithText(text) alone also
        /// takes an item that only starts with it. Mono throws for a start index in an empty list.
        /// </summary>
        private static ListViewItem FindItemWithWholeText(ListView list, string text)
        {
            return list.Items.Count > 0 ? list.FindItemWithText(text, true, 0, false) : null;
        }

        private void listViewKeyDown(object sender, KeyEventArgs e)
        {


            // Ctrl+C copies the Text of each selected item, subitems excluded, one per line with a
            // trailing newline. SetText is skipped for an empty selection because it rejects an
            // empty string.
            if (e.Control && e.KeyCode == Keys.C)
            {
                ListView.SelectedListViewItemCollection blah = ((ListView)sender).SelectedItems;
                var ien = blah.Cast<ListViewItem>();
                string retString = ien.Aggregate("", (current, item) => current + (item.Text + Environment.NewLine));
                if (retString.Length > 0)
                    Clipboard.SetText(retString);
                return;
            }

            if (e.KeyData != Keys.Delete)
                return;
            // Removing from the last selected index down keeps the remaining indexes valid while
            // SelectedItems shrinks.
            for (int i = ((ListView)sender).SelectedItems.Count - 1; i >= 0; i--)
            {
                ListViewItem eachItemToRemove = ((ListView)sender).SelectedItems[i];
                ((ListView)sender).Items.Remove(eachItemToRemove);
            }
        }

        private void btnKeyClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to clear the keywords list?", "Web Phone Extactor ", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            // Items are removed from the end so each index still points at an item.
            for (int i = fu.Items.Count - 1; i >= 0; i--)
            {
                ListViewItem eachItemToRemove = fu.Items[i];
                fu.Items.Remove(eachItemToRemove);
            }
        }

        private void tabControlE_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetColumnWidth();
            // Tab 0 shows B20AA and hides gh, ge and gd; tabs 1 and 3 show all four; any other tab
            // hides them all.
            switch (fy.SelectedIndex)
            {
                case 0:
                    // Location is a Point struct, so it is copied, changed and assigned back;
                    // changing the copy alone would not move the control.
                    var location = B20AA.Location;
                    // B20AA sits at ij - 10 on this tab and at ij on tabs 1 and 3, and moves up or
                    // down 10 pixels only when it is not there yet.
                    if (location.Y >= ij) location.Y = location.Y - 10;
                    B20AA.Location = location;
                    B20AA.Visible = true;
                    SetRadioButtonVisibility(false);
                    break;
                case 1:
                case 3:
                    location = B20AA.Location;
                    if (location.Y + 10 <= ij) location.Y = location.Y + 10;
                    B20AA.Location = location;
                    B20AA.Visible = true;
                    SetRadioButtonVisibility();
                    break;
                default:
                    B20AA.Visible = false;
                    SetRadioButtonVisibility(false);
                    break;
            }
        }

        private void SetRadioButtonVisibility(bool show = true)
        {
            gh.Visible = show;
            ge.Visible = show;
            gd.Visible = show;
        }

        private void CheckConnection()
        {
            if (!IsCrawling(false))
                return;

            // ts.Hours is only the hours component, so after 25 hours the display shows 01, not
            // 25.
            var ts = stopwatch.Elapsed;

            // Format and display the TimeSpan value.
            var elapsedTime = string.Format("Time Elapse: {0:00}:{1:00}:{2:00}",
                ts.Hours, ts.Minutes, ts.Seconds);

            // The label is updated only when this runs off the UI thread; on the UI thread it is
            // left as it was.
            if (db.InvokeRequired)
            {
                db.Invoke((MethodInvoker)delegate
                {
                    db.Text = elapsedTime;
                });
            }

            // While hr is set, the connection is not checked, so mainThread is neither suspended
            // nor resumed here.
            if (hr)
                return;

            // With no connection the mainThread thread is suspended. It is resumed only when isPausing is false
            // and the thread is actually suspended, because resuming a thread that is not
            // suspended throws.
            if (cs.IsInternetAvailable() == 0)
            {
                // Each check that finds no connection suspends mainThread, shows dd and hides dc.
                mainThread.Suspend();
                dd.Invoke((MethodInvoker)delegate
                {
                    dd.Visible = true;
                });
                dc.Invoke((MethodInvoker)delegate
                {
                    dc.Visible = false;
                });
            }
            else
            {
                if (!isPausing && mainThread.ThreadState == ThreadState.Suspended)
                {
                    mainThread.Resume();
                    dd.Invoke((MethodInvoker)delegate
                    {
                        dd.Visible = false;
                    });
                    dc.Invoke((MethodInvoker)delegate
                    {
                        dc.Visible = true;
                    });
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Files (*.html;*.htm;*.txt;*.csv)|*.HTML;*.HTM;*.TXT;*.CSV";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Multiselect = true;
            openFileDialog.Title = "Raw Files having Phone Numbers";
            DialogResult dr = openFileDialog.ShowDialog();
            if (dr != DialogResult.OK)
                return;
            // Each chosen file is compared by whole text, case ignored, against fi; a match is
            // reported and that file is not added.
            foreach (string file in openFileDialog.FileNames)
            {
                try
                {
                    var item = FindItemWithWholeText(fi, file);
                    if (item == null || !fi.Items.Contains(item))
                    {
                        fi.Items.Add(new ListViewItem(file));
                    }
                    else
                    {
                        MessageBox.Show("Item already exists in list:" + file);
                    }
                }
                catch (System.Security.SecurityException ex)
                {
                    MessageBox.Show("Security error. Please contact your administrator for details.\n\n" + "Error message: " + ex.Message + "\n\n" + "Details (send to Support):\n\n" + ex.StackTrace);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Cannot display the image: " + file.Substring(file.LastIndexOf('\\')) + ". You may not have permission to read the file, or " + "it may be corrupt.\n\nReported error: " + ex.Message);
                }
            }
        }

        private void btnFileClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to clear the files list?", "Web Phone Extactor ", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            // Items are removed from the end so each index still points at an item.
            for (int i = fi.Items.Count - 1; i >= 0; i--)
            {
                ListViewItem eachItemToRemove = fi.Items[i];
                fi.Items.Remove(eachItemToRemove);
            }
        }

        private void ExtractData()
        {
            string path = "";

            try
            {
                if (!IsCrawling(false))
                {
                    return;
                }

                // Files are taken from the last list entry to the first, the reverse of their
                // order in fi.
                for (int i=fi.Items.Count-1; i>=0; i--)
                {
                    if (!IsCrawling(false))
                    {
                        dataGridView1.Invoke((MethodInvoker)delegate
                        {
                            dataGridView1.ScrollBars = ScrollBars.Both;
                        });
                        return;
                    }

                    // Scroll bars stay off while files are processed and return on the early stop
                    // or after the loop.
                    dataGridView1.Invoke((MethodInvoker)delegate
                    {
                        dataGridView1.ScrollBars = ScrollBars.None;
                    });

                    // The row limit applies only when started is not BDAAA. Here success is checked
                    // against 1, not against BDAAA as in GetData.
                    if (started != BDAAA && dataGridView1.RowCount >= trialPhoneLimit)
                    {
                        MessageBox.Show(trialLimitMessage);
                        if (cs.Activate() != 1)
                            break;
                        btnSendToPanel.Visible = false;
                        toolStripSeparator2.Visible = false;

                        if (dataGridView1.InvokeRequired)
                        {
                            dataGridView1.Invoke((MethodInvoker)delegate
                            {
                                dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                            });
                        }

                        // Both outcomes end the loop, so no further files are read after the limit
                        // message.
                        break;
                    }

                    // The path is read on the UI thread; the lambda captures i and sees its value
                    // at the moment Invoke runs it.
                    MethodInvoker readPath = () =>
                    {
                        path = fi.Items[i].Text;
                    };

                    if (fi.InvokeRequired)
                    {
                        fi.Invoke(readPath);
                        // The current path is also shown in dc.
                        if (dc.InvokeRequired)
                        {
                            dc.Invoke((MethodInvoker)delegate
                            {
                                dc.Text = path;
                            });
                        }
                    }

                    if (!File.Exists(path))
                        continue;

                    // A file that cannot be read, such as one locked by another program or
                    // without read permission, is skipped like a missing one.
                    try
                    {
                        // With fg checked, the file is read line by line and sent in chunks.
                        // Because _strips++ compares before incrementing, each full chunk holds
                        // 1002 lines.
                        if (this.fg.Checked)
                        {
                            string temp = "";
                            int _strips = 0;

                            foreach(string line in File.ReadLines(path)) 
                            {
                                if(_strips++>1000)
                                {
                                    temp = temp + line + Environment.NewLine;
                                    GetData(temp,"");
                                    temp = "";
                                    _strips = 0;
                                }
                                else
                                {
                                    temp = temp + line + Environment.NewLine;
                                }
                            }
                            // Lines left after the last full chunk go in one final call.
                            if (temp.Length > 0)
                                GetData(temp,"");
                        }
                        else
                            GetData(File.ReadAllText(path),"");
                    }
                    catch (Exception)
                    {
                    }
                }
                dataGridView1.Invoke((MethodInvoker)delegate
                {
                    dataGridView1.ScrollBars = ScrollBars.Both;
                });
                // This runs after the loop ends or breaks, but not after the early return on a
                // stopped crawl.
                app.ShowHideRichTextbox();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
