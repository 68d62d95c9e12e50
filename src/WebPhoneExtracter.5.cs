/*
 * Part of the main crawler form. AddLinks pulls URL-like matches out of crawled text and drops any
 * that contain a C50A1 entry, then dedupes the rest through phoneCache and appends them to a grid
 * capped near 3000 rows while updating count labels. A second group builds a machine fingerprint:
 * it reads processor, BIOS and baseboard values through WMI and MD5-hashes their concatenation as
 * uppercase hex. A background registration worker polls a remote endpoint and stores the outcome
 * in ic under a lock through RegistrationCancelled; a message is shown on completion when ic is
 * set. The remaining members are form event handlers for closing, opening grid links, removing
 * list items, stopping the crawl and switching the framework's unsafe header parsing flag by
 * reflection.
 */
using Abot.Crawler;
using Abot.Poco;
using LinkProcessorPhoneLib;
using log4net.Config;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace BelmeRix
{
    public partial class WebPhoneExtracter : Form
    {
        /// <summary>
        /// Rows are added only when dataGridView1.InvokeRequired is true, so a call made on the UI
        /// thread still bumps gtotalprocessed but adds nothing to the grid.
        /// </summary>
        private void AddLinks(string text, string source)
        {
            if (!IsCrawling(false))
            {
                return;
            }
            // Matches a scheme of http, https, ftp or file followed by ://, or a leading www, then
            // host characters and any number of /-separated path segments.
            var linkRegex = new Regex(@"((https?|ftp|file)\://|www.)[A-Za-z0-9\.\-]+(/[A-Za-z0-9\?\&\=;\+!'\(\)\*\-\._~%]*)*",
                RegexOptions.IgnoreCase);
            var matches = linkRegex.Matches(text);

            var matcheMail = Regex.Matches(text, phoneCharactersPattern);

            for (int i = 0; i < matches.Count; i++)
            {
                // A match is skipped if it contains any C50A1 entry, compared case-insensitively
                // by lowering both sides; when C50A1 is null, nothing is skipped.
                if (C50A1 != null)
                {
                    if (C50A1.Any(URls => matches[i].Groups[0].Value.ToLower().Contains(URls.ToLower())))
                    {
                        continue;
                    }
                }

                if (dataGridView1.InvokeRequired)
                {
                    // TryAdd on the lowercased match does the dedupe: it fails for anything
                    // already seen, so each distinct URL reaches the grid once and case variants
                    // count as the same URL.
                    if (phoneCache.TryAdd(matches[i].Groups[0].Value.ToLower(), null))
                    {
                        // Invoke blocks until the delegate has run on the UI thread, so the
                        // delegate's use of the loop variable i sees the current match.
                        dataGridView1.Invoke((MethodInvoker)delegate ()
                        {
                            //how many emails to show on screen to avoid memory leaks and software slowness
                            int resultsToShow = 3000;
                            // Rows are removed from the top until the count is back to 3000. At
                            // 3001 rows, one pass removes row 0 and breaks, and the add below
                            // brings the count to 3001 again, so the grid stays at most one row
                            // over the limit.
                            if (dataGridView1.RowCount > resultsToShow)
                            {
                                //might be important
                                dataGridView1.ClearSelection();
                                DataGridViewCell dataGridViewCell1 = null;
                                foreach (DataGridViewRow row in dataGridView1.Rows)
                                {
                                    dataGridViewCell1 = row.Cells[3];
                                    // Column 3 holds the lowercased match set below, so its value
                                    // is the key into both caches.
                                    pageCache.TryRemove(dataGridViewCell1.Value.ToString(), out _);
                                    //delete rows
                                    dataGridView1.Rows.RemoveAt(0);
                                    //set that variable to avoid existing deleted emails
                                    phoneCache[dataGridViewCell1.Value.ToString()] = null;
                                    if (dataGridView1.RowCount <= resultsToShow)
                                    {
                                        break;
                                    }
                                }
                            }
                            DataGridViewRow dataGridViewRow = new DataGridViewRow();
                            dataGridViewRow.CreateCells(this.dataGridView1);
                            // The row number is one past the current count, computed before the
                            // add.
                            dataGridViewRow.Cells[0].Value = (this.dataGridView1.RowCount + 1);
                            dataGridViewRow.Cells[1].Value = source;
                            dataGridViewRow.Cells[2].Value = text;
                            dataGridViewRow.Cells[3].Value = matches[i].Groups[0].Value.ToLower();
                            this.dataGridView1.Rows.Add(dataGridViewRow);
                        });
                    }

                    // Pauses 40 ms after each match handled off the UI thread, including
                    // duplicates rejected by TryAdd, which paces the crawler thread.
                    Thread.Sleep(40);
                }

                // Checked after every match so that a stop request ends a long match list early.
                if (!IsCrawling(false))
                {
                    break;
                }
            }

            // Counted once per call that gets past the first crawling check, even when no row was
            // added or the loop ended early.
            gtotalprocessed++;
            if (label25.InvokeRequired)
            {
                dataGridView1.Invoke((MethodInvoker)delegate ()
                {
                    label25.Text = gtotalprocessed.ToString();
                });
            }
            // All three label updates run through dataGridView1.Invoke on the UI thread, and each
            // is guarded by label25.InvokeRequired.
            if (label25.InvokeRequired)
            {
                // Shows one less than the grid row count.
                dataGridView1.Invoke((MethodInvoker)delegate () { label24.Text = (dataGridView1.RowCount - 1).ToString(); });
            }
            if (label25.InvokeRequired)
            {
                dataGridView1.Invoke((MethodInvoker)delegate () { label26.Text = pageCache.Count.ToString(); });
            }
        }
        /// <summary>
        /// MD5 over the ASCII bytes of value, returned as 32 uppercase hex characters; ASCII
        /// encoding turns non-ASCII characters into '?', so strings that differ only there hash
        /// alike.
        /// </summary>
        string HashString(string value)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] bytes = encoding.GetBytes(value);
            return ToHexString(md5.ComputeHash(bytes));
        }
        /// <summary>
        /// Writes the high nibble, then the low nibble, of each byte using 0-9 and uppercase A-F,
        /// where 65 is 'A'. For byte 0x3C (60), num3 is 3 and num2 is 12, which gives "3" then
        /// 12-10+65=67, 'C', so "3C".
        /// </summary>
        string ToHexString(byte[] bytes)
        {
            string text = string.Empty;
            for (int i = 0; i < bytes.Length; i++)
            {
                byte b = bytes[i];
                int num = (int)b;
                int num2 = num & 15;
                int num3 = (num >> 4) & 15;
                if (num3 > 9)
                {
                    text += ((char)(num3 - 10 + 65)).ToString();
                }
                else
                {
                    text += num3.ToString();
                }
                if (num2 > 9)
                {
                    text += ((char)(num2 - 10 + 65)).ToString();
                }
                else
                {
                    text += num2.ToString();
                }
            }
            return text;
        }

        /// <summary>
        /// Returns the named property of the first instance whose mustBeTrueProperty equals boxed
        /// true. If that property is null, ToString throws, the catch swallows it and the next
        /// instance is tried; the result is "" when no instance qualifies.
        /// </summary>
        static string GetWmiValue(string className, string propertyName, string mustBeTrueProperty)
        {
            string result = "";
            ManagementClass managementClass = new ManagementClass(className);
            ManagementObjectCollection instances = managementClass.GetInstances();
            foreach (ManagementObject item in from x in instances.Cast<ManagementObject>()
                                              where object.Equals(x[mustBeTrueProperty], true)
                                              select x)
            {
                try
                {
                    result = item[propertyName].ToString();
                    break;
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Same pattern, but any instance whose property is non-null qualifies, so the first such
        /// instance normally supplies the value.
        /// </summary>
        static string GetWmiValue(string className, string propertyName)
        {
            string result = "";
            ManagementClass managementClass = new ManagementClass(className);
            ManagementObjectCollection instances = managementClass.GetInstances();
            foreach (ManagementBaseObject item in from x in instances.Cast<ManagementBaseObject>()
                                                  where x[propertyName] != null
                                                  select x)
            {
                try
                {
                    result = item[propertyName].ToString();
                    break;
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Fallback chain: UniqueId, then ProcessorId. Only when both are empty does it use Name,
        /// or Manufacturer if Name is also empty, with MaxClockSpeed appended; for example Name
        /// "CPU" and speed 3000 give "CPU3000".
        /// </summary>
        static string GetProcessorId()
        {
            string text = GetWmiValue("Win32_Processor", "UniqueId");
            if (text == "")
            {
                text = GetWmiValue("Win32_Processor", "ProcessorId");
                if (text == "")
                {
                    text = GetWmiValue("Win32_Processor", "Name");
                    if (text == "")
                    {
                        text = GetWmiValue("Win32_Processor", "Manufacturer");
                    }
                    text += GetWmiValue("Win32_Processor", "MaxClockSpeed");
                }
            }
            return text;
        }
        static string GetBiosId()
        {
            // Values are joined with no separator, so empty properties simply vanish from the
            // string.
            return GetWmiValue("Win32_BIOS", "Manufacturer") + GetWmiValue("Win32_BIOS", "SMBIOSBIOSVersion") + GetWmiValue("Win32_BIOS", "IdentificationCode") + GetWmiValue("Win32_BIOS", "SerialNumber") + GetWmiValue("Win32_BIOS", "ReleaseDate") + GetWmiValue("Win32_BIOS", "Version");
        }

        static string GetDiskId()
        {
            return GetWmiValue("Win32_DiskDrive", "Model") + GetWmiValue("Win32_DiskDrive", "Manufacturer") + GetWmiValue("Win32_DiskDrive", "Signature") + GetWmiValue("Win32_DiskDrive", "TotalHeads");
        }

        static string GetBaseBoardId()
        {
            return GetWmiValue("Win32_BaseBoard", "Model") + GetWmiValue("Win32_BaseBoard", "Manufacturer") + GetWmiValue("Win32_BaseBoard", "Name") + GetWmiValue("Win32_BaseBoard", "SerialNumber");
        }

        static string GetVideoId()
        {
            return GetWmiValue("Win32_VideoController", "DriverVersion") + GetWmiValue("Win32_VideoController", "Name");
        }

        static string GetMacAddress()
        {
            // Only instances with IPEnabled true count, so the address comes from the first
            // IP-enabled adapter that reports one.
            return GetWmiValue("Win32_NetworkAdapterConfiguration", "MACAddress", "IPEnabled");
        }

        private string GetMachineFingerprint()
        {
            // The fingerprint changes whenever any processor, BIOS or baseboard value read here
            // changes.
            return HashString(GetProcessorId() + GetBiosId() + GetBaseBoardId());
        }
        /// <summary>
        /// Closing is refused while crawling. Otherwise the user must answer Yes, and only then is
        /// IsCrawling called with true.
        /// </summary>
        private void WebPhoneExtracter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsCrawling(false))
            {
                MessageBox.Show("Phone Extractor is fetching emails. Please first stop it and try again to close the application.", "Web Phone Extactor ");
                e.Cancel = true;
                return;
            }
            if (MessageBox.Show("Are you sure to close the Phone Extactor?", "Web Phone Extactor ", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            IsCrawling(true);
        }

        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click does nothing unless cs.CheckGridVals() returns BDAAA.
            if (cs.CheckGridVals() != BDAAA)
            {
                return;
            }
            // With fewer than two rows there is nothing to open.
            if (dataGridView1.RowCount < 2)
            {
                return;
            }
            // Cell 2 holds the text argument that AddLinks received.
            if (dataGridView1.CurrentRow == null || dataGridView1.CurrentRow.Cells[2] == null || dataGridView1.CurrentRow.Cells[2].Value == null || dataGridView1.CurrentRow.Cells[2].Value.Equals(""))
            {
                return;
            }
            if (!dataGridView1.CurrentRow.Cells[2].Value.ToString().Contains("http://") && !dataGridView1.CurrentRow.Cells[2].Value.ToString().Contains("https://"))
            {
                OpenUrl("http://" + dataGridView1.CurrentRow.Cells[2].Value);
                return;
            }
            OpenUrl(dataGridView1.CurrentRow.Cells[2].Value.ToString());
        }

        private static void OpenUrl(string url)
        {
            Uri uri;
            // Only absolute http and https URIs are launched; other schemes and unparsable input
            // are ignored. Process.Start hands the URI to the shell, which opens it in the default
            // browser.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        private void WebsiteLink_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example");
        }
        private void RemoveSelectedItems_Click(object sender, EventArgs e)
        {
            // Walks backwards because removing an item shrinks SelectedItems and would shift the
            // indexes still to be visited.
            for (int i = fu.SelectedItems.Count - 1; i >= 0; i--)
            {
                ListViewItem listViewItem = fu.SelectedItems[i];
                fu.Items.Remove(listViewItem);
            }
        }

        private void StopCrawling()
        {
            // Returns at once when cv is not visible.
            if (!cv.Visible)
            {
                return;
            }
            // When hr is false, C30A1 is centred in its parent and shown, the crawler is told to
            // stop, and ResumeThreadComplete runs on a new thread; otherwise stopcrawling does the
            // work.
            if (!hr)
            {
                C30A1.Invoke((MethodInvoker)delegate ()
                {
                    // Centring example: with a parent width of 800 and a control width of 200,
                    // Left becomes 300.
                    C30A1.Left = (C30A1.Parent.Width - C30A1.Width) / 2;
                    C30A1.Top = (C30A1.Parent.Height - C30A1.Height) / 2;
                    C30A1.Visible = true;
                });
                crawler.StopCrawler();
                new Thread(ResumeThreadComplete).Start();
                return;
            }
            stopcrawling();
        }

        /// <summary>
        /// Sets the private useUnsafeHeaderParsing field on the framework's internal settings
        /// instance, the same flag the useUnsafeHeaderParsing configuration setting controls, so it
        /// affects HTTP response parsing for the whole process. Returns true only if the assembly,
        /// type, instance and field were all found.
        /// </summary>
        public static bool ToggleAllowUnsafeHeaderParsing(bool enable)
        {
            //Get the assembly that contains the internal class
            Assembly aNetAssembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
            if (aNetAssembly != null)
            {
                //Use the assembly in order to get the internal type for the internal class
                Type aSettingsType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (aSettingsType != null)
                {
                    //Use the internal static property to get an instance of the internal settings class.
                    //If the static instance isn't created allready the property will create it for us.
                    object anInstance = aSettingsType.InvokeMember("Section",
                      BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });

                    if (anInstance != null)
                    {
                        //Locate the private bool field that tells the framework is unsafe header parsing should be allowed or not
                        FieldInfo aUseUnsafeHeaderParsing = aSettingsType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (aUseUnsafeHeaderParsing != null)
                        {
                            aUseUnsafeHeaderParsing.SetValue(anInstance, enable);
                            return true;
                        }

                    }
                }
            }
            return false;
        }
        private void UnsafeHeaderParsingMenuItem_Click(object sender, EventArgs e)
        {
            // A checked item is unchecked and parsing is turned off; an unchecked item is checked
            // and parsing is turned on.
            if (dr.CheckState == CheckState.Checked)
            {
                dr.Checked = false;
                ToggleAllowUnsafeHeaderParsing(false);
                return;
            }

            dr.Checked = true;
            ToggleAllowUnsafeHeaderParsing(true);
        }
        /// <summary>
        /// Reads and writes happen under a lock on ie. A state of 0 returns ic; any other state
        /// stores ic = (state == 1) and returns false, so 1 sets ic and 2 clears it.
        /// </summary>
        private bool RegistrationCancelled(int state = 0)
        {
            lock (ie)
            {
                if (state != 0)
                {
                    ic = (state == 1);
                }
                else
                {
                    return ic;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns 0 only for a null stream. A body containing "true" yields 1 and is tested first,
        /// so a body holding both words also yields 1.
        /// </summary>
        private int CheckRegistrationStatus()
        {
            try
            {
                WebClient webClient = new WebClient();
                webClient.UseDefaultCredentials = true;
                webClient.Headers.Add("user-agent", "ASP.NET WebClient");

                System.IO.Stream responseStream = webClient.OpenRead(B70AA + id);
                if (responseStream == null)
                {
                    return 0;
                }
                StreamReader streamReader = new StreamReader(responseStream);
                string end = streamReader.ReadToEnd();
                responseStream.Close();
                if (end.Contains("true"))
                {
                    cs.setConnection(C70A1);
                    return 1;
                }
                if (end.Contains("false"))
                {
                    cs.setConnection(ih);
                    return 2;
                }
            }
            catch (Exception)
            {
                // On any failure, the result follows the connection last stored through cs: 2 if
                // it equals ih, otherwise 1.
                if (cs.GetConnection() == ih)
                {
                    return 2;
                }
                return 1;
            }
            // Reached when the body contains neither word.
            if (cs.GetConnection() != C70A1)
            {
                return 2;
            }
            return 1;
        }

        private void RegistrationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A nonzero status goes to RegistrationCancelled: status 1 sets ic and ends the loop
            // below, while status 2 clears it and the loop keeps running.
            int num2 = CheckRegistrationStatus();
            if (num2 != 0)
            {
                RegistrationCancelled(num2);
            }
            int num3 = 0;
            int num4 = 0;
            // Polls ic once a second. num3 counts elapsed milliseconds and num4 counts full ii
            // periods, so a new check runs every third period; with ii at 60000, that is about
            // every three minutes.
            while (!RegistrationCancelled(0))
            {
                Thread.Sleep(1000);
                num3 += 1000;
                if (num3 >= ii)
                {
                    num3 = 0;
                    num4++;
                    if (num4 >= 3)
                    {
                        num4 = 0;
                        num2 = CheckRegistrationStatus();
                        if (num2 != 0)
                        {
                            RegistrationCancelled(num2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the worker's loop exits and shows the message only when ic is set.
        /// </summary>
        private void RegistrationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ic)
            {
                MessageBox.Show(this.Parent, "Your registration has been canceled due to refunding amount, you changed computer, or any reason. Your software copy will not work properly." + Environment.NewLine + "Please contact support@vendor.example with your purchase information.", "Registeraton Cancelled");
            }
        }
    }
}
