/*
 * Tests what can be done with the results grid: the phone filter dialog, clearing the grid and the
 * crawl history, export to CSV, TXT and XLSX, double-click to open a row's page, and row numbers
 * drawn in the row headers. Most tests start from Fill, which runs the Local files tab over one
 * HTML and one TXT file, checks the grid equals Filled and clears the collected messages so later
 * checks see only the test's own. Dialogs the form opens are answered by an App.OnDialog callback
 * set before the click; it returns true for a dialog it handled and false otherwise. Dispose
 * deletes the folders through FilesRun.End.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelmeRix;
using ClosedXML.Excel;
using Xunit;

namespace WebPhoneExtracter.Tests
{
    public class ResultsTests : IDisposable
    {
        public void Dispose()
        {
            FilesRun.End();
        }

        /// <summary>Grid rows in the order a files run adds them (the HTML file is read first).</summary>
        static readonly string[][] Filled = {
            new[] { "+442079460102", "Acme, Ltd", "" },
            new[] { "020-7946-0101", "Acme, Ltd", "" },
            new[] { "01614960103", "", "" },
            new[] { "011349601", "", "" },
            new[] { "+15550102202", "", "" },
        };

        /// <summary>Fills the grid with a files run over an HTML and a TXT file.</summary>
        static BelmeRix.WebPhoneExtracter Fill(bool registered = false)
        {
            var form = App.Start(registered);
            string dir = FilesRun.Folder();
            string html = Path.Combine(dir, "acme.html"), txt = Path.Combine(dir, "more.txt");
            // Fill adds the TXT file before the HTML one, and files are read last to first, so the
            // HTML rows come first in Filled.
            File.WriteAllText(html, "<html><head><title>Acme, Ltd</title></head><body><p>Head office: +44 20 7946 0102</p>\n<p>Sales: 020-7946-0101</p></body></html>");
            File.WriteAllText(txt, "Leeds 0161 496 0103 desk\nShort 0113 496 01 line\nUS +1 555 010 2202 office\n");
            FilesRun.Add(form, txt, html);
            FilesRun.Start(form);
            Assert.Equal(Filled, App.Rows(form));
            App.Messages.Clear();
            return form;
        }

        [Theory]
        [InlineData(10, 11, 0, "", "-|+", "02079460101|01614960103|15550102202")]
        [InlineData(1, 30, 0, "0161|+1", "", "+442079460102|020-7946-0101|011349601")]
        [InlineData(1, 30, 1, "2202|0101", "", "+442079460102|01614960103|011349601")]
        [InlineData(1, 30, 2, "7946", "", "01614960103|011349601|+15550102202")]
        public void FilterRemovesNumbersOutsideTheRangeOrMatchingOnTheChosenSideAndStripsCharacters(int min, int max, int side, string filters, string chars, string left)
        {
            var form = Fill();
            App.OnDialog = f =>
            {
                var dialog = f as PhoneFilters;
                // Other dialogs are left unanswered by this handler.
                if (dialog == null) return false;
                App.Get<ComboBox>(dialog, "cmbPhoneMinLen").SelectedItem = min.ToString();
                App.Get<ComboBox>(dialog, "cmbPhoneMaxLen").SelectedItem = max.ToString();
                App.Get<ComboBox>(dialog, "cmbMatchSide").SelectedIndex = side;
                App.Get<TextBox>(dialog, "txtFilters").Lines = filters.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                App.Get<TextBox>(dialog, "txtCharFilters").Lines = chars.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                App.Get<Button>(dialog, "btnOK").PerformClick();
                return true;
            };
            App.Click(form, "btnFilterPhone_Click");
            Assert.Equal(left.Split('|'), App.Rows(form).Select(r => r[0]));
            App.Close(form);
        }

        [Fact]
        public void ClearResultsAsksThenEmptiesTheGridAndOnASecondYesTheCrawlHistory()
        {
            var form = Fill();
            var il = App.Get<ConcurrentDictionary<string, object>>(form, "il");
            // Seeds the crawl history ("il") and the page queue, so the test can tell whether a
            // clear keeps or drops them.
            il.TryAdd("http://127.0.0.1/seen", null);
            App.Set(form, "links_to_crawl", new ConcurrentQueue<Abot.Poco.PageToCrawl>());
            App.Replies.Enqueue(DialogResult.No);
            App.Click(form, "btnClear_Click");
            // No to the first question leaves all five rows.
            Assert.Equal(5, App.Rows(form).Count);

            // Yes clears the grid, and then No to the history question keeps both the same
            // dictionary instance and the queue.
            App.Replies.Enqueue(DialogResult.Yes);
            App.Replies.Enqueue(DialogResult.No);
            App.Click(form, "btnClear_Click");
            Assert.Empty(App.Rows(form));
            Assert.Same(il, App.Get<ConcurrentDictionary<string, object>>(form, "il"));
            Assert.NotNull(App.Get<object>(form, "links_to_crawl"));
            // The numbers already seen are forgotten with the grid: the same files give them again.
            FilesRun.Start(form);
            Assert.Equal(Filled, App.Rows(form));

            // With no replies queued, the default answers clear both the grid and the history. The
            // history dictionary is emptied and the queue set to null.
            App.Click(form, "btnClear_Click");
            Assert.Empty(App.Rows(form));
            Assert.Empty(App.Get<ConcurrentDictionary<string, object>>(form, "il"));
            Assert.Null(App.Get<object>(form, "links_to_crawl"));
            string list = "Are you sure to clear the Phone Numbers list?", history = "Would like to clear crawl history?";
            // Five questions in all: the list question on each of the three clicks, and the
            // history question on the two clicks where the list was cleared.
            Assert.Equal(new[] { list, list, history, list, history }, App.Messages.Where(m => m.Contains("clear")));
            App.Close(form);
        }

        [Fact]
        public void ClearCrawlHistoryForgetsCrawledAndQueuedPagesOnlyAfterYes()
        {
            var form = App.Start();
            App.Get<ConcurrentDictionary<string, object>>(form, "il").TryAdd("http://127.0.0.1/seen", null);
            App.Set(form, "links_to_crawl", new ConcurrentQueue<Abot.Poco.PageToCrawl>());
            App.Replies.Enqueue(DialogResult.No);
            // No keeps the history and the queue. The second click's default answer clears them.
            App.Click(form, "toolStripButton2_Click");
            Assert.NotEmpty(App.Get<ConcurrentDictionary<string, object>>(form, "il"));
            Assert.NotNull(App.Get<object>(form, "links_to_crawl"));
            App.Click(form, "toolStripButton2_Click");
            Assert.Empty(App.Get<ConcurrentDictionary<string, object>>(form, "il"));
            Assert.Null(App.Get<object>(form, "links_to_crawl"));
            Assert.Equal(2, App.Messages.Count(m => m.StartsWith("Would you like to clear the history of crawled pages?")));
            App.Close(form);
        }

        /// <summary>Answers SaveOptions with these columns and the save dialog with the file.</summary>
        static void AnswerExport(string file, bool serial = true, bool phone = true, bool title = true, bool site = true, bool unicode = false)
        {
            // Handles two dialogs in turn. SaveOptions gets the chosen column boxes and OK. Then,
            // when Mono's visible file dialog ("DialogForm") opens, AnswerFileDialog replaces
            // App.OnDialog with its answer, and calling the new handler at once answers this same
            // dialog.
            App.OnDialog = f =>
            {
                var options = f as BelmeRix.SaveOptions;
                if (options != null)
                {
                    App.Get<CheckBox>(options, "chkSerial").Checked = serial;
                    App.Get<CheckBox>(options, "chkPhone").Checked = phone;
                    App.Get<CheckBox>(options, "chkTitle").Checked = title;
                    App.Get<CheckBox>(options, "chkWebsite").Checked = site;
                    App.Get<CheckBox>(options, "chkUnicode").Checked = unicode;
                    App.Get<Button>(options, "btnOK").PerformClick();
                    return true;
                }
                if (f.GetType().Name != "DialogForm" || !f.Visible) return false;
                App.AnswerFileDialog(file);
                return App.OnDialog(f);
            };
        }

        [Fact]
        public void ExportInTrialStopsAtTheLicenceCheckAndWritesNothing()
        {
            var form = Fill();
            bool asked = false;
            // Any dialog shown would set `asked`. In trial mode the export click must return
            // before opening one and without a message.
            App.OnDialog = f => asked = true;
            App.Click(form, "lblRegistration_Click");
            Assert.False(asked);
            Assert.Empty(App.Messages);
            App.Close(form);
        }

        [Fact]
        public void ExportOfAnEmptyGridSaysPhoneListIsEmpty()
        {
            var form = App.Start(registered: true);
            App.Click(form, "lblRegistration_Click");
            Assert.Equal(new[] { "Phone list is empty." }, App.Messages);
            App.Close(form);
        }

        [Theory]
        [InlineData("csv")]
        [InlineData("txt")]
        [InlineData("xlsx")]
        public void RegisteredExportWritesExactlyTheGridRows(string type)
        {
            var form = Fill(registered: true);
            var grid = App.Get<DataGridView>(form, "dataGridView1");
            // Gives the third row a web address so the site column carries a value that export
            // must write under the right row.
            grid[2, 2].Value = "www.leeds.test/desk";
            string file = Path.Combine(FilesRun.Folder(), "results." + type);
            AnswerExport(file);
            App.Click(form, "lblRegistration_Click");
            Assert.Equal("Save Processs Completed.", App.Messages.Last());

            // Each expected row is a 1-based serial number, the phone, the title and the site.
            // Only row index 2 has a site.
            var expected = Filled.Select((r, i) => new[] { (i + 1).ToString(), r[0], r[1], i == 2 ? "www.leeds.test/desk" : "" }).ToList();
            List<string[]> rows;
            if (type == "xlsx")
            {
                using (var book = new XLWorkbook(file))
                {
                    var sheet = book.Worksheet("Phone Number");
                    // Reads the first four cells of each used row from the "Phone Number" sheet;
                    // the first row is the header.
                    rows = sheet.RowsUsed().Select(r => Enumerable.Range(1, 4).Select(c => r.Cell(c).GetString()).ToArray()).ToList();
                }
                expected.Insert(0, new[] { "Sr#", "Phone Number", "Page Title", "Web Site (Double Click to Open Page)" });
            }
            else
            {
                string[] lines = File.ReadAllLines(file);
                // CSV splits on commas. TXT columns are padded and joined by two tabs, so each
                // field is trimmed after the split.
                rows = lines.Select(l => type == "csv" ? l.Split(',') : l.Split(new[] { "\t\t" }, StringSplitOptions.None).Select(s => s.Trim()).ToArray()).ToList();
                // Both text formats write ';' for a comma inside a value, so "Acme, Ltd" is
                // expected as "Acme; Ltd". Only CSV starts with a header row.
                expected = expected.Select(r => r.Select(s => s.Replace(',', ';')).ToArray()).ToList();
                if (type == "csv") expected.Insert(0, new[] { "Sr#", "Phone Number", "Page Title", "Websites" });
            }
            Assert.Equal(expected, rows);
            App.Close(form);
        }

        [Fact]
        public void ExportToAFolderThatTakesNoFilesSaysWhy()
        {
            var form = Fill(registered: true);
            // No file can be created under /proc, so the export must end with the file error as
            // its only message.
            AnswerExport("/proc/results.csv");
            App.Click(form, "lblRegistration_Click");
            Assert.Equal(new[] { "Could not find file \"/proc/results.csv\"" }, App.Messages);
            App.Close(form);
        }

        [Theory]
        [InlineData("csv", false, true, false, false, true, "Phone Number|+442079460102")]
        [InlineData("csv", true, false, true, false, false, "Sr#,Page Title|1,Acme; Ltd")]
        [InlineData("csv", false, true, false, true, false, "Phone Number,Websites|+442079460102,")]
        [InlineData("txt", true, false, false, false, true, "       1")]
        [InlineData("txt", false, true, true, false, false, "+442079460102                                     \t\tAcme; Ltd                                                                                           ")]
        [InlineData("txt", true, false, false, true, false, "       1\t\t")]
        [InlineData("csv", false, false, true, false, false, null)]
        public void ExportWritesOnlyTheChosenColumnsWithTheirSeparatorsAndUnicodeMark(string type, bool serial, bool phone, bool title, bool site, bool unicode, string firstLines)
        {
            var form = Fill(registered: true);
            string file = Path.Combine(FilesRun.Folder(), "results." + type);
            AnswerExport(file, serial, phone, title, site, unicode);
            App.Click(form, "lblRegistration_Click");
            if (firstLines == null)
            {
                Assert.False(File.Exists(file));
                App.Close(form);
                return;
            }
            byte[] bytes = File.ReadAllBytes(file);
            // The three bytes EF BB BF are the UTF-8 byte order mark, which must be present
            // exactly when the Unicode box is checked.
            Assert.Equal(unicode, bytes.Take(3).SequenceEqual(new byte[] { 0xEF, 0xBB, 0xBF }));
            var lines = new StreamReader(file, Encoding.UTF8).ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            var first = firstLines.Split('|');
            Assert.Equal(first, lines.Take(first.Length));
            // The file ends with a newline, so splitting leaves one empty last element; CSV also
            // has one header line.
            Assert.Equal(Filled.Length + (type == "csv" ? 1 : 0), lines.Length - 1);
            App.Close(form);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DoubleClickOpensTheRowsPageOnlyWhenRegistered(bool registered)
        {
            var form = Fill(registered);
            var grid = App.Get<DataGridView>(form, "dataGridView1");
            // Puts an address in the second row's site cell, then makes that cell current for the
            // double-click.
            grid[2, 1].Value = "127.0.0.1:9/contact";
            grid.CurrentCell = grid[2, 1];
            Action doubleClick = () => App.Call(form, "Grid_CellDoubleClick", grid, new DataGridViewCellEventArgs(2, 1));
            // Mono's Process.Start(url) throws instead of handing the address to a browser.
            if (registered) Assert.Throws<System.ComponentModel.Win32Exception>(doubleClick);
            else doubleClick();
            App.Close(form);
        }

        [Fact]
        public void RowNumbersAreDrawnInTheRowHeaders()
        {
            var form = Fill();
            var grid = App.Get<DataGridView>(form, "dataGridView1");
            using (var shot = new Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(shot, new Rectangle(Point.Empty, grid.Size));
                for (int row = 0; row < Filled.Length; row++)
                {
                    var r = grid.GetRowDisplayRectangle(row, false);
                    // the row header's digits are drawn in SteelBlue
                    Assert.True(Enumerable.Range(r.X + 8, grid.RowHeadersWidth - 8).Any(x => Enumerable.Range(r.Y + 2, r.Height - 3)
                        .Select(y => shot.GetPixel(x, y)).Any(c => c.B > 120 && c.B - c.R > 60)), "no number in row " + row);
                }
            }
            App.Close(form);
        }
    }
}
