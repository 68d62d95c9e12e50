/*
 * Sets the Settings dialog as a user would and checks the effect on real runs and on the data
 * files. SettingsRun opens forms with a zero delay and sets controls from "name=value" strings. It
 * acts inside the modal dialog through InDialog, runs crawls over a file or a local site and reads
 * the collected numbers. Restoring snapshots the data files in the working folder and puts them
 * back after the action. TinyProxy records the request lines it receives. The tests combine these
 * steps: change settings, then apply, save or cancel, then run and compare numbers, control text
 * or file contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using W = BelmeRix.WebPhoneExtracter;

namespace WebPhoneExtracter.Tests
{
    /// <summary>Settings set as a user sets them, files and crawl runs, and the data files they change.</summary>
    static class SettingsRun
    {
        public static BelmeRix.Settings Of(W form) { return App.Get<BelmeRix.Settings>(form, "settings"); }

        /// <summary>"name=value;...": a combo by item ("#n": by index), a check box by True/False, a text box by text.</summary>
        public static void Set(BelmeRix.Settings s, string changes)
        {
            // Empty pairs are dropped, so a trailing ';' is harmless. Each pair splits at its
            // first '=', so a value may hold '=' but not ';'. A name that repeats is applied again
            // in order, which the country test uses to switch away and back.
            foreach (var pair in changes.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string value = pair.Substring(pair.IndexOf('=') + 1);
                var control = App.Get<Control>(s, pair.Substring(0, pair.IndexOf('=')));
                var box = control as ComboBox;
                // For a combo, "#2" selects index 2. Otherwise the item is chosen as an int when
                // the first item is an int (cmbBoxPhoneMinLen=7 selects 7), and as the string when
                // it is not.
                if (box != null && value.StartsWith("#")) box.SelectedIndex = int.Parse(value.Substring(1));
                else if (box != null) box.SelectedItem = box.Items[0] is int ? (object)int.Parse(value) : value;
                else if (control is CheckBox) ((CheckBox)control).Checked = bool.Parse(value);
                else control.Text = value;
            }
        }

        /// <summary>Opens Settings from its menu item and acts in it from its own loop (a message box shown in
        /// the answering timer's tick is not answered); returns when it is closed.</summary>
        public static void InDialog(W form, Action<BelmeRix.Settings> act)
        {
            var s = Of(form);
            // Tag marks that the action has been posted. Clearing it first lets each call act once
            // on the same Settings form, which the form keeps between calls.
            s.Tag = null;
            Exception failed = null;
            App.OnDialog = f =>
            {
                // Only this Settings instance, while it is visible, is handled, and only the first
                // time it is seen during this call.
                if (f != s || !f.Visible || f.Tag != null) return false;
                f.Tag = "open";
                // The action is posted with BeginInvoke, so it runs from the dialog's own loop
                // after the handler returns. A failure is kept and the dialog closed so the click
                // can return; the failure is rethrown after the click.
                f.BeginInvoke((MethodInvoker)(() => { try { act(s); } catch (Exception e) { failed = e; s.Close(); } }));
                return true;
            };
            App.Click(form, "B7AAA");
            // The handler is cleared after the click, so it cannot answer later dialogs.
            App.OnDialog = null;
            if (failed != null) throw failed;
            // The action must have closed the dialog, by a button or by failing.
            Assert.False(s.Visible);
        }

        public static W Open(bool registered = false, string changes = "")
        {
            var form = App.Start(registered);
            // The delay is set to 0 first, so changes passed in can still override it.
            Set(Of(form), "textBoxDelay=0;" + changes);
            App.Get<ComboBox>(form, "gc").SelectedItem = "4";
            return form;
        }

        /// <summary>Start on the tab (No to the code-filter question when it comes); waits for the end.</summary>
        public static void Run(W form, int tab, Func<bool> during = null)
        {
            App.Get<TabControl>(form, "fy").SelectedIndex = tab;
            // No is queued only if all three code boxes are blank after Trim; when any code is
            // set, nothing is queued.
            if (new[] { "richCountryCode", "richMobileCode", "richLandLineCode" }.All(n => App.Get<RichTextBox>(Of(form), n).Text.Trim() == ""))
                App.Replies.Enqueue(DialogResult.No);
            App.Click(form, "mt");
            // during can end the wait early by returning true. Otherwise the wait ends on idle, or
            // fails with the message after 60000.
            Assert.True(App.Pump(() => (during != null && during()) || App.Idle(form), 60000), "the run did not end");
            // A short pump lets final updates land before rows are read.
            App.Pump(300);
        }

        /// <summary>A files run (tab 2) over one file holding the text; the numbers collected.</summary>
        public static List<string> FilesRun(W form, string text)
        {
            // A unique .html file in the temp folder. It is deleted after the run, before the
            // numbers are read from the rows.
            string file = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllText(file, text);
            App.Get<ListView>(form, "fi").Items.Add(file);
            Run(form, 2);
            File.Delete(file);
            return Numbers(form);
        }

        public static void AddWebsite(W form, string url) { App.Get<TextBox>(form, "fl").Text = url; App.Click(form, "AddWebsites_Click"); }

        /// <summary>
        /// Column 0 of each row, in row order and not sorted.
        /// </summary>
        public static List<string> Numbers(W form) { return App.Rows(form).Select(r => r[0]).ToList(); }

        /// <summary>Serves pages "name|title|text|links" (BASE/ and OTHER/: this server by 127.0.0.1 and by localhost).</summary>
        public static Stubs.Web.LocalWebServer Site(params string[] pages)
        {
            string folder = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var server = new Stubs.Web.LocalWebServer(folder);
            foreach (var p in pages.Select(p => p.Replace("BASE/", server.BaseUrl).Replace("OTHER/", server.BaseUrl.Replace("127.0.0.1", "localhost")).Split('|')))
                File.WriteAllText(Path.Combine(folder, p[0]), "<html><head><title>" + p[1] + "</title></head><body><p>" + p[2] + "</p>"
                    + string.Concat(p[3].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(l => "<a href=\"" + l + "\">link</a> ")) + "</body></html>");
            // The server is created before the files are written because its BaseUrl is needed to
            // expand BASE/ and OTHER/.
            return server;
        }

        /// <summary>Puts back the data files of the test output folder that the action changes.</summary>
        public static void Restoring(Action act)
        {
            // Each listed file is read as bytes from the working folder before the action, and a
            // file that does not exist is recorded as null.
            var kept = new[] { "code.ini", "cntry.ini", "URLFilters.dat", "PhoneFilters.dat", "omit.dat", "have.dat", "pgh.dat" }
                .ToDictionary(n => n, n => File.Exists(n) ? File.ReadAllBytes(n) : null);
            // In finally, files that existed are written back and the others deleted, so a file
            // the action created is removed even when the action throws.
            try { act(); }
            finally { foreach (var k in kept) if (k.Value != null) File.WriteAllBytes(k.Key, k.Value); else File.Delete(k.Key); }
        }
    }

    /// <summary>An HTTP proxy on loopback that notes each request line and answers every request with one page.</summary>
    sealed class TinyProxy : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, which Port reads back after Start.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly List<string> Requests = new List<string>();
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
        public void Dispose() { listener.Stop(); }

        public TinyProxy(string page)
        {
            // The listener must be started before the thread accepts and before Port is read.
            listener.Start();
            // The thread is a background thread, so it does not keep the test process alive.
            new Thread(() =>
            {
                // Dispose stops the listener, which makes the blocked AcceptTcpClient throw; the
                // empty catch turns that into the end of the thread.
                try
                {
                    // Connections are served one at a time: each is read, answered and closed
                    // before the next accept.
                    while (true)
                        using (var client = listener.AcceptTcpClient())
                        {
                            // A silent client makes a read throw after 5000, which leaves the loop
                            // through the catch.
                            client.ReceiveTimeout = 5000;
                            var reader = new StreamReader(client.GetStream());
                            // Only the request line is kept, added under a lock. The header lines
                            // are read up to the blank line and discarded.
                            lock (Requests) Requests.Add(reader.ReadLine());
                            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                            // Content-Length is page.Length, a character count, so it matches the
                            // UTF-8 body only for ASCII pages like the ones the tests pass.
                            var answer = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html\r\nConnection: close\r\nContent-Length: " + page.Length + "\r\n\r\n" + page);
                            client.GetStream().Write(answer, 0, answer.Length);
                        }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }
    }

    public class SettingsTests
    {
        /// <summary>
        /// The named controls' texts are joined with '|' into one comparable string, for example
        /// "Germany|015\t016\t017".
        /// </summary>
        static string Boxes(BelmeRix.Settings s, params string[] names) { return string.Join("|", names.Select(n => App.Get<Control>(s, n).Text)); }

        [Fact]
        public void CancelDropsTheChangeApplyKeepsItForTheNextRun()
        {
            var form = SettingsRun.Open();
            // Cancel drops minimum length 7 and the country, so the 7-digit 123-4567 is not
            // collected and the mobile codes stay empty.
            SettingsRun.InDialog(form, s => { SettingsRun.Set(s, "cmbBoxPhoneMinLen=7;comboBoxCountry=United Kingdom"); App.Click(s, "BtnCancelSettings"); });
            Assert.Empty(SettingsRun.FilesRun(form, "Call 123-4567 now"));
            Assert.Equal("", App.Get<RichTextBox>(SettingsRun.Of(form), "richMobileCode").Text);
            // Apply keeps the same minimum length, so the next run collects 123-4567 as written.
            SettingsRun.InDialog(form, s => { SettingsRun.Set(s, "cmbBoxPhoneMinLen=7"); App.Click(s, "BtnApplySettings"); });
            Assert.Equal(new[] { "123-4567" }, SettingsRun.FilesRun(form, "Call 123-4567 now"));
            App.Close(form);
        }

        [Fact]
        public void SaveAllPermanentlyAndTheNextStartLoadsThem()
        {
            SettingsRun.Restoring(() =>
            {
                var form = App.Start();
                SettingsRun.InDialog(form, s =>
                {
                    // cmbSubstitute=#2 picks index 2, read back as SubstituteId 2. The maximum
                    // length is not set here and loads back as 12.
                    SettingsRun.Set(s, "cmbBoxPhoneMinLen=9;cmBoxSpaces=2;textBoxDelay=250;chkRemoveCSS=False;cmbSubstitute=#2;chkboxDotDateYearLast=True;checkBoxLoadLastSearchAndData=True;"
                        + "textBoxAutoSaveNumRecords=40;comboBoxCountry=Germany;richSkipURLParsing=login\nlogout;TxtBoxRegex=^0;richOmitEamilsContainging=999;richTextBoxParsePageonlyHaving=contact");
                    App.Click(s, "BtnSaveCode");
                    // Cancel after saving must not undo the save: a new form started below reads
                    // the values back.
                    App.Click(s, "BtnCancelSettings");
                });
                App.Close(form);
                // The skip words are stored one per line in URLFilters.dat, a file Restoring puts
                // back.
                Assert.Equal(new[] { "login", "logout" }, File.ReadAllLines("URLFilters.dat"));
                // form is reassigned to the new instance, so the final Close closes that one.
                var t = SettingsRun.Of(form = App.Start());
                Assert.Equal(new long[] { 9, 12, 2, 250, 40, 2 }, new long[] { t.PhoneMinLen, t.PhoneMaxLen, t.Spaces, t.Delay, t.iAutoSaveNumRecords, t.SubstituteId });
                // JavaScript removal was not touched and stays on. The dot date with the year last
                // adds the pattern \d{2}\.\d{2}\.\d{4}.
                Assert.True(t.bLoadLastSearchAndData && !t.bRemoveCSS && t.bRemoveJavascript && t._dateRegEx.Contains(@"\d{2}\.\d{2}\.\d{4}"));
                Assert.Equal("Germany|015\t016\t017", Boxes(t, "comboBoxCountry", "richMobileCode"));
                // Rich text boxes come back with a newline after every line. Carriage returns are
                // removed, so the comparison does not depend on line endings.
                Assert.Equal("login\nlogout\n|^0\n|999\n|contact\n", Boxes(t, "richSkipURLParsing", "TxtBoxRegex", "richOmitEamilsContainging", "richTextBoxParsePageonlyHaving").Replace("\r", ""));
                App.Close(form);
            });
        }

        [Fact]
        public void ChoosingACountryLoadsItsCodesAndSaveWritesThem()
        {
            SettingsRun.Restoring(() =>
            {
                var form = App.Start();
                SettingsRun.InDialog(form, s =>
                {
                    SettingsRun.Set(s, "comboBoxCountry=Germany");
                    // Picking Germany fills the three code boxes, with codes separated by tabs.
                    Assert.Equal("+49\t0049|015\t016\t017|030\t040\t069\t089", Boxes(s, "richCountryCode", "richMobileCode", "richLandLineCode"));
                    SettingsRun.Set(s, "richMobileCode=0151\n0160;richLandLineCode=030;richCountryCode=+49");
                    App.Click(s, "SaveCode");
                    // Switching to India and back must reload the edited Germany codes just saved,
                    // not the earlier ones.
                    SettingsRun.Set(s, "comboBoxCountry=India;comboBoxCountry=Germany");
                    Assert.Equal("+49|0151\t0160|030", Boxes(s, "richCountryCode", "richMobileCode", "richLandLineCode"));
                    App.Click(s, "BtnCancelSettings");
                });
                // code.ini holds the mobile codes after MC=, separated by spaces.
                Assert.Contains("MC=0151 0160", File.ReadAllText("code.ini"));
                App.Close(form);
            });
        }

        [Fact]
        public void TopLevelDomainsAddEditCheckClearAndRestrictTheCrawl()
        {
            SettingsRun.Restoring(() =>
            {
                using (var site = SettingsRun.Site("a.html|A|Call 020 7946 0001|OTHER/b.html BASE/c.html", "b.html|B|Call 020 7946 0002|", "c.html|C|Call 020 7946 0003|"))
                {
                    var form = SettingsRun.Open();
                    var s = SettingsRun.Of(form);
                    var list = App.Get<ListView>(s, "listBoxCoutnryDoamins");
                    // row is the index the new Loopland entry takes at the end of the list.
                    int row = list.Items.Count;
                    SettingsRun.InDialog(form, d =>
                    {
                        App.Get<TabControl>(d, "tabSettings").SelectedIndex = 4;
                        // The first save, with both fields empty, must give the one message. The
                        // second saves Loopland with .lo.
                        App.Click(d, "btnSaveTopDomain_Click");
                        SettingsRun.Set(d, "txtCountryName=Loopland;txtTopLevelDomain=.lo");
                        App.Click(d, "btnSaveTopDomain_Click");
                        list.Items[row].Selected = true;
                        // The double-click loads the selected entry into the fields, and saving
                        // again edits it in place, so the list grows by one entry only.
                        App.Click(d, "listBoxCoutnryDoamins_DoubleClick");
                        Assert.Equal("Loopland|.lo", Boxes(d, "txtCountryName", "txtTopLevelDomain"));
                        SettingsRun.Set(d, "txtTopLevelDomain=localhost");
                        App.Click(d, "btnSaveTopDomain_Click");
                        list.Items.Cast<ListViewItem>().Single(i => i.Text == "Germany").Checked = true;
                        list.Items[row].Checked = true;
                        // Each checked country is listed as "name [domain]" on its own line.
                        Assert.Equal("Germany [.de]|Loopland [localhost]", Boxes(d, "txtClearCountries").Replace(Environment.NewLine, "|"));
                        App.Click(d, "BtnApplySettings");
                    });
                    Assert.Equal(new[] { "Empty fields cannot be saved in top level domains." }, App.Messages);
                    Assert.Equal(row + 1, list.Items.Count);
                    Assert.Matches(@"\[Loopland\]\s+CD=localhost\s", File.ReadAllText("cntry.ini"));
                    // Checked domains are joined with '!' in list order, and Germany comes before
                    // the appended row.
                    Assert.Equal(".de!localhost", s._strTopLevelDomains);
                    SettingsRun.AddWebsite(form, site.BaseUrl + "a.html");
                    SettingsRun.Run(form, 1);
                    Assert.Equal(new[] { "02079460001", "02079460002" }, SettingsRun.Numbers(form));
                    SettingsRun.InDialog(form, d => { App.Click(d, "btnClearSelectedCountries_Click"); App.Click(d, "BtnApplySettings"); });
                    // Clearing must uncheck every country and empty both the text and the domain
                    // string.
                    Assert.True(list.CheckedItems.Count == 0 && Boxes(s, "txtClearCountries") == "" && s._strTopLevelDomains == "");
                    SettingsRun.Run(form, 1);
                    // Without the restriction, c.html's number appears as well.
                    Assert.Contains("02079460003", SettingsRun.Numbers(form));
                    App.Close(form);
                }
            });
        }

        [Fact]
        public void CustomProxyFieldsMessagesAndTheCrawlGoesThroughIt()
        {
            using (var proxy = new TinyProxy("<html><head><title>Via</title></head><body>Desk 020 7946 0777</body></html>"))
            {
                var form = SettingsRun.Open();
                // The four proxy boxes stay read-only until index 1 of comboBoxProxyServer is
                // chosen.
                var boxes = new[] { "Address", "PortNumber", "Username", "Password" }.Select(n => App.Get<TextBox>(SettingsRun.Of(form), "textBoxProxy" + n)).ToList();
                Assert.True(boxes.All(b => b.ReadOnly));
                SettingsRun.InDialog(form, d =>
                {
                    SettingsRun.Set(d, "comboBoxProxyServer=#1");
                    Assert.True(boxes.All(b => !b.ReadOnly));
                    // Each Apply with a missing field shows one message, first for the address,
                    // then for the port. The third Apply, with both filled, shows none.
                    App.Click(d, "BtnApplySettings");
                    SettingsRun.Set(d, "textBoxProxyAddress=127.0.0.1");
                    App.Click(d, "BtnApplySettings");
                    SettingsRun.Set(d, "textBoxProxyPortNumber=" + proxy.Port);
                    App.Click(d, "BtnApplySettings");
                });
                Assert.Equal(new[] { "Please enter proxy server address", "Please enter proxy server port number" }, App.Messages);
                SettingsRun.AddWebsite(form, "http://proxied.example/page.html");   // Mono never proxies a loopback address
                SettingsRun.Run(form, 1);
                // The request line carries the absolute URL. The proxy answers it with its single
                // page, whose number is the only one collected.
                Assert.Contains("GET http://proxied.example/page.html HTTP/1.1", proxy.Requests);
                Assert.Equal(new[] { "02079460777" }, SettingsRun.Numbers(form));
                App.Close(form);
            }
        }

        [Fact]
        public void StartWithoutCodesOffersTheCodesTab()
        {
            var form = SettingsRun.Open();
            var s = SettingsRun.Of(form);
            int tab = -1;
            // Tag is null on a freshly started form, so the first showing is handled. The handler
            // records the selected tab and cancels.
            App.OnDialog = f =>
            {
                if (f != s || f.Tag != null) return false;
                f.Tag = "open";
                tab = App.Get<TabControl>(s, "tabSettings").SelectedIndex;
                App.Click(s, "BtnCancelSettings");
                return true;
            };
            App.Get<TabControl>(form, "fy").SelectedIndex = 2;
            // No reply is queued: exactly one message is expected, and Settings must then be shown
            // on tab 1.
            App.Click(form, "mt");
            Assert.True(App.Pump(() => App.Idle(form)));
            Assert.StartsWith("You have not added(selected) phone filters", App.Messages.Single());
            Assert.Equal(1, tab);
            App.Close(form);
        }

        /// <summary>A files run after the changes are applied in Settings: the numbers collected, in order.</summary>
        static void Collects(string changes, string text, string expected)
        {
            var form = SettingsRun.Open();
            SettingsRun.InDialog(form, s => { SettingsRun.Set(s, changes); App.Click(s, "BtnApplySettings"); });
            // The numbers are joined with spaces in collection order, so "" means none was
            // collected.
            Assert.Equal(expected, string.Join(" ", SettingsRun.FilesRun(form, text)));
            App.Close(form);
        }

        [Theory]
        [InlineData("", "")]
        [InlineData("cmbBoxPhoneMinLen=7", "123-4567")]
        [InlineData("cmbBoxPhoneMaxLen=16", "0123456789012345")]
        public void DigitCounts(string changes, string expected)
        {
            // With the defaults neither number is kept. A minimum of 7 admits 123-4567, kept with
            // its dash, and a maximum of 16 admits the 16-digit one.
            Collects(changes, "call 123-4567 or 0123456789012345", expected);
        }

        [Theory]
        [InlineData("", "123-456-7890")]
        [InlineData("cmboxDashes=4;cmBoxSpaces=4;cmBoxDots=4;cmBoxComma=2", "11-34-56-78-90 2234567890 3334567890 44345678 123-456-7890")]
        [InlineData("cmboxDashes=1", "")]
        public void SeparatorCounts(string changes, string expected)
        {
            // The defaults keep only 123-456-7890. Allowing 4 dashes, spaces and dots and 2 commas
            // adds the rest, with spaces, dots and commas removed but dashes kept. Allowing one
            // dash keeps none.
            Collects(changes, "a 11-34-56-78-90 b 22 34 56 78 90 c 33.34.56.78.90 d 44,345,678 e 123-456-7890", expected);
        }

        [Theory]
        [InlineData("", "0123456789 0987654321 0111111111 0222222222")]
        [InlineData("cmbBoxPhoneMaxLen=20", "01234567890987654321 01111111110222222222")]
        public void LongRunsAreSplit(string changes, string expected)
        {
            // Under the default maximum, two 10-digit numbers next to each other are split. With a
            // maximum of 20, each pair becomes one 20-digit number.
            Collects(changes, "two 0123456789 0987654321; pair 0111111111, 0222222222", expected);
        }

        [Theory]
        [InlineData("", "06102015 20151006 99-99-2014")]
        [InlineData("chkboxDashDateYearFirst=False;chkboxDashDateYearLast=False", "2014-09-05 05-09-2014 06102015 20151006 99-99-2014")]
        [InlineData("chkboxDotDateYearFirst=True;chkboxDotDateYearLast=True", "99-99-2014")]
        public void DatePatterns(string changes, string expected)
        {
            // The defaults drop both dash dates, keep the dot dates with their dots removed, and
            // keep 99-99-2014. Turning on both dot-date checks drops the dot dates too.
            Collects(changes, "on 2014-09-05; 05-09-2014; 06.10.2015; 2015.10.06; 99-99-2014", expected);
        }

        [Theory]
        [InlineData("richOmitEamilsContainging=999", "0207 946 0958; 0161 999 0000", "02079460958")]
        [InlineData("richTextBoxParsePageonlyHaving=Contact", "Contact 0207 946 0958", "02079460958")]
        [InlineData("richTextBoxParsePageonlyHaving=office", "Contact 0207 946 0958", "")]
        public void OmitAndPageWords(string changes, string text, string expected)
        {
            // A number containing 999 is dropped. A page lacking the page-only word yields
            // nothing.
            Collects(changes, text, expected);
        }

        [Fact]
        public void UserRegexesFromPhoneFiltersKeepOnlyTheNumbersMatchingOne()
        {
            SettingsRun.Restoring(() =>
            {
                // The filters are written before Open, and only numbers matching ^0161 or ^0113
                // are kept, in text order.
                File.WriteAllText("PhoneFilters.dat", "^0161\r\n^0113\r\n");
                var form = SettingsRun.Open();
                Assert.Equal("01614960000 01134960000", string.Join(" ", SettingsRun.FilesRun(form, "0207 946 0958; 0161 496 0000; 0113 496 0000")));
                App.Close(form);
            });
        }

        [Theory]
        [InlineData("comboBoxCountry=United Kingdom", "07911123456 +448001234567 02079460958 +447700900123")]
        [InlineData("comboBoxCountry=United Kingdom;checkBoxExtractLandLine=False", "07911123456")]
        [InlineData("comboBoxCountry=United Kingdom;checkBoxExtractMobile=False", "02079460958")]
        [InlineData("richMobileCode=123;cmbBoxFilterMatchSide=#1;checkBoxExtractLandLine=False", "+447700900123")]
        [InlineData("richLandLineCode=946;cmbBoxFilterMatchSide=#2;checkBoxExtractMobile=False", "02079460958")]
        public void CodesAndMatchSide(string changes, string expected)
        {
            // With side index 1, code 123 keeps +447700900123, which ends in 123, but drops
            // 07911123456, which holds 123 inside. With index 2, code 946 keeps 02079460958, which
            // holds 946 inside.
            Collects(changes, "Mobile 07911 123456; free 0800 123 4567; intl +44 800 123 4567; office 0207 946 0958; intl2 +44 7700 900123", expected);
        }

        [Theory]
        [InlineData("", "")]
        [InlineData("chkRemoveHTML=False", "02079460958 01614960000 01134960000")]
        [InlineData("chkRemoveJavascript=False", "01614960000")]
        [InlineData("chkRemoveCSS=False;chkRemoveJavascript=False", "01614960000 01134960000")]
        [InlineData("cmbSubstitute=#1", "01174960001")]
        public void HtmlStripping(string changes, string expected)
        {
            // With the defaults every number sits in an attribute, script, style or split tags,
            // and none is kept. Turning off script removal yields the script's number. Substitute
            // index 1 joins the two <b> parts into 01174960001.
            Collects(changes, "<img data-id=\"0207 946 0958\"> <script>var x = '0161 496 0000';</script><style>/* 0113 496 0000 */</style><b>0117</b><b>496 0001</b>", expected);
        }

        [Theory]
        [InlineData("", "02079460001 02079460002 02079460003")]
        [InlineData("richSkipURLParsing=skipme", "02079460001 02079460003")]
        public void SkipUrlWords(string changes, string expected)
        {
            // Only b-skipme.html's address holds "skipme", so that word drops its number. The
            // numbers are sorted before comparing.
            using (var site = SettingsRun.Site("a.html|A|Call 020 7946 0001|BASE/b-skipme.html BASE/c.html", "b-skipme.html|B|Call 020 7946 0002|", "c.html|C|Call 020 7946 0003|"))
            {
                // Here the changes are set through Open, without showing the dialog.
                var form = SettingsRun.Open(false, changes);
                SettingsRun.AddWebsite(form, site.BaseUrl + "a.html");
                SettingsRun.Run(form, 1);
                Assert.Equal(expected, string.Join(" ", SettingsRun.Numbers(form).OrderBy(n => n)));
                App.Close(form);
            }
        }
    }
}
