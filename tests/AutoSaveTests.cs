/*
 * Checks that the program writes its data-folder files, loads them back, and shows them in
 * viewers, for registered and unregistered runs. Each test first deletes the five data files, then
 * opens the main form through App or SettingsRun and drives it through reflected handlers and
 * fields. Pages come from a LocalWebServer, and the tests compare file lines with grid rows, list
 * items and expected URLs. The data folder, log.txt and the fake-notepad folder on PATH are shared
 * by all tests, so they rely on the assembly-wide setting in App that turns off parallel test
 * runs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using W = BelmeRix.WebPhoneExtracter;

namespace WebPhoneExtracter.Tests
{
    public class AutoSaveTests
    {
        /// <summary>
        /// Clean deletes each of these before a test, so that no file left by an earlier test can
        /// satisfy an assertion. File.Delete does not throw when a file is missing.
        /// </summary>
        static readonly string[] Files = { "GridData.csv", "stats.dat", "SearchSettings.dat", "LinksProcessed.dat", "UnprocesssedLinks.dat" };
        /// <summary>
        /// This folder is the same for every run in the temp directory. FakeNotepad rewrites its
        /// script and clears its record each time.
        /// </summary>
        static readonly string Bin = Path.Combine(Path.GetTempPath(), "fake-notepad");

        /// <summary>The file in the program's data folder.</summary>
        static string Nu(string name) { return (string)typeof(W).GetMethod("nu", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { name }); }

        /// <summary>The file's lines, read by cat while the program holds it open unshared (LinksProcessed.dat stays open after a run).</summary>
        static string[] Lines(string name)
        {
            // A missing file reads as no lines, so unregistered runs can be compared with empty
            // lists.
            if (!File.Exists(Nu(name))) return new string[0];
            try { return File.ReadAllLines(Nu(name)); }
            catch (IOException) { }
            var cat = Process.Start(new ProcessStartInfo("cat", "'" + Nu(name) + "'") { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadAllLines would itself drop a leading byte order mark, so it is trimmed here to
            // match.
            string text = cat.StandardOutput.ReadToEnd().TrimStart('\uFEFF');
            cat.WaitForExit();
            // Empty entries are dropped, so a trailing newline adds no empty last line. Unlike
            // ReadAllLines, this also drops blank lines in the middle.
            return text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        static void Clean() { foreach (var f in Files) File.Delete(Nu(f)); }

        static List<string> Rows(W form)
        {
            // The cells of each row are joined with commas, as in GridData.csv. A row with only a
            // phone gives "0113 496 0000,,".
            return App.Rows(form).Select(r => string.Join(",", r)).ToList();
        }

        static IEnumerable<string> Items(W form, string list) { return App.Get<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => i.Text); }

        /// <summary>
        /// For example, "d e" gives BaseUrl + "d.html" and BaseUrl + "e.html", in that order.
        /// </summary>
        static string[] Pages(Stubs.Web.LocalWebServer site, string names) { return names.Split(' ').Select(p => site.BaseUrl + p + ".html").ToArray(); }

        /// <summary>a (three numbers) links to b..e (one number each); a keyword and a as the website.</summary>
        static Stubs.Web.LocalWebServer Search(W form)
        {
            var site = SettingsRun.Site("a.html|A|Call 020 7946 1001; 020 7946 1002; 020 7946 1003|BASE/b.html BASE/c.html BASE/d.html BASE/e.html",
                "b.html|B|Call 020 7946 1004|", "c.html|C|Call 020 7946 1005|", "d.html|D|Call 020 7946 1006|", "e.html|E|Call 020 7946 1007|");
            App.Get<TextBox>(form, "B10AA").Text = "dentist leeds";
            App.Click(form, "AddKeywords_Click");
            SettingsRun.AddWebsite(form, site.BaseUrl + "a.html");
            return site;
        }

        /// <summary>A notepad.exe first on PATH that notes the files it is asked to show.</summary>
        static void FakeNotepad()
        {
            Directory.CreateDirectory(Bin);
            // The script appends its first argument, on a line of its own, to opened.txt. The C#
            // "\\n" becomes a literal \n for printf.
            File.WriteAllText(Path.Combine(Bin, "notepad.exe"), "#!/bin/sh\nprintf '%s\\n' \"$1\" >> \"" + Bin + "/opened.txt\"\n");
            // The script needs the execute bit before the program can start it by name.
            Process.Start("chmod", "+x " + Bin + "/notepad.exe").WaitForExit();
            // Bin is prepended only when it is not already first, so repeated calls do not keep
            // lengthening PATH.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(Bin))
                Environment.SetEnvironmentVariable("PATH", Bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            // Removing the old record means Opened sees only the viewers started in this test.
            File.Delete(Path.Combine(Bin, "opened.txt"));
        }

        static string[] Opened(int count)
        {
            string file = Path.Combine(Bin, "opened.txt");
            // Waits up to 5 seconds for count lines. If fewer arrive, it returns what is there, so
            // an assertion shows which names are missing.
            App.Pump(() => File.Exists(file) && File.ReadAllLines(file).Length >= count, 5000);
            return File.Exists(file) ? File.ReadAllLines(file).OrderBy(l => l, StringComparer.Ordinal).ToArray() : new string[0];   // each viewer starts on its own, in any order
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AutoSaveWritesTheDataFolderFilesDuringARun(bool registered)
        {
            Clean();
            var form = SettingsRun.Open(registered, "textBoxDelay=600");
            // Sets the auto-save record count to 2 in the settings dialog and applies it before
            // the run.
            SettingsRun.InDialog(form, s => { SettingsRun.Set(s, "textBoxAutoSaveNumRecords=2"); App.Click(s, "BtnApplySettings"); });
            using (var site = Search(form))
            {
                bool savedWhileRunning = false;
                // The lambda returns false each time. It only records whether GridData.csv already
                // had lines at some check while isRunning was still true.
                SettingsRun.Run(form, 1, () => { savedWhileRunning |= Lines("GridData.csv").Length > 0 && App.Get<bool>(form, "isRunning"); return false; });
                Assert.Equal(registered, savedWhileRunning);
                // Each section header and each value with its ^!~ suffix sit on separate lines,
                // joined here with "|".
                Assert.Equal("***#####([Keyword]***#####)|dentist leeds^!~|***#####([WebSitesList]***#####)|" + site.BaseUrl + "a.html^!~", string.Join("|", Lines("SearchSettings.dat")));
                Assert.True(File.Exists(Nu("UnprocesssedLinks.dat")));
                Assert.Equal(registered ? Rows(form) : new List<string>(), Lines("GridData.csv"));
                // Crawl order can vary, so the processed links are sorted before being compared
                // with a..e.
                Assert.Equal(registered ? Pages(site, "a b c d e") : new string[0], Lines("LinksProcessed.dat").OrderBy(l => l));
                // stats.dat must hold a line of five integers separated by semicolons, such as
                // "1;2;3;4;5".
                Assert.Equal(registered, Lines("stats.dat").Any(l => System.Text.RegularExpressions.Regex.IsMatch(l, @"^\d+(;\d+){4}$")));
                App.Close(form);
            }
        }

        [Fact]
        public void LoadLastSearchBringsTheRunBackAndTheNextRunContinuesItsQueue()
        {
            Clean();
            var form = SettingsRun.Open(true, "textBoxMaxPagesPerSearch=3");
            App.Get<ComboBox>(form, "gc").SelectedItem = "1";
            using (var site = Search(form))
            {
                SettingsRun.Run(form, 1);
                var rows = Rows(form);
                // With at most 3 pages per search, a, b and c are crawled (the check at 712
                // confirms this), which leaves d and e queued in UnprocesssedLinks.dat.
                Assert.Equal(Pages(site, "d e"), Lines("UnprocesssedLinks.dat").OrderBy(l => l));
                App.Close(form);
                // As at a new start of the program: its files closed, the static crawled set and queue empty.
                App.Get<StreamWriter>(form, "iy")?.Dispose();
                App.Set(form, "il", new ConcurrentDictionary<string, object>());
                App.Set(form, "links_to_crawl", null);

                form = SettingsRun.Open(true);
                Assert.Empty(Rows(form));
                App.Click(form, "ny");
                // Waits up to 10 seconds for C30A1 to hide and for the grid to hold as many rows
                // as before the restart.
                Assert.True(App.Pump(() => !App.Get<Label>(form, "C30A1").Visible && Rows(form).Count == rows.Count, 10000));
                Assert.Equal(rows, Rows(form));
                // label25 must show the third semicolon-separated field of the first line of
                // stats.dat.
                Assert.Equal(new[] { "2", Lines("stats.dat")[0].Split(';')[2], "5", "1" }, new[] { "label22", "label25", "label24", "label26" }.Select(l => App.Get<Label>(form, l).Text));
                Assert.Equal("dentist leeds|" + site.BaseUrl + "a.html", string.Join("|", Items(form, "fu").Concat(Items(form, "fn"))));
                Assert.Equal(Pages(site, "a b c"), App.Get<ConcurrentDictionary<string, object>>(form, "il").Keys.OrderBy(k => k));

                App.Get<CheckBox>(form, "B20AA").Checked = true;
                // App answers Yes by default, so the queue of d and e is kept instead of starting
                // from a again.
                SettingsRun.Run(form, 1);   // Yes: keep the queue
                Assert.Contains("In the last search there were 2 pages in the queque to crawl. Would you like to keep this list of pages instead of recrawling links again?", App.Messages);
                // Only d and e are written, so the second run crawled just the kept queue and not
                // a, b and c again.
                Assert.Equal(Pages(site, "d e"), Lines("LinksProcessed.dat").OrderBy(l => l));
                // Each of d and e has one number, which gives two more rows.
                Assert.Equal(rows.Count + 2, Rows(form).Count);
                App.Close(form);
            }
        }

        /// <summary>
        /// The expected text is the two restored grid rows, then the keyword, then the website, all
        /// joined with "|". An unregistered start restores nothing.
        /// </summary>
        [Theory]
        [InlineData(true, "02079460957,Beta,https://beta.example/|02079460958,Acme,http://acme.example/|plumber york|http://acme.example")]
        [InlineData(false, "")]
        public void LoadLastSearchAndDataAtStartWhenRegistered(bool registered, string restored)
        {
            Clean();
            SettingsRun.Restoring(() =>
            {
                var form = App.Start();
                // Turns on loading the last search and data at start, and saves and applies the
                // setting before the form is closed.
                SettingsRun.InDialog(form, s => { SettingsRun.Set(s, "checkBoxLoadLastSearchAndData=True"); App.Click(s, "BtnSaveCode"); App.Click(s, "BtnApplySettings"); });
                App.Close(form);
                // Both files are written in the layout the program itself writes, as the first
                // test asserts for SearchSettings.dat.
                File.WriteAllText(Nu("GridData.csv"), "02079460957,Beta,https://beta.example/\n02079460958,Acme,http://acme.example/\n");
                File.WriteAllText(Nu("SearchSettings.dat"), "***#####([Keyword]***#####)\nplumber york^!~\n***#####([WebSitesList]***#####)\nhttp://acme.example^!~\n");
                form = App.Start(registered);
                var sites = App.Get<ConcurrentDictionary<string, object>>(form, "pageCache");   // each row's host, after its row
                // Waits up to 3 seconds for at least two hosts. For an unregistered start, the
                // wait simply runs out.
                App.Pump(() => sites.Count > 1, 3000);
                Assert.Equal(restored, string.Join("|", Rows(form).Concat(Items(form, "fu")).Concat(Items(form, "fn"))));
                Assert.Equal(registered ? "acme.example|beta.example" : "", string.Join("|", sites.Keys.OrderBy(k => k)));
                App.Close(form);
            });
        }

        [Theory]
        [InlineData(false, "We cannot show this links in free version. Please register full version")]
        [InlineData(true, "Saved URL file not found at path:")]
        public void ViewersShowTheLogAndInTheFullVersionTheLinkFiles(bool registered, string refusal)
        {
            FakeNotepad();
            Clean();
            // log.txt is looked up in the current directory, which App sets to the test base
            // folder.
            File.Delete("log.txt");
            var form = App.Start(registered);
            App.Click(form, "nz");
            App.Click(form, "nx");
            App.Click(form, "CBAA1");
            // The first round runs with every file missing, so the log viewer reports its full
            // path.
            Assert.Equal("Log file not found at path:" + Path.GetFullPath("log.txt"), App.Messages[0]);
            foreach (var f in Files) File.WriteAllText(Nu(f), "http://acme.example/\n");
            File.WriteAllText("log.txt", "");
            App.Click(form, "nz");
            App.Click(form, "nx");
            App.Click(form, "CBAA1");
            // When registered, only the first round's two link viewers report missing files,
            // giving 2. When unregistered, both link viewers refuse in each of the two rounds,
            // giving 4.
            Assert.Equal(registered ? 2 : 4, App.Messages.Count(m => m.StartsWith(refusal)));
            // For unregistered runs, the call waits for 2 lines but expects 1. The full 5-second
            // wait gives any late viewer of a link file time to show up.
            Assert.Equal(registered ? new[] { Nu("LinksProcessed.dat"), Nu("UnprocesssedLinks.dat"), "log.txt" } : new[] { "log.txt" }, Opened(registered ? 3 : 2));
            File.Delete("log.txt");
            App.Close(form);
        }

        [Fact]
        public void AutoSaveWritesATypedRowAndSavesAgainAfterAFailedPass()
        {
            Clean();
            var form = App.Start(true);
            App.Get<DataGridView>(form, "dataGridView1").Rows.Add("0113 496 0000");   // typed by the user: no title, no site
            // While this handle is open with FileShare.None, the first save cannot write
            // GridData.csv. The second save, after the handle is released, must still write the
            // typed row.
            using (File.Open(Nu("GridData.csv"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))   // held by another program
                App.Call(form, "SaveDataToFile");
            App.Call(form, "SaveDataToFile");
            // The empty title and site cells give the two trailing commas.
            Assert.Equal(new[] { "0113 496 0000,," }, Lines("GridData.csv"));
            App.Close(form);
        }

        [Fact]
        public void OpenDataFolderMakesTheFolder()
        {
            // The data folder is taken from the directory of any file name passed to Nu.
            string folder = Path.GetDirectoryName(Nu("x"));
            Directory.Delete(folder, true);
            var form = App.Start();
            App.Click(form, "of");
            Assert.True(Directory.Exists(folder));
            App.Close(form);
        }

        [Fact]
        public void ANewRunClearsTheAutoSaveFiles()
        {
            Clean();
            // Two servers on separate ports, each with one page holding one distinct number.
            using (var one = SettingsRun.Site("a.html|A|Call 020 7946 2001|"))
            using (var two = SettingsRun.Site("a.html|A|Call 020 7946 2002|"))
            {
                var form = SettingsRun.Open(true);
                SettingsRun.AddWebsite(form, one.BaseUrl + "a.html");
                SettingsRun.Run(form, 1);
                // Clearing fn leaves only the second site for the second run.
                App.Get<ListView>(form, "fn").Items.Clear();
                SettingsRun.AddWebsite(form, two.BaseUrl + "a.html");
                SettingsRun.Run(form, 1);
                // Only the second site's page is listed, so the second run cleared the first run's
                // entries.
                Assert.Equal(Pages(two, "a"), Lines("LinksProcessed.dat"));
                App.Close(form);
            }
        }
    }
}
