/*
 * Builds the main form of a web phone-number extractor and wires it to the crawler component held
 * in cs. The constructor may relaunch the program elevated, creates or registers cs, and fills the
 * keyword, search-engine, website, directory-site, file and result lists, partly from files in the
 * working directory. Click handlers turn typed or imported text into URLs or keywords and reject
 * duplicates through FindItemWithWholeText; import and save first require cs.CheckGridVals() to
 * equal BDAAA. CreateCrawler turns the thread, depth and mode controls plus the Settings object
 * into an Abot configuration. IsCrawling and TrackElapsedTime share isRunning under
 * crawlStateLock, so clearing that flag ends the timing loop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace BelmeRix {
    public partial class WebPhoneExtracter : Form {
        /// <summary>
        /// Anchored to the whole string and counts digits with anything between them, so "(555)
        /// 123-4567" (ten digits) matches while "123-4567" (seven digits) does not.
        /// </summary>
        private string phoneDigitsPattern = @"^\D*(?:\d\D*){10,}$";
        /// <summary>
        /// A candidate starts with a digit or plus sign and continues over digits, parentheses,
        /// spaces, commas, hyphens and periods, because ",-." is a range covering those three
        /// characters; "+1 (555) 123-4567" matches as one run.
        /// </summary>
        private string phoneCharactersPattern = @"[0-9+][0-9() ,-.]*";
        /// <summary>
        /// The number 500 in this text is separate from trialPhoneLimit, so changing the limit does
        /// not change the message.
        /// </summary>
        private string trialLimitMessage = "Web Phone Extractor can extract 500 Phone Numbers per search. Please get registered to activate all the the features.";
        private int trialPhoneLimit = 500;
        private Settings settings = new Settings();
        private PhoneFilters phoneFilters = new PhoneFilters();
        private ConcurrentDictionary<string, object> pageCache = new ConcurrentDictionary<string, object>();
        private ConcurrentDictionary<string, object> phoneCache = new ConcurrentDictionary<string, object>();
        private int minPhoneLength = 8;
        private int maxPhoneLength = 12;
        private List<string> linkList = new List<string>();
        private SaveOptions saveOptions = new SaveOptions();
        private List<string> savedPhones = new List<string>();
        private List<string> savedTitles = new List<string>();
        private List<string> savedUrls = new List<string>();
        private List<string> savedSources = new List<string>();
        private object resultsLock = new object();
        private int lastSelectedRow = -1;
        private readonly List<string> pendingUrls = new List<string>();
        private readonly List<string> completedUrls = new List<string>();
        private readonly object gridLock = new object();
        private readonly object listLock = new object();
        private readonly object fileLock = new object();
        private bool firstRun = true;
        /// <summary>
        /// Filled in the constructor with a newline, a single space and the empty string.
        /// </summary>
        private readonly List<string> blankTokens = new List<string>();
        private readonly object crawlStateLock = new object();

        public WebPhoneExtracter() {
            Process currentProcess;
            // If the user accepts and the elevated copy starts, this process kills itself at once
            // and the rest of the constructor never runs in it; on refusal or failure, startup
            // continues without elevation.
            if (RestartAsAdministrator("Cute Web Phone Number Extractor")) {
                currentProcess = Process.GetCurrentProcess();
                currentProcess.Kill();
            }
            // This must come before any use of cs further down, because only this call creates
            // it.
            LoadCrawlerComponent("LinkProcessorPhone.dll");
            InitializeComponent();
            ResizeRedraw = true;
            // Reading Handle creates the window handle if it does not exist yet; the value is
            // narrowed to int and later passed to cs.Initialize.
            app = this;
            B50AA = (int)Handle;
            int index;
            // Fills both drop-downs with the texts "1" to "100"; CreateCrawler converts the
            // selected text back to a number, gc for MaxConcurrentThreads and gg for
            // MaxCrawlDepth.
            for (index = 1; index < 101; index++) {
                gc.Items.Add(index.ToString());
                gg.Items.Add(index.ToString());
            }
            // The order of adding is newline, space, then the empty string.
            blankTokens.Add("\n");
            blankTokens.Add(" ");
            blankTokens.Add("");
            // Selection is by item text, so the defaults are 30 threads and a depth of 3.
            gc.SelectedIndex = gc.Items.IndexOf("30");
            gg.SelectedIndex = gg.Items.IndexOf("3");
            cs.GridProptery = ig;
            B70AA = cs.GetImportInfo;
            ii = cs.nxyz232;
            // Point is a struct, so location is a copy: the original Y goes into ij, the copy is
            // moved 10 pixels up, and only the assignment to B20AA.Location applies it, e.g. Y 120
            // is stored and the control moves to 110.
            Point location = B20AA.Location;
            BDAAA = cs.GridPrinting;
            ij = location.Y;
            location.Y = location.Y - 10;
            C70A1 = cs.GetConnVal;
            ih = cs.GetnConnVal;
            B20AA.Location = location;
            SetRadioButtonVisibility(false);
            hd.Enabled = false;
            ColumnHeader header, column, directoryHeader;
            string[] directorySites;
            DataGridViewTextBoxColumn gridColumn, firstColumn, secondColumn;
            ColumnHeader filesHeader;
            ColumnHeader keywordsHeader = new ColumnHeader();
            keywordsHeader.Text = @"Keywords List [ Double click row to edit ] [ To Copy CTRL+C ]";
            keywordsHeader.Width = 50;
            header = keywordsHeader;
            fu.Columns.AddRange(new ColumnHeader[] { header });
            fu.View = View.Details;
            fu.GridLines = true;
            fu.FullRowSelect = true;
            header = new ColumnHeader();
            header.Text = "Search Engine";
            header.Width = 50;
            column = header;
            lvSearchEngines.Columns.AddRange(new ColumnHeader[] { column });
            header = new ColumnHeader();
            header.Text = "Country";
            // The Country column takes the list width minus 20; the Site column below has width 0,
            // which hides it while the URL stays in each item's SubItems[2].
            header.Width = lvSearchEngines.Width - 20;
            column = header;
            lvSearchEngines.Columns.AddRange(new ColumnHeader[] { column });
            header = new ColumnHeader();
            header.Text = "Site";
            header.Width = 0;
            column = header;
            lvSearchEngines.Columns.AddRange(new ColumnHeader[] { column });
            lvSearchEngines.View = View.Details;
            lvSearchEngines.CheckBoxes = true;
            lvSearchEngines.FullRowSelect = true;
            lvSearchEngines.GridLines = true;
            lvSearchEngines.SmallImageList = gm;
            // Runs after the three columns exist, so the Country and URL sub-items it adds have
            // columns to appear in.
            LoadSearchEngines();
            header = new ColumnHeader();
            header.Text = @"Websites List [ Double click row to edit ] [ To Copy CTRL+C ]";
            header.Width = fn.Width - 20;
            column = header;
            fn.Columns.AddRange(new ColumnHeader[] { column });
            fn.View = View.Details;
            fn.GridLines = true;
            fn.FullRowSelect = true;
            header = new ColumnHeader();
            header.Text = @"Well known Phone Number Directory Listing Sites [ Double click row to edit ] [ To Copy CTRL+C ]";
            // Directory-site entries get check boxes, unlike the keyword and website lists.
            header.Width = CA0A1.Width - 25;
            directoryHeader = header;
            CA0A1.Columns.AddRange(new ColumnHeader[] { directoryHeader });
            CA0A1.View = View.Details;
            CA0A1.CheckBoxes = true;
            CA0A1.FullRowSelect = true;
            CA0A1.GridLines = true;
            // url.dat is looked up relative to the working directory; RestartAsAdministrator keeps
            // that directory, so an elevated relaunch reads the same file. Lines starting with //
            // are skipped as comments.
            if (File.Exists("url.dat")) {
                directorySites = File.ReadAllLines("url.dat");
                foreach (string site in directorySites.Where(line => !line.StartsWith(@"//"))) {
                    CA0A1.Items.Add(site);
                }
            }
            // The columns are added in the order phone number, page title, web site, so the web
            // site column is index 2, which the width setting below depends on.
            gridColumn = new DataGridViewTextBoxColumn();
            gridColumn.HeaderText = "Phone Number";
            firstColumn = gridColumn;
            dataGridView1.Columns.Add(firstColumn);
            gridColumn = new DataGridViewTextBoxColumn();
            gridColumn.HeaderText = "Page Title";
            secondColumn = gridColumn;
            dataGridView1.Columns.Add(secondColumn);
            gridColumn = new DataGridViewTextBoxColumn();
            gridColumn.HeaderText = "Web Site (Double Click to Open Page)";
            firstColumn = gridColumn;
            dataGridView1.Columns.Add(firstColumn);
            dataGridView1.RowHeadersWidth = 70;
            // When Initialize returns the same value as GridPrinting, the btnSendToPanel and toolStripSeparator2 controls are
            // hidden, clipboard copy leaves out headers, and the background worker starts once,
            // guarded by IsBusy.
            started = cs.Initialize(B50AA, GetMachineFingerprint());
            id = cs.GetWorkerProc();
            if (started == BDAAA) {
                btnSendToPanel.Visible = false;
                toolStripSeparator2.Visible = false;
                dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
                if (!mainBgWorker.IsBusy) {
                    mainBgWorker.RunWorkerAsync();
                }
            }
            // One third of the grid width minus 43, e.g. a 900-pixel grid gives a 257-pixel web
            // site column.
            dataGridView1.Columns[2].Width = dataGridView1.Width / 3 - 43;
            filesHeader = new ColumnHeader();
            filesHeader.Text = "Files List [ Double click row to edit ] [ To Copy CTRL+C ]";
            filesHeader.Width = fi.Width - 20;
            column = filesHeader;
            fi.Columns.AddRange(new ColumnHeader[] { column });
            fi.View = View.Details;
            fi.GridLines = true;
            fi.FullRowSelect = true;
            settings.LoadUrlFitlers();
            settings.LoadPhoneFitlers();
            ToggleAllowUnsafeHeaderParsing(true);
            HelpRequested += new HelpEventHandler(OnHelpRequested);
            // The brush starts with the row-header fore color, but the next line sets it to
            // SteelBlue, so SteelBlue is what it draws with.
            drawbr = new SolidBrush(dataGridView1.RowHeadersDefaultCellStyle.ForeColor);
            drawbr.Color = Color.SteelBlue;
            C30A1.Visible = false;
            cv.Visible = true;
        }

        /// <summary>
        /// Shows or hides cv and moves 48 pixels of height between gt and el in the opposite
        /// direction, e.g. hiding cv takes a 300-pixel gt to 348. Each branch checks cv's current
        /// visibility first, so repeated calls with the same argument do not keep growing or
        /// shrinking the heights. Invoke runs each change on the control's UI thread and waits for
        /// it, so worker threads can call this.
        /// </summary>
        private void ToggleInfoPanel(bool visible) {
            if (!visible) {
                if (cv.Visible) {
                    cv.Invoke((MethodInvoker)(() => {
                        cv.Visible = false;
                    }));
                    gt.Invoke((MethodInvoker)(() => {
                        gt.Height = gt.Height + 48;
                    }));
                    el.Invoke((MethodInvoker)(() => {
                        el.Height = el.Height + 48;
                    }));
                }
            } else if (!cv.Visible) {
                cv.Invoke((MethodInvoker)(() => {
                    cv.Visible = true;
                }));
                gt.Invoke((MethodInvoker)(() => {
                    gt.Height = gt.Height - 48;
                }));
                el.Invoke((MethodInvoker)(() => {
                    el.Height = el.Height - 48;
                }));
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs e) {
            // The help file name is relative, so it resolves against the working directory.
            Help.ShowHelp(this, "Web Phone Number Extractor.chm");
        }

        private void LoadSearchEngines() {
            string iniFile = "se.ini";
            if (File.Exists(iniFile)) {
                string[] lines = File.ReadAllLines(iniFile);
                // A line is used only if it contains "section" in any case and both brackets, so a
                // header like "[Google Section]" becomes an entry while "[Bing]" is ignored.
                foreach (string line in lines.Where(entry => entry.IndexOf(@"section", StringComparison.OrdinalIgnoreCase) >= 0).Where(entry => entry.Contains("[")).Where(entry => entry.Contains("]"))) {
                    // Brackets become spaces and are trimmed away, e.g. "[Google Section]" gives
                    // "Google Section".
                    string section = line.Replace(']', ' ').Replace('[', ' ').Trim();
                    // One 10000-byte buffer serves both reads of the section; each read decodes
                    // only the bytes it returned.
                    byte[] buffer = new byte[10000];
                    // Checks run in order and the first match wins, so a name containing both
                    // "yandex" and "mail" gets 10. Names with none of the words keep 5, the same
                    // index as Google. The numbers are positions in gm, the list's SmallImageList.
                    int imageIndex = 5;
                    if (section.IndexOf(@"google", StringComparison.OrdinalIgnoreCase) >= 0) {
                        imageIndex = 5;
                    } else if (section.IndexOf(@"yahoo", StringComparison.OrdinalIgnoreCase) >= 0) {
                        imageIndex = 9;
                    } else if (section.IndexOf(@"bing", StringComparison.OrdinalIgnoreCase) >= 0) {
                        imageIndex = 3;
                    } else if (section.IndexOf(@"yandex", StringComparison.OrdinalIgnoreCase) >= 0) {
                        imageIndex = 10;
                    } else if (section.IndexOf(@"ask", StringComparison.OrdinalIgnoreCase) >= 0) {
                        imageIndex = 0;
                    } else if (section.IndexOf(@"baidu", StringComparison.OrdinalIgnoreCase) >= 0) {
                        imageIndex = 2;
                    } else if (section.IndexOf(@"mail", StringComparison.OrdinalIgnoreCase) >= 0) {
                        imageIndex = 6;
                    } else if (section.IndexOf(@"rambler", StringComparison.OrdinalIgnoreCase) >= 0) {
                        imageIndex = 7;
                    }
                    ListViewItem item = lvSearchEngines.Items.Add(section, imageIndex);
                    // GetPrivateProfileString returns the length it copied, and that length bounds
                    // the decoded bytes; a missing key yields the empty default.
                    item.SubItems.Add(Encoding.Default.GetString(buffer, 0, GetPrivateProfileString(section, "Country", "", buffer, 10000, AppDomain.CurrentDomain.BaseDirectory + "se.ini")));
                    item.SubItems.Add(Encoding.Default.GetString(buffer, 0, GetPrivateProfileString(section, "URL", "", buffer, 10000, AppDomain.CurrentDomain.BaseDirectory + "se.ini")));
                    // Only an entry whose country text contains "International" and whose name
                    // contains "Google" starts checked; all others start unchecked.
                    if (item.SubItems[1].Text.IndexOf(@"International", StringComparison.OrdinalIgnoreCase) >= 0 && item.SubItems[0].Text.IndexOf(@"Google", StringComparison.OrdinalIgnoreCase) >= 0) {
                        item.Checked = true;
                    }
                }
            }
        }

        private bool IsRunningAsAdministrator() {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            // A null identity counts as not an administrator.
            return identity != null && new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Returns true only when an elevated copy was started. It returns false when the process
        /// is already elevated, when the user answers No, or when Process.Start throws, which
        /// includes the user declining the elevation prompt.
        /// </summary>
        private bool RestartAsAdministrator(string productName) {
            if (IsRunningAsAdministrator()) {
                return false;
            }
            if (MessageBox.Show("UAC is enabled and you will not be able to save changes in configurations and settings permanently with normal access rights. " + Environment.NewLine + Environment.NewLine + "Would you like to run the software with admininstrator rights?", "Runas Administrator [" + productName + "]", MessageBoxButtons.YesNo) == DialogResult.No) {
                return false;
            }
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // The "runas" verb is a shell verb, so UseShellExecute must be true for it to take
            // effect.
            startInfo.UseShellExecute = true;
            startInfo.WorkingDirectory = Environment.CurrentDirectory;
            startInfo.FileName = Application.ExecutablePath;
            startInfo.Verb = "runas";
            try {
                Process.Start(startInfo);
                return true;
            } catch {
                return false;
            }
        }
        /// <summary>
        /// First tries to create the crawler directly. If that throws, it registers the DLL from
        /// the executable's directory with regsvr32 in silent mode, waits for it, then tries again
        /// through the CLSID. If the second try also fails, it shows the command to run by hand and
        /// kills the process, so the constructor never continues without cs. Because it runs after
        /// the elevation check, an elevated process can do the registration here.
        /// </summary>
        private void LoadCrawlerComponent(string dllName) {
            string command;
            try {
                cs = new LinkProcessorPhoneLib.Crawler();
                ig = cs.GridPropertyA;
            } catch (Exception) {
                // The path is quoted so a base directory containing spaces reaches regsvr32 as one
                // argument.
                string arguments = "\"" + AppDomain.CurrentDomain.BaseDirectory + dllName + "\" /s";
                command = "regsvr32 " + arguments;
                Process registration = Process.Start(new ProcessStartInfo("regsvr32", arguments));
                if (registration != null) {
                    registration.WaitForExit();
                }
                try {
                    cs = (LinkProcessorPhoneLib.Crawler)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("A33386EE-323E-4F29-BE79-B6240386CD4B")));
                } catch (Exception) {
                    MessageBox.Show(dllName + " is not registered. Please register the dll." + Environment.NewLine + "To Register the dll; open command prompt with administrator rights and execute the command:" + Environment.NewLine + command);
                    Process currentProcess = Process.GetCurrentProcess();
                    currentProcess.Kill();
                }
            }
        }
        private List<string> GetNewLinks(string content) {
            Regex linkPattern;
            linkPattern = new Regex(@"(?<=<a\s*?href=(?:'|""))[^'""]*?(?=(?:'|""))");
            List<string> newLinks = new List<string>();
            foreach (object match in linkPattern.Matches(content).Cast<object>().Where(link => Uri.IsWellFormedUriString(link.ToString(), UriKind.Absolute))) {
                newLinks.Add(match.ToString());
            }
            return newLinks;
        }
        private void AddWebsites_Click(object sender, EventArgs e) {
            string text = fl.Text.Trim();
            if (text.Length <= 0) {
                return;
            }
            // Tabs and line breaks become spaces so the split below sees every word on one line.
            string singleLine = Regex.Replace(text, @"\t|\n|\r", " ");
            string[] words = singleLine.Split(new[] { ' ' });
            string url;
            ListViewItem existing;
            foreach (string word in words.Where(entry => !entry.EndsWith(".."))) {
                url = !word.Contains("https://") && !word.Contains("http://") ? "http://" + word : word;
                if (!Regex.Match(url.Trim(), @"(http|ftp|https):\/\/[\w\-_]+(\.[\w\-_]+)+([\w\-\.,@?^=%&amp;:/~\+#]*[\w\-\@?^=%&amp;/~\+#])?").Success) {
                    MessageBox.Show("URL is not valid: " + word.Trim());
                } else {
                    existing = FindItemWithWholeText(fn, url.Trim());
                    // A match from FindItemWithWholeText counts as a duplicate only while it is
                    // still in fn's items.
                    if (existing == null || !fn.Items.Contains(existing)) {
                        fn.Items.Add(new ListViewItem(url.Trim()));
                    } else {
                        MessageBox.Show("Item already exists in list:" + word);
                    }
                }
            }
            // The input box is cleared even when some words were rejected.
            fl.Text = "";
        }

        private void ImportWebsites_Click(object sender, EventArgs e) {
            // Nothing happens unless cs.CheckGridVals() returns the same value as BDAAA; on
            // success, the send-to-panel controls are hidden and headers are left out of copies,
            // as in the constructor.
            if (cs.CheckGridVals() != BDAAA) {
                return;
            }
            if (btnSendToPanel.Visible) {
                btnSendToPanel.Visible = false;
                toolStripSeparator2.Visible = false;
                dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Open as text file|*.txt";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            dialog.CheckPathExists = true;
            dialog.CheckFileExists = true;
            if (dialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            string[] lines;
            string[] words;
            ListViewItem existing;
            string trimmed, url;
            lines = File.ReadAllLines(dialog.FileName);
            // Unlike the add button, import skips invalid URLs and duplicates without a message.
            foreach (string line in lines.Where(entry => entry.Trim() != string.Empty)) {
                trimmed = line.Trim();
                if (trimmed.Length <= 0) {
                    continue;
                }
                url = Regex.Replace(trimmed, @"\t|\n|\r", " ");
                words = url.Split(new[] { ' ' });
                foreach (string word in words.Where(entry => !entry.EndsWith(@".."))) {
                    url = !word.Contains("https://") && !word.Contains("http://") ? "http://" + word : word;
                    if (!Regex.Match(url.Trim(), @"(http|ftp|https):\/\/[\w\-_]+(\.[\w\-_]+)+([\w\-\.,@?^=%&amp;:/~\+#]*[\w\-\@?^=%&amp;/~\+#])?").Success) {
                        continue;
                    }
                    existing = FindItemWithWholeText(fn, url.Trim());
                    if (existing == null) {
                        fn.Items.Add(new ListViewItem(url.Trim()));
                    } else if (!fn.Items.Contains(existing)) {
                        fn.Items.Add(new ListViewItem(url.Trim()));
                    }
                }
            }
        }
        /// <summary>
        /// The empty check comes before the cs gate, so an empty list is refused with a message
        /// whatever CheckGridVals returns.
        /// </summary>
        private void SaveWebsites_Click(object sender, EventArgs e) {
            if (fn.Items.Count <= 0) {
                MessageBox.Show("Empty List can not be saved.");
                return;
            }
            if (cs.CheckGridVals() != BDAAA) {
                return;
            }
            if (btnSendToPanel.Visible) {
                btnSendToPanel.Visible = false;
                toolStripSeparator2.Visible = false;
                dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            }
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Save as text file|*.txt";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            // Each item's text is written on its own line, which is the format ImportWebsites
            // reads back.
            List<string> urls = fn.Items.Cast<ListViewItem>().Select(item => item.Text).ToList();
            File.WriteAllLines(dialog.FileName, urls);
        }
        private void RemoveSelectedWebsites_Click(object sender, EventArgs e) {
            // Walks backwards because each removal shrinks SelectedItems; a forward loop would
            // skip items as the indexes shift.
            for (int index = fn.SelectedItems.Count - 1; index >= 0; index--) {
                ListViewItem item = fn.SelectedItems[index];
                fn.Items.Remove(item);
            }
        }
        private void ClearWebsites_Click(object sender, EventArgs e) {
            if (MessageBox.Show(@"Are you sure to clear the websites/pages list?", "Web Phone Extactor ", MessageBoxButtons.YesNo) != DialogResult.Yes) {
                return;
            }
            // Removes every item from the end, one at a time, only after the user answers Yes.
            for (int index = fn.Items.Count - 1; index >= 0; index--) {
                ListViewItem item = fn.Items[index];
                fn.Items.Remove(item);
            }
        }
        private void AddKeywords_Click(object sender, EventArgs e) {
            string text = B10AA.Text.Trim();
            if (text.Length <= 0) {
                return;
            }
            // Carriage returns are removed and the text is split on newlines, so each line becomes
            // one keyword.
            string[] keywords = text.Replace("\r", "").Split(new[] { '\n' });
            ListViewItem existing;
            foreach (string keyword in keywords) {
                // The warning shows only when the count is exactly 6 and started equals BDAAA. Once the
                // user agrees, the count passes 6 and the question is not asked again in the same
                // batch.
                if (started == BDAAA && fu.Items.Count == 6 && MessageBox.Show("You have already added 6 keywords and on adding more keywords software can go out of memory during crawling. Do you still want to add more keyword?", @"Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
                    break;
                }
                existing = FindItemWithWholeText(fu, keyword);
                if (existing == null || !fu.Items.Contains(existing)) {
                    fu.Items.Add(new ListViewItem(keyword));
                } else {
                    MessageBox.Show("Item already exists in keywords list.");
                }
            }
            // The input box is cleared even if the loop stopped early at the warning.
            B10AA.Text = "";
        }
        private void SelectAllEngines_CheckedChanged(object sender, EventArgs e) {
            // Sets every search engine's check box to match fx, whatever each item held before.
            if (fx.Checked) {
                foreach (ListViewItem item in lvSearchEngines.Items) {
                    item.Checked = true;
                }
            } else {
                foreach (ListViewItem item in lvSearchEngines.Items) {
                    item.Checked = false;
                }
            }
        }
        /// <summary>
        /// Has no body; attaching it to an event causes no action.
        /// </summary>
        private void NoOpHandler(object sender, EventArgs e) {
        }
        /// <summary>
        /// Reads isRunning under crawlStateLock. Passing true clears it first, so one call both stops the
        /// crawl and returns false.
        /// </summary>
        private bool IsCrawling(bool stop = false) {
            bool lockTaken = false;

            try {
                // With the lockTaken form, the finally block releases the lock only if it was
                // really acquired.
                Monitor.Enter(crawlStateLock, ref lockTaken);

                if (stop) {
                    isRunning = false;
                }
                return isRunning;
            } finally {
                if (lockTaken) {
                    Monitor.Exit(crawlStateLock);
                }
            }
        }

        private void TrackElapsedTime() {
            // A new Stopwatch is created on each call, so timing restarts at zero for every crawl.
            stopwatch = new Stopwatch();
            stopwatch.Start();
            // Runs until IsCrawling returns false and refreshes through CheckConnection once a second, so it
            // must run off the UI thread or the form freezes.
            while (IsCrawling()) {
                CheckConnection();
                Thread.Sleep(1000);
            }
            // Stops only after the loop ends, so the measured time can be up to one second past
            // the moment isRunning was cleared, e.g. a stop 0.3 s into a sleep adds about 0.7 s.
            stopwatch.Stop();
        }
        /// <summary>
        /// Mode is 1 when gd is checked, otherwise 3 when gh is checked, otherwise 2; gd wins if
        /// both are checked. Thread count and depth come from the drop-downs in both paths. Only
        /// when useDefaults is false is the mode stored in ht and applied, and only mode 3 changes
        /// anything, turning off crawling of external pages' links and setting the depth to 0.
        /// </summary>
        private Abot.Crawler.IWebCrawler CreateCrawler(bool useDefaults) {
            int mode = 2;
            if (gd.Checked) {
                mode = 1;
            } else if (gh.Checked) {
                mode = 3;
            }
            Abot.Poco.CrawlConfiguration config;
            config = new Abot.Poco.CrawlConfiguration();
            config.CrawlTimeoutSeconds = 0;
            config.DownloadableContentTypes = "text/html, text/plain";
            config.IsExternalPageCrawlingEnabled = true;
            config.IsExternalPageLinksCrawlingEnabled = true;
            // Convert.ToInt32 parses the selected text, e.g. "30" gives 30; with no selection
            // SelectedItem is null and the result is 0.
            config.MaxCrawlDepth = Convert.ToInt32(gg.SelectedItem);
            config.MaxConcurrentThreads = Convert.ToInt32(gc.SelectedItem);
            if (!useDefaults) {
                config.MaxConcurrentThreads = Convert.ToInt32(gc.SelectedItem);
                config.MaxCrawlDepth = Convert.ToInt32(gg.SelectedItem);
                ht = mode;
                switch (mode) {
                case 1:
                    config.IsExternalPageCrawlingEnabled = true;
                    config.IsExternalPageLinksCrawlingEnabled = true;
                    break;
                case 2:
                    config.IsExternalPageCrawlingEnabled = true;
                    config.IsExternalPageLinksCrawlingEnabled = true;
                    break;
                case 3:
                    config.IsExternalPageCrawlingEnabled = true;
                    config.IsExternalPageLinksCrawlingEnabled = false;
                    config.MaxCrawlDepth = 0;
                    break;
                }
            }
            // Robots.txt is not checked and each URI is fetched at most once per crawl.
            config.IsRespectRobotsDotTextEnabled = false;
            config.IsUriRecrawlingEnabled = false;
            // Page limits, delays, user agent and link saving all come from settings; link saving
            // needs both AutoSave and bSaveUnprocesssedLinks.
            config.MaxPagesToCrawl = settings.MaxPagesPerSearch;
            config.MaxPagesToCrawlPerSearchEngine = settings.MaxPagesPerSearchEngine;
            config.MaxPagesToCrawlPerDomain = settings.MaxPerDomain;
            config.MinCrawlDelayPerDomainMilliSeconds = settings.Delay;
            config.MinSearchEningeMinCrawlDelayPerDomainMilliSeconds = settings.SearchEngineMinDelay;
            config.MinSearchEningeMaxCrawlDelayPerDomainMilliSeconds = settings.SearchEngineMaxDelay;
            config.UserAgentString = settings.UserAgent;
            config.IsSaveLinksEnabled = settings.AutoSave && settings.bSaveUnprocesssedLinks;
            // A proxy is set only when ProxyServer equals 1, and its credentials are always built
            // from the stored user name and password; any other value leaves the proxy null.
            if (settings.ProxyServer == 1) {
                WebProxy proxy;
                proxy = new WebProxy(settings.ProxyAddress, settings.ProxyPortNumber);
                proxy.Credentials = new NetworkCredential(settings.ProxyUsername, settings.ProxyPassword);
                config.ProxyServer = proxy;
            } else {
                config.ProxyServer = null;
            }
            // The configuration is new on each call, so these fixed keys are never added twice to
            // the same dictionary.
            config.ConfigurationExtensions.Add("Somekey1", "SomeValue1");
            config.ConfigurationExtensions.Add("Somekey2", "SomeValue2");
            // Only the configuration is supplied; every other constructor argument is null.
            return new Abot.Crawler.PoliteWebCrawler(config, null, null, null, null, null, null, null, null);
        }
    }
}
