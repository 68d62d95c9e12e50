/*
 * Drives the window's crawl tabs end to end against small linked HTML pages that each test writes
 * into its own temporary folder and serves from a loopback web server. A test opens the form on a
 * tab through the App helper, enters or checks addresses, starts a run and pumps the message loop
 * until the form is idle, then checks the grid rows, counters and the message-box texts
 * App.Messages collected. Answers to message boxes must be queued in App.Replies before the click
 * that raises them, in the order the boxes appear. Each test closes its form, and Dispose stops
 * the server and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Stubs.Web;
using Xunit;

namespace WebPhoneExtracter.Tests
{
    /// <summary>Crawling the Websites and Directory Sites lists from the window, on pages served on loopback.</summary>
    public class CrawlTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder of pages
        /// and its own server.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "crawlsite-" + Guid.NewGuid().ToString("N"));
        readonly LocalWebServer server;
        readonly string other;   // the same server under its second host name, a second site

        public CrawlTests()
        {
            // a -> b (same site), a -> c (other site), b -> d; b repeats a's number in another form.
            Directory.CreateDirectory(folder);
            server = new LocalWebServer(folder);
            // Swapping the loopback address for the host name reaches the same server under
            // another host, so links to `other` cross to a different site. Same-site mode ("gd")
            // drops c.html for this reason.
            other = server.BaseUrl.Replace("127.0.0.1", "localhost");
            // Trace at depth 1 from a.html: a, b and c are crawled, giving 0001, 0002 and 0003.
            // d.html sits at depth 2, and b's spaced "020 7946 0001" adds no row because a already
            // gave that number.
            Page("a.html", "Alpha", "Call 020-7946-0001 today", "b.html", other + "c.html");
            Page("b.html", "Beta", "Office 020-7946-0002 or 020 7946 0001", "d.html");
            Page("c.html", "Gamma", "Desk 020-7946-0003");
            Page("d.html", "Delta", "Deep 020-7946-0004");
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(folder, true);
        }

        void Page(string name, string title, string body, params string[] links)
        {
            // Each page puts the title in <title> and the body text in one <p>, followed by one
            // anchor per link, so the grid's title column and each page's number are known in
            // advance.
            File.WriteAllText(Path.Combine(folder, name), "<html><head><title>" + title + "</title></head><body><p>" + body + "</p>"
                + string.Concat(links.Select(l => "<a href=\"" + l + "\">link</a> ")) + "</body></html>");
        }

        /// <summary>A hub page (one number) linking to n pages of one number each.</summary>
        void Hub(int n)
        {
            // Page i carries "0161 496 " plus (1000 + i), so Hub(12) gives the hub's number plus
            // 12 distinct ones, 13 rows in all.
            for (int i = 1; i <= n; i++) Page("p" + i + ".html", "Page " + i, "Phone 0161 496 " + (1000 + i));
            Page("hub.html", "Hub", "Main 0161 496 0999", Enumerable.Range(1, n).Select(i => "p" + i + ".html").ToArray());
        }

        /// <summary>
        /// Sets the delay to 0 so runs are not slowed and the thread count to "4". Tab 1 is
        /// Websites, 2 Local files and 3 Directory Sites. Tests that need other values override
        /// them after Open.
        /// </summary>
        static BelmeRix.WebPhoneExtracter Open(int tab, bool registered = false)
        {
            var form = App.Start(registered);
            App.Get<TextBox>(App.Get<BelmeRix.Settings>(form, "settings"), "textBoxDelay").Text = "0";
            App.Get<TabControl>(form, "fy").SelectedIndex = tab;
            App.Get<ComboBox>(form, "gc").SelectedItem = "4";
            return form;
        }

        static void Delay(BelmeRix.WebPhoneExtracter form, string ms)
        {
            App.Get<TextBox>(App.Get<BelmeRix.Settings>(form, "settings"), "textBoxDelay").Text = ms;
        }

        static void AddWebsites(BelmeRix.WebPhoneExtracter form, string text)
        {
            App.Get<TextBox>(form, "fl").Text = text;
            App.Click(form, "AddWebsites_Click");
        }

        /// <summary>Clicks Start, answers No to the code-filter question, waits for the run to end by itself.</summary>
        static void Run(BelmeRix.WebPhoneExtracter form)
        {
            // The extra second after idle gives rows still being posted to the grid time to appear
            // before tests count them.
            Start(form);
            Assert.True(App.Pump(() => App.Idle(form), 60000), "the run did not end");
            App.Pump(1000);
        }

        static void Start(BelmeRix.WebPhoneExtracter form)
        {
            // The code-filter question is the first box Start raises, so its No must be queued
            // before the click.
            App.Replies.Enqueue(DialogResult.No);
            App.Click(form, "mt");
            // Both checks hold straight after the click, so the run is marked running and the tab
            // page is locked before any page is fetched.
            Assert.True(App.Get<bool>(form, "isRunning"));
            Assert.False(App.Get<TabControl>(form, "fy").SelectedTab.Enabled);
        }

        static string Text(BelmeRix.WebPhoneExtracter form, string label)
        {
            return App.Get<Label>(form, label).Text;
        }

        [Fact]
        public void WebsitesTabCrawlsPagesAndTheirLinksWithinDepth()
        {
            var form = Open(1);
            App.Get<ComboBox>(form, "gg").SelectedItem = "1";
            AddWebsites(form, server.BaseUrl + "a.html");
            Run(form);
            var rows = App.Rows(form);
            // Numbers are compared sorted because the threads finish pages in no fixed order.
            Assert.Equal(new[] { "020-7946-0001", "020-7946-0002", "020-7946-0003" }, rows.Select(r => r[0]).OrderBy(n => n));
            Assert.Contains(new[] { "020-7946-0001", "Alpha", server.BaseUrl + "a.html" }, rows);
            Assert.Contains(new[] { "020-7946-0003", "Gamma", other + "c.html" }, rows);
            Assert.Equal(new[] { "0", "0", "3", "3", "2" }, new[] { "label22", "label23", "label25", "label24", "label26" }.Select(l => Text(form, l)));
            Assert.Single(App.Messages);   // the code-filter question
            App.Close(form);
        }

        /// <summary>
        /// Rows: "ge" at depth 2 reaches all four pages. "gd" at depth 2 keeps to the first host,
        /// losing c.html (0003) but reaching d through b. "gh" gives only a.html's own number.
        /// </summary>
        [Theory]
        [InlineData("ge", "2", "4", "0001 0002 0003 0004")]
        [InlineData("gd", "2", "6", "0001 0002 0004")]
        [InlineData("gh", "2", "2", "0001")]
        public void CrawlModeThreadsAndDepthTakeEffect(string mode, string depth, string threads, string numbers)
        {
            var form = Open(1);
            App.Get<RadioButton>(form, mode).Checked = true;
            App.Get<ComboBox>(form, "gg").SelectedItem = depth;
            App.Get<ComboBox>(form, "gc").SelectedItem = threads;
            AddWebsites(form, server.BaseUrl + "a.html");
            Run(form);
            Assert.Equal(numbers.Split(' ').Select(n => "020-7946-" + n), App.Rows(form).Select(r => r[0]).OrderBy(n => n));
            // Reads the Abot configuration from the crawler's private `_cfg` field to prove the
            // chosen threads reached the crawler. For "gh" the depth is 0 whatever the depth box
            // says.
            var config = App.Get<Abot.Poco.CrawlConfiguration>(App.Get<object>(form, "crawler"), "_cfg");
            Assert.Equal(int.Parse(threads), config.MaxConcurrentThreads);
            Assert.Equal(mode == "gh" ? 0 : 2, config.MaxCrawlDepth);
            App.Close(form);
        }

        [Fact]
        public void AddWebsitesTakesTypedAddressesAndReportsInvalidAndDuplicate()
        {
            var form = Open(1);
            string host = "127.0.0.1:" + new Uri(server.BaseUrl).Port;
            AddWebsites(form, host + "/a.html\nhttps://www.example.org/x bad_host");
            // The full form of the address added above counts as a duplicate. "skipped.." is
            // dropped without a message. "a.htm" is a separate entry even though it is a prefix of
            // a listed address.
            AddWebsites(form, "http://" + host + "/a.html skipped.. " + host + "/a.htm");   // a.htm only starts a listed address
            Assert.Equal(new[] { server.BaseUrl + "a.html", "https://www.example.org/x", server.BaseUrl + "a.htm" }, App.Get<ListView>(form, "fn").Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { "URL is not valid: bad_host", "Item already exists in list:http://" + host + "/a.html" }, App.Messages);
            Assert.Equal("", App.Get<TextBox>(form, "fl").Text);
            App.Close(form);
        }

        [Fact]
        public void RemoveSelectedAndClearWithItsQuestion()
        {
            var form = Open(1);
            AddWebsites(form, "http://one.example.org http://two.example.org http://three.example.org");
            var list = App.Get<ListView>(form, "fn");
            // Selects the first and third entries, so only the middle one should survive the
            // removal.
            list.Items[0].Selected = list.Items[2].Selected = true;
            App.Click(form, "RemoveSelectedWebsites_Click");
            Assert.Equal(new[] { "http://two.example.org" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            App.Replies.Enqueue(DialogResult.No);
            App.Click(form, "ClearWebsites_Click");
            Assert.Single(list.Items);
            // No reply is queued here, and the list is empty afterwards, so the helper's default
            // answer lets the clear go ahead. Both clicks still show the question.
            App.Click(form, "ClearWebsites_Click");
            Assert.Empty(list.Items);
            Assert.Equal(2, App.Messages.Count(m => m == "Are you sure to clear the websites/pages list?"));
            App.Close(form);
        }

        /// <summary>Answers Mono's file dialog: types the path into its file-name box and presses Open/Save.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SaveAndImportWriteAndReadAddressesOnlyWhenRegistered(bool registered)
        {
            var form = Open(1, registered);
            string file = Path.Combine(folder, "sites.txt");
            AddWebsites(form, "http://one.example.org http://two.example.org");
            // The answer must be set before the click because the dialog opens inside the handler.
            App.AnswerFileDialog(file);
            App.Click(form, "SaveWebsites_Click");
            // Unregistered, no file is written at all, so the check compares against null rather
            // than an empty text.
            Assert.Equal(registered ? "http://one.example.org\nhttp://two.example.org\n" : null, File.Exists(file) ? File.ReadAllText(file) : null);
            File.WriteAllLines(file, new[] { "http://two.example.org  three.example.org", "", "not_valid http://four.example.org/p.." });
            App.Click(form, "ImportWebsites_Click");
            var expected = "http://one.example.org http://two.example.org" + (registered ? " http://three.example.org" : "");
            Assert.Equal(expected, string.Join(" ", App.Get<ListView>(form, "fn").Items.Cast<ListViewItem>().Select(i => i.Text)));
            Assert.Empty(App.Messages);
            App.Close(form);
        }

        [Fact]
        public void StopAsksAndEndsTheRun()
        {
            // A 400 ms delay over 16 pages keeps the run going long enough for Stop to land in the
            // middle.
            Hub(15);
            var form = Open(1);
            Delay(form, "400");
            AddWebsites(form, server.BaseUrl + "hub.html");
            Start(form);
            Assert.True(App.Pump(() => App.Rows(form).Count >= 3, 20000));
            // The first Stop is answered No and the run goes on. The second uses the default
            // answer and stops it.
            App.Replies.Enqueue(DialogResult.No);
            App.Click(form, "btnStop_Click");
            Assert.True(App.Get<bool>(form, "isRunning"));
            App.Click(form, "btnStop_Click");
            Assert.True(App.Pump(() => App.Idle(form), 30000), "the run did not stop");
            App.Pump(1000);   // the page taken last from the waiting list
            // The count is taken twice, two seconds apart, so a crawl still going after Stop would
            // fail the equality.
            int count = App.Rows(form).Count;
            App.Pump(2000);
            Assert.Equal(count, App.Rows(form).Count);
            // Some pages were crawled before Stop, but far fewer than the 16 the hub reaches.
            Assert.InRange(count, 3, 10);
            Assert.False(App.Get<Label>(form, "C30A1").Visible);
            Assert.Equal(2, App.Messages.Count(m => m == "Are you sure to stop the Phone crawler?"));
            App.Close(form);
        }

        [Fact]
        public void PauseHoldsTheCrawlUntilResumed()
        {
            Hub(12);
            var form = Open(1);
            Delay(form, "300");
            // Two threads with a 300 ms delay give a slow run that Pause can catch partway
            // through.
            App.Get<ComboBox>(form, "gc").SelectedItem = "2";
            AddWebsites(form, server.BaseUrl + "hub.html");
            Start(form);
            Assert.True(App.Pump(() => App.Rows(form).Count >= 2, 20000));
            App.Click(form, "btnPause_Click");
            Assert.Equal("      Resume", App.Get<Button>(form, "cz").Text);
            // Two seconds let pages already being fetched finish before the count is taken. It
            // must then hold for three more seconds while paused.
            App.Pump(2000);
            int count = App.Rows(form).Count;
            App.Pump(3000);
            Assert.Equal(count, App.Rows(form).Count);
            Assert.True(count < 13 && App.Get<bool>(form, "isRunning"));
            App.Click(form, "btnPause_Click");
            Assert.Equal("    Pause", App.Get<Button>(form, "cz").Text);
            Assert.True(App.Pump(() => App.Idle(form), 30000), "the run did not end");
            App.Pump(1000);
            // After Resume the run reaches all of Hub(12): the hub plus 12 pages.
            Assert.Equal(13, App.Rows(form).Count);
            // The paused time counts in the elapsed label: the 5 seconds of waiting alone put it
            // at 00:00:05 or more, and the pattern allows up to 59 seconds.
            Assert.Matches(@"^Time Elapse: 00:00:(0[5-9]|[1-5]\d)$", Text(form, "db"));
            App.Close(form);
        }

        [Fact]
        public void DirectorySitesTabCrawlsTheCheckedSitesAndSkipsDashRows()
        {
            var form = Open(3);
            App.Get<ComboBox>(form, "gg").SelectedItem = "1";
            var sites = App.Get<ListView>(form, "CA0A1");
            // Only checked entries are crawled. d.html is left unchecked, and the checked b.html
            // carries the "-" prefix that makes the run skip it.
            sites.Items.Add(server.BaseUrl + "c.html").Checked = true;
            sites.Items.Add(other + "d.html");
            sites.Items.Add("-" + server.BaseUrl + "b.html").Checked = true;
            Run(form);
            // c.html has no links, so depth 1 still gives only its own row.
            Assert.Equal(new[] { new[] { "020-7946-0003", "Gamma", server.BaseUrl + "c.html" } }, App.Rows(form));
            App.Close(form);
        }

        [Theory]
        [InlineData(1, "", "URL List is empty.")]
        [InlineData(3, "", "Please select one or more sites in the list.")]
        [InlineData(3, "-", "URL List is empty.")]
        public void StartRefusesWithNothingToCrawl(int tab, string checkedPrefix, string message)
        {
            var form = Open(tab);
            // A "-" entry checked on its own counts as no address at all, so the list-empty
            // message comes back rather than the selection one.
            if (checkedPrefix != "") App.Get<ListView>(form, "CA0A1").Items.Add(checkedPrefix + server.BaseUrl + "a.html").Checked = true;
            App.Replies.Enqueue(DialogResult.No);
            App.Click(form, "mt");
            Assert.Equal(message, App.Messages.Last());
            Assert.True(App.Idle(form));
            App.Close(form);
        }

        [Fact]
        public void SameSiteModeWithOnlyInvalidAddressesReportsThemAndEndsTheRun()
        {
            var form = Open(1);
            App.Get<RadioButton>(form, "gd").Checked = true;
            // The address passes the list's check, so the failure surfaces only when the run
            // starts. The run must report the address with its exception text and then end by
            // itself.
            AddWebsites(form, "http://127.0.0.1:99999/a.html");   // passes the list's check, but no port is that high
            Start(form);
            Assert.True(App.Pump(() => App.Idle(form), 20000), "the run did not end");
            Assert.StartsWith("Invalid URL:http://127.0.0.1:99999/a.html Exception ", App.Messages.Last());
            App.Close(form);
        }

        [Fact]
        public void ContinueTheLastCrawlSkipsPagesCrawledBeforeExceptDashEntries()
        {
            var form = Open(1);
            App.Get<ComboBox>(form, "gg").SelectedItem = "1";
            AddWebsites(form, server.BaseUrl + "a.html");
            Run(form);
            Assert.Equal(3, App.Rows(form).Count);
            // Two questions follow the clear: Yes empties the grid, and No keeps the history of
            // crawled pages.
            App.Replies.Enqueue(DialogResult.Yes);   // clear the numbers
            App.Replies.Enqueue(DialogResult.No);    // but keep the crawl history
            App.Click(form, "btnClear_Click");
            // B20AA makes the next run skip pages already in the history, so a, b and c give
            // nothing.
            App.Get<CheckBox>(form, "B20AA").Checked = true;
            Run(form);
            Assert.Empty(App.Rows(form));
            // A "-" entry removes that page from the history. Only a.html is crawled again,
            // because b and c are still remembered and the numbers grid was emptied, so its number
            // appears anew.
            AddWebsites(form, "-" + server.BaseUrl + "a.html");   // drop a.html from the history: crawl it again
            Run(form);
            Assert.Equal(new[] { "020-7946-0001" }, App.Rows(form).Select(r => r[0]));
            App.Close(form);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TrialLimitStopsTheRunPast500Numbers(bool registered)
        {
            // A page with 600 distinct numbers that links to a.html; at depth 1 only a.html lies
            // beyond it.
            Page("big.html", "Big", string.Join(" ", Enumerable.Range(0, 600).Select(i => "Tel " + (201000000 + i) + "0")), "a.html");
            var form = Open(1, registered);
            App.Get<ComboBox>(form, "gg").SelectedItem = "1";
            AddWebsites(form, server.BaseUrl + "big.html");
            Run(form);
            // Unregistered, the run stops after big.html passes the limit, so a.html is never
            // read. Registered, a.html adds one row; b and c at depth 2 add none.
            Assert.Equal(registered ? 601 : 600, App.Rows(form).Count);   // a.html's number only when registered
            string limit = App.Get<string>(form, "trialLimitMessage");
            Assert.Equal(registered ? 0 : 1, App.Messages.Count(m => m == limit));
            // The send-to-panel button stays visible only in trial mode.
            Assert.Equal(!registered, App.Get<ToolStripButton>(form, "btnSendToPanel").Visible);
            App.Close(form);
        }
    }
}
