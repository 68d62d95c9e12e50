/*
 * Event handlers of the main form that work on the results grid, where column 0 holds a phone
 * number, column 1 a page title and column 2 a website. Results leave the grid in two ways. One is
 * an on-demand export to .xlsx, fixed-width text or comma-separated text, shaped by the
 * saveOptions flags. The other is an incremental auto-save that appends only rows added since its
 * last pass, tracked by DataSaved and guarded by isSaving. The filter handler removes rows and
 * rewrites phone values in place, and the clear handlers reset the grid, caches and the crawl
 * history kept in il and links_to_crawl. Start sets the started flag that auto-save requires and
 * launches the background worker, while the remaining handlers edit the search engine list, open
 * dialogs and links, and recolor labels on hover.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelmeRix;

using LinkProcessorPhoneLib;
using Abot.Crawler;
using Abot.Core;
using Abot.Poco;
using System.Drawing;
using System.Diagnostics;
using System.Text;
namespace BelmeRix
{
    public partial class WebPhoneExtracter : Form
    {
        /// <summary>
        /// Exports the grid to a file the user picks, and the chosen extension decides the format:
        /// .xlsx goes through Excel automation, .txt gets fixed-width columns, and any other name
        /// gets comma-separated text with a header row. Columns follow the saveOptions flags in the
        /// fixed order serial, phone, title, website.
        /// </summary>
        private void lblRegistration_Click(object sender, EventArgs e)
        {
            // When the registration check reports cancellation, a message is shown and nothing is
            // exported.
            if (RegistrationCancelled(0))
            {
                MessageBox.Show(this.Parent,
                    "Your registration has been canceled due to refunding amount, you changed computer, or any reason. Your software copy will not work properly." + Environment.NewLine + "Please contact support@softwarevendor.example with your purchase information.", "Registeraton Cancelled");
                return;
            }
            // The last grid row is not treated as data, both here and in the Excel loop's Count -
            // 1 bound, so fewer than two rows means there is nothing to export.
            if (dataGridView1.RowCount <2)
            {
                MessageBox.Show("Phone list is empty.");
                return;
            }
            if (cs.CheckGridVals() != 1)
            {
                return;
            }
            // Hiding the send button and switching the clipboard mode makes later copies from the
            // grid leave out the header text.
            if (btnSendToPanel.Visible)
            {
                btnSendToPanel.Visible = false;
                toolStripSeparator2.Visible = false;
                dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            }
            if (saveOptions.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            if (!saveOptions.Phone && !saveOptions.website && !saveOptions.serial)
                return;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Save as csv file(.csv)|*.csv | Save as Excel file(.xlsx)|*.xlsx | Save as text file(.txt)|*.txt";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            SaveFileDialog f = saveFileDialog1;
            // serialno advances only for rows actually written, so the Sr# column runs 1, 2, 3
            // without gaps even when grid rows are skipped.
            int serialno = 1;
            if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // The extension test ignores case and surrounding spaces, so "Phones.XLSX" also takes
            // the Excel path.
            if (f.FileName.ToLower().Trim().EndsWith(".xlsx"))
            {
                
                try
                {
                    // With DisplayAlerts off, Excel shows no prompts, such as the overwrite
                    // question when SaveAs replaces an existing file. With Visible and UserControl
                    // off, the instance stays hidden from the user.
                    Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();

                    excelApp.DisplayAlerts = false;
                    excelApp.Visible = false;
                    excelApp.UserControl = false;
                    Microsoft.Office.Interop.Excel.Application excelApplication = excelApp;

                    Microsoft.Office.Interop.Excel.Workbook excelWorkbook = excelApplication.Workbooks.Add(Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = excelWorkbook.ActiveSheet;



                    Microsoft.Office.Interop.Excel.Range excelCells = excelWorksheet.Cells;


                    // The "@" format makes every cell Text, so Excel stores phone numbers as
                    // written instead of converting them to numbers.
                    excelCells.NumberFormat = "@";
                    excelWorksheet.Name = "Phone Number";


                    // cusrsor is the next 1-based sheet column, and exlwidth records each used
                    // column's width at index cusrsor - 1, with one slot for each of the four
                    // possible columns. Example: choosing serial, phone and website fills columns
                    // 1, 2 and 3 with widths 10, 35 and 50, and the fourth width stays 0.
                    int cusrsor = 1;
                    int[] exlwidth = new int[] { 0,0,0,0};
                    if (saveOptions.serial)
                    {
                        exlwidth[cusrsor - 1] = 10;
                        excelWorksheet.Cells[1, cusrsor++] = "Sr#";
                    }
                    if (saveOptions.Phone)
                    {
                        exlwidth[cusrsor - 1] = 35;

                        excelWorksheet.Cells[1, cusrsor++] = dataGridView1.Columns[0].HeaderText;
                    }
                    if (saveOptions.Title)
                    {
                        exlwidth[cusrsor - 1] = 35;

                        excelWorksheet.Cells[1, cusrsor++] = dataGridView1.Columns[1].HeaderText;

                    }
                    // Website is always the last column, so the cursor is not advanced after it.
                    if (saveOptions.website)
                    {
                        exlwidth[cusrsor - 1] = 50;

                        excelWorksheet.Cells[1, cusrsor] = dataGridView1.Columns[2].HeaderText;
                    }
                    // Grid row i goes to sheet row i + 2, below the header in row 1, and only grid
                    // rows that have a title value are exported here.
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[1].Value != null)
                        {
                            cusrsor = 1;
                            if (saveOptions.serial)
                            {
                                excelWorksheet.Cells[i + 2, cusrsor++] = (serialno++).ToString();
                            }
                            if (saveOptions.Phone)
                            {
                                excelWorksheet.Cells[i + 2, cusrsor++] = dataGridView1.Rows[i].Cells[0].Value != null ? dataGridView1.Rows[i].Cells[0].Value.ToString() : "";
                            }
                            if (saveOptions.Title)
                            {
                                excelWorksheet.Cells[i + 2, cusrsor++] = dataGridView1.Rows[i].Cells[1].Value != null ? dataGridView1.Rows[i].Cells[1].Value.ToString() : "";
                            }
                            if (saveOptions.website)
                            {
                                excelWorksheet.Cells[i + 2, cusrsor] = dataGridView1.Rows[i].Cells[2].Value != null ? dataGridView1.Rows[i].Cells[2].Value.ToString() : "";
                            }
                        }
                    }
                    // The header row is made bold.
                    Microsoft.Office.Interop.Excel.Range firstRow = excelWorksheet.Rows[1, System.Reflection.Missing.Value];
                    firstRow.Font.Bold = true;

                    // Columns A to D take the widths gathered above. A width of 0, left in every
                    // unused slot, hides that column in Excel.
                    cusrsor = 0;
                    Microsoft.Office.Interop.Excel.Range excelColumn;
                    excelColumn = excelWorksheet.Range["A:A", System.Type.Missing];
                    excelColumn.EntireColumn.ColumnWidth = exlwidth[cusrsor++];

                    excelColumn = excelWorksheet.Range["B:B", System.Type.Missing];
                    excelColumn.EntireColumn.ColumnWidth = exlwidth[cusrsor++];

                    excelColumn = excelWorksheet.Range["C:C", System.Type.Missing];
                    excelColumn.EntireColumn.ColumnWidth = exlwidth[cusrsor++];

                    excelColumn = excelWorksheet.Range["D:D", System.Type.Missing];
                    excelColumn.EntireColumn.ColumnWidth = exlwidth[cusrsor];

                    // xlOpenXMLWorkbook saves in the .xlsx format that matches the chosen
                    // extension.
                    excelWorkbook.SaveAs(f.FileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                    Microsoft.Office.Interop.Excel.XlSaveConflictResolution.xlUserResolution, true, Type.Missing, Type.Missing, Type.Missing);
                    // Marking the workbook saved and passing 0 as SaveChanges closes it without
                    // another save or prompt, and Quit then ends the Excel instance.
                    excelWorkbook.Saved = true;
                    excelWorkbook.Close(0, Type.Missing, Type.Missing);
                    excelApp.Quit();
                    C7AA1(excelApp);

                    C7AA1(excelWorkbook);

                    C7AA1(excelWorksheet);
                    C7AA1(excelColumn);
                    MessageBox.Show("Save Processs Completed.");
                }
                catch (Exception ex)
                {
                    // Any exception from the Excel steps, including a failure to start Excel, is
                    // shown here and the export ends.
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                StreamWriter streamWriter;
                try
                {
                    // FileMode.Create replaces an existing file. Passing Encoding.UTF8 makes the
                    // writer start the file with a byte order mark, while the other constructor
                    // writes UTF-8 without one.
                    streamWriter = saveOptions.isUnicode ? new StreamWriter(File.Open(f.FileName, FileMode.Create), Encoding.UTF8) : new StreamWriter(File.Open(f.FileName, FileMode.Create));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            
           
            try
            {
                int totalrows = dataGridView1.Rows.Count;
                StringBuilder sb = new StringBuilder();


                // flush counts rows held in sb. Once it passes 100, the buffer is written out, so
                // each batch of 101 rows reaches the file in one write and memory stays bounded on
                // large grids.
                int flush = 0;
                // Text output has one line per grid row that has a phone value, with two tabs
                // between fixed-width fields.
                if (f.FileName.ToLower().EndsWith(".txt"))
                {
                    sb.Clear();
                    for (int i = 0; i < totalrows; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[0].Value != null)
                        {
                            if (saveOptions.serial)
                            {
                                // Example with serial and phone chosen: serial 3 becomes seven
                                // spaces and "3", then two tabs follow, then the phone padded with
                                // spaces to 50 characters.
                                sb.Append((serialno++).ToString().PadLeft(8, ' '));
                                // The two tabs follow a field only when some later field is
                                // chosen, so no line ends with a separator.
                                sb.Append(saveOptions.Phone ? "\t\t" : saveOptions.Title ? "\t\t" : saveOptions.website ? "\t\t" : "");
                            }
                            if (saveOptions.Phone)
                            {
                                // Commas become semicolons and newlines become spaces, which keeps
                                // each record on one line.
                                sb.Append(dataGridView1.Rows[i].Cells[0].Value != null ? dataGridView1.Rows[i].Cells[0].Value.ToString().Replace(',', ';').Replace('\n', ' ').PadRight(50, ' ') : "".PadRight(50, ' '));
                                sb.Append(saveOptions.Title ? "\t\t" : saveOptions.website ? "\t\t" : "");
                            }
                            if (saveOptions.Title)
                            {
                                // The title is padded to 100 characters, while the website, being
                                // last, is not padded.
                                sb.Append(dataGridView1.Rows[i].Cells[1].Value != null ? dataGridView1.Rows[i].Cells[1].Value.ToString().Replace(',', ';').Replace('\n', ' ').PadRight(100, ' ') : "".PadRight(100, ' '));
                                sb.Append(saveOptions.website ? "\t\t" : "");
                            }
                            if (saveOptions.website)
                            {
                                sb.Append(dataGridView1.Rows[i].Cells[2].Value != null ? dataGridView1.Rows[i].Cells[2].Value.ToString().Replace(',', ';').Replace('\n', ' ') : "");
                            }
                            sb.AppendLine("");
                            flush++;
                            if (flush > 100)
                            {
                                streamWriter.Write(sb);
                                sb.Clear();
                                flush = 0;
                            }
                        }
                    }
                    // This writes whatever remains buffered after the last full batch.
                    streamWriter.Write(sb);
                    sb.Clear();
                    streamWriter.Close();
                    MessageBox.Show("Save Processs Completed.");
                }
                else
                {
                    // In comma-separated output, the header uses fixed labels rather than the
                    // grid's header text, and a comma follows a field only when a later field is
                    // chosen. Example: choosing phone and website gives "Phone Number,Websites".
                    if (saveOptions.serial)
                    {
                        sb.Append("Sr#");
                        sb.Append(saveOptions.Phone ? "," : saveOptions.Title ?"," : saveOptions.website ? "," : "");
                    }
                    if (saveOptions.Phone)
                    {
                        sb.Append("Phone Number");
                        sb.Append( saveOptions.Title ? "," : saveOptions.website ? "," : "");
                    }
                    if (saveOptions.Title)
                    {
                        sb.Append("Page Title");
                        sb.Append(saveOptions.website ? "," : "");
                    }
                    if (saveOptions.website)
                    {
                        sb.Append("Websites");
                    }
                    sb.AppendLine("");
                    for (int i = 0; i < totalrows; i++)
                    {
                        // Only rows with a title value are written, the same row test the Excel
                        // export uses.
                        if (dataGridView1.Rows[i].Cells[1].Value != null)
                        {
                            if (saveOptions.serial)
                            {
                                sb.Append((serialno++).ToString());
                                sb.Append(saveOptions.Phone ? "," : saveOptions.Title ? "," : saveOptions.website ? "," : "");
                            }
                            if (saveOptions.Phone)
                            {
                                // Values are written without quoting, so replacing commas with
                                // semicolons and newlines with spaces keeps each value inside one
                                // field and each record on one line.
                                sb.Append(dataGridView1.Rows[i].Cells[0].Value != null ? dataGridView1.Rows[i].Cells[0].Value.ToString().Replace(',', ';').Replace('\n', ' ') : "");
                                sb.Append(saveOptions.Title ? "," : saveOptions.website ? "," : "");
                            }
                            if (saveOptions.Title)
                            {
                                sb.Append(dataGridView1.Rows[i].Cells[1].Value != null ? dataGridView1.Rows[i].Cells[1].Value.ToString().Replace(',', ';').Replace('\n', ' ') : "");
                                sb.Append( saveOptions.website ? "," : "");
                            }
                            if (saveOptions.website)
                            {
                                sb.Append(dataGridView1.Rows[i].Cells[2].Value != null ? dataGridView1.Rows[i].Cells[2].Value.ToString().Replace(',', ';').Replace('\n', ' ') : "");
                            }
                            sb.AppendLine("");
                            flush++;
                            if (flush > 100)
                            {
                                streamWriter.Write(sb);
                                sb.Clear();
                                flush = 0;
                            }
                        }
                    }
                    streamWriter.Write(sb);
                    sb.Clear();
                    streamWriter.Close();
                    MessageBox.Show("Save Processs Completed.");


                }
            }
            finally
            {
                // The finally block releases the file even when building or writing the output
                // throws. Disposing after Close has no further effect.
                if (streamWriter != null)
                    ((IDisposable)streamWriter).Dispose();
            }
        }
        }
        /// <summary>
        /// Removes grid rows whose phone fails the chosen filters, then strips listed character
        /// sequences from the phones that remain. The dialog supplies a pattern list, a list of
        /// strings to strip, the minimum and maximum digit count, and which side of the number the
        /// patterns must match.
        /// </summary>
        private void btnFilterPhone_Click(object sender, EventArgs e)
        {
            if (phoneFilters.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            List<String> f;
            List<String> i;
            int j;
            int k;
            int l;

            f = phoneFilters.RunTimeFilters();
            i = phoneFilters.RunTimeCharFilters();
            j = phoneFilters.PhoneMinLen();
            k = phoneFilters.PhoneMaxLen();
            l = phoneFilters.MatchSide();


            // Rows.Count is read on every pass, so it follows removals. After RemoveAt(p), the
            // next row moves into index p, and stepping p back makes the loop's increment land on
            // that row instead of skipping it.
            for (int p = 0; p < dataGridView1.Rows.Count; p++)
            {
                if (dataGridView1.Rows[p].Cells[0].Value != null)
                {
                    // Only digits count toward length. With a minimum of 7, "(01) 234-56" has 7
                    // digits and passes even though it has more characters.
                    if (dataGridView1.Rows[p].Cells[0].Value.ToString().Count(char.IsDigit) < j || dataGridView1.Rows[p].Cells[0].Value.ToString().Count(char.IsDigit) > k)
                    {
                        dataGridView1.Rows.RemoveAt(p);
                        p = p - 1;
                        continue;
                    }

                    // With a pattern list, side 0 drops numbers that start with any pattern, side
                    // 1 drops those that end with one, and side 2 drops those that contain one
                    // anywhere. Example: pattern "00" with side 0 removes "0044 123" but keeps
                    // "123 00".
                    if (f != null)
                        switch (l)
                        {
                            case 0:
                                if (f.Any(a => dataGridView1.Rows[p].Cells[0].Value.ToString().StartsWith(a)))
                                {
                                    dataGridView1.Rows.RemoveAt(p);
                                    p = p - 1;
                                }
                                break;
                            case 1:
                                if (f.Any(a => dataGridView1.Rows[p].Cells[0].Value.ToString().EndsWith(a)))
                                {
                                    dataGridView1.Rows.RemoveAt(p);
                                    p = p - 1;
                                }
                                break;
                            case 2:
                                if (f.Any(a => dataGridView1.Rows[p].Cells[0].Value.ToString().Contains(a)))
                                {
                                    dataGridView1.Rows.RemoveAt(p);
                                    p = p - 1;
                                }
                                break;
                            default:
                                dataGridView1.Rows.RemoveAt(p);
                                p = p - 1;
                                break;
                        }

                }


            }
            // Stripping runs only when the second list has entries and only after the removals
            // above, so digit counts were taken on the unstripped values.
            if (i == null || i.Count <= 0)
                return;
            for (int z = 0; z < dataGridView1.Rows.Count; z++)
            {
                String phone;
                if (dataGridView1.Rows[z].Cells[0].Value != null)
                {
                    phone = dataGridView1.Rows[z].Cells[0].Value.ToString();
                    // Each listed string is removed in list order from phones that contain at
                    // least one of them. For example, the list "-" and " " turns "12-34 56" into
                    // "123456".
                    if (i.Any(a => phone.Contains(a)))
                    {
                        phone = i.Aggregate(phone, (current, item) => current.Replace(item, ""));
                        dataGridView1[0, z].Value = phone;
                    }
                }
            }
        }

        /// <summary>
        /// The first question clears the results, and the second, asked only after that, also drops
        /// crawl history. Answering No to the second keeps the cleared grid and the stored history.
        /// Exceptions from either step are swallowed.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {

            try
            {
                if (MessageBox.Show("Are you sure to clear the Phone Numbers list?", "Web Phone Extactor ", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
                // The grid, both caches and the processed total are reset together, while il keeps
                // the crawl history unless the next question is answered Yes.
                dataGridView1.Rows.Clear();
                phoneCache = new ConcurrentDictionary<string, object>();
                pageCache = new ConcurrentDictionary<string, object>();
                gtotalprocessed = 0;

                if (MessageBox.Show("Would like to clear crawl history?", "Web Phone Extactor ", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
                il = new ConcurrentDictionary<string, object>();
                // Setting the queue to null, together with the new empty il set, means
                // already visited pages will be crawled again on the next search.
                links_to_crawl = null;

            }
            catch (Exception)
            {
            }
        }

        private void lblHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "Web Phone Number Extractor.chm");
        }

        private void lblAbout_Click(object sender, EventArgs e)
        {
            About f = new About();
            f.ShowDialog();
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Setting started to 1 is what allows SaveDataToFile to write anything.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (cs.Activate() != 1)
            {
                return;
            }
            btnSendToPanel.Visible = false;
            toolStripSeparator2.Visible = false;
            started = 1;
            dataGridView1.ClipboardCopyMode =DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            // RunWorkerAsync throws while the worker is busy, so this check makes a click during a
            // run do nothing further.
            if (!mainBgWorker.IsBusy)
            {

             
                mainBgWorker.RunWorkerAsync();
            }

              
        }
        

        private void lpLabel5_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The hover handlers for the three labels turn each label white while the pointer is over
        /// it and black after the pointer leaves.
        /// </summary>
        private void lblHelp_MouseEnter(object sender, EventArgs e)
        {
            lblHelp.ForeColor = Color.White;
        }

        private void lblHelp_MouseLeave(object sender, EventArgs e)
        {
            lblHelp.ForeColor = Color.Black;
        }

        private void lblAbout_MouseEnter(object sender, EventArgs e)
        {
            lblAbout.ForeColor = Color.White;
        }

        private void lblAbout_MouseLeave(object sender, EventArgs e)
        {
            lblAbout.ForeColor = Color.Black;
        }

        private void lblClose_MouseEnter(object sender, EventArgs e)
        {
            lblClose.ForeColor = Color.White;
        }

        private void lblClose_MouseLeave(object sender, EventArgs e)
        {
            lblClose.ForeColor = Color.Black;
        }

        private void asCallRec_Click(object sender, EventArgs e)
        {
            Process.Start("http://softwarevendor.example/10/call-recording-software-aslogger.html");
        }

        private void sendERP_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.softwarevendor.example/87/bulk-sms-sender-smsgadget.html");
        }

        private void btnBingWeb_Click(object sender, EventArgs e)
        {
            Process.Start("http://softwarevendor.example/90/top-lead-extractor.html");
        }

        private void btnGoogleWeb_Click(object sender, EventArgs e)
        {
            Process.Start("http://softwarevendor.example/69/cute-web-email-address-extractor.html");
        }

        private void btnYahooWeb_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.softwarevendor.example/94/linkedin-lead-extractor.html");
        }

        private void btnYalooWeb_Click(object sender, EventArgs e)
        {
            Process.Start("http://softwarevendor.example/80/fastbackup-backup-software.html");

        }

        private void btnFreeSS_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.softwarevendor.example/55/free-screen-recorder-software-intellirec.html");
        }

        /// <summary>
        /// This resets only crawl history, with the same two steps as the second question in
        /// btnClear_Click, and leaves the grid and caches untouched.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Would you like to clear the history of crawled pages?" + Environment.NewLine + Environment.NewLine + "Note:- If you clear crawled pages history then already crawled pages will again be crawled on your new search.", "Cute Web Phone Number Extractor ", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                il = new ConcurrentDictionary<string, object>();
                links_to_crawl = null;
            }

        }

        /// <summary>
        /// Sub-items 0, 1 and 2 hold the name, country and address. They are copied into the dialog
        /// and written back only if it closes with OK, the same steps btnedit_Click performs.
        /// </summary>
        private void lvSearchEngines_DoubleClick(object sender, EventArgs e)
        {
            if (lvSearchEngines.SelectedItems.Count > 0)
            {
                SearchEngine f = new SearchEngine();
                f.index = lvSearchEngines.SelectedItems[0].Index;
                f.SearchEngineName = lvSearchEngines.Items[lvSearchEngines.SelectedItems[0].Index].SubItems[0].Text;
                f.Country = lvSearchEngines.Items[lvSearchEngines.SelectedItems[0].Index].SubItems[1].Text;
                f.URL = lvSearchEngines.Items[lvSearchEngines.SelectedItems[0].Index].SubItems[2].Text;

                f.UpdateValue();
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    lvSearchEngines.Items[lvSearchEngines.SelectedItems[0].Index].SubItems[0].Text = f.SearchEngineName;
                    lvSearchEngines.Items[lvSearchEngines.SelectedItems[0].Index].SubItems[1].Text = f.Country;
                    lvSearchEngines.Items[lvSearchEngines.SelectedItems[0].Index].SubItems[2].Text = f.URL;
                }
            }
            else
            {
                MessageBox.Show("Please select item");
            }
        }
        /// <summary>
        /// Adds a new engine row. The image index comes from the first name fragment found, tested
        /// in the order listed, with 5 when none matches. The test is a case-insensitive substring
        /// search, so "Yahoo Mail" matches "yahoo" before "mail" and gets 9, and "Task Search" gets
        /// 0 through "ask".
        /// </summary>
        private void btnadd_Click(object sender, EventArgs e)
        {
            SearchEngine f = new SearchEngine();
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                int index = 5;
                if (f.SearchEngineName.IndexOf("google", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    index = 5;
                }
                else if (f.SearchEngineName.IndexOf("yahoo", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    index = 9;
                }
                else if (f.SearchEngineName.IndexOf("bing", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    index = 3;
                }
                else if (f.SearchEngineName.IndexOf("yandex", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    index = 10;
                }
                else if (f.SearchEngineName.IndexOf("ask", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    index = 0;
                }
                else if (f.SearchEngineName.IndexOf("baidu", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    index = 2;
                }
                else if (f.SearchEngineName.IndexOf("mail", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    index = 6;
                }
                else if (f.SearchEngineName.IndexOf("rambler", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    index = 7;
                }
                // Items.Add(text, imageIndex) puts the name in the first column, and the country
                // and address are appended as sub-items 1 and 2, the positions the edit handlers
                // read.
                ListViewItem lv = lvSearchEngines.Items.Add(f.SearchEngineName, index);
                


                lv.SubItems.Add(f.Country);
                lv.SubItems.Add(f.URL);
            }
        }

        private void lvSearchEngines_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Checked rows are shown in PowderBlue and unchecked rows in Azure.
            e.Item.BackColor = e.Item.Checked ? Color.PowderBlue : Color.Azure;
        }

        private void btnedit_Click(object sender, EventArgs e)
        {
            if (lvSearchEngines.SelectedItems.Count > 0)
            {
                SearchEngine f = new SearchEngine();
                f.index = lvSearchEngines.SelectedItems[0].Index;
                f.SearchEngineName = lvSearchEngines.Items[lvSearchEngines.SelectedItems[0].Index].SubItems[0].Text;
                f.Country = lvSearchEngines.Items[lvSearchEngines.SelectedItems[0].Index].SubItems[1].Text;
                f.URL = lvSearchEngines.Items[lvSearchEngines.SelectedItems[0].Index].SubItems[2].Text;

                f.UpdateValue();
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    lvSearchEngines.Items[lvSearchEngines.SelectedItems[0].Index].SubItems[0].Text = f.SearchEngineName;
                    lvSearchEngines.Items[lvSearchEngines.SelectedItems[0].Index].SubItems[1].Text = f.Country;
                    lvSearchEngines.Items[lvSearchEngines.SelectedItems[0].Index].SubItems[2].Text = f.URL;
                }
            }
            else
            {
                MessageBox.Show("Please select item");
            }
        }

        private void lvSearchEngines_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvSearchEngines.SelectedItems.Count > 0)
            {
                lvSearchEngines.SelectedItems[0].Checked = !lvSearchEngines.SelectedItems[0].Checked;
            }
        }

        /// <summary>
        /// Draws the 1-based row number (row index 0 shows "1") 10 pixels from the row's left edge
        /// and 4 from its top, using invariant-culture digits. Any drawing exception is swallowed
        /// so painting carries on.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                e.Graphics.DrawString((e.RowIndex + 1).ToString(CultureInfo.InvariantCulture), dataGridView1.Font, drawbr, e.RowBounds.Location.X + 10,
                    e.RowBounds.Location.Y + 4);
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Appends grid rows that have not been saved yet to GridData.csv, then rewrites stats.dat
        /// with five label texts. It does nothing before Start has set started, when either
        /// auto-save setting is off, or while a previous pass is still running.
        /// </summary>
        void SaveDataToFile()
        {

            try
            {
                if (started != 1)
                    return;
                if (!settings.AutoSave)
                {
                    return;
                }
                if (!settings.bAutoSaveGrid)
                {
                    return;
                }
                // isSaving keeps a second pass from starting while one is still writing.
                if (isSaving)
                    return;
                isSaving = true;
                // The file is opened in Append mode, so each pass adds to earlier output instead
                // of replacing it.
                if (writer == null) writer = new StreamWriter(File.Open(nu("GridData.csv"), FileMode.Append), Encoding.UTF8);
                if (writer == null)
                    return;
                StringBuilder sbStri = new StringBuilder();
                int flush = 0;
                // DataSaved marks where the previous pass stopped, and only rows from there on are
                // written.
                for (int i = DataSaved; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[0].Value != null)
                    {
                        // Commas are replaced and line breaks removed so each grid row stays one
                        // CSV record of phone, title and site. A row typed into the grid has no
                        // title or site; those fields are left empty.
                        sbStri.Append(dataGridView1.Rows[i].Cells[0].Value.ToString().Replace(',', ';').Replace(Environment.NewLine, ""));
                        sbStri.Append(",");
                        sbStri.Append(Convert.ToString(dataGridView1.Rows[i].Cells[1].Value).Replace(',', ';').Replace(Environment.NewLine, ""));
                        sbStri.Append(",");
                        sbStri.Append(Convert.ToString(dataGridView1.Rows[i].Cells[2].Value).Replace(',', ';').Replace(Environment.NewLine, ""));

                        sbStri.AppendLine("");
                        flush++;
                        if (flush > 100)
                        {
                            writer.Write(sbStri);
                            sbStri.Clear();
                            flush = 0;
                        }
                    }
                }
                writer.Write(sbStri);
                writer.Close();
                writer = null;
                sbStri.Clear();
                // Example: with Rows.Count at 10, the next pass starts at row index 9, so the last
                // row is checked again next time.
                DataSaved = dataGridView1.Rows.Count - 1;
                isSaving = false;

                // stats.dat is replaced on each pass and holds the texts of label22, label23,
                // label25, label24 and label26, joined by semicolons in that order.
                using (StreamWriter writer1 = new StreamWriter(File.Open(nu("stats.dat"), FileMode.Create), Encoding.UTF8))
                {
                    sbStri = new StringBuilder();
                    sbStri.Append(label22.Text + ";" + label23.Text + ";" + label25.Text + ";" + label24.Text + ";" + label26.Text);
                    writer1.Write(sbStri);
                    sbStri.Clear();
                    writer1.Close();


                }
            }
            catch (Exception)
            {
                // A failed pass leaves the file closed and lets the next pass run.
                writer?.Close();
                writer = null;
                isSaving = false;
            }
        }
   }
}
