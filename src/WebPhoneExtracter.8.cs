/*
 * Persists and restores a crawler's auto-save data in files under a per-app folder in the user
 * temp directory, whose paths nu builds. ny starts the restore: ns runs on a worker thread and
 * refills the grid, stats labels, processed-link set il and crawl queue, while BBAAA refills the
 * keyword and site lists from the file that nw writes. During crawling, nt appends each processed
 * link, and nv truncates the saved data. phoneCache and pageCache are filled during loading, so
 * numbers and hosts already seen are not added again. The remaining handlers open the saved files
 * or the temp folder, show help, add keywords and start item edits.
 */
using Abot.Core;
using Abot.Crawler;
using Abot.Poco;
using log4net.Config;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
#pragma warning restore 1591
namespace BelmeRix
{
    #pragma warning disable 1591
    public partial class WebPhoneExtracter : Form
    {
        /// <summary>
        /// Absolute URIs already processed, loaded from LinksProcessed.dat by ns; only the keys
        /// matter and every value is null. It is static, so every form instance shares it, and ns
        /// checks it to avoid requeueing a saved link that was already processed.
        /// </summary>
        private static ConcurrentDictionary<string, object> il = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// Runs on a worker thread (started by ny), so the overlay label, the grid and the counters
        /// are only touched through Invoke.
        /// </summary>
        private void ns()
        {
            try
            {
                // The status label is centred in its parent before it is shown; its text is
                // replaced again once loading ends.
                C30A1.Invoke(
                (MethodInvoker)delegate ()
                {
                    C30A1.Left = (C30A1.Parent.Width - C30A1.Width) / 2;
                    C30A1.Top = (C30A1.Parent.Height - C30A1.Height) / 2;
                    C30A1.Text = "Loading auto save data. Please Wait...";
                    C30A1.Visible = true;
                });

                // Stats and the row count are restored only when the grid file exists, so a
                // stats.dat without GridData.csv is ignored.
                string path = nu("GridData.csv");
                if (File.Exists(path))
                {
                    // A row is kept only if its first column, reduced to digits, is new to phoneCache; a
                    // number saved twice, or two spellings of the same number such as "(555) 123"
                    // and "555-123", load once. Lines with no digits all reduce to "" and only the
                    // first of them is kept.
                    var result = from line in File.ReadLines(path)
                                 select line.Split(',') into record
                                 where record.Length > 0
                                 select record
                                     into rec
                                     where phoneCache.TryAdd(Regex.Replace(rec[0], "[^0-9]", ""), null)
                                     select rec;
                    // The query is lazy, so phoneCache fills as rows are read, and each kept row
                    // is inserted through its own Invoke.
                    foreach (var rec in result)
                    {
                        dataGridView1.Invoke((MethodInvoker)delegate
                        {
                            // Each row goes just above the last grid row, the same row left out of
                            // the count set once loading ends; with RowCount 4 the new row goes to
                            // index 3.
                            hl = dataGridView1.RowCount - 1;
                            dataGridView1.Rows.Insert(hl, new object[] { });
                            // Split always returns at least one element; missing second and third
                            // columns become empty strings.
                            dataGridView1[0, hl].Value = rec.Length > 0 ? rec[0].Replace(Environment.NewLine, "") : "";
                            dataGridView1[1, hl].Value = rec.Length > 1 ? rec[1].Replace(Environment.NewLine, "") : "";
                            dataGridView1[2, hl].Value = rec.Length > 2 ? rec[2].Replace(Environment.NewLine, "") : "";
                        });

                        if(rec.Length > 2 && rec[2]!="")
                            pageCache.TryAdd(new Uri(rec[2].Contains("http://") || rec[2].Contains("https://") ? rec[2] : "http://" + rec[2]).Host, null);
                    }

                    path = nu("stats.dat");
                    if (File.Exists(path))
                    {
                        // Only the first line that loads is used: fields 0, 2, 3 and 4 of its
                        // ';'-separated values fill the labels, then the loop breaks. A line with
                        // fewer than five fields throws through Invoke, is caught, and the next
                        // line is tried.
                        foreach (var i in File.ReadLines(path).Where(link => link.Trim().Length > 0))
                        {
                            try
                            {
                                var data = i.Split(';');
                                dataGridView1.Invoke((MethodInvoker)delegate
                                {
                                    label22.Text = data[0];
                                    label25.Text = data[2];
                                    label24.Text = data[3];
                                    label26.Text = data[4];
                                });
                                break;
                            }
                            catch (Exception) { }
                        }
                    }
                    // label24 is then overwritten with the grid's row count minus one, so the
                    // restored rows decide it rather than the saved stats.
                    dataGridView1.Invoke((MethodInvoker)delegate { label24.Text = (dataGridView1.Rows.Count - 1).ToString(); });
                }

                path = nu("LinksProcessed.dat");
                if (File.Exists(path))
                {
                    // Keys are stored trimmed, and TryAdd ignores duplicate lines.
                    foreach (var line1 in File.ReadLines(path).Where(link => link.Trim().Length > 0))
                    {
                        il.TryAdd(line1.Trim(), null);
                    }
                }


                path = nu("UnprocesssedLinks.dat");
                if (File.Exists(path))
                {
                    // The queue is created only if it is still null; otherwise the saved links are
                    // appended to the existing queue.
                    if (links_to_crawl == null)
                        links_to_crawl = new System.Collections.Concurrent.ConcurrentQueue<PageToCrawl>();
                    foreach (var link1 in File.ReadLines(path))
                    {
                        try
                        {
                            // A line that is not an absolute URI throws and is skipped. The match
                            // against il is on the exact AbsoluteUri string, so a processed link
                            // saved in a different textual form is still queued.
                            var link2 = new CrawledPage(new Uri(link1));
                            if (il.ContainsKey(link2.Uri.AbsoluteUri))
                            {
                                continue;
                            }

                            // Contains uses the item type's equality and scans the whole queue on
                            // each line.
                            if (!links_to_crawl.Contains(link2))
                                links_to_crawl.Enqueue(link2);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    dataGridView1.Invoke((MethodInvoker)delegate { label22.Text = links_to_crawl.Count.ToString(); });
                }

                // The overlay is hidden and given the stopping message on success, and the catch
                // below does the same on failure.
                C30A1.Invoke(
                (MethodInvoker)delegate ()
                {
                    C30A1.Visible = false;
                    C30A1.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait...";
                });
            }
            catch (Exception ex)
            {
                // The exception is discarded; only the overlay is reset.
                C30A1.Invoke(
                (MethodInvoker)delegate ()
                {
                    C30A1.Visible = false;
                    C30A1.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait...";
                });
            }
        }
        

        /// <summary>
        /// Appends one processed link per line to LinksProcessed.dat through the long-lived writer
        /// iy, which is opened on first use in append mode. Each write is flushed so the file is
        /// current if the program ends abruptly, and all errors are swallowed.
        /// </summary>
        private void nt(string link)
        {
            try
            {
                 // Nothing is written unless started equals BDAAA and both auto-save and saving
                 // fetched links are enabled.
                 if (started != BDAAA)
                {
                    return;
                }

                if (!settings.AutoSave || !settings.bSaveFetchedLinks)
                    return;
                // If nu fails, it returns an empty path and File.Open throws into the catch; iy
                // stays null, and the open is retried on the next call.
                if (iy == null)
                    iy = new StreamWriter(File.Open(nu("LinksProcessed.dat"), FileMode.Append), Encoding.UTF8);

                if (iy == null)
                    return;

                StringBuilder sb = new StringBuilder();
                sb.Append(link);
                sb.AppendLine("");
                iy.Write(sb);
                iy.Flush();
                sb.Clear();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a path in a temp-directory folder named after the part of the app domain's
        /// friendly name before its first dot, creating the folder if needed; "Extractor.exe" gives
        /// %TEMP%\Extractor\GridData.csv. Any failure, including a name with no dot, where IndexOf
        /// returns -1 and Substring throws, yields an empty string.
        /// </summary>
        private static string nu(string nameTemp)
        {
            try
            {
                string path = AppDomain.CurrentDomain.FriendlyName;
                path = path.Substring(0, path.IndexOf('.'));
                path = Path.Combine(Path.GetTempPath(), path);
                Directory.CreateDirectory(path);
                return Path.Combine(path, nameTemp);
            }
            catch (Exception) { }
            return "";
        }

        /// <summary>
        /// Truncates LinksProcessed.dat, GridData.csv and UnprocesssedLinks.dat by opening each
        /// with FileMode.Create, then resets DataSaved; SearchSettings.dat and stats.dat are left
        /// as they are.
        /// </summary>
        private void nv()
        {
            try
            {
                if (!settings.AutoSave)
                    return;
                try
                {
                    // Both writers are closed first because File.Open locks the file without
                    // sharing, so a second open of an already open file would throw and skip the
                    // truncation. Setting them to null makes nt reopen its file on the next write.
                    if (writer != null)
                    {
                        writer.Close();
                        writer = null;
                    }
                    if (iy != null)
                    {
                        iy.Close();
                        iy = null;
                    }
                    StreamWriter sw;

                    sw = new StreamWriter(File.Open(nu("LinksProcessed.dat"), FileMode.Create), Encoding.UTF8);
                    sw.Close();

                    sw = new StreamWriter(File.Open(nu("GridData.csv"), FileMode.Create), Encoding.UTF8);
                    sw.Close();

                    sw = new StreamWriter(File.Open(nu("UnprocesssedLinks.dat"), FileMode.Create), Encoding.UTF8);
                    sw.Close();
                    DataSaved = 0;
                }
                catch (Exception eintire) { }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes both lists in the format BBAAA reads: a marker line, then one line holding each
        /// item's first-column text followed by "^!~". Keywords a and b give "a^!~b^!~", which
        /// splitting on "^!~" turns into "a", "b" and a trailing empty entry that the reader's
        /// length checks drop.
        /// </summary>
        private void nw()
        {
            try
            {
                if (!settings.AutoSave)
                    return;
                // FileMode.Create replaces the previous settings on every save, and the using
                // block closes the file even if writing fails.
                using (StreamWriter sw = new StreamWriter(File.Open(nu("SearchSettings.dat"), FileMode.Create), Encoding.UTF8))
                {                    
                    StringBuilder strToWrite = new StringBuilder();
                    strToWrite.Append("***#####([Keyword]***#####)");
                    strToWrite.AppendLine("");
                    Cursor.Current = Cursors.WaitCursor;
                    foreach (ListViewItem item in fu.Items)
                    {
                        strToWrite.Append(item.SubItems[0].Text);
                        strToWrite.Append("^!~");
                    }
                    strToWrite.AppendLine("");

                    sw.Write(strToWrite);
                    strToWrite.Clear();

                    strToWrite.Append("***#####([WebSitesList]***#####)");
                    strToWrite.AppendLine("");
                    foreach (ListViewItem item in fn.Items)
                    {
                        strToWrite.Append(item.SubItems[0].Text);
                        strToWrite.Append("^!~");
                    }

                    strToWrite.AppendLine("");
                    sw.Write(strToWrite);
                    strToWrite.Clear();
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception eur)
            {
            }
        }

        /// <summary>
        /// Reads SearchSettings.dat line by line. A marker line sets countNum, 0 for fu and 1 for
        /// fn, and each other line is split on "^!~" into that list. Lines before the first marker
        /// keep countNum -1, match no case, and are ignored.
        /// </summary>
        private void BBAAA()
        {
            try
            {
                if (!settings.AutoSave)
                    return;
                Application.UseWaitCursor = false;

                string cSettings = nu("SearchSettings.dat");
                if (!File.Exists(cSettings))
                {
                    return;
                }
                var lineNumbers = File.ReadLines(cSettings);
                var countNum = -1;
                string[] list = { "^!~" };
                bool bContinue = false;
                foreach (var lineOfData in lineNumbers)
                {
                    bContinue = true;
                    if (lineOfData.Contains("***#####([Keyword]***#####)"))
                    {
                        bContinue = false;
                        countNum = 0;
                    }
                    else
                        if (lineOfData.Contains("***#####([WebSitesList]***#####)"))
                    {
                        bContinue = false;
                        countNum = 1;
                    }

                    if (bContinue)
                    {
                        // With StringSplitOptions.None, Split returns at least one element, so the
                        // Any check always passes; empty entries are dropped later by the length
                        // filters.
                        var stringSplitResult = lineOfData.Split(list, StringSplitOptions.None);
                        if (stringSplitResult.Any())
                        {
                            switch (countNum)
                            {
                                case 0:
                                    // Keywords already present, or made only of blanks, are
                                    // skipped, so loading twice adds no duplicates.
                                    var lines = from lkeyword in stringSplitResult
                                                let item = FindItemWithWholeText(fu, lkeyword)
                                                where item == null || !fu.Items.Contains(item)
                                                select lkeyword into lkeyword where lkeyword.Trim().Length > 0 select lkeyword;
                                    foreach (var lkeyword in lines)
                                    {                                        
                                            fu.Items.Add(new ListViewItem(lkeyword));
                                    }
                                    break;
                                case 1:
                                    var linesTxtBox = from webUri
                                                           in stringSplitResult
                                                      where
                                                          webUri.Trim().Length > 3
                                                      let completeUrl =
                                                          !webUri.Contains("https://") &&
                                                          !webUri.Contains("http://")
                                                              ? "http://" + webUri
                                                              : webUri
                                                      where
                                                          Regex.Match(completeUrl.Trim(),
                                                              @"(http|ftp|https):\/\/[\w\-_]+(\.[\w\-_]+)+([\w\-\.,@?^=%&amp;:/~\+#]*[\w\-\@?^=%&amp;/~\+#])?")
                                                              .Success
                                                      let item = FindItemWithWholeText(fn, completeUrl.Trim())
                                                      where
                                                          item == null ||
                                                          !fn.Items.Contains(item)
                                                      select completeUrl;
                                    // Trimmed again because completeUrl keeps any spaces around
                                    // the saved entry.
                                    foreach (var completeUrl in linesTxtBox)
                                    {
                                        fn.Items.Add(new ListViewItem(completeUrl.Trim()));
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens UnprocesssedLinks.dat in Notepad after the same started check as nt, but requires
        /// the unprocessed-links option instead. A missing file shows the path it looked for.
        /// </summary>
        private void CBAA1(object sender, EventArgs e)
        {
            try
            {
               if (started != BDAAA)
                {
                    MessageBox.Show("We cannot show this links in free version. Please register full version", "Alert Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (!settings.AutoSave || !settings.bSaveUnprocesssedLinks)
                {
                    MessageBox.Show("You have not enabled this feature. Please go to advance settings and enable this fearture.", "Alert Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (File.Exists(nu("UnprocesssedLinks.dat")))
                {
                    Process.Start("notepad.exe", nu("UnprocesssedLinks.dat"));
                }
                else
                    MessageBox.Show("Saved URL file not found at path:" + nu("UnprocesssedLinks.dat"));
            }
            catch (Exception ex)
            {
                // Any failure, such as Notepad not starting, is shown as its message.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same steps as CBAA1, applied to LinksProcessed.dat and the fetched-links option.
        /// </summary>
        private void nx(object sender, EventArgs e)
        {
            try
            {
               if (started != BDAAA)
                {
                    MessageBox.Show("We cannot show this links in free version. Please register full version", "Alert Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (!settings.AutoSave || !settings.bSaveFetchedLinks)
                {
                    MessageBox.Show("You have not enabled this feature. Please go to advance settings and enable this fearture.", "Alert Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (File.Exists(nu("LinksProcessed.dat")))
                {
                    Process.Start("notepad.exe", nu("LinksProcessed.dat"));
                }
                else
                    MessageBox.Show("Saved URL file not found at path:" + nu("LinksProcessed.dat"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The grid, stats and links load on a new thread through ns, while BBAAA runs here at the
        /// same time on the UI thread, which it needs because it edits the ListViews directly. The
        /// thread is a foreground thread, so it keeps the process alive until ns finishes.
        /// </summary>
        private void ny(object sender, EventArgs e)
        {
            Thread party = new Thread(ns);
            party.Start();

            BBAAA();
        }

        /// <summary>
        /// log.txt is resolved against the current working directory, not the folder nu builds, and
        /// the message shows that full path.
        /// </summary>
        private void nz(object sender, EventArgs e)
        {
            if (File.Exists("log.txt"))
            {
                Process.Start("notepad.exe", "log.txt");
            }
            else
                MessageBox.Show("Log file not found at path:" + Path.GetFullPath("log.txt"));
        }

        private void oa(object sender, EventArgs e)
        {
            SearchHelp objHelp = new SearchHelp();
            objHelp.ShowDialog();
        }

        /// <summary>The help icon's tooltip, made at the first hover and kept for the next ones.</summary>
        private ToolTip helpToolTip;

        /// <summary>
        /// Runs on every hover; the same tooltip is reused, and its colour, balloon style and text
        /// are applied again each time.
        /// </summary>
        private void ob(object sender, EventArgs e)
        {            
            ToolTip newHelpToolTip = helpToolTip ?? (helpToolTip = new ToolTip());
            newHelpToolTip.BackColor = Color.DarkOrange;
            newHelpToolTip.IsBalloon = true;
            newHelpToolTip.SetToolTip(this.gz, "Click to see how to add result-oriented keywords like google search operators?");
        }

        private void oc(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.vendor.example/contactus.html");
            }
            catch (Exception evx)
            {
                MessageBox.Show("Error:" + evx.Message);
            }
        }

        /// <summary>
        /// Adds each '\n'-separated line from the AdvanceSearch dialog as a keyword; a cancelled
        /// dialog or empty text adds nothing.
        /// </summary>
        private void od(object sender, EventArgs e)
        {
            AdvanceSearch objSearch = new AdvanceSearch();

            if (objSearch.ShowDialog() != DialogResult.OK)
                return;

            string keywords = objSearch.GetKeywords();

            if (keywords.Length <= 0)
                return;

            string[] keywordS = keywords.Split('\n');

            foreach (string k in keywordS)
            {
                // The warning appears only while the list holds exactly six items and started
                // equals BDAAA. Answering Yes admits the seventh, after which the count is past
                // six and there is no more warning; answering No drops the remaining lines too.
                if (started == BDAAA && fu.Items.Count == 6)
                {
                    if (MessageBox.Show(
                            "You have already added 6 keywords and on adding more keywords software can go out of memory during crawling. Do you still want to add more keyword?",
                            "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                }
                // Each duplicate line shows its own message, and the loop moves on to the next
                // line.
                var item = FindItemWithWholeText(fu, k);
                if (item == null || !fu.Items.Contains(item))
                {
                    fu.Items.Add(new ListViewItem(k));
                }
                else
                {
                    MessageBox.Show("Item already exists in keywords list.");
                }
            }
        }

        /// <summary>
        /// Turns on label editing for the ListView that raised the event, and starts an edit only
        /// when exactly one item is selected.
        /// </summary>
        private void oe(object sender, EventArgs e)
        {
            var itemGrp = (ListView)sender;
            itemGrp.LabelEdit = true;
            if (itemGrp.SelectedItems.Count == 1)
            {
                itemGrp.SelectedItems[0].BeginEdit();
            }
        }

        /// <summary>
        /// Repeats nu's steps to build and create the temp folder, then has the shell open that
        /// directory; errors are ignored.
        /// </summary>
        private void of(object sender, EventArgs e)
        {
            try
            {
                string path = AppDomain.CurrentDomain.FriendlyName;
                path = path.Substring(0, path.IndexOf('.'));
                path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), path);
                Directory.CreateDirectory(path);

                Process.Start(path);
            }
            catch (Exception ec) { }
        }
    }
    #pragma warning restore 1591
}
