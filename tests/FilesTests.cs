/*
 * Runs the Local files tab (index 2) through FilesRun, a static helper that ResultsTests shares.
 * Folder creates temporary folders and remembers them so that End, called from each test class's
 * Dispose, can delete them. Add answers the file dialog with paths, Start answers No to the first
 * question and by default pumps until the form is idle, and the writer methods produce sample
 * files while recording the numbers they wrote. FilesTests checks adding, clearing, copying and
 * deleting entries, whole-file and line-by-line runs, Stop, and the trial limit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelmeRix;
using Xunit;

namespace WebPhoneExtracter.Tests
{
    /// <summary>Local files (tab 2) runs, shared with ResultsTests.</summary>
    static class FilesRun
    {

        /// <summary>
        /// Static and shared by every test that calls Folder, until End empties it.
        /// </summary>
        static readonly List<string> folders = new List<string>();

        public static string Folder()
        {
            // Eight hex characters of a new GUID keep the folder names short but distinct between
            // tests.
            string dir = Path.Combine(Path.GetTempPath(), "files-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            folders.Add(dir);
            return dir;
        }

        /// <summary>Deletes the test's folders.</summary>
        public static void End()
        {
            // An IOException on one folder, for example a file still open, is ignored so the
            // remaining folders are still deleted and the test does not fail at cleanup.
            foreach (string dir in folders) try { Directory.Delete(dir, true); } catch (IOException) { }
            folders.Clear();
        }

        public static void Add(BelmeRix.WebPhoneExtracter form, params string[] paths)
        {
            App.AnswerFileDialog(paths);
            App.Click(form, "btnAdd_Click");
            // Resets the dialog handler so later dialogs are not answered with these paths.
            App.OnDialog = null;
        }

        /// <summary>Start on tab 2 (No to the country-code question), and waits for the end.</summary>
        public static void Start(BelmeRix.WebPhoneExtracter form, bool lineByLine = false, bool wait = true)
        {
            // Selects the tab here so callers need not. "fg" picks reading each file line by line
            // instead of whole.
            App.Get<TabControl>(form, "fy").SelectedIndex = 2;
            App.Get<CheckBox>(form, "fg").Checked = lineByLine;
            App.Replies.Enqueue(DialogResult.No);
            App.Click(form, "mt");
            // The progress panel "cv" must show straight after the click, before the run ends.
            Assert.True(App.Get<Panel>(form, "cv").Visible);
            // With wait false, Start returns as soon as the run begins, for tests that act on a
            // run still going.
            if (wait) Assert.True(App.Pump(() => App.Idle(form), 60000), "the run did not end");
        }

        public static List<string> Numbers(BelmeRix.WebPhoneExtracter form)
        {
            // Sorted so that comparisons do not depend on the order in which files or lines
            // finish.
            return App.Rows(form).Select(r => r[0]).OrderBy(n => n).ToList();
        }

        /// <summary>Writes an HTML, a TXT and a CSV file with these numbers; returns their paths.</summary>
        public static string[] WriteSmallFiles(string dir, out List<string> written)
        {
            // Each number is written in a different notation. Tests strip everything but digits,
            // '+' and '-' from `written` before comparing with the grid.
            var html = new[] { "+44 20 7946 0101", "020-7946-0102", "(020) 7946 0103" };
            var txt = new[] { "0161 496 0201", "+1 555 010 2202", "0161.496.0203" };
            var csv = new[] { "0113 496 0301", "+49 30 901820 31", "0113-496-0303" };
            string h = Path.Combine(dir, "page.html"), t = Path.Combine(dir, "list.txt"), c = Path.Combine(dir, "data.csv");
            // The lone digit in "Offices 2" must not be taken as a number: the expected list holds
            // only the entries of these arrays.
            File.WriteAllText(h, "<html><head><title>Acme contacts</title></head><body>\n<h1>Offices 2</h1>\n" +
                string.Concat(html.Select((n, i) => "<p>Office " + (char)('A' + i) + ": <b>" + n + "</b></p>\n")) + "</body></html>\n");
            File.WriteAllText(t, string.Concat(txt.Select(n => "Call " + n + " today.\n")));
            // The header row holds no number, so the CSV gives exactly its three entries.
            File.WriteAllText(c, "name,phone,city\n" + string.Concat(csv.Select((n, i) => "Firm " + (char)('A' + i) + "," + n + ",Leeds\n")));
            written = html.Concat(txt).Concat(csv).ToList();
            return new[] { h, t, c };
        }

        /// <summary>A text file with a number on every line % every == 0 and on lines 1000..1004
        /// (around the 1002-line chunk edge).</summary>
        public static string WriteBigFile(string dir, int lines, int every, List<string> written)
        {
            string path = Path.Combine(dir, "big.txt");
            using (var w = new StreamWriter(path))
                for (int i = 1; i <= lines; i++)
                {
                    if (i % every == 0 || (i >= 1000 && i <= 1004))
                    {
                        string n = "0117 " + i.ToString("D6");
                        written.Add(n);
                        w.WriteLine("Line with office number " + n + ".");
                    }
                    else w.WriteLine("Filler text without any number on this line.");
                }
            return path;
        }
    }

    public class FilesTests : IDisposable
    {
        public void Dispose()
        {
            FilesRun.End();
        }

        [Fact]
        public void AddListsSeveralFilesAtOnceAndReportsOneAlreadyListed()
        {
            var form = App.Start();
            string dir = FilesRun.Folder();
            string a = Path.Combine(dir, "a.txt"), b = Path.Combine(dir, "b.csv");
            File.WriteAllText(a, "x");
            File.WriteAllText(b, "y");
            // Adds two files in one dialog answer. Adding b.csv again must raise a single
            // duplicate message and leave the list unchanged.
            FilesRun.Add(form, a, b);
            FilesRun.Add(form, b);
            var fi = App.Get<ListView>(form, "fi");
            Assert.Equal(new[] { a, b }, fi.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { "Item already exists in list:" + b }, App.Messages);
            App.Close(form);
        }

        [Fact]
        public void ClearEmptiesTheFilesListOnlyAfterYes()
        {
            var form = App.Start();
            App.Get<TabControl>(form, "fy").SelectedIndex = 2;
            var fi = App.Get<ListView>(form, "fi");
            fi.Items.Add("/tmp/one.txt");
            fi.Items.Add("/tmp/two.txt");
            // No keeps both entries. The second click has no queued reply, and the default answer
            // clears the list.
            App.Replies.Enqueue(DialogResult.No);
            App.Click(form, "btnFileClear_Click");
            Assert.Equal(2, fi.Items.Count);
            App.Click(form, "btnFileClear_Click");
            Assert.Empty(fi.Items);
            Assert.Equal(new[] { "Are you sure to clear the files list?", "Are you sure to clear the files list?" }, App.Messages);
            App.Close(form);
        }

        [Fact]
        public void CtrlCCopiesAndDeleteRemovesTheSelectedFiles()
        {
            var form = App.Start();
            App.Get<TabControl>(form, "fy").SelectedIndex = 2;
            var fi = App.Get<ListView>(form, "fi");
            foreach (var name in new[] { "/tmp/one.txt", "/tmp/two.txt", "/tmp/three.txt" }) fi.Items.Add(name);
            // With nothing selected, this copy is not checked. Only the copy after selecting the
            // first and third entries is compared.
            App.Call(form, "listViewKeyDown", fi, new KeyEventArgs(Keys.Control | Keys.C));   // nothing selected: nothing to copy
            fi.Items[0].Selected = true;
            fi.Items[2].Selected = true;
            App.Call(form, "listViewKeyDown", fi, new KeyEventArgs(Keys.Control | Keys.C));
            // Each copied path is followed by a newline, including the last.
            Assert.Equal("/tmp/one.txt" + Environment.NewLine + "/tmp/three.txt" + Environment.NewLine, Clipboard.GetText());
            App.Call(form, "listViewKeyDown", fi, new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "/tmp/two.txt" }, fi.Items.Cast<ListViewItem>().Select(i => i.Text));
            App.Close(form);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void StartExtractsEveryListedFileWholeOrLineByLineSkipsAGoneOrLockedFileAndEnds(bool lineByLine)
        {
            var form = App.Start();
            string dir = FilesRun.Folder();
            List<string> written;
            // The file list ends up as page.html, locked.txt, list.txt, gone.txt, data.csv,
            // big.txt once the two inserts below are made.
            var files = FilesRun.WriteSmallFiles(dir, out written).ToList();
            files.Add(FilesRun.WriteBigFile(dir, 2600, 100, written));
            string gone = Path.Combine(dir, "gone.txt");
            File.WriteAllText(gone, "Call 0999 496 0999 now");
            files.Insert(2, gone);
            string locked = Path.Combine(dir, "locked.txt");
            File.WriteAllText(locked, "Call 0999 496 0998 now");
            files.Insert(1, locked);
            FilesRun.Add(form, files.ToArray());
            // gone.txt is deleted only after it has been listed, so the run meets a listed file
            // that no longer exists.
            File.Delete(gone);

            // The locked file is held open with no sharing for the whole run, so its number must
            // not appear either.
            using (File.Open(locked, FileMode.Open, FileAccess.ReadWrite, FileShare.None))   // held by another program
                FilesRun.Start(form, lineByLine);

            // The numbers from gone.txt and locked.txt are absent from `written`, so this equality
            // proves both were skipped.
            Assert.Equal(written.Select(n => Regex.Replace(n, "[^0-9+-]", "")).OrderBy(n => n), FilesRun.Numbers(form));
            var rows = App.Rows(form);
            // Only the three numbers from page.html carry its title. Files have no web address, so
            // the site column is empty in every row.
            Assert.Equal(3, rows.Count(r => r[1] == "Acme contacts"));
            Assert.All(rows, r => Assert.Equal("", r[2]));
            // Only the first message, the start question, is allowed, so skipping the gone and
            // locked files raises no message box.
            Assert.Empty(App.Messages.Skip(1));
            Assert.True(App.Get<ToolStrip>(form, "dx").Items[6].Enabled);
            App.Close(form);
        }

        [Fact]
        public void StopAsksThenEndsTheRunEarly()
        {
            var form = App.Start();
            string dir = FilesRun.Folder();
            var written = new List<string>();
            FilesRun.Add(form, FilesRun.WriteBigFile(dir, 200000, 2000, written));
            FilesRun.Start(form, lineByLine: true, wait: false);
            Assert.True(App.Pump(() => App.Rows(form).Count > 0));

            App.Replies.Enqueue(DialogResult.No);
            App.Click(form, "btnStop_Click");
            // After the first Stop, answered No, the form still reports crawling.
            Assert.True((bool)App.Call(form, "IsCrawling", false));
            App.Click(form, "btnStop_Click");
            Assert.Equal("Are you sure to stop the Phone crawler?", App.Messages.Last());
            Assert.True(App.Idle(form));
            // The worker thread must exit within 5 seconds of Stop, and the grid must then stop
            // growing.
            Assert.True(App.Pump(() => !App.Get<System.Threading.Thread>(form, "mainThread").IsAlive, 5000));
            App.Pump(200);
            int count = App.Rows(form).Count;
            App.Pump(1000);
            Assert.Equal(count, App.Rows(form).Count);
            // At least one number was found before Stop and not all of them, so the run really
            // ended early.
            Assert.InRange(count, 1, written.Count - 1);
            App.Close(form);
        }

        [Fact]
        public void TrialRunStopsWithTheLimitMessageBeforeTheNextFile()
        {
            var form = App.Start();
            string dir = FilesRun.Folder();
            string later = Path.Combine(dir, "later.txt"), first = Path.Combine(dir, "first.txt");
            File.WriteAllText(later, "Call 0999 496 0001 now\n");
            // first.txt holds 520 distinct numbers, more than the trial limit, and is the only
            // file read before the limit stops the run.
            File.WriteAllLines(first, Enumerable.Range(1, 520).Select(i => "Office 0117 496 " + i.ToString("D4")));
            // Files are read from the last listed to the first.
            FilesRun.Add(form, later, first);
            FilesRun.Start(form);
            Assert.Contains(App.Get<string>(form, "trialLimitMessage"), App.Messages);
            // All 520 numbers of the file being read are kept. The limit is checked only before
            // the next file, so later.txt's number is never added.
            Assert.Equal(520, App.Rows(form).Count);
            Assert.DoesNotContain("09994960001", FilesRun.Numbers(form));
            App.Close(form);
        }
    }
}
