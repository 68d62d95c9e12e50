/*
 * Drives the form's keywords and search-engine controls and runs searches against a local web
 * server that is put in place of the engine URLs. Each test starts a form with App.Start and then
 * changes controls or calls handlers by name through reflection. It queues dialog answers in
 * App.Replies, or sets App.OnDialog before the click that shows a dialog. It then checks list
 * contents, App.Messages or the collected rows, and closes the form. Searches go through Run,
 * which queues No for the filter question, clicks mt and pumps messages until App.Idle holds, so
 * rows are read only after that wait.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelmeRix;
using Xunit;

namespace WebPhoneExtracter.Tests
{
    /// <summary>Keywords tab: keywords, search engines and Start through the engines (local server).</summary>
    public class SearchTests
    {
        /// <summary>Serves three pages: two mention "plumber" (one "plumber london"), one does not.</summary>
        static Stubs.Web.LocalWebServer Pages()
        {
            // The folder name carries a fresh GUID, so each call writes its pages into a folder of
            // its own and tests do not share pages.
            string folder = Path.Combine(Path.GetTempPath(), "search-pages-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The three numbers differ only in their last digits (0011, 0022, 0033), so a
            // collected number shows which page it came from.
            File.WriteAllText(Path.Combine(folder, "a.html"), "<html><head><title>Plumber A</title></head><body>Plumber in town. Call 020 7946 0011</body></html>");
            File.WriteAllText(Path.Combine(folder, "b.html"), "<html><head><title>Plumber B</title></head><body>Best plumber london: 020 7946 0022</body></html>");
            File.WriteAllText(Path.Combine(folder, "c.html"), "<html><head><title>Baker</title></head><body>Fresh bread, 020 7946 0033</body></html>");
            // Callers wrap the server in using, so it is disposed when the test ends.
            return new Stubs.Web.LocalWebServer(folder);
        }

        /// <summary>
        /// Controls are found by field name through App.Get, so renaming a field on the form breaks
        /// these tests at run time, not at compile time.
        /// </summary>
        static ListView Keywords(BelmeRix.WebPhoneExtracter form) { return App.Get<ListView>(form, "fu"); }
        static ListView Engines(BelmeRix.WebPhoneExtracter form) { return App.Get<ListView>(form, "lvSearchEngines"); }
        /// <summary>
        /// Captions come back in list order, and the assertions compare arrays exactly, so the
        /// order matters.
        /// </summary>
        static string[] Texts(ListView list) { return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

        static void AddKeywords(BelmeRix.WebPhoneExtracter form, string text)
        {
            // The box takes several keywords at once, one per line, and the handler is then
            // invoked by name, as a click would.
            App.Get<TextBox>(form, "B10AA").Text = text;
            App.Click(form, "AddKeywords_Click");
        }

        /// <summary>Settings' delays (and optionally the search-engine page limit), as a user types them.</summary>
        static void Settings(BelmeRix.WebPhoneExtracter form, string engineDelay = "0", string enginePages = null)
        {
            // The Settings form is taken from the form's settings field, and its boxes are filled
            // directly, without showing the dialog.
            var settings = App.Get<BelmeRix.Settings>(form, "settings");
            App.Get<TextBox>(settings, "textBoxDelay").Text = "0";
            // The minimum and maximum engine delays get the same value, so "2500" gives a fixed
            // 2500 between engine pages.
            App.Get<TextBox>(settings, "txtSearchEngineMinDelay").Text = engineDelay;
            App.Get<TextBox>(settings, "txtSearchEngineMaxDelay").Text = engineDelay;
            // A null page limit leaves the form's own limit untouched.
            if (enginePages != null) App.Get<TextBox>(settings, "textBoxMaxSearchEnginePages").Text = enginePages;
        }

        /// <summary>Start, No to the filter question, then wait until the crawl and the extraction end.</summary>
        static long Run(BelmeRix.WebPhoneExtracter form)
        {
            // The clock starts before the click, so the measured time covers the whole run,
            // including any delays between engine pages.
            var clock = System.Diagnostics.Stopwatch.StartNew();
            // The reply must already be queued when the question is shown during the click below.
            App.Replies.Enqueue(DialogResult.No);
            App.Click(form, "mt");
            // The assertion fails when Pump returns false within its 60000 limit, so a run that
            // never goes idle fails the test.
            Assert.True(App.Pump(() => App.Idle(form), 60000));
            // The time is taken before the extra pump, so the 1500 below is not part of the
            // returned duration.
            long took = clock.ElapsedMilliseconds;
            // Pumping a little longer lets late updates reach the form before callers read its
            // rows.
            App.Pump(1500);
            return took;
        }

        static string[] Column(BelmeRix.WebPhoneExtracter form, int column)
        {
            // Each column is sorted on its own, so the assertions do not depend on the order in
            // which pages finished. Values from different columns are not paired row by row.
            return App.Rows(form).Select(r => r[column]).OrderBy(v => v).ToArray();
        }

        /// <summary>Answers the first modal form of type T with the given action.</summary>
        static void OnDialog<T>(Action<T> answer) where T : Form
        {
            // Setting OnDialog replaces any earlier handler. It returns false for forms of other
            // types and true after answering one of type T.
            App.OnDialog = f => { if (!(f is T)) return false; answer((T)f); return true; };
        }

        [Fact]
        public void AddKeywordsAddsEachLineOnceAndReportsDuplicates()
        {
            var form = App.Start();
            // The third line differs from the first only in case and is still rejected with one
            // message, and the text box is emptied afterwards.
            AddKeywords(form, "plumber\nbaker\nPlumber");
            Assert.Equal(new[] { "plumber", "baker" }, Texts(Keywords(form)));
            Assert.Equal(new[] { "Item already exists in keywords list." }, App.Messages);
            Assert.Equal("", App.Get<TextBox>(form, "B10AA").Text);
            App.Close(form);
        }

        [Fact]
        public void RemoveSelectedRemovesOnlyTheSelectedKeywords()
        {
            var form = App.Start();
            AddKeywords(form, "a1\nb2\nc3");
            // Selecting the first and third items leaves only the middle one after removal.
            Keywords(form).Items[0].Selected = Keywords(form).Items[2].Selected = true;
            App.Click(form, "RemoveSelectedItems_Click");
            Assert.Equal(new[] { "b2" }, Texts(Keywords(form)));
            App.Close(form);
        }

        [Fact]
        public void ClearEmptiesTheKeywordsOnlyWhenTheUserSaysYes()
        {
            var form = App.Start();
            AddKeywords(form, "a1\nb2");
            // The first clear is answered No and must keep both items.
            App.Replies.Enqueue(DialogResult.No);
            App.Click(form, "btnKeyClear_Click");
            Assert.Equal(2, Keywords(form).Items.Count);
            // The second clear is answered Yes and empties the list. The same question is recorded
            // once for each click.
            App.Replies.Enqueue(DialogResult.Yes);
            App.Click(form, "btnKeyClear_Click");
            Assert.Empty(Keywords(form).Items);
            Assert.Equal(new[] { "Are you sure to clear the keywords list?", "Are you sure to clear the keywords list?" }, App.Messages);
            App.Close(form);
        }

        [Fact]
        public void DoubleClickStartsEditingTheSelectedKeyword()
        {
            var form = App.Start();
            AddKeywords(form, "a1\nb2");
            Keywords(form).Items[1].Selected = true;
            // The handler oe is called directly, with the list as sender.
            App.Call(form, "oe", Keywords(form), EventArgs.Empty);
            Assert.True(Keywords(form).LabelEdit);
            var items = App.Get<Control>(Keywords(form), "item_control");   // Mono's item area, which holds the edit box
            // The item being edited must be the selected second item, not the first.
            Assert.Same(Keywords(form).Items[1], App.Get<ListViewItem>(items, "edit_item"));
            App.Close(form);
        }

        [Fact]
        public void CtrlCCopiesAndDeleteRemovesTheSelectedKeywords()
        {
            var form = App.Start();
            AddKeywords(form, "a1\nb2\nc3");
            Keywords(form).Items[0].Selected = Keywords(form).Items[1].Selected = true;
            // The selected texts are copied in list order, with a newline after each one,
            // including the last.
            App.Call(form, "listViewKeyDown", Keywords(form), new KeyEventArgs(Keys.Control | Keys.C));
            Assert.Equal("a1" + Environment.NewLine + "b2" + Environment.NewLine, Clipboard.GetText());
            // Delete removes the same two selected items.
            App.Call(form, "listViewKeyDown", Keywords(form), new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "c3" }, Texts(Keywords(form)));
            App.Close(form);
        }

        [Fact]
        public void AdvancedKeywordsAddsTheKeywordsTheDialogBuilds()
        {
            var form = App.Start();
            // Two keywords are listed first, so the dialog's output can be compared against them.
            AddKeywords(form, "\"dentist\" site:example.com -jobs\n\"lawyer\" site:example.com -jobs -tax");
            OnDialog<AdvanceSearch>(d =>
            {
                // With these fields the dialog must yield one keyword per word: the quoted word,
                // site:example.com and -jobs. The dentist keyword equals one already listed.
                App.Get<TextBox>(d, "txtWords").Text = "dentist\nlawyer";
                App.Get<CheckBox>(d, "chkExactPhrase").Checked = true;
                App.Get<TextBox>(d, "txtSite").Text = "example.com";
                App.Get<TextBox>(d, "txtExclude").Text = "jobs";
                App.Click(d, "btnOK_Click");
            });
            App.Click(form, "od");
            // The second is the start of a listed keyword, not the same keyword.
            Assert.Equal(new[] { "\"dentist\" site:example.com -jobs", "\"lawyer\" site:example.com -jobs -tax", "\"lawyer\" site:example.com -jobs" }, Texts(Keywords(form)));
            // Only the dentist keyword is rejected, so a single message is expected.
            Assert.Equal(new[] { "Item already exists in keywords list." }, App.Messages);
            App.Close(form);
        }

        [Fact]
        public void HelpIconOpensSearchHelpAndShowsItsTooltip()
        {
            var form = App.Start();
            bool shown = false;
            // The handler only records that the SearchHelp form appeared and closes it.
            OnDialog<SearchHelp>(d => { shown = true; d.Close(); });
            App.Click(form, "oa");
            Assert.True(shown);
            var gz = App.Get<Control>(form, "gz");
            // ob is called with gz as sender, after which a ToolTip registered on gz must carry
            // the help text.
            App.Call(form, "ob", gz, EventArgs.Empty);
            Assert.Equal("Click to see how to add result-oriented keywords like google search operators?", TipOf(gz)?.GetToolTip(gz));
            App.Close(form);
        }

        /// <summary>The ToolTip that registered itself for the control (it listens to its MouseEnter).</summary>
        static ToolTip TipOf(Control control)
        {
            // The control's private handler list is read by reflection: Component.Events holds the
            // delegates. The MouseEnter key field is looked up under one name and then the other,
            // so the method works wherever either field exists.
            const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            var events = (EventHandlerList)typeof(Component).GetProperty("Events", Any).GetValue(control);
            var key = (typeof(Control).GetField("MouseEnterEvent", Any) ?? typeof(Control).GetField("EventMouseEnter", Any)).GetValue(null);
            // Targets that are ToolTips are kept and the last one is taken, which is the last one
            // subscribed. With no MouseEnter handlers the result is null, and the caller's ?. then
            // gives null.
            return events[key]?.GetInvocationList().Select(d => d.Target).OfType<ToolTip>().LastOrDefault();
        }

        [Fact]
        public void EnginesComeFromSeIniWithTheirCountryAndIcon()
        {
            var form = App.Start();
            // Each entry joins the caption, the second column and the image index, in list order.
            var expected = new[] { "Google Search Section|International|5", "Google UK Search Section|United Kingdom|5", "Bing Search Section|International|3",
                "Yahoo Search Section|International|9", "Ask Search Section|International|0", "Baidu Search Section|China|2",
                "Mail Search Section|Russia|6", "Yandex Search Section|Russia|10", "Rambler Search Section|Russia|7" };
            var items = Engines(form).Items.Cast<ListViewItem>().ToList();
            // Ordinal comparison makes any difference in case or spelling fail.
            Assert.Equal(expected, items.Select(i => i.Text + "|" + i.SubItems[1].Text + "|" + i.ImageIndex), StringComparer.Ordinal);
            // Only the first engine starts checked, which is why later tests change only item 0's
            // URL.
            Assert.Equal(new[] { 0 }, items.Where(i => i.Checked).Select(i => i.Index));
            Assert.All(items, i => Assert.StartsWith("http://", i.SubItems[2].Text));
            App.Close(form);
        }

        [Fact]
        public void SelectAllChecksEveryEngineAndColoursItsRow()
        {
            var form = App.Start();
            var fx = App.Get<CheckBox>(form, "fx");
            // The check box must lie between the list's bottom and its parent's client height,
            // that is, below the list and still on the page.
            Assert.InRange(fx.Bottom, Engines(form).Bottom, fx.Parent.ClientSize.Height);   // below the list, on the page
            // Checking fx must check every engine and colour each row PowderBlue, and unchecking
            // must clear every check and restore Azure.
            fx.Checked = true;
            Assert.All(Engines(form).Items.Cast<ListViewItem>(), i => Assert.True(i.Checked && i.BackColor == Color.PowderBlue));
            fx.Checked = false;
            Assert.All(Engines(form).Items.Cast<ListViewItem>(), i => Assert.True(!i.Checked && i.BackColor == Color.Azure));
            App.Close(form);
        }

        [Fact]
        public void AddEngineAppendsTheEngineEnteredInTheDialog()
        {
            var form = App.Start();
            OnDialog<SearchEngine>(d =>
            {
                App.Get<TextBox>(d, "txtName").Text = "Local Bing";
                App.Get<TextBox>(d, "txtCountry").Text = "Loopback";
                // The URL is only stored in the list; this test never starts a run.
                App.Get<TextBox>(d, "txtURL").Text = "http://127.0.0.1:1/search?q=%search%";
                App.Click(d, "btnOK_Click");
            });
            App.Click(form, "btnadd_Click");
            var added = Engines(form).Items.Cast<ListViewItem>().Last();
            Assert.Equal(new[] { "Local Bing", "Loopback", "http://127.0.0.1:1/search?q=%search%" }, added.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            // For this name, the added engine gets image index 3.
            Assert.Equal(3, added.ImageIndex);
            App.Close(form);
        }

        [Theory]
        [InlineData("btnedit_Click")]
        [InlineData("lvSearchEngines_DoubleClick")]
        public void EditEngineChangesTheSelectedEngine(string handler)
        {
            var form = App.Start();
            // The first call has nothing selected and must show only the selection message.
            App.Click(form, handler);
            Assert.Equal(new[] { "Please select item" }, App.Messages);
            Engines(form).Items[2].Selected = true;
            string shownName = null;
            // The dialog is filled from the selected third row. Only the URL is changed, so the
            // country column must survive the edit unchanged.
            OnDialog<SearchEngine>(d =>
            {
                shownName = App.Get<TextBox>(d, "txtName").Text;
                App.Get<TextBox>(d, "txtURL").Text = "http://127.0.0.1:1/search?q=%search%";
                App.Click(d, "btnOK_Click");
            });
            App.Click(form, handler);
            Assert.Equal("Bing Search Section", shownName);
            Assert.Equal("http://127.0.0.1:1/search?q=%search%", Engines(form).Items[2].SubItems[2].Text);
            Assert.Equal("International", Engines(form).Items[2].SubItems[1].Text);
            App.Close(form);
        }

        [Theory]
        [InlineData(false, "Please add Keywords to search Phone Number.")]
        [InlineData(true, "Please select one or more search engines from search engine list.")]
        public void StartSaysWhatIsMissing(bool keyword, string message)
        {
            var form = App.Start();
            // With a keyword the first engine is unchecked, and without one it stays checked. So
            // each case lacks exactly one of the two inputs and expects only its own message.
            if (keyword) AddKeywords(form, "plumber");
            Engines(form).Items[0].Checked = !keyword;
            App.Click(form, "mt");
            Assert.Equal(new[] { message }, App.Messages);
            // isRunning stays false, so the refusal comes before any run begins.
            Assert.False(App.Get<bool>(form, "isRunning"));
            App.Close(form);
        }

        [Fact]
        public void StartSearchesTheKeywordThroughTheEngineAndCollectsTheMatchingPagesNumbers()
        {
            using (var web = Pages())
            {
                var form = App.Start();
                Settings(form);
                AddKeywords(form, "plumber");
                // Only the first engine is checked, so only this template is used. %search% and
                // %page% are left for the form to fill.
                Engines(form).Items[0].SubItems[2].Text = web.BaseUrl + "search?q=%search%&start=%page%";
                Run(form);
                // Numbers come back with spaces removed, and only from the pages mentioning
                // plumber; c.html's 02079460033 is absent.
                Assert.Equal(new[] { "02079460011", "02079460022" }, Column(form, 0));
                Assert.Equal(new[] { "Plumber A", "Plumber B" }, Column(form, 1));
                Assert.Equal(new[] { web.BaseUrl + "a.html", web.BaseUrl + "b.html" }, Column(form, 2));
                App.Close(form);
            }
        }

        [Fact]
        public void SearchEnginePagesFollowTheSearchEngineDelayAndPageLimitOfSettings()
        {
            using (var web = Pages())
            {
                var form = App.Start();
                // A delay of 2500 for both bounds, and a limit of 2 search-engine pages.
                Settings(form, engineDelay: "2500", enginePages: "2");
                AddKeywords(form, "plumber");
                Engines(form).Items[0].SubItems[2].Text = web.BaseUrl + "search?q=%search%&start=%page%";
                // The run must last at least the 2500 delay, so the engine delay is applied during
                // the run.
                Assert.InRange(Run(form), 2500, 60000);
                // Under the page limit only 02079460011, from a.html, is collected.
                Assert.Equal(new[] { "02079460011" }, Column(form, 0));
                App.Close(form);
            }
        }

        /// <summary>
        /// Each engine fills its template its own way; the search page crawled shows the URL mt built.
        /// An engine whose name holds none of the known names gives no URL.
        /// </summary>
        [Theory]
        [InlineData("Google Search Section", "q=plumber+london&start=0&num=10")]
        [InlineData("Yahoo Search Section", "q=plumber+london&start=0&num=10")]
        [InlineData("Bing Search Section", "q=plumber+london&start=0&num=%linksnum%")]
        [InlineData("Ask Search Section", "q=plumber+london&start=0&num=%linksnum%")]
        [InlineData("Mail Search Section", "q=plumber+london&start=0&num=%linksnum%")]
        [InlineData("Rambler Search Section", "q=plumber+london&start=0&num=%linksnum%")]
        [InlineData("Baidu Search Section", "q=plumber london&start=0&num=%linksnum%")]
        [InlineData("Yandex Search Section", "q=plumber%20london&start=0&num=%linksnum%")]
        [InlineData("My Engine", null)]
        public void StartBuildsEachEnginesSearchUrl(string engine, string query)
        {
            using (var web = Pages())
            {
                var form = App.Start();
                Settings(form);
                AddKeywords(form, "plumber london");
                // Only the caption changes, so the form chooses its URL rules from the engine's
                // name.
                Engines(form).Items[0].Text = engine;
                // The expected addresses hold no NUL characters, so the two trailing ones are gone
                // before the search page is crawled.
                Engines(form).Items[0].SubItems[2].Text = web.BaseUrl + "search?q=%search%&start=%page%&num=%linksnum%\0\0";
                Run(form);
                // A null query marks a name that matches no known engine, and the run then reports
                // an empty URL list.
                if (query == null)
                    Assert.Contains("URL List is empty.", App.Messages);
                else
                {
                    // Of the addresses in the keys of dictionary il, exactly one must lie on the
                    // server's search path. The expected value goes through Uri.AbsoluteUri, so
                    // Baidu's literal space compares as %20, like Yandex's.
                    var crawled = App.Get<ConcurrentDictionary<string, object>>(form, "il").Keys.Where(u => u.StartsWith(web.BaseUrl + "search?"));
                    Assert.Equal(new[] { new Uri(web.BaseUrl + "search?" + query).AbsoluteUri }, crawled);
                    // Only b.html contains "plumber london", so a single number is expected.
                    Assert.Equal(new[] { "02079460022" }, Column(form, 0));
                }
                App.Close(form);
            }
        }

        /// <summary>A google.com result address is recorded as the site it points to; other addresses as they are.</summary>
        [Theory]
        [InlineData("http://www.google.com/url?q=http://Plumbers.example/contact&sa=U", "http://plumbers.example/contact")]
        [InlineData("http://www.google.com/url?sa=t&q=not.a.url&url=https://www.example.org/a?b&ved=1", "https://www.example.org/a?b")]
        [InlineData("http://www.google.com/search?q=plumber", "http://www.google.com/search?q=plumber")]
        [InlineData("http://sites.example/url?q=http://other.example/&sa=U", "http://sites.example/url?q=http://other.example/&sa=U")]
        public void GetDataRecordsTheSiteAGoogleAddressPointsTo(string url, string recorded)
        {
            var form = App.Start();
            App.Set(form, "lstSkipPattern", new List<string>());   // as DoWork leaves it with no skip words
            // GetData is called directly with page text and an address. The address it records is
            // read from column 2.
            App.Call(form, "GetData", "<title>T</title>Call 020 7946 0044", url);
            Assert.Equal(new[] { recorded }, Column(form, 2));
            App.Close(form);
        }
    }
}
