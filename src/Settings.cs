/*
 * Edits and stores the options of a phone-number crawler: URL and page-word filters, per-country
 * phone codes, number length and separator limits, date patterns to discard, crawl limits and
 * delays, proxy, auto-save, HTML stripping and country domain filters. Starting values come from
 * .dat files in the working directory and from code.ini and cntry.ini, read and written through
 * the Win32 private-profile calls. LoadUrlFitlers and LoadPhoneFitlers fill the controls, and
 * LoadSettings or the Apply button copy the controls into public fields that other code reads.
 * Cancel restores the control values snapshotted each time the form becomes visible, and the
 * permanent-save button writes the controls back to the files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Text.RegularExpressions;

namespace BelmeRix
{
    /// <summary>
    /// The form is both editor and store: callers read the public fields, which are copies of the
    /// controls and change only when LoadUrlFitlers, LoadSettings, the Apply handler or the
    /// permanent-save handler copy values across.
    /// </summary>
    public class Settings : System.Windows.Forms.Form
    {
        #region Designer variables

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.TabPage tabURLPasing;
        private System.Windows.Forms.TabPage tabEmailFilters;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BtnSaveINI;
        private System.Windows.Forms.Button btnCancelSettings;
        private System.Windows.Forms.RichTextBox richSkipURLParsing;
        private System.Windows.Forms.RichTextBox richOnlyParseURLHaving;
        private System.Windows.Forms.RichTextBox richTextBoxParsePageonlyHaving;
        private System.Windows.Forms.RichTextBox richOmitEamilsContainging;
        private System.Windows.Forms.TabPage tabRegex;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox TxtBoxRegex;
        private System.Windows.Forms.Button btnApplySettings;
        private System.Windows.Forms.ComboBox comboBoxCountry;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbBoxFilterMatchSide;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox PageOrURL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ComboBox cmBoxComma;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmBoxDots;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmBoxSpaces;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmboxDashes;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ComboBox cmbBoxPhoneMaxLen;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbBoxPhoneMinLen;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage tabAdvanceSettings;
        private System.Windows.Forms.CheckBox checkBoxClearLogs;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboBoxUserAgent;
        private System.Windows.Forms.TextBox textBoxDelay;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxMaxPagesPerSearch;
        private System.Windows.Forms.TextBox textBoxMaxPerDomain;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBoxProxyPortNumber;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBoxProxyServer;
        private System.Windows.Forms.TextBox textBoxProxyPassword;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBoxProxyAddress;
        private System.Windows.Forms.TextBox textBoxProxyUsername;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox richMobileCode;
        private System.Windows.Forms.RichTextBox richLandLineCode;
        private System.Windows.Forms.CheckBox checkBoxExtractLandLine;
        private System.Windows.Forms.CheckBox checkBoxExtractMobile;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox checkBoxLoadLastSearchAndData;
        private System.Windows.Forms.CheckBox checkBoxSaveUnprocesssedLinks;
        private System.Windows.Forms.CheckBox checkBoxSaveFetchedLinks;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBoxAutoSaveNumRecords;
        private System.Windows.Forms.CheckBox checkBoxAutoSaveGrid;
        private System.Windows.Forms.CheckBox checkBoxAutoSave;
        private System.Windows.Forms.TabPage tabTopLevelDomains;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxMaxSearchEnginePages;
        private System.Windows.Forms.CheckBox checkBoxUserRandom;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RichTextBox richCountryCode;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.CheckBox chkboxDotDateYearFirst;
        private System.Windows.Forms.CheckBox chkboxDotDateYearLast;
        private System.Windows.Forms.CheckBox chkboxDashDateYearLast;
        private System.Windows.Forms.CheckBox chkboxDashDateYearFirst;
        private System.Windows.Forms.GroupBox groupboxCrawlSettings;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cmbSubstitute;
        private System.Windows.Forms.CheckBox chkRemoveHTML;
        private System.Windows.Forms.CheckBox chkRemoveJavascript;
        private System.Windows.Forms.CheckBox chkRemoveCSS;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtSearchEngineMaxDelay;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtSearchEngineMinDelay;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label37;
        /// <summary>
        /// Two columns, country then top-level domain, are added in the constructor; every reader
        /// takes the domain from SubItems[1], so that column order must hold. Checked rows decide
        /// the domain filter.
        /// </summary>
        private System.Windows.Forms.ListView listBoxCoutnryDoamins;
        private System.Windows.Forms.TextBox txtTopLevelDomain;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtCountryName;
        /// <summary>
        /// Read-only summary of the checked countries, one "Country [domain]" entry per line, kept
        /// in step by the ItemChecked handler.
        /// </summary>
        private System.Windows.Forms.TextBox txtClearCountries;
        private System.Windows.Forms.Button btnClearSelectedCountries;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.GroupBox groupBox20;

        #endregion

        #region INI Functions

        /// <summary>
        /// Win32 INI reader: copies the value of lpKeyName in section lpApplicationName, or
        /// lpDefault when the key is absent, into the byte buffer and returns the count of
        /// characters copied. The buffers here are freshly allocated, so decoding the whole array
        /// leaves trailing NUL characters after the value. Every call passes a path built from the
        /// executable's folder.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString([MarshalAs(UnmanagedType.LPStr)] string lpApplicationName, [MarshalAs(UnmanagedType.LPStr)] string lpKeyName, [MarshalAs(UnmanagedType.LPStr)] string lpDefault, byte[] lpReturnedString, int nSize, [MarshalAs(UnmanagedType.LPStr)] string lpFileName);
        /// <summary>
        /// Win32 INI writer: creates the file, section or key as needed and replaces an existing
        /// value; its return value is not checked at any call here.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int WritePrivateProfileString([MarshalAs(UnmanagedType.LPStr)] string lpApplicationName, [MarshalAs(UnmanagedType.LPStr)] string lpKeyName, [MarshalAs(UnmanagedType.LPStr)] string lpString, [MarshalAs(UnmanagedType.LPStr)] string lpFileName);

        #endregion

        #region Varibles

        /// <summary>
        /// Backing stores for the string properties below; the load and apply methods assign each
        /// property and its backing field in one statement, which writes the same value twice.
        /// </summary>
        string _skipUrlParsing, _onlyParseUrl, _omitEamils, _countryCodes, _mobileCodes, _landlineCodes, _RegExText;

        public int PageOrUrlMatch = 0;  // 0 -- page match     1 --- url match
        public int PhoneFilterMatchSide = 0; // 0 - left side match  1 - right side match  2 - any side match
        /// <summary>
        /// Raw text of the skip-URL box, one filter per line as typed, blank lines included;
        /// nothing splits it here.
        /// </summary>
        public string SkipUrlParsing
        {
            get
            {
                return _skipUrlParsing;
            }
            set
            {
                _skipUrlParsing = value;
            }
        }
        public string OnlyParseUrlHaving
        {
            get
            {
                return _onlyParseUrl;
            }
            set
            {
                _onlyParseUrl = value;
            }
        }

        public string OmitEamilsContainging
        {
            get
            {
                return _omitEamils;
            }
            set
            {
                _omitEamils = value;
            }
        }

        public string CountryCodes
        {
            get
            {
                return _countryCodes;
            }
            set
            {
                _countryCodes = value;
            }
        }

        public string MobileCodes
        {
            get
            {
                return _mobileCodes;
            }
            set
            {
                _mobileCodes = value;
            }

        }

        public string LandlineCodes
        {
            get { return _landlineCodes; }
            set { _landlineCodes = value; }
        }

        public string RegExTxt
        {
            get
            {
                return _RegExText;
            }
            set
            {
                _RegExText = value;
            }
        }

        /// <summary>
        /// The selected agent string, or, when Random User is checked, a fresh random entry drawn
        /// each time LoadSettings or Apply runs.
        /// </summary>
        public string UserAgent;
        /// <summary>
        /// Crawl limits copied from the numeric boxes; the code.ini fallbacks in LoadUrlFitlers are
        /// 10000000 pages per search, 10000 search-engine pages and 10000000 pages per domain.
        /// </summary>
        public long MaxPagesPerSearch;
        public long MaxPagesPerSearchEngine;
        public long MaxPerDomain;
        /// <summary>
        /// Per-domain crawl delay, labelled in milliseconds on the form; the search-engine pair
        /// below is read with fallbacks 3000 and 15000.
        /// </summary>
        public long Delay;
        public long SearchEngineMinDelay;
        public long SearchEngineMaxDelay;
        /// <summary>
        /// Index of the proxy choice: 0 for the default connection, 1 for the custom proxy, whose
        /// address, port and credentials are copied only when 1 is chosen.
        /// </summary>
        public int ProxyServer;
        public string ProxyAddress;
        public int ProxyPortNumber;
        public string ProxyUsername;
        public string ProxyPassword;
        public string TextBoxParsePageonlyHaving;
        public bool bLoadLastSearchAndData;
        public bool bSaveUnprocesssedLinks;
        public bool bSaveFetchedLinks;
        public int iAutoSaveNumRecords;
        public bool bAutoSaveGrid;
        public bool AutoSave;
        public bool bFetchMobile;
        public bool bFetchLandline;
        public bool bRemoveHtml;
        /// <summary>
        /// Index into the substitute list built in the constructor: 0 New line, 1 Space, 2 No
        /// Substitute.
        /// </summary>
        public int SubstituteId;
        public bool bRemoveCSS;
        public bool bRemoveJavascript;

        /// <summary>
        /// These starting values match the constructor's combo selections and the INI fallbacks
        /// used in LoadUrlFitlers.
        /// </summary>
        public int PhoneMinLen = 8;
        public int PhoneMaxLen = 12;
        public int Dashes = 3;
        public int Spaces = 3;
        public int Dots = 3;
        public int Commas = 1;

        public bool ChkClearLogs;
        /// <summary>
        /// Checked domains, trimmed, lower-cased and joined with '!': rows holding "UK" and " de"
        /// give "uk!de"; empty when nothing is checked.
        /// </summary>
        public string _strTopLevelDomains;
        /// <summary>
        /// Row index under edit, set by a double-click; -1 means the next save adds a new row.
        /// </summary>
        int nSelIndexToUpdate = -1;
        /// <summary>
        /// Shared generator for the random user-agent picks.
        /// </summary>
        private System.Random getrandom = new Random();

        /// <summary>
        /// Date-like patterns to discard, rebuilt from the four date checkboxes by SetsCheckboxes.
        /// </summary>
        public List<string> _dateRegEx = new List<string>();

        #endregion

        public Settings()
        {
            // Must run first: every statement below touches controls it creates.
            InitializeComponent();
            // Replaces the designer's one-line example with a two-line version.
            this.label27.Text = "Example: Call Center" + Environment.NewLine + "               Software Company";
            this.cmbBoxFilterMatchSide.Items.Add("Left Side of Fetched Number");
            this.cmbBoxFilterMatchSide.Items.Add("Right Side of Fetched Number");
            this.cmbBoxFilterMatchSide.Items.Add("Any Side Fetched Number");
            // Both match fields start at 0, so this selects the first entry, the left-side match.
            this.cmbBoxFilterMatchSide.SelectedIndex = PageOrUrlMatch;


            // The add order fixes what SubstituteId means: 0 New line, 1 Space, 2 No Substitute.
            cmbSubstitute.Items.Add("New line");
            cmbSubstitute.Items.Add("Space");
            cmbSubstitute.Items.Add("No Substitute");

            cmbSubstitute.SelectedIndex = 0;

            // The designer leaves this unchecked, so checking it raises CheckedChanged and
            // EnableDisableSubstitute enables the substitute combo.
            chkRemoveHTML.Checked = true;

            chkRemoveCSS.Checked = true;
            chkRemoveJavascript.Checked = true;

            //add all possible lengths to combo boxes

            for (int l = 5; l < 30; l++)
            {
                // Items are boxed ints from 5 to 29, so IndexOf finds them by value and
                // Convert.ToInt32(SelectedItem) gives the int back.
                cmbBoxPhoneMinLen.Items.Add(l);
                cmbBoxPhoneMaxLen.Items.Add(l);
            }

            // 8 follows 5, 6 and 7, so this selects index 3; 12 on the next line lands on index 7.
            cmbBoxPhoneMinLen.SelectedIndex = cmbBoxPhoneMinLen.Items.IndexOf(8);
            cmbBoxPhoneMaxLen.SelectedIndex = cmbBoxPhoneMaxLen.Items.IndexOf(12);


            //Populate proxy combobox and do not allow user to edit proxy string
            comboBoxProxyServer.Items.Add("Default Internet Connection");
            // Index 1 is the value ProxyServer treats as the custom proxy.
            comboBoxProxyServer.Items.Add("Custom Proxy Settings");

            // Moving from no selection to 0 raises SelectedIndexChanged, which sets the four proxy
            // boxes read-only.
            comboBoxProxyServer.SelectedIndex = 0;

            // Counts 0 to 9, so each value sits at its own index and IndexOf(3) is 3.
            for (int j = 0; j < 10; j++)
            {
                cmboxDashes.Items.Add(j);
                cmBoxSpaces.Items.Add(j);
                cmBoxDots.Items.Add(j);
                cmBoxComma.Items.Add(j);
            }

            cmboxDashes.SelectedIndex = cmboxDashes.Items.IndexOf(3);
            cmBoxSpaces.SelectedIndex = cmBoxSpaces.Items.IndexOf(3);
            cmBoxDots.SelectedIndex = cmBoxDots.Items.IndexOf(3);
            cmBoxComma.SelectedIndex = cmBoxComma.Items.IndexOf(1);

            // This combo and its label are hidden in the designer; index 0 is page match, 1 is URL
            // match.
            PageOrURL.Items.Add("Match Page");
            PageOrURL.Items.Add("Match URL");
            PageOrURL.SelectedIndex = PhoneFilterMatchSide;

            // With sorting on, the leading space in the first entry keeps it ahead of
            // letter-initial country names, so index 0 stays the "All" entry that LoadCode and
            // SaveCode treat as no country.
            comboBoxCountry.Sorted = true;

            comboBoxCountry.Items.Add(" All (Please Select Any Counrty)");

            //Load area codes country wise for filtering
            if (File.Exists("code.ini"))
            {
                // Read from the working directory, while every per-key read uses the executable's
                // folder; both name the same file only when the two folders match.
                var AreaCodes = File.ReadAllLines("code.ini");

                // Section headers become country names and the three settings sections are
                // dropped: a header "[Chile]" adds "Chile".
                var nonSecAreaCodes = AreaCodes.Where(s => s.Trim().Length > 0)
                                               .Where(s => s.Contains("[") && s.Contains("]"))
                                               .Where(s => !s.Contains("PhoneNumberLen") && !s.Contains("SpacialChars") && !s.Contains("AdvanceSettings"));

                foreach (var code in nonSecAreaCodes)
                {
                    comboBoxCountry.Items.Add(code.Replace("[", "").Replace("]", ""));
                }
            }

            // Selecting index 0 raises SelectedIndexChanged, so LoadCode runs and empties the
            // three code boxes.
            comboBoxCountry.SelectedIndex = 0;

            ListView.ColumnHeaderCollection clm;

            
            // The first column shows the item text (the country), the second shows SubItems[1]
            // (the domain).
            ColumnHeader header = new ColumnHeader();
            header.Text = "Country (Double Click Row to Edit)";
            header.Width = 350;
            clm = listBoxCoutnryDoamins.Columns;
            clm.AddRange(new ColumnHeader[] { header});


            header = new ColumnHeader();
            header.Text = "Top Level Domain";
            header.Width = 150;

            ListView.ColumnHeaderCollection clm1;
            clm1 = listBoxCoutnryDoamins.Columns;
            clm1.AddRange(new ColumnHeader[] { header });


            // Details view is what makes the columns visible; the checkboxes drive the domain
            // filter and the summary box.
            listBoxCoutnryDoamins.View = View.Details;
            listBoxCoutnryDoamins.CheckBoxes = true;
            listBoxCoutnryDoamins.FullRowSelect = true;
            listBoxCoutnryDoamins.GridLines = true;


            // Runs after both columns exist, since each row it adds carries a domain subitem.
            SelectCounteries();

        }


        private void SelectCounteries()
        {
            // Rows come from cntry.ini section headers, each with its CD key as the domain;
            // without the file the list stays empty.
            if (!File.Exists("cntry.ini")) return;

            var AreaCodes = File.ReadAllLines("cntry.ini");


            // Keeps lines whose only '[' is the first character and whose last ']' is past
            // position 2: "[UK]" (']' at 3) passes, "[A]" (']' at 2) does not.
            var items = AreaCodes.Where(s => s.Trim() != string.Empty)
                                     .Where(s => s.LastIndexOf('[') == 0)
                                     .Where(s => s.LastIndexOf(']') > 2);


                    foreach (var s in items)
                    {
                        // Brackets become spaces and are trimmed away, so "[United Kingdom]"
                        // becomes "United Kingdom", which is also the section name read next.
                        string country = s.Replace(']', ' ').Replace('[', ' ').Trim();
                        ListViewItem items1 = listBoxCoutnryDoamins.Items.Add(country);

                        // 100 bytes hold at most 99 characters of domain plus the terminator.
                        byte[] d = new byte[100];
                        GetPrivateProfileString(country, "CD", "", d, d.Length, AppDomain.CurrentDomain.BaseDirectory + "cntry.ini");
                        // Stripping the NUL padding leaves only the stored value, such as "uk".
                        items1.SubItems.Add(Encoding.Default.GetString(d).Replace("\0", ""));
                    }
                
        }


        private void SetsCheckboxes()
        {
            // Cleared first so repeated calls from load, apply and save do not stack duplicate
            // patterns.
            if (_dateRegEx.Count > 0)
                _dateRegEx.Clear();

            //yyyy-mm-dd
            if (chkboxDashDateYearFirst.Checked)
            {
                // The patterns are unanchored, so a match can sit inside a longer digit run:
                // "12014-09-055" contains "2014-09-05".
                _dateRegEx.Add(@"\d{4}-\d{2}-\d{2}");
            }

            //dd-mm-yyyy
            if (chkboxDashDateYearLast.Checked)
            {
                _dateRegEx.Add(@"\d{2}-\d{2}-\d{4}");
            }

            //yyyy.mm.dd
            if (chkboxDotDateYearFirst.Checked)
            {
                _dateRegEx.Add(@"\d{4}\.\d{2}\.\d{2}");
            }

            //dd.mm.yyyy
            if (chkboxDotDateYearLast.Checked)
            {
                _dateRegEx.Add(@"\d{2}\.\d{2}\.\d{4}");
            }
        }

        #region Event Handlers


        //Save changes for the settings
        private void BtnApplySettings(object obj, System.EventArgs ea)
        {
            // Copies every control into the public fields and closes only when all steps succeed;
            // an exception or a missing proxy value leaves the form open, with the fields set up
            // to that point already changed.
            try
            {
                

                _skipUrlParsing = SkipUrlParsing = richSkipURLParsing.Text;
                PhoneFilterMatchSide = this.cmbBoxFilterMatchSide.SelectedIndex;
                // Of the three targets only TextBoxParsePageonlyHaving keeps the trimmed
                // page-words text; the next line sets the URL pair from the URL box.
                _onlyParseUrl = OnlyParseUrlHaving = TextBoxParsePageonlyHaving = this.richTextBoxParsePageonlyHaving.Text.Trim();
                _onlyParseUrl = OnlyParseUrlHaving = richOnlyParseURLHaving.Text;


                // SelectedItem is a boxed int from the constructor's lists; with no selection it
                // is null and Convert.ToInt32 returns 0.
                PhoneMinLen = Convert.ToInt32(cmbBoxPhoneMinLen.SelectedItem);
                PhoneMaxLen = Convert.ToInt32(cmbBoxPhoneMaxLen.SelectedItem);
                Dashes = Convert.ToInt32(cmboxDashes.SelectedItem);
                Spaces = Convert.ToInt32(cmBoxSpaces.SelectedItem);
                Dots = Convert.ToInt32(cmBoxDots.SelectedItem);
                Commas = Convert.ToInt32(cmBoxComma.SelectedItem);

                OmitEamilsContainging = _omitEamils = richOmitEamilsContainging.Text;
                CountryCodes = _countryCodes = richCountryCode.Text;
                MobileCodes = _mobileCodes = richMobileCode.Text;
                LandlineCodes = _landlineCodes = richLandLineCode.Text;
                bFetchMobile = this.checkBoxExtractMobile.Checked;
                bFetchLandline = this.checkBoxExtractLandLine.Checked;
                RegExTxt = _RegExText = TxtBoxRegex.Text;


                _strTopLevelDomains = "";
                // Builds the '!'-joined domain list from checked rows only, in list order.
                foreach (ListViewItem li in listBoxCoutnryDoamins.CheckedItems)
                {
                    _strTopLevelDomains += (_strTopLevelDomains != "") ? "!" + li.SubItems[1].Text.Trim().ToLower() : li.SubItems[1].Text.Trim().ToLower();
                }


                // Random mode picks an index in [0, Count); an empty agent list, or no selection
                // in fixed mode, throws here and the catch shows the message.
                UserAgent = this.checkBoxUserRandom.Checked
                                                        ? comboBoxUserAgent.Items[getrandom.Next(0, comboBoxUserAgent.Items.Count)].ToString()
                                                        : comboBoxUserAgent.SelectedItem.ToString();


                ChkClearLogs = checkBoxClearLogs.Checked;

                // Date patterns are rebuilt from the checkboxes as they stand at apply time.
                SetsCheckboxes();

                // An empty or non-numeric box throws a FormatException here; the catch then skips
                // every later field, while those above keep their new values.
                MaxPagesPerSearch = Convert.ToInt64(textBoxMaxPagesPerSearch.Text);
                MaxPagesPerSearchEngine = Convert.ToInt64(textBoxMaxSearchEnginePages.Text);
                MaxPerDomain = Convert.ToInt64(textBoxMaxPerDomain.Text);
                Delay = Convert.ToInt64(this.textBoxDelay.Text);

                SearchEngineMinDelay = Convert.ToInt64(txtSearchEngineMinDelay.Text);
                SearchEngineMaxDelay = Convert.ToInt64(txtSearchEngineMaxDelay.Text);

                //html strip settings
                bRemoveHtml = chkRemoveHTML.Checked;

                SubstituteId = cmbSubstitute.SelectedIndex;

                bRemoveCSS = chkRemoveCSS.Checked;
                bRemoveJavascript = chkRemoveJavascript.Checked;


                //Extract/Validate all proxy information and Set variables

                ProxyServer = comboBoxProxyServer.SelectedIndex;

                // Address and port are checked only for the custom proxy; with the default
                // connection the four proxy fields keep whatever they held before.
                if (ProxyServer == 1)
                {
                    // Returning here skips Close and the auto-save fields below, with no exception
                    // raised.
                    if (textBoxProxyAddress.Text.Trim().Length <= 0)
                    {
                        MessageBox.Show("Please enter proxy server address");
                        return;
                    }

                    if (textBoxProxyPortNumber.Text.Trim().Length <= 0)
                    {
                        MessageBox.Show("Please enter proxy server port number");
                        return;
                    }

                    ProxyAddress = textBoxProxyAddress.Text;
                    // The port box accepts only digits as typed, but a number past int's range
                    // still throws an OverflowException into the catch.
                    ProxyPortNumber = Convert.ToInt32(textBoxProxyPortNumber.Text);
                    ProxyUsername = textBoxProxyUsername.Text;
                    ProxyPassword = textBoxProxyPassword.Text;
                }



                //Auto-save feature

                AutoSave = this.checkBoxAutoSave.Checked;

                // With auto-save off, the sub-option fields keep their earlier values rather than
                // being cleared.
                if (AutoSave)
                {

                    bLoadLastSearchAndData = this.checkBoxLoadLastSearchAndData.Checked;
                    bSaveUnprocesssedLinks = this.checkBoxSaveUnprocesssedLinks.Checked;
                    bSaveFetchedLinks = this.checkBoxSaveFetchedLinks.Checked;

                    bAutoSaveGrid = this.checkBoxAutoSaveGrid.Checked;

                    // The record count is parsed only when grid saving is on, so an empty count
                    // box is harmless otherwise.
                    if (bAutoSaveGrid)
                    {
                        iAutoSaveNumRecords = Convert.ToInt32(textBoxAutoSaveNumRecords.Text);
                    }

                    
                }

            }
            catch (Exception ex)
            {
                // The dialog stays open, so the box can be corrected and applied again.
                MessageBox.Show(ex.Message);
                return;
            }

            Close();

        }

        //Cancel changes of the settings
        private void BtnCancelSettings(object obj, System.EventArgs ea)
        {
            // Start reads the boxes (LoadSettings), so they get back the values they had when the
            // dialog opened. Combo boxes and lists come first: choosing a country reloads the code
            // boxes, and checking a domain writes the domain summary box.
            foreach (var kept in _shownValues)
            {
                // Indices were recorded as boxed ints, so the cast matches; setting SelectedIndex
                // raises SelectedIndexChanged just as a user's choice would.
                if (kept.Key is ComboBox box) box.SelectedIndex = (int)kept.Value;
                else if (kept.Key is CheckBox check) check.Checked = (bool)kept.Value;
                else if (kept.Value is bool[] flags)
                {
                    // Flags line up with items by position and the loop stops at the shorter side:
                    // with 3 saved flags and 5 rows, the last 2 rows keep their current check.
                    var items = ((ListView)kept.Key).Items;
                    for (int i = 0; i < flags.Length && i < items.Count; i++) items[i].Checked = flags[i];
                }
                else kept.Key.Text = (string)kept.Value;
            }
            Close();
        }

        // The boxes' values when the dialog was last opened, for Cancel.
        private readonly List<KeyValuePair<Control, object>> _shownValues = new List<KeyValuePair<Control, object>>();

        /// <summary>
        /// The snapshot is retaken each time the form becomes visible, so Cancel returns to the
        /// values of the latest opening; hiding takes no snapshot.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
                return;
            // Cleared so entries from an earlier opening cannot be restored.
            _shownValues.Clear();
            KeepValues(Controls);
        }

        /// <summary>
        /// Walks the whole control tree, recording combos, checkboxes, plain and rich text boxes
        /// and list views. Combos and list views are inserted at the front, so they are restored
        /// before any checkbox or text, and in reverse tree order among themselves.
        /// </summary>
        private void KeepValues(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c is ComboBox box) _shownValues.Insert(0, new KeyValuePair<Control, object>(c, box.SelectedIndex));
                else if (c is CheckBox check) _shownValues.Add(new KeyValuePair<Control, object>(c, check.Checked));
                else if (c is TextBoxBase) _shownValues.Add(new KeyValuePair<Control, object>(c, c.Text));
                else if (c is ListView list) _shownValues.Insert(0, new KeyValuePair<Control, object>(c, list.Items.Cast<ListViewItem>().Select(i => i.Checked).ToArray()));
                // Recurses into every control, including labels and buttons that record nothing,
                // so values inside tab pages and group boxes are reached.
                KeepValues(c.Controls);
            }
        }



        /// <summary>
        /// Fills the filter boxes and user-agent list from .dat files in the working directory,
        /// then reads length, separator, crawl, auto-save, HTML and date options from code.ini into
        /// both controls and fields. Lines are appended to whatever the boxes already hold. The
        /// first exception stops all later reads and is shown in a message box.
        /// </summary>
        public void LoadUrlFitlers()
        {

            string filename;

            try
            {
                filename = "URLFilters.dat";
                if (File.Exists(filename))
                {
                    var s = File.ReadAllLines(filename);
                    foreach (var i in s.Where(line => line.Trim().Length > 0))
                    {
                        richSkipURLParsing.AppendText(i + "\r\n");
                    }
                }


                filename = "omit.dat";
                if (File.Exists(filename))
                {
                    var s = File.ReadAllLines(filename);
                    foreach (var i in s.Where(line => line.Trim().Length > 0))
                    {
                        richOmitEamilsContainging.AppendText(i + "\r\n");
                    }
                }

                // have.dat holds a country name; the first non-blank line that exactly matches a
                // combo entry selects it, which runs LoadCode for that country.
                filename = "have.dat";
                if (File.Exists(filename))
                {
                    var s = File.ReadAllLines(filename);

                    var all = s.Where(line => line.Trim() != string.Empty);

                    // A lazy query: the break below stops it after the first match, so later lines
                    // are never looked up.
                    var has = all.Select(line => comboBoxCountry.FindStringExact(line.Trim(), 0))
                                 .Where(resultIndex => resultIndex != -1);


                    foreach (var index in has)
                    {
                        comboBoxCountry.SelectedIndex = index;
                        break;
                    }
                }

                filename = "pgh.dat";
                if (File.Exists(filename))
                {
                    var s = File.ReadAllLines(filename);
                    foreach (var i in s.Where(line => line.Trim().Length > 0))
                    {
                        richTextBoxParsePageonlyHaving.AppendText(i + "\r\n");
                    }
                }

                // Agents are appended in file order; the saved UserAgent setting is an index into
                // this order.
                filename = "usragt.dat";
                if (File.Exists(filename))
                {
                    string[] s = File.ReadAllLines(filename);
                    foreach (var i in s.Where(line => line.Trim().Length > 0))
                    {
                        comboBoxUserAgent.Items.Add(i);
                    }
                }

                // Set after pgh.dat is read so it holds the freshly appended page-words lines.
                TextBoxParsePageonlyHaving = richTextBoxParsePageonlyHaving.Text.Trim();

                //length adjustment
                byte[] data = new byte[10000];
                // MinPhone falls back to "8" when missing; the decoded string carries the buffer's
                // trailing NUL characters after the value.
                GetPrivateProfileString("PhoneNumberLen", "MinPhone", "8", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                string temp = Encoding.Default.GetString(data);
                // A saved length outside 5 to 29 gives IndexOf -1, which clears the selection;
                // SelectedItem is then null and the field becomes 0. Example: MinPhone=40 gives
                // PhoneMinLen 0.
                cmbBoxPhoneMinLen.SelectedIndex = cmbBoxPhoneMinLen.Items.IndexOf(Convert.ToInt32(temp));
                PhoneMinLen = Convert.ToInt32(cmbBoxPhoneMinLen.SelectedItem); //live adjustment

                data = new byte[10000];
                GetPrivateProfileString("PhoneNumberLen", "MaxPhone", "12", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);
                cmbBoxPhoneMaxLen.SelectedIndex = cmbBoxPhoneMaxLen.Items.IndexOf(Convert.ToInt32(temp));
                PhoneMaxLen = Convert.ToInt32(cmbBoxPhoneMaxLen.SelectedItem);


                // Separator counts are looked up like the lengths, but in the 0 to 9 lists.
                data = new byte[10000];
                GetPrivateProfileString("SpacialChars", "Dots", "3", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);
                cmBoxDots.SelectedIndex = cmBoxDots.Items.IndexOf(Convert.ToInt32(temp));
                Dots = Convert.ToInt32(cmBoxDots.SelectedItem);


                data = new byte[10000];
                GetPrivateProfileString("SpacialChars", "Commas", "1", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);
                cmBoxComma.SelectedIndex = cmBoxComma.Items.IndexOf(Convert.ToInt32(temp));
                Commas = Convert.ToInt32(cmBoxComma.SelectedItem);


                data = new byte[10000];
                GetPrivateProfileString("SpacialChars", "Dashes", "3", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);
                cmboxDashes.SelectedIndex = cmboxDashes.Items.IndexOf(Convert.ToInt32(temp));
                Dashes = Convert.ToInt32(cmboxDashes.SelectedItem);



                data = new byte[10000];
                GetPrivateProfileString("SpacialChars", "Spaces", "3", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);
                cmBoxSpaces.SelectedIndex = cmBoxSpaces.Items.IndexOf(Convert.ToInt32(temp));
                Spaces = Convert.ToInt32(cmBoxSpaces.SelectedItem);




                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "UserAgent", "3", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                // The stored value is a list index with fallback 3, so fewer than four agents and
                // no saved key throw here, and the catch skips every setting below.
                comboBoxUserAgent.SelectedIndex = Convert.ToInt32(temp);
                UserAgent = comboBoxUserAgent.SelectedItem.ToString();



                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "MaxPagesPerSearch", "10000000", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                // The box receives the decoded string as read, not a reformatted number.
                textBoxMaxPagesPerSearch.Text = temp;
                MaxPagesPerSearch = Convert.ToInt64(temp);



                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "MaxPagesPerSearchEngine", "10000", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                textBoxMaxSearchEnginePages.Text = temp;
                MaxPagesPerSearchEngine = Convert.ToInt64(temp);



                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "MaxPerDomain", "10000000", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                textBoxMaxPerDomain.Text = temp;
                MaxPerDomain = Convert.ToInt64(temp);



                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "Delay", "1000", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                this.textBoxDelay.Text = temp;
                Delay = Convert.ToInt64(temp);



                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "SearchEngineMinDelay", "3000", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                this.txtSearchEngineMinDelay.Text = temp;
                SearchEngineMinDelay = Convert.ToInt64(temp);


                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "SearchEngineMaxDelay", "15000", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                this.txtSearchEngineMaxDelay.Text = temp;
                SearchEngineMaxDelay = Convert.ToInt64(temp);




                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "RandUserAgent", "False", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                // A flag is on whenever the stored text contains "True"; "False", any other text,
                // or a missing key with a "False" fallback leaves it off.
                checkBoxUserRandom.Checked = temp.Contains("True");



                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "ClearLogs", "True", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                checkBoxClearLogs.Checked = temp.Contains("True");


                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "bLoadLastSearchAndData", "False", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                bLoadLastSearchAndData = this.checkBoxLoadLastSearchAndData.Checked = temp.Contains("True");


                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "bSaveUnprocesssedLinks", "True", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                bSaveUnprocesssedLinks = this.checkBoxSaveUnprocesssedLinks.Checked = temp.Contains("True");


                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "bSaveFetchedLinks", "True", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                bSaveFetchedLinks = this.checkBoxSaveFetchedLinks.Checked = temp.Contains("True");


                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "iAutoSaveNumRecords", "100", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                textBoxAutoSaveNumRecords.Text = temp;
                if (temp.Length > 0)
                {
                    iAutoSaveNumRecords = Convert.ToInt32(temp);
                }




                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "bAutoSaveGrid", "True", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                bAutoSaveGrid = this.checkBoxAutoSaveGrid.Checked = temp.Contains("True");


                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "AutoSave", "True", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                AutoSave = this.checkBoxAutoSave.Checked = temp.Contains("True");


                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "FetchMobiles", "True", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                bFetchMobile = this.checkBoxExtractMobile.Checked = temp.Contains("True");



                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "FetchLandlines", "True", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                bFetchLandline = this.checkBoxExtractLandLine.Checked = temp.Contains("True");


                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "DashDateYearFirst", "True", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                this.chkboxDashDateYearFirst.Checked = temp.Contains("True");


                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "DashDateYearLast", "True", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                this.chkboxDashDateYearLast.Checked = temp.Contains("True");


                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "DotDateYearFirst", "False", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                this.chkboxDotDateYearFirst.Checked = temp.Contains("True");


                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "bRemoveHtml", "True", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                bRemoveHtml = this.chkRemoveHTML.Checked = temp.Contains("True");


                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "SubstituteId", "0", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                if (temp.Length >= 0)
                {
                    // A saved index outside 0 to 2 throws when set on the combo, stopping the
                    // remaining reads.
                    SubstituteId = cmbSubstitute.SelectedIndex = Convert.ToInt32(temp);
                }

                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "bRemoveCSS", "True", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                bRemoveCSS = this.chkRemoveCSS.Checked = temp.Contains("True");



                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "bRemoveJavascript", "True", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                bRemoveJavascript = this.chkRemoveJavascript.Checked = temp.Contains("True");



                data = new byte[10000];
                GetPrivateProfileString("AdvanceSettings", "DotDateYearLast", "False", data, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                temp = Encoding.Default.GetString(data);

                this.chkboxDotDateYearLast.Checked = temp.Contains("True");

                // Runs last, after every date checkbox, DotDateYearLast included, has been read.
                SetsCheckboxes();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Load phone patterns from file
        public void LoadPhoneFitlers()
        {
            // Appends the non-blank lines of PhoneFilters.dat from the working directory; the
            // designer makes this box read-only, so its lines come from code such as this rather
            // than from typing.
            try
            {
                if (!File.Exists("PhoneFilters.dat"))
                    return;

                var pf = File.ReadAllLines("PhoneFilters.dat");
                foreach (var i in pf.Where(line => line.Trim().Length > 0))
                {
                    TxtBoxRegex.AppendText(i + "\r\n");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies the current controls into the public fields without closing the form. It follows
        /// the Apply handler, except that failures only show a message and the proxy checks can end
        /// the method early.
        /// </summary>
        public void LoadSettings()
        {
            try
            {


                _skipUrlParsing = SkipUrlParsing = richSkipURLParsing.Text;
                _onlyParseUrl = OnlyParseUrlHaving = richOnlyParseURLHaving.Text;

                OmitEamilsContainging = _omitEamils = richOmitEamilsContainging.Text;
                CountryCodes = _countryCodes = richCountryCode.Text;
                MobileCodes = _mobileCodes = richMobileCode.Text;
                LandlineCodes = _landlineCodes = richLandLineCode.Text;
                bFetchMobile = this.checkBoxExtractMobile.Checked;
                bFetchLandline = this.checkBoxExtractLandLine.Checked;
                // Only the trimmed page-words text goes here; the URL pair above takes the URL box
                // untouched.
                TextBoxParsePageonlyHaving = this.richTextBoxParsePageonlyHaving.Text.Trim();
                RegExTxt = _RegExText = TxtBoxRegex.Text;

                _strTopLevelDomains = "";
                foreach (ListViewItem li in listBoxCoutnryDoamins.CheckedItems)
                {
                    _strTopLevelDomains += (_strTopLevelDomains != "") ? "!" + li.SubItems[1].Text.Trim().ToLower() : li.SubItems[1].Text.Trim().ToLower();
                }

                //length adjustment
                PhoneMinLen = Convert.ToInt32(cmbBoxPhoneMinLen.SelectedItem);
                PhoneMaxLen = Convert.ToInt32(cmbBoxPhoneMaxLen.SelectedItem);

                Dashes = Convert.ToInt32(cmboxDashes.SelectedItem);
                Spaces = Convert.ToInt32(cmBoxSpaces.SelectedItem);
                Dots = Convert.ToInt32(cmBoxDots.SelectedItem);
                Commas = Convert.ToInt32(cmBoxComma.SelectedItem);
                bRemoveHtml = chkRemoveHTML.Checked;
                SubstituteId = cmbSubstitute.SelectedIndex;

                bRemoveCSS = chkRemoveCSS.Checked;
                bRemoveJavascript = chkRemoveJavascript.Checked;


                // A random agent is redrawn on every call.
                UserAgent = this.checkBoxUserRandom.Checked
                                                                ? comboBoxUserAgent.Items[getrandom.Next(0, comboBoxUserAgent.Items.Count)].ToString()
                                                                : comboBoxUserAgent.SelectedItem.ToString(); ;

                ChkClearLogs = checkBoxClearLogs.Checked;




                MaxPagesPerSearch = Convert.ToInt64(textBoxMaxPagesPerSearch.Text);
                MaxPagesPerSearchEngine = Convert.ToInt64(textBoxMaxSearchEnginePages.Text);
                MaxPerDomain = Convert.ToInt64(textBoxMaxPerDomain.Text);
                SearchEngineMinDelay = Convert.ToInt64(txtSearchEngineMinDelay.Text);
                SearchEngineMaxDelay = Convert.ToInt64(txtSearchEngineMaxDelay.Text);
                Delay = Convert.ToInt64(this.textBoxDelay.Text);

                SetsCheckboxes();

                //Extract/Validate all proxy information and Set variables
                ProxyServer = comboBoxProxyServer.SelectedIndex;

                // For any choice other than the custom proxy the method ends here, so the
                // auto-save fields below are copied only when a custom proxy is set.
                if (ProxyServer != 1)
                    return;

                // A missing address or port also ends the method, again before the auto-save
                // fields.
                if (textBoxProxyAddress.Text.Trim().Length <= 0)
                {
                    MessageBox.Show("Please enter proxy server address");
                    return;
                }

                if (textBoxProxyPortNumber.Text.Trim().Length <= 0)
                {
                    MessageBox.Show("Please enter proxy server port number");
                    return;
                }

                ProxyAddress = textBoxProxyAddress.Text;
                ProxyPortNumber = Convert.ToInt32(textBoxProxyPortNumber.Text);
                ProxyUsername = textBoxProxyUsername.Text;
                ProxyPassword = textBoxProxyPassword.Text;


                //Auto-save feature

                AutoSave = this.checkBoxAutoSave.Checked;

                if (AutoSave)
                {
                    bLoadLastSearchAndData = this.checkBoxLoadLastSearchAndData.Checked;
                    bSaveUnprocesssedLinks = this.checkBoxSaveUnprocesssedLinks.Checked;
                    bSaveFetchedLinks = this.checkBoxSaveFetchedLinks.Checked;

                    bAutoSaveGrid = this.checkBoxAutoSaveGrid.Checked;

                    if (bAutoSaveGrid)
                    {
                        iAutoSaveNumRecords = Convert.ToInt32(textBoxAutoSaveNumRecords.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Save changes user made permanently
        private void BtnSaveCode(object obj, System.EventArgs ea)
        {

            // Writes the filter boxes to .dat files in the working directory and the options to
            // code.ini in the executable's folder; of the public fields it refreshes only the
            // auto-save and fetch flags and the date patterns.
            try
            {

                //Store URLFilters
                string content = Regex.Replace(richSkipURLParsing.Text, @"\t|\n|\r", "\r");
                // Tabs and each CR or LF become CR before the split, so "a\r\nb" becomes "a\r\rb"
                // and writes three lines, a, a blank and b; the loaders skip the blank ones.
                string[] filters = content.Split('\r');

                File.WriteAllLines("URLFilters.dat", filters);

                //Store PhoneFilters
                content = Regex.Replace(TxtBoxRegex.Text, @"\t|\n|\r", "\r");
                filters = content.Split('\r');

                File.WriteAllLines("PhoneFilters.dat", filters);

                //Store Omit
                content = Regex.Replace(richOmitEamilsContainging.Text, @"\t|\n|\r", "\r");
                filters = content.Split('\r');

                File.WriteAllLines("omit.dat", filters);


                //Store have
                content = Regex.Replace(comboBoxCountry.SelectedItem.ToString(), @"\t|\n|\r", "\r");
                // Only the selected country name is stored; with no selection SelectedItem is null
                // and the call throws into the catch.
                filters = content.Split('\r');

                File.WriteAllLines("have.dat", filters);


                //Store Only parse Page having
                content = Regex.Replace(richTextBoxParsePageonlyHaving.Text, @"\t|\n|\r", "\r");
                filters = content.Split('\r');

                File.WriteAllLines("pgh.dat", filters);


                //Length adjustment
                WritePrivateProfileString("PhoneNumberLen", "MinPhone", cmbBoxPhoneMinLen.SelectedItem.ToString(), AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("PhoneNumberLen", "MaxPhone", cmbBoxPhoneMaxLen.SelectedItem.ToString(), AppDomain.CurrentDomain.BaseDirectory + "code.ini");

                //Special chars
                WritePrivateProfileString("SpacialChars", "Spaces", cmBoxSpaces.SelectedItem.ToString(), AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("SpacialChars", "Dashes", cmboxDashes.SelectedItem.ToString(), AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("SpacialChars", "Dots", cmBoxDots.SelectedItem.ToString(), AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("SpacialChars", "Commas", cmBoxComma.SelectedItem.ToString(), AppDomain.CurrentDomain.BaseDirectory + "code.ini");





                //advance settings



                WritePrivateProfileString("AdvanceSettings", "UserAgent", comboBoxUserAgent.SelectedIndex.ToString(), AppDomain.CurrentDomain.BaseDirectory + "code.ini");

                // The user agent was stored just above as a list index, so it reads back to the
                // same agent only while usragt.dat keeps the same order.
                WritePrivateProfileString("AdvanceSettings", "RandUserAgent", checkBoxUserRandom.Checked ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");


                // Numeric boxes are written as their raw text; LoadUrlFitlers parses them back.
                WritePrivateProfileString("AdvanceSettings", "MaxPagesPerSearch", textBoxMaxPagesPerSearch.Text, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("AdvanceSettings", "MaxPagesPerSearchEngine", textBoxMaxSearchEnginePages.Text, AppDomain.CurrentDomain.BaseDirectory + "code.ini");

                WritePrivateProfileString("AdvanceSettings", "MaxPerDomain", textBoxMaxPerDomain.Text, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("AdvanceSettings", "Delay", this.textBoxDelay.Text, AppDomain.CurrentDomain.BaseDirectory + "code.ini");

                WritePrivateProfileString("AdvanceSettings", "SearchEngineMinDelay", this.txtSearchEngineMinDelay.Text, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("AdvanceSettings", "SearchEngineMaxDelay", this.txtSearchEngineMaxDelay.Text, AppDomain.CurrentDomain.BaseDirectory + "code.ini");



                WritePrivateProfileString("AdvanceSettings", "ClearLogs", checkBoxClearLogs.Checked ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");


                // Each auto-save flag is copied to its field before being written, so those fields
                // match what is saved.
                bLoadLastSearchAndData = this.checkBoxLoadLastSearchAndData.Checked;
                WritePrivateProfileString("AdvanceSettings", "bLoadLastSearchAndData", bLoadLastSearchAndData ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");

                bSaveUnprocesssedLinks = this.checkBoxSaveUnprocesssedLinks.Checked;
                WritePrivateProfileString("AdvanceSettings", "bSaveUnprocesssedLinks", bSaveUnprocesssedLinks ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");

                bSaveFetchedLinks = this.checkBoxSaveFetchedLinks.Checked;
                WritePrivateProfileString("AdvanceSettings", "bSaveFetchedLinks", bSaveFetchedLinks ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");


                // An empty count box throws here; settings above this line are already on disk and
                // those below are not written.
                iAutoSaveNumRecords = Convert.ToInt32(textBoxAutoSaveNumRecords.Text);
                WritePrivateProfileString("AdvanceSettings", "iAutoSaveNumRecords", textBoxAutoSaveNumRecords.Text, AppDomain.CurrentDomain.BaseDirectory + "code.ini");

                bAutoSaveGrid = this.checkBoxAutoSaveGrid.Checked;
                WritePrivateProfileString("AdvanceSettings", "bAutoSaveGrid", bAutoSaveGrid ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");

                AutoSave = this.checkBoxAutoSave.Checked;
                WritePrivateProfileString("AdvanceSettings", "AutoSave", AutoSave ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");

                bFetchMobile = this.checkBoxExtractMobile.Checked;
                WritePrivateProfileString("AdvanceSettings", "FetchMobiles", bFetchMobile ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");

                bFetchLandline = this.checkBoxExtractLandLine.Checked;
                WritePrivateProfileString("AdvanceSettings", "FetchLandlines", bFetchLandline ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");


                // The HTML options are written straight from the controls; bRemoveHtml and its
                // related fields are not touched here.
                WritePrivateProfileString("AdvanceSettings", "bRemoveHtml", chkRemoveHTML.Checked ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("AdvanceSettings", "SubstituteId", cmbSubstitute.SelectedIndex.ToString(), AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("AdvanceSettings", "bRemoveCSS", chkRemoveCSS.Checked ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("AdvanceSettings", "bRemoveJavascript", chkRemoveJavascript.Checked ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");



                WritePrivateProfileString("AdvanceSettings", "DashDateYearFirst", chkboxDashDateYearFirst.Checked ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("AdvanceSettings", "DashDateYearLast", chkboxDashDateYearLast.Checked ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("AdvanceSettings", "DotDateYearFirst", chkboxDotDateYearFirst.Checked ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                WritePrivateProfileString("AdvanceSettings", "DotDateYearLast", chkboxDotDateYearLast.Checked ? "True" : "False", AppDomain.CurrentDomain.BaseDirectory + "code.ini");

                SetsCheckboxes();
            }
            catch
            {
                // Every exception in the block, whatever its cause, reaches this one permission
                // warning.
                MessageBox.Show("Unable to save the settings permanently." + Environment.NewLine + Environment.NewLine +

                                "Reason: UAC is enabled and Cute Phone Number Extractor don't have permission to save the settings permanently. Application need to run with administrator rights.", "Cute Phone Number Extractor", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        //This function Saves CountryCode, MobileCode and LandLine Code for the Selected Country
        private void SaveCode(object obj, System.EventArgs ea)
        {
            // Saves the three code boxes under the section named by the selected country in
            // code.ini, keys MC, LC and CC; index 0, the All entry, saves nothing.
            try
            {
                //Save permanently for selected country
                if (comboBoxCountry.SelectedIndex == 0)
                    return;

                // Tabs, line breaks and spaces each become one space: "11\n22 33" is stored as "11
                // 22 33".
                string content = Regex.Replace(richMobileCode.Text, @"\t|\n|\r| ", " ");
                WritePrivateProfileString(comboBoxCountry.SelectedItem.ToString(),
                                          "MC", content, AppDomain.CurrentDomain.BaseDirectory + "code.ini");


                content = Regex.Replace(richLandLineCode.Text, @"\t|\n|\r| ", " ");
                WritePrivateProfileString(comboBoxCountry.SelectedItem.ToString(),
                                         "LC", content, AppDomain.CurrentDomain.BaseDirectory + "code.ini");


                content = Regex.Replace(richCountryCode.Text, @"\t|\n|\r| ", " ");
                WritePrivateProfileString(comboBoxCountry.SelectedItem.ToString(),
                                        "CC", content, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //This function loads CountryCode, MobileCode and LandLine Code for the Selected Country
        private void LoadCode(object obj, System.EventArgs ea)
        {
            // Fired by SelectedIndexChanged on the country combo; index 0 empties the boxes, any
            // other index reads MC, LC and CC from that country's section, with an empty string
            // for a missing key.
            try
            {

                //Reset all text boxes and remove previous filters from all boxes before loading
                if (comboBoxCountry.SelectedIndex == 0)
                {
                    richCountryCode.Text = "";
                    richMobileCode.Text = "";
                    richLandLineCode.Text = "";
                    return;
                }


                byte[] out1 = new byte[10000];
                GetPrivateProfileString(comboBoxCountry.SelectedItem.ToString(), "MC", "", out1, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                string outString = Encoding.Default.GetString(out1);

                // Spaces and line breaks are shown as tabs (the replacement literal is a tab
                // character); SaveCode turns them back into spaces.
                string outString1 = Regex.Replace(outString, @"\t|\n|\r| ", "	");
                richMobileCode.Text = outString1;


                out1 = new byte[10000];
                GetPrivateProfileString(comboBoxCountry.SelectedItem.ToString(), "LC", "", out1, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                outString = Encoding.Default.GetString(out1);

                outString1 = Regex.Replace(outString, @"\t|\n|\r| ", "	");
                richLandLineCode.Text = outString1;


                out1 = new byte[10000];
                GetPrivateProfileString(comboBoxCountry.SelectedItem.ToString(), "CC", "", out1, 10000, AppDomain.CurrentDomain.BaseDirectory + "code.ini");
                outString = Encoding.Default.GetString(out1);

                outString1 = Regex.Replace(outString, @"\t|\n|\r| ", "	");
                richCountryCode.Text = outString1;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Tab indices follow the designer order: 0 URL limits, 1 phone filtering, 2 phone number
        /// validator, 3 advance settings, 4 country level filters.
        /// </summary>
        public void SelectTab(int tab)
        {
            tabSettings.SelectedIndex = tab;
        }

        private void cmbBoxProxyServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                // Index 1 unlocks the four custom-proxy boxes and index 0 locks them; no selection
                // (-1) leaves them as they are.
                int comboSel = comboBoxProxyServer.SelectedIndex;

                //user proxy
                if (comboSel == 1)
                {
                    textBoxProxyAddress.ReadOnly = textBoxProxyPortNumber.ReadOnly = textBoxProxyUsername.ReadOnly = textBoxProxyPassword.ReadOnly = false;
                }
                //default proxy
                else if (comboSel == 0)
                {
                    textBoxProxyAddress.ReadOnly = textBoxProxyPortNumber.ReadOnly = textBoxProxyUsername.ReadOnly = textBoxProxyPassword.ReadOnly = true;
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void Enable_Disable(object obj, System.EventArgs ea)
        {
            try
            {
                // The four auto-save sub-options follow the main auto-save checkbox; the
                // record-count box is governed separately by EnableDisableNumBox.
                checkBoxLoadLastSearchAndData.Enabled = checkBoxSaveUnprocesssedLinks.Enabled = checkBoxSaveFetchedLinks.Enabled = this.checkBoxAutoSaveGrid.Enabled = this.checkBoxAutoSave.Checked;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void EnableDisableNumBox(object sender, EventArgs e)
        {
            try
            {
                // The count box is editable only while grid saving is checked.
                textBoxAutoSaveNumRecords.Enabled = this.checkBoxAutoSaveGrid.Checked;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Restrict text box input_numeric only
        private void OnUserKeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass so Backspace still works; every other non-digit key is
            // swallowed by setting Handled.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void EnableDisableSubstitute(object sender, EventArgs e)
        {
            try
            {
                // The substitute choice matters only when HTML is removed, so it is disabled
                // otherwise.
                cmbSubstitute.Enabled = this.chkRemoveHTML.Checked;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        private void btnSaveTopDomain_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank or whitespace-only name or domain is rejected before anything is
                // written.
                if (String.IsNullOrEmpty(txtCountryName.Text.Trim()) || String.IsNullOrEmpty(txtTopLevelDomain.Text.Trim()))
                {
                    MessageBox.Show("Empty fields cannot be saved in top level domains.",
                    "Error Message",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                    return;
                }


                // Writes or overwrites the CD key in the section named by the trimmed country,
                // which SelectCounteries reads on the next start.
                WritePrivateProfileString(txtCountryName.Text.Trim(),
                                        "CD", txtTopLevelDomain.Text.Trim(), AppDomain.CurrentDomain.BaseDirectory + "cntry.ini");

                // An edit replaces the double-clicked row in place and resets the index, so the
                // next save adds a row.
                if (nSelIndexToUpdate > -1)
                {
                    ListViewItem items1 = listBoxCoutnryDoamins.Items[nSelIndexToUpdate];

                    items1.SubItems[0].Text = txtCountryName.Text;
                    items1.SubItems[1].Text = txtTopLevelDomain.Text;

                    nSelIndexToUpdate = -1;
                }
                else
                {

                    // A new row is appended at the end of the list.
                    ListViewItem items1 = listBoxCoutnryDoamins.Items.Add(txtCountryName.Text);
                    items1.SubItems.Add(txtTopLevelDomain.Text);
                }


                txtCountryName.Text = "";
                txtTopLevelDomain.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }

        }

        private void listBoxCoutnryDoamins_DoubleClick(object sender, EventArgs e)
        {
            // Starts at the last selected item; with none selected u is -1 and the loop is
            // skipped, and the break means at most one row is loaded.
            int u = listBoxCoutnryDoamins.SelectedItems.Count - 1;
            while (u >= 0)
            {
                var items = listBoxCoutnryDoamins.SelectedItems[u];

                txtCountryName.Text = items.SubItems[0].Text;
                txtTopLevelDomain.Text = items.SubItems[1].Text;

                nSelIndexToUpdate = listBoxCoutnryDoamins.SelectedItems[u].Index;
                break;
            }
        }

        private void btnClearSelectedCountries_Click(object sender, EventArgs e)
        {
            // Unchecking each row raises ItemChecked, which removes its line from the summary; the
            // clear below removes anything left over.
            foreach (ListViewItem li in listBoxCoutnryDoamins.CheckedItems)
            {
                li.Checked = false;
            }
            txtClearCountries.Text = "";
        }

        /// <summary>
        /// This function clears THE Existing domains displayed in the text box 
        /// </summary>
        public void ResetDomainsTextBox()
        {
            // Only the summary text is cleared; the rows stay checked, so the domain filter is
            // unchanged.
            txtClearCountries.Text = "";
        }

        private void listBoxCoutnryDoamins_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                // Adds "Country [domain]", preceded by a newline unless the box is blank: checking
                // France (fr) and then Spain (es) gives "France [fr]", a newline, then "Spain
                // [es]".
                txtClearCountries.Text += (txtClearCountries.Text.Trim() != "" ? System.Environment.NewLine + e.Item.SubItems[0].Text + " [" + e.Item.SubItems[1].Text + "]" : e.Item.SubItems[0].Text + " [" + e.Item.SubItems[1].Text + "]");
            }
            else
            {
                // Removes the entry with its leading newline first, then the bare form used for
                // the first line; unchecking France in the example above leaves a newline followed
                // by "Spain [es]".
                txtClearCountries.Text = txtClearCountries.Text.Replace(System.Environment.NewLine + e.Item.SubItems[0].Text + " [" + e.Item.SubItems[1].Text + "]", "").Replace(e.Item.SubItems[0].Text + " [" + e.Item.SubItems[1].Text + "]", "");

            }
        }

        private void label37_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Designer Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; the child controls are released by
            // the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            tabSettings = new System.Windows.Forms.TabControl();
            tabURLPasing = new System.Windows.Forms.TabPage();
            groupBox7 = new System.Windows.Forms.GroupBox();
            label27 = new System.Windows.Forms.Label();
            richTextBoxParsePageonlyHaving = new System.Windows.Forms.RichTextBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            label26 = new System.Windows.Forms.Label();
            PageOrURL = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            richOnlyParseURLHaving = new System.Windows.Forms.RichTextBox();
            groupBox4 = new System.Windows.Forms.GroupBox();
            richSkipURLParsing = new System.Windows.Forms.RichTextBox();
            tabEmailFilters = new System.Windows.Forms.TabPage();
            groupBox16 = new System.Windows.Forms.GroupBox();
            chkboxDotDateYearFirst = new System.Windows.Forms.CheckBox();
            chkboxDotDateYearLast = new System.Windows.Forms.CheckBox();
            chkboxDashDateYearLast = new System.Windows.Forms.CheckBox();
            chkboxDashDateYearFirst = new System.Windows.Forms.CheckBox();
            groupBox9 = new System.Windows.Forms.GroupBox();
            cmBoxComma = new System.Windows.Forms.ComboBox();
            label7 = new System.Windows.Forms.Label();
            cmBoxDots = new System.Windows.Forms.ComboBox();
            label9 = new System.Windows.Forms.Label();
            cmBoxSpaces = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            cmboxDashes = new System.Windows.Forms.ComboBox();
            label11 = new System.Windows.Forms.Label();
            groupBox8 = new System.Windows.Forms.GroupBox();
            cmbBoxPhoneMaxLen = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            cmbBoxPhoneMinLen = new System.Windows.Forms.ComboBox();
            label12 = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            groupBox12 = new System.Windows.Forms.GroupBox();
            richCountryCode = new System.Windows.Forms.RichTextBox();
            groupBox11 = new System.Windows.Forms.GroupBox();
            richMobileCode = new System.Windows.Forms.RichTextBox();
            groupBox10 = new System.Windows.Forms.GroupBox();
            richLandLineCode = new System.Windows.Forms.RichTextBox();
            checkBoxExtractLandLine = new System.Windows.Forms.CheckBox();
            checkBoxExtractMobile = new System.Windows.Forms.CheckBox();
            BtnSaveINI = new System.Windows.Forms.Button();
            label5 = new System.Windows.Forms.Label();
            comboBoxCountry = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            cmbBoxFilterMatchSide = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            richOmitEamilsContainging = new System.Windows.Forms.RichTextBox();
            tabRegex = new System.Windows.Forms.TabPage();
            chkRemoveJavascript = new System.Windows.Forms.CheckBox();
            chkRemoveCSS = new System.Windows.Forms.CheckBox();
            cmbSubstitute = new System.Windows.Forms.ComboBox();
            chkRemoveHTML = new System.Windows.Forms.CheckBox();
            label28 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            TxtBoxRegex = new System.Windows.Forms.RichTextBox();
            tabAdvanceSettings = new System.Windows.Forms.TabPage();
            groupBox6 = new System.Windows.Forms.GroupBox();
            label25 = new System.Windows.Forms.Label();
            checkBoxLoadLastSearchAndData = new System.Windows.Forms.CheckBox();
            checkBoxSaveUnprocesssedLinks = new System.Windows.Forms.CheckBox();
            checkBoxSaveFetchedLinks = new System.Windows.Forms.CheckBox();
            label24 = new System.Windows.Forms.Label();
            textBoxAutoSaveNumRecords = new System.Windows.Forms.TextBox();
            checkBoxAutoSaveGrid = new System.Windows.Forms.CheckBox();
            checkBoxAutoSave = new System.Windows.Forms.CheckBox();
            groupBox5 = new System.Windows.Forms.GroupBox();
            label19 = new System.Windows.Forms.Label();
            textBoxProxyPortNumber = new System.Windows.Forms.TextBox();
            label18 = new System.Windows.Forms.Label();
            comboBoxProxyServer = new System.Windows.Forms.ComboBox();
            textBoxProxyPassword = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            textBoxProxyAddress = new System.Windows.Forms.TextBox();
            textBoxProxyUsername = new System.Windows.Forms.TextBox();
            label22 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            groupboxCrawlSettings = new System.Windows.Forms.GroupBox();
            label38 = new System.Windows.Forms.Label();
            label41 = new System.Windows.Forms.Label();
            txtSearchEngineMaxDelay = new System.Windows.Forms.TextBox();
            label40 = new System.Windows.Forms.Label();
            txtSearchEngineMinDelay = new System.Windows.Forms.TextBox();
            label39 = new System.Windows.Forms.Label();
            textBoxMaxSearchEnginePages = new System.Windows.Forms.TextBox();
            label17 = new System.Windows.Forms.Label();
            checkBoxClearLogs = new System.Windows.Forms.CheckBox();
            checkBoxUserRandom = new System.Windows.Forms.CheckBox();
            label16 = new System.Windows.Forms.Label();
            comboBoxUserAgent = new System.Windows.Forms.ComboBox();
            textBoxDelay = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            textBoxMaxPagesPerSearch = new System.Windows.Forms.TextBox();
            textBoxMaxPerDomain = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            tabTopLevelDomains = new System.Windows.Forms.TabPage();
            groupBox19 = new System.Windows.Forms.GroupBox();
            button2 = new System.Windows.Forms.Button();
            txtTopLevelDomain = new System.Windows.Forms.TextBox();
            label43 = new System.Windows.Forms.Label();
            txtCountryName = new System.Windows.Forms.TextBox();
            label42 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            listBoxCoutnryDoamins = new System.Windows.Forms.ListView();
            groupBox20 = new System.Windows.Forms.GroupBox();
            txtClearCountries = new System.Windows.Forms.TextBox();
            btnClearSelectedCountries = new System.Windows.Forms.Button();
            btnCancelSettings = new System.Windows.Forms.Button();
            btnApplySettings = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            tabSettings.SuspendLayout();
            tabURLPasing.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            tabEmailFilters.SuspendLayout();
            groupBox16.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox12.SuspendLayout();
            groupBox11.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox1.SuspendLayout();
            tabRegex.SuspendLayout();
            tabAdvanceSettings.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox5.SuspendLayout();
            groupboxCrawlSettings.SuspendLayout();
            tabTopLevelDomains.SuspendLayout();
            groupBox19.SuspendLayout();
            groupBox20.SuspendLayout();
            SuspendLayout();
            // 
            // tabSettings
            // 
            tabSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabSettings.Controls.Add(tabURLPasing);
            tabSettings.Controls.Add(tabEmailFilters);
            tabSettings.Controls.Add(tabRegex);
            tabSettings.Controls.Add(tabAdvanceSettings);
            tabSettings.Controls.Add(tabTopLevelDomains);
            tabSettings.Location = new System.Drawing.Point(6, 4);
            tabSettings.Name = "tabSettings";
            tabSettings.SelectedIndex = 0;
            tabSettings.Size = new System.Drawing.Size(841, 573);
            tabSettings.TabIndex = 0;
            // 
            // tabURLPasing
            // 
            tabURLPasing.BackColor = System.Drawing.Color.Azure;
            tabURLPasing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabURLPasing.Controls.Add(groupBox7);
            tabURLPasing.Controls.Add(groupBox3);
            tabURLPasing.Controls.Add(groupBox4);
            tabURLPasing.Location = new System.Drawing.Point(4, 22);
            tabURLPasing.Name = "tabURLPasing";
            tabURLPasing.Padding = new System.Windows.Forms.Padding(3);
            tabURLPasing.Size = new System.Drawing.Size(833, 547);
            tabURLPasing.TabIndex = 1;
            tabURLPasing.Text = "Limits to Parse URL";
            // 
            // groupBox7
            // 
            groupBox7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            groupBox7.Controls.Add(label27);
            groupBox7.Controls.Add(richTextBoxParsePageonlyHaving);
            groupBox7.ForeColor = System.Drawing.Color.Blue;
            groupBox7.Location = new System.Drawing.Point(412, 256);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(411, 303);
            groupBox7.TabIndex = 6;
            groupBox7.TabStop = false;
            groupBox7.Text = "Parse if page have any of these words (Each Filter should be on one line):";
            // 
            // label27
            // 
            label27.ForeColor = System.Drawing.Color.Green;
            label27.Location = new System.Drawing.Point(6, 16);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(388, 32);
            label27.TabIndex = 2;
            label27.Text = "Example: Call Center, Software Company";
            // 
            // richTextBoxParsePageonlyHaving
            // 
            richTextBoxParsePageonlyHaving.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            richTextBoxParsePageonlyHaving.BackColor = System.Drawing.Color.White;
            richTextBoxParsePageonlyHaving.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            richTextBoxParsePageonlyHaving.ForeColor = System.Drawing.Color.Black;
            richTextBoxParsePageonlyHaving.Location = new System.Drawing.Point(6, 50);
            richTextBoxParsePageonlyHaving.Name = "richTextBoxParsePageonlyHaving";
            richTextBoxParsePageonlyHaving.Size = new System.Drawing.Size(399, 247);
            richTextBoxParsePageonlyHaving.TabIndex = 0;
            richTextBoxParsePageonlyHaving.Text = "";
            // 
            // groupBox3
            // 
            groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox3.Controls.Add(label26);
            groupBox3.Controls.Add(PageOrURL);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(richOnlyParseURLHaving);
            groupBox3.ForeColor = System.Drawing.Color.Blue;
            groupBox3.Location = new System.Drawing.Point(8, 256);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(396, 303);
            groupBox3.TabIndex = 4;
            groupBox3.TabStop = false;
            groupBox3.Text = "Page URL must have any of these words (Each Filter should be on one line):";
            // 
            // label26
            // 
            label26.ForeColor = System.Drawing.Color.Green;
            label26.Location = new System.Drawing.Point(2, 20);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(388, 27);
            label26.TabIndex = 1;
            label26.Text = "Example: items-for-sale in link http://oman.dubizzle.com/en/items-for-sale/sporting-goods/search/";
            // 
            // PageOrURL
            // 
            PageOrURL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            PageOrURL.FlatStyle = System.Windows.Forms.FlatStyle.System;
            PageOrURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            PageOrURL.ForeColor = System.Drawing.Color.Black;
            PageOrURL.FormattingEnabled = true;
            PageOrURL.Location = new System.Drawing.Point(594, -8);
            PageOrURL.Name = "PageOrURL";
            PageOrURL.Size = new System.Drawing.Size(214, 21);
            PageOrURL.TabIndex = 6;
            PageOrURL.Visible = false;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            label4.Location = new System.Drawing.Point(516, -4);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(81, 13);
            label4.TabIndex = 5;
            label4.Text = "Choose option: ";
            label4.Visible = false;
            // 
            // richOnlyParseURLHaving
            // 
            richOnlyParseURLHaving.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            richOnlyParseURLHaving.BackColor = System.Drawing.Color.White;
            richOnlyParseURLHaving.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            richOnlyParseURLHaving.Location = new System.Drawing.Point(6, 50);
            richOnlyParseURLHaving.Name = "richOnlyParseURLHaving";
            richOnlyParseURLHaving.Size = new System.Drawing.Size(384, 247);
            richOnlyParseURLHaving.TabIndex = 0;
            richOnlyParseURLHaving.Text = "";
            // 
            // groupBox4
            // 
            groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox4.Controls.Add(richSkipURLParsing);
            groupBox4.ForeColor = System.Drawing.Color.Blue;
            groupBox4.Location = new System.Drawing.Point(8, 14);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(814, 223);
            groupBox4.TabIndex = 3;
            groupBox4.TabStop = false;
            groupBox4.Text = "Don't parse and crawl URL having:";
            // 
            // richSkipURLParsing
            // 
            richSkipURLParsing.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            richSkipURLParsing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            richSkipURLParsing.Location = new System.Drawing.Point(6, 19);
            richSkipURLParsing.Name = "richSkipURLParsing";
            richSkipURLParsing.Size = new System.Drawing.Size(802, 198);
            richSkipURLParsing.TabIndex = 0;
            richSkipURLParsing.Text = "";
            // 
            // tabEmailFilters
            // 
            tabEmailFilters.BackColor = System.Drawing.Color.White;
            tabEmailFilters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabEmailFilters.Controls.Add(groupBox16);
            tabEmailFilters.Controls.Add(groupBox9);
            tabEmailFilters.Controls.Add(groupBox8);
            tabEmailFilters.Controls.Add(groupBox2);
            tabEmailFilters.Controls.Add(groupBox1);
            tabEmailFilters.Location = new System.Drawing.Point(4, 22);
            tabEmailFilters.Name = "tabEmailFilters";
            tabEmailFilters.Padding = new System.Windows.Forms.Padding(3);
            tabEmailFilters.Size = new System.Drawing.Size(833, 547);
            tabEmailFilters.TabIndex = 2;
            tabEmailFilters.Text = "Phone Filtering";
            // 
            // groupBox16
            // 
            groupBox16.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox16.Controls.Add(chkboxDotDateYearFirst);
            groupBox16.Controls.Add(chkboxDotDateYearLast);
            groupBox16.Controls.Add(chkboxDashDateYearLast);
            groupBox16.Controls.Add(chkboxDashDateYearFirst);
            groupBox16.ForeColor = System.Drawing.Color.Blue;
            groupBox16.Location = new System.Drawing.Point(8, 484);
            groupBox16.Name = "groupBox16";
            groupBox16.Size = new System.Drawing.Size(817, 55);
            groupBox16.TabIndex = 28;
            groupBox16.TabStop = false;
            groupBox16.Text = "Discard numbers like date";
            // 
            // chkboxDotDateYearFirst
            // 
            chkboxDotDateYearFirst.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chkboxDotDateYearFirst.AutoSize = true;
            chkboxDotDateYearFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkboxDotDateYearFirst.ForeColor = System.Drawing.Color.Black;
            chkboxDotDateYearFirst.Location = new System.Drawing.Point(620, 26);
            chkboxDotDateYearFirst.Name = "chkboxDotDateYearFirst";
            chkboxDotDateYearFirst.Size = new System.Drawing.Size(176, 17);
            chkboxDotDateYearFirst.TabIndex = 30;
            chkboxDotDateYearFirst.Text = "Discard number like 2011.09.05";
            chkboxDotDateYearFirst.UseVisualStyleBackColor = true;
            // 
            // chkboxDotDateYearLast
            // 
            chkboxDotDateYearLast.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chkboxDotDateYearLast.AutoSize = true;
            chkboxDotDateYearLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkboxDotDateYearLast.ForeColor = System.Drawing.Color.Black;
            chkboxDotDateYearLast.Location = new System.Drawing.Point(416, 26);
            chkboxDotDateYearLast.Name = "chkboxDotDateYearLast";
            chkboxDotDateYearLast.Size = new System.Drawing.Size(176, 17);
            chkboxDotDateYearLast.TabIndex = 29;
            chkboxDotDateYearLast.Text = "Discard number like 09.05.2014";
            chkboxDotDateYearLast.UseVisualStyleBackColor = true;
            // 
            // chkboxDashDateYearLast
            // 
            chkboxDashDateYearLast.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chkboxDashDateYearLast.AutoSize = true;
            chkboxDashDateYearLast.Checked = true;
            chkboxDashDateYearLast.CheckState = System.Windows.Forms.CheckState.Checked;
            chkboxDashDateYearLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkboxDashDateYearLast.ForeColor = System.Drawing.Color.Black;
            chkboxDashDateYearLast.Location = new System.Drawing.Point(212, 26);
            chkboxDashDateYearLast.Name = "chkboxDashDateYearLast";
            chkboxDashDateYearLast.Size = new System.Drawing.Size(176, 17);
            chkboxDashDateYearLast.TabIndex = 28;
            chkboxDashDateYearLast.Text = "Discard number like 09-05-2014";
            chkboxDashDateYearLast.UseVisualStyleBackColor = true;
            // 
            // chkboxDashDateYearFirst
            // 
            chkboxDashDateYearFirst.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chkboxDashDateYearFirst.AutoSize = true;
            chkboxDashDateYearFirst.Checked = true;
            chkboxDashDateYearFirst.CheckState = System.Windows.Forms.CheckState.Checked;
            chkboxDashDateYearFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkboxDashDateYearFirst.ForeColor = System.Drawing.Color.Black;
            chkboxDashDateYearFirst.Location = new System.Drawing.Point(8, 26);
            chkboxDashDateYearFirst.Name = "chkboxDashDateYearFirst";
            chkboxDashDateYearFirst.Size = new System.Drawing.Size(176, 17);
            chkboxDashDateYearFirst.TabIndex = 27;
            chkboxDashDateYearFirst.Text = "Discard number like 2014-09-05";
            chkboxDashDateYearFirst.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            groupBox9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox9.Controls.Add(cmBoxComma);
            groupBox9.Controls.Add(label7);
            groupBox9.Controls.Add(cmBoxDots);
            groupBox9.Controls.Add(label9);
            groupBox9.Controls.Add(cmBoxSpaces);
            groupBox9.Controls.Add(label10);
            groupBox9.Controls.Add(cmboxDashes);
            groupBox9.Controls.Add(label11);
            groupBox9.ForeColor = System.Drawing.Color.Blue;
            groupBox9.Location = new System.Drawing.Point(8, 383);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new System.Drawing.Size(598, 90);
            groupBox9.TabIndex = 27;
            groupBox9.TabStop = false;
            groupBox9.Text = "Allowed special charaters in Phone Numbers";
            // 
            // cmBoxComma
            // 
            cmBoxComma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmBoxComma.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmBoxComma.FormattingEnabled = true;
            cmBoxComma.IntegralHeight = false;
            cmBoxComma.Location = new System.Drawing.Point(553, 58);
            cmBoxComma.Name = "cmBoxComma";
            cmBoxComma.Size = new System.Drawing.Size(42, 23);
            cmBoxComma.TabIndex = 28;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Location = new System.Drawing.Point(298, 64);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(253, 13);
            label7.TabIndex = 27;
            label7.Text = "Number of allowed  comma(s) \",\" in Phone Number :";
            // 
            // cmBoxDots
            // 
            cmBoxDots.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmBoxDots.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmBoxDots.FormattingEnabled = true;
            cmBoxDots.IntegralHeight = false;
            cmBoxDots.Location = new System.Drawing.Point(553, 20);
            cmBoxDots.Name = "cmBoxDots";
            cmBoxDots.Size = new System.Drawing.Size(42, 23);
            cmBoxDots.TabIndex = 24;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label9.ForeColor = System.Drawing.Color.Black;
            label9.Location = new System.Drawing.Point(320, 26);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(231, 13);
            label9.TabIndex = 23;
            label9.Text = "Number of allowed dot(s) \".\" in Phone Number :";
            // 
            // cmBoxSpaces
            // 
            cmBoxSpaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmBoxSpaces.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmBoxSpaces.FormattingEnabled = true;
            cmBoxSpaces.IntegralHeight = false;
            cmBoxSpaces.Location = new System.Drawing.Point(250, 58);
            cmBoxSpaces.Name = "cmBoxSpaces";
            cmBoxSpaces.Size = new System.Drawing.Size(42, 23);
            cmBoxSpaces.TabIndex = 22;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label10.ForeColor = System.Drawing.Color.Black;
            label10.Location = new System.Drawing.Point(3, 64);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(245, 13);
            label10.TabIndex = 21;
            label10.Text = "Number of allowed space(s) \" \" in Phone Number :";
            // 
            // cmboxDashes
            // 
            cmboxDashes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmboxDashes.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmboxDashes.FormattingEnabled = true;
            cmboxDashes.IntegralHeight = false;
            cmboxDashes.Location = new System.Drawing.Point(250, 20);
            cmboxDashes.Name = "cmboxDashes";
            cmboxDashes.Size = new System.Drawing.Size(42, 23);
            cmboxDashes.TabIndex = 20;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label11.ForeColor = System.Drawing.Color.Black;
            label11.Location = new System.Drawing.Point(3, 26);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(245, 13);
            label11.TabIndex = 19;
            label11.Text = "Number of allowed dash(es) \"-\" in Phone Number :";
            // 
            // groupBox8
            // 
            groupBox8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox8.Controls.Add(cmbBoxPhoneMaxLen);
            groupBox8.Controls.Add(label6);
            groupBox8.Controls.Add(cmbBoxPhoneMinLen);
            groupBox8.Controls.Add(label12);
            groupBox8.ForeColor = System.Drawing.Color.Blue;
            groupBox8.Location = new System.Drawing.Point(8, 324);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(598, 48);
            groupBox8.TabIndex = 26;
            groupBox8.TabStop = false;
            groupBox8.Text = "Phone Numbers Length adjustment";
            // 
            // cmbBoxPhoneMaxLen
            // 
            cmbBoxPhoneMaxLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbBoxPhoneMaxLen.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbBoxPhoneMaxLen.FormattingEnabled = true;
            cmbBoxPhoneMaxLen.IntegralHeight = false;
            cmbBoxPhoneMaxLen.Location = new System.Drawing.Point(551, 16);
            cmbBoxPhoneMaxLen.Name = "cmbBoxPhoneMaxLen";
            cmbBoxPhoneMaxLen.Size = new System.Drawing.Size(42, 23);
            cmbBoxPhoneMaxLen.TabIndex = 18;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label6.ForeColor = System.Drawing.Color.Black;
            label6.Location = new System.Drawing.Point(383, 22);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(167, 13);
            label6.TabIndex = 17;
            label6.Text = "Phone Number Maximum Length :";
            // 
            // cmbBoxPhoneMinLen
            // 
            cmbBoxPhoneMinLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbBoxPhoneMinLen.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbBoxPhoneMinLen.FormattingEnabled = true;
            cmbBoxPhoneMinLen.IntegralHeight = false;
            cmbBoxPhoneMinLen.Location = new System.Drawing.Point(253, 16);
            cmbBoxPhoneMinLen.Name = "cmbBoxPhoneMinLen";
            cmbBoxPhoneMinLen.Size = new System.Drawing.Size(42, 23);
            cmbBoxPhoneMinLen.TabIndex = 16;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label12.ForeColor = System.Drawing.Color.Black;
            label12.Location = new System.Drawing.Point(86, 22);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(164, 13);
            label12.TabIndex = 15;
            label12.Text = "Phone Number Minimum Length :";
            // 
            // groupBox2
            // 
            groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox2.BackColor = System.Drawing.Color.Transparent;
            groupBox2.Controls.Add(groupBox12);
            groupBox2.Controls.Add(groupBox11);
            groupBox2.Controls.Add(groupBox10);
            groupBox2.Controls.Add(checkBoxExtractLandLine);
            groupBox2.Controls.Add(checkBoxExtractMobile);
            groupBox2.Controls.Add(BtnSaveINI);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(comboBoxCountry);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(cmbBoxFilterMatchSide);
            groupBox2.Controls.Add(label3);
            groupBox2.ForeColor = System.Drawing.Color.Blue;
            groupBox2.Location = new System.Drawing.Point(8, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(816, 311);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Country/Mobile/Landline Codes";
            // 
            // groupBox12
            // 
            groupBox12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            groupBox12.Controls.Add(richCountryCode);
            groupBox12.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            groupBox12.Location = new System.Drawing.Point(6, 92);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new System.Drawing.Size(105, 187);
            groupBox12.TabIndex = 24;
            groupBox12.TabStop = false;
            groupBox12.Text = "Country Code";
            // 
            // richCountryCode
            // 
            richCountryCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            richCountryCode.BackColor = System.Drawing.SystemColors.Window;
            richCountryCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            richCountryCode.Location = new System.Drawing.Point(6, 16);
            richCountryCode.Name = "richCountryCode";
            richCountryCode.Size = new System.Drawing.Size(93, 165);
            richCountryCode.TabIndex = 12;
            richCountryCode.Text = "";
            // 
            // groupBox11
            // 
            groupBox11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            groupBox11.Controls.Add(richMobileCode);
            groupBox11.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            groupBox11.Location = new System.Drawing.Point(117, 92);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new System.Drawing.Size(347, 187);
            groupBox11.TabIndex = 23;
            groupBox11.TabStop = false;
            groupBox11.Text = "Mobile(Cell) phone codes  [Click in box to edit]";
            // 
            // richMobileCode
            // 
            richMobileCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            richMobileCode.BackColor = System.Drawing.SystemColors.Window;
            richMobileCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            richMobileCode.Location = new System.Drawing.Point(6, 16);
            richMobileCode.Name = "richMobileCode";
            richMobileCode.Size = new System.Drawing.Size(335, 165);
            richMobileCode.TabIndex = 0;
            richMobileCode.Text = "";
            // 
            // groupBox10
            // 
            groupBox10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox10.Controls.Add(richLandLineCode);
            groupBox10.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            groupBox10.Location = new System.Drawing.Point(470, 92);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(339, 187);
            groupBox10.TabIndex = 22;
            groupBox10.TabStop = false;
            groupBox10.Text = "Area/Landline Codes [Click in box to edit]";
            // 
            // richLandLineCode
            // 
            richLandLineCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            richLandLineCode.BackColor = System.Drawing.SystemColors.Window;
            richLandLineCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            richLandLineCode.Location = new System.Drawing.Point(6, 16);
            richLandLineCode.Name = "richLandLineCode";
            richLandLineCode.Size = new System.Drawing.Size(327, 166);
            richLandLineCode.TabIndex = 11;
            richLandLineCode.Text = "";
            // 
            // checkBoxExtractLandLine
            // 
            checkBoxExtractLandLine.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            checkBoxExtractLandLine.AutoSize = true;
            checkBoxExtractLandLine.Checked = true;
            checkBoxExtractLandLine.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxExtractLandLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            checkBoxExtractLandLine.ForeColor = System.Drawing.Color.Green;
            checkBoxExtractLandLine.Location = new System.Drawing.Point(180, 285);
            checkBoxExtractLandLine.Name = "checkBoxExtractLandLine";
            checkBoxExtractLandLine.Size = new System.Drawing.Size(171, 17);
            checkBoxExtractLandLine.TabIndex = 21;
            checkBoxExtractLandLine.Text = "Extract Landline Numbers";
            checkBoxExtractLandLine.UseVisualStyleBackColor = true;
            // 
            // checkBoxExtractMobile
            // 
            checkBoxExtractMobile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            checkBoxExtractMobile.AutoSize = true;
            checkBoxExtractMobile.Checked = true;
            checkBoxExtractMobile.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxExtractMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            checkBoxExtractMobile.ForeColor = System.Drawing.Color.Green;
            checkBoxExtractMobile.Location = new System.Drawing.Point(6, 285);
            checkBoxExtractMobile.Name = "checkBoxExtractMobile";
            checkBoxExtractMobile.Size = new System.Drawing.Size(160, 17);
            checkBoxExtractMobile.TabIndex = 20;
            checkBoxExtractMobile.Text = "Extract Mobile Numbers";
            checkBoxExtractMobile.UseVisualStyleBackColor = true;
            // 
            // BtnSaveINI
            // 
            BtnSaveINI.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            BtnSaveINI.BackColor = System.Drawing.Color.Gainsboro;
            BtnSaveINI.FlatAppearance.BorderColor = System.Drawing.Color.SlateGray;
            BtnSaveINI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnSaveINI.Location = new System.Drawing.Point(554, 280);
            BtnSaveINI.Name = "BtnSaveINI";
            BtnSaveINI.Size = new System.Drawing.Size(255, 27);
            BtnSaveINI.TabIndex = 10;
            BtnSaveINI.Text = "Save the Changes for the selected country Codes";
            BtnSaveINI.UseVisualStyleBackColor = false;
            BtnSaveINI.Click += SaveCode;
            // 
            // label5
            // 
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(7, 23);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(801, 27);
            label5.TabIndex = 9;
            label5.Text = resources.GetString("label5.Text");
            // 
            // comboBoxCountry
            // 
            comboBoxCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxCountry.FlatStyle = System.Windows.Forms.FlatStyle.System;
            comboBoxCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            comboBoxCountry.ForeColor = System.Drawing.Color.Black;
            comboBoxCountry.FormattingEnabled = true;
            comboBoxCountry.Location = new System.Drawing.Point(231, 59);
            comboBoxCountry.Name = "comboBoxCountry";
            comboBoxCountry.Size = new System.Drawing.Size(210, 21);
            comboBoxCountry.TabIndex = 8;
            comboBoxCountry.SelectedIndexChanged += LoadCode;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 178);
            label2.ForeColor = System.Drawing.Color.Green;
            label2.Location = new System.Drawing.Point(6, 63);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(225, 13);
            label2.TabIndex = 7;
            label2.Text = "Select the country to load area codes:";
            // 
            // cmbBoxFilterMatchSide
            // 
            cmbBoxFilterMatchSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbBoxFilterMatchSide.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmbBoxFilterMatchSide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmbBoxFilterMatchSide.ForeColor = System.Drawing.Color.Black;
            cmbBoxFilterMatchSide.FormattingEnabled = true;
            cmbBoxFilterMatchSide.Location = new System.Drawing.Point(621, 59);
            cmbBoxFilterMatchSide.Name = "cmbBoxFilterMatchSide";
            cmbBoxFilterMatchSide.Size = new System.Drawing.Size(187, 21);
            cmbBoxFilterMatchSide.TabIndex = 6;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = System.Drawing.Color.Red;
            label3.Location = new System.Drawing.Point(467, 63);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(156, 13);
            label3.TabIndex = 5;
            label3.Text = "Phone codes must match from: ";
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Controls.Add(richOmitEamilsContainging);
            groupBox1.ForeColor = System.Drawing.Color.Red;
            groupBox1.Location = new System.Drawing.Point(609, 320);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(216, 153);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Don't Include Phone Numbers containing";
            // 
            // richOmitEamilsContainging
            // 
            richOmitEamilsContainging.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            richOmitEamilsContainging.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            richOmitEamilsContainging.Location = new System.Drawing.Point(6, 19);
            richOmitEamilsContainging.Name = "richOmitEamilsContainging";
            richOmitEamilsContainging.Size = new System.Drawing.Size(201, 127);
            richOmitEamilsContainging.TabIndex = 0;
            richOmitEamilsContainging.Text = "";
            // 
            // tabRegex
            // 
            tabRegex.BackColor = System.Drawing.Color.FromArgb(215, 239, 251);
            tabRegex.Controls.Add(chkRemoveJavascript);
            tabRegex.Controls.Add(chkRemoveCSS);
            tabRegex.Controls.Add(cmbSubstitute);
            tabRegex.Controls.Add(chkRemoveHTML);
            tabRegex.Controls.Add(label28);
            tabRegex.Controls.Add(label1);
            tabRegex.Controls.Add(TxtBoxRegex);
            tabRegex.Location = new System.Drawing.Point(4, 22);
            tabRegex.Name = "tabRegex";
            tabRegex.Padding = new System.Windows.Forms.Padding(3);
            tabRegex.Size = new System.Drawing.Size(833, 547);
            tabRegex.TabIndex = 3;
            tabRegex.Text = "Phone Number Validator";
            // 
            // chkRemoveJavascript
            // 
            chkRemoveJavascript.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chkRemoveJavascript.AutoSize = true;
            chkRemoveJavascript.Location = new System.Drawing.Point(537, 524);
            chkRemoveJavascript.Name = "chkRemoveJavascript";
            chkRemoveJavascript.Size = new System.Drawing.Size(123, 17);
            chkRemoveJavascript.TabIndex = 12;
            chkRemoveJavascript.Text = "Remove Javascript?";
            chkRemoveJavascript.UseVisualStyleBackColor = true;
            // 
            // chkRemoveCSS
            // 
            chkRemoveCSS.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chkRemoveCSS.AutoSize = true;
            chkRemoveCSS.Location = new System.Drawing.Point(421, 524);
            chkRemoveCSS.Name = "chkRemoveCSS";
            chkRemoveCSS.Size = new System.Drawing.Size(96, 17);
            chkRemoveCSS.TabIndex = 11;
            chkRemoveCSS.Text = "Remove CSS?";
            chkRemoveCSS.UseVisualStyleBackColor = true;
            // 
            // cmbSubstitute
            // 
            cmbSubstitute.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            cmbSubstitute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSubstitute.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmbSubstitute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbSubstitute.ForeColor = System.Drawing.Color.Black;
            cmbSubstitute.FormattingEnabled = true;
            cmbSubstitute.Location = new System.Drawing.Point(258, 521);
            cmbSubstitute.Name = "cmbSubstitute";
            cmbSubstitute.Size = new System.Drawing.Size(146, 21);
            cmbSubstitute.TabIndex = 10;
            // 
            // chkRemoveHTML
            // 
            chkRemoveHTML.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chkRemoveHTML.AutoSize = true;
            chkRemoveHTML.Location = new System.Drawing.Point(6, 524);
            chkRemoveHTML.Name = "chkRemoveHTML";
            chkRemoveHTML.Size = new System.Drawing.Size(105, 17);
            chkRemoveHTML.TabIndex = 5;
            chkRemoveHTML.Text = "Remove HTML?";
            chkRemoveHTML.UseVisualStyleBackColor = true;
            chkRemoveHTML.CheckedChanged += EnableDisableSubstitute;
            // 
            // label28
            // 
            label28.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(118, 525);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(135, 13);
            label28.TabIndex = 3;
            label28.Text = "HTML Removal Substitute:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Blue;
            label1.Location = new System.Drawing.Point(3, 7);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(133, 13);
            label1.TabIndex = 2;
            label1.Text = "Enter each Regex per line:";
            // 
            // TxtBoxRegex
            // 
            TxtBoxRegex.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TxtBoxRegex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TxtBoxRegex.Location = new System.Drawing.Point(-2, 25);
            TxtBoxRegex.Name = "TxtBoxRegex";
            TxtBoxRegex.ReadOnly = true;
            TxtBoxRegex.Size = new System.Drawing.Size(835, 494);
            TxtBoxRegex.TabIndex = 1;
            TxtBoxRegex.Text = "";
            // 
            // tabAdvanceSettings
            // 
            tabAdvanceSettings.BackColor = System.Drawing.Color.Azure;
            tabAdvanceSettings.Controls.Add(groupBox6);
            tabAdvanceSettings.Controls.Add(groupBox5);
            tabAdvanceSettings.Controls.Add(groupboxCrawlSettings);
            tabAdvanceSettings.Location = new System.Drawing.Point(4, 22);
            tabAdvanceSettings.Name = "tabAdvanceSettings";
            tabAdvanceSettings.Padding = new System.Windows.Forms.Padding(3);
            tabAdvanceSettings.Size = new System.Drawing.Size(833, 547);
            tabAdvanceSettings.TabIndex = 4;
            tabAdvanceSettings.Text = "Advance Settings";
            // 
            // groupBox6
            // 
            groupBox6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            groupBox6.Controls.Add(label25);
            groupBox6.Controls.Add(checkBoxLoadLastSearchAndData);
            groupBox6.Controls.Add(checkBoxSaveUnprocesssedLinks);
            groupBox6.Controls.Add(checkBoxSaveFetchedLinks);
            groupBox6.Controls.Add(label24);
            groupBox6.Controls.Add(textBoxAutoSaveNumRecords);
            groupBox6.Controls.Add(checkBoxAutoSaveGrid);
            groupBox6.Controls.Add(checkBoxAutoSave);
            groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox6.ForeColor = System.Drawing.Color.Blue;
            groupBox6.Location = new System.Drawing.Point(349, 292);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(477, 215);
            groupBox6.TabIndex = 22;
            groupBox6.TabStop = false;
            groupBox6.Text = "Auto-Save Last Search";
            // 
            // label25
            // 
            label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label25.ForeColor = System.Drawing.Color.Green;
            label25.Location = new System.Drawing.Point(5, 22);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(468, 30);
            label25.TabIndex = 26;
            label25.Text = "If you enable this feature then unexpected shut-down of computer or software will save your extracted data, links and on restarting software, searched results will be recovered.";
            // 
            // checkBoxLoadLastSearchAndData
            // 
            checkBoxLoadLastSearchAndData.AutoSize = true;
            checkBoxLoadLastSearchAndData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkBoxLoadLastSearchAndData.ForeColor = System.Drawing.Color.Black;
            checkBoxLoadLastSearchAndData.Location = new System.Drawing.Point(34, 180);
            checkBoxLoadLastSearchAndData.Name = "checkBoxLoadLastSearchAndData";
            checkBoxLoadLastSearchAndData.Size = new System.Drawing.Size(293, 17);
            checkBoxLoadLastSearchAndData.TabIndex = 25;
            checkBoxLoadLastSearchAndData.Text = "Auto-load last saved searching data on starting software.";
            checkBoxLoadLastSearchAndData.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveUnprocesssedLinks
            // 
            checkBoxSaveUnprocesssedLinks.AutoSize = true;
            checkBoxSaveUnprocesssedLinks.Checked = true;
            checkBoxSaveUnprocesssedLinks.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxSaveUnprocesssedLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkBoxSaveUnprocesssedLinks.ForeColor = System.Drawing.Color.Black;
            checkBoxSaveUnprocesssedLinks.Location = new System.Drawing.Point(34, 151);
            checkBoxSaveUnprocesssedLinks.Name = "checkBoxSaveUnprocesssedLinks";
            checkBoxSaveUnprocesssedLinks.Size = new System.Drawing.Size(263, 17);
            checkBoxSaveUnprocesssedLinks.TabIndex = 24;
            checkBoxSaveUnprocesssedLinks.Text = "Save unprocessed pages links to avoid recrawling";
            checkBoxSaveUnprocesssedLinks.UseVisualStyleBackColor = true;
            // 
            // checkBoxSaveFetchedLinks
            // 
            checkBoxSaveFetchedLinks.AutoSize = true;
            checkBoxSaveFetchedLinks.Checked = true;
            checkBoxSaveFetchedLinks.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxSaveFetchedLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkBoxSaveFetchedLinks.ForeColor = System.Drawing.Color.Black;
            checkBoxSaveFetchedLinks.Location = new System.Drawing.Point(34, 122);
            checkBoxSaveFetchedLinks.Name = "checkBoxSaveFetchedLinks";
            checkBoxSaveFetchedLinks.Size = new System.Drawing.Size(251, 17);
            checkBoxSaveFetchedLinks.TabIndex = 23;
            checkBoxSaveFetchedLinks.Text = "Save processed pages links to avoid recrawling";
            checkBoxSaveFetchedLinks.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label24.Location = new System.Drawing.Point(303, 94);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(45, 13);
            label24.TabIndex = 22;
            label24.Text = "records.";
            // 
            // textBoxAutoSaveNumRecords
            // 
            textBoxAutoSaveNumRecords.BackColor = System.Drawing.SystemColors.Info;
            textBoxAutoSaveNumRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBoxAutoSaveNumRecords.ForeColor = System.Drawing.Color.Black;
            textBoxAutoSaveNumRecords.Location = new System.Drawing.Point(200, 91);
            textBoxAutoSaveNumRecords.Name = "textBoxAutoSaveNumRecords";
            textBoxAutoSaveNumRecords.Size = new System.Drawing.Size(100, 20);
            textBoxAutoSaveNumRecords.TabIndex = 21;
            textBoxAutoSaveNumRecords.Text = "100";
            textBoxAutoSaveNumRecords.KeyPress += OnUserKeyPress;
            // 
            // checkBoxAutoSaveGrid
            // 
            checkBoxAutoSaveGrid.AutoSize = true;
            checkBoxAutoSaveGrid.Checked = true;
            checkBoxAutoSaveGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxAutoSaveGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkBoxAutoSaveGrid.ForeColor = System.Drawing.Color.Black;
            checkBoxAutoSaveGrid.Location = new System.Drawing.Point(34, 93);
            checkBoxAutoSaveGrid.Name = "checkBoxAutoSaveGrid";
            checkBoxAutoSaveGrid.Size = new System.Drawing.Size(167, 17);
            checkBoxAutoSaveGrid.TabIndex = 20;
            checkBoxAutoSaveGrid.Text = "Save fetched data after every";
            checkBoxAutoSaveGrid.UseVisualStyleBackColor = true;
            checkBoxAutoSaveGrid.CheckStateChanged += EnableDisableNumBox;
            // 
            // checkBoxAutoSave
            // 
            checkBoxAutoSave.AutoSize = true;
            checkBoxAutoSave.Checked = true;
            checkBoxAutoSave.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxAutoSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkBoxAutoSave.Location = new System.Drawing.Point(17, 65);
            checkBoxAutoSave.Name = "checkBoxAutoSave";
            checkBoxAutoSave.Size = new System.Drawing.Size(112, 17);
            checkBoxAutoSave.TabIndex = 19;
            checkBoxAutoSave.Text = "Enable Auto-Save";
            checkBoxAutoSave.UseVisualStyleBackColor = true;
            checkBoxAutoSave.CheckStateChanged += Enable_Disable;
            // 
            // groupBox5
            // 
            groupBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox5.Controls.Add(label19);
            groupBox5.Controls.Add(textBoxProxyPortNumber);
            groupBox5.Controls.Add(label18);
            groupBox5.Controls.Add(comboBoxProxyServer);
            groupBox5.Controls.Add(textBoxProxyPassword);
            groupBox5.Controls.Add(label20);
            groupBox5.Controls.Add(label21);
            groupBox5.Controls.Add(textBoxProxyAddress);
            groupBox5.Controls.Add(textBoxProxyUsername);
            groupBox5.Controls.Add(label22);
            groupBox5.Controls.Add(label23);
            groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupBox5.ForeColor = System.Drawing.Color.Blue;
            groupBox5.Location = new System.Drawing.Point(6, 292);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(336, 215);
            groupBox5.TabIndex = 21;
            groupBox5.TabStop = false;
            groupBox5.Text = "Proxy Settings";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label19.ForeColor = System.Drawing.Color.Blue;
            label19.Location = new System.Drawing.Point(36, 116);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(104, 13);
            label19.TabIndex = 21;
            label19.Text = "Proxy Authentication";
            // 
            // textBoxProxyPortNumber
            // 
            textBoxProxyPortNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxProxyPortNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBoxProxyPortNumber.ForeColor = System.Drawing.Color.Black;
            textBoxProxyPortNumber.Location = new System.Drawing.Point(105, 86);
            textBoxProxyPortNumber.Name = "textBoxProxyPortNumber";
            textBoxProxyPortNumber.ReadOnly = true;
            textBoxProxyPortNumber.Size = new System.Drawing.Size(197, 20);
            textBoxProxyPortNumber.TabIndex = 20;
            textBoxProxyPortNumber.KeyPress += OnUserKeyPress;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label18.ForeColor = System.Drawing.Color.Black;
            label18.Location = new System.Drawing.Point(30, 89);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(69, 13);
            label18.TabIndex = 19;
            label18.Text = "Port Number:";
            // 
            // comboBoxProxyServer
            // 
            comboBoxProxyServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxProxyServer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            comboBoxProxyServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            comboBoxProxyServer.ForeColor = System.Drawing.Color.Black;
            comboBoxProxyServer.FormattingEnabled = true;
            comboBoxProxyServer.Location = new System.Drawing.Point(105, 17);
            comboBoxProxyServer.Name = "comboBoxProxyServer";
            comboBoxProxyServer.Size = new System.Drawing.Size(197, 21);
            comboBoxProxyServer.TabIndex = 9;
            comboBoxProxyServer.SelectedIndexChanged += cmbBoxProxyServer_SelectedIndexChanged;
            // 
            // textBoxProxyPassword
            // 
            textBoxProxyPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxProxyPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBoxProxyPassword.ForeColor = System.Drawing.Color.Black;
            textBoxProxyPassword.Location = new System.Drawing.Point(105, 176);
            textBoxProxyPassword.Name = "textBoxProxyPassword";
            textBoxProxyPassword.ReadOnly = true;
            textBoxProxyPassword.Size = new System.Drawing.Size(197, 20);
            textBoxProxyPassword.TabIndex = 15;
            textBoxProxyPassword.UseSystemPasswordChar = true;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label20.ForeColor = System.Drawing.Color.Black;
            label20.Location = new System.Drawing.Point(43, 179);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(56, 13);
            label20.TabIndex = 14;
            label20.Text = "Password:";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label21.ForeColor = System.Drawing.Color.Black;
            label21.Location = new System.Drawing.Point(4, 21);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(95, 13);
            label21.TabIndex = 0;
            label21.Text = "User Proxy Server:";
            // 
            // textBoxProxyAddress
            // 
            textBoxProxyAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxProxyAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBoxProxyAddress.ForeColor = System.Drawing.Color.Black;
            textBoxProxyAddress.Location = new System.Drawing.Point(105, 52);
            textBoxProxyAddress.Name = "textBoxProxyAddress";
            textBoxProxyAddress.ReadOnly = true;
            textBoxProxyAddress.Size = new System.Drawing.Size(197, 20);
            textBoxProxyAddress.TabIndex = 11;
            // 
            // textBoxProxyUsername
            // 
            textBoxProxyUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxProxyUsername.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBoxProxyUsername.ForeColor = System.Drawing.Color.Black;
            textBoxProxyUsername.Location = new System.Drawing.Point(105, 142);
            textBoxProxyUsername.Name = "textBoxProxyUsername";
            textBoxProxyUsername.ReadOnly = true;
            textBoxProxyUsername.Size = new System.Drawing.Size(197, 20);
            textBoxProxyUsername.TabIndex = 13;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label22.ForeColor = System.Drawing.Color.Black;
            label22.Location = new System.Drawing.Point(41, 145);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(58, 13);
            label22.TabIndex = 12;
            label22.Text = "Username:";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label23.ForeColor = System.Drawing.Color.Black;
            label23.Location = new System.Drawing.Point(22, 55);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(77, 13);
            label23.TabIndex = 10;
            label23.Text = "Proxy Address:";
            // 
            // groupboxCrawlSettings
            // 
            groupboxCrawlSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupboxCrawlSettings.Controls.Add(label38);
            groupboxCrawlSettings.Controls.Add(label41);
            groupboxCrawlSettings.Controls.Add(txtSearchEngineMaxDelay);
            groupboxCrawlSettings.Controls.Add(label40);
            groupboxCrawlSettings.Controls.Add(txtSearchEngineMinDelay);
            groupboxCrawlSettings.Controls.Add(label39);
            groupboxCrawlSettings.Controls.Add(textBoxMaxSearchEnginePages);
            groupboxCrawlSettings.Controls.Add(label17);
            groupboxCrawlSettings.Controls.Add(checkBoxClearLogs);
            groupboxCrawlSettings.Controls.Add(checkBoxUserRandom);
            groupboxCrawlSettings.Controls.Add(label16);
            groupboxCrawlSettings.Controls.Add(comboBoxUserAgent);
            groupboxCrawlSettings.Controls.Add(textBoxDelay);
            groupboxCrawlSettings.Controls.Add(label15);
            groupboxCrawlSettings.Controls.Add(label8);
            groupboxCrawlSettings.Controls.Add(textBoxMaxPagesPerSearch);
            groupboxCrawlSettings.Controls.Add(textBoxMaxPerDomain);
            groupboxCrawlSettings.Controls.Add(label14);
            groupboxCrawlSettings.Controls.Add(label13);
            groupboxCrawlSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            groupboxCrawlSettings.ForeColor = System.Drawing.Color.Blue;
            groupboxCrawlSettings.Location = new System.Drawing.Point(6, 6);
            groupboxCrawlSettings.Name = "groupboxCrawlSettings";
            groupboxCrawlSettings.Size = new System.Drawing.Size(821, 275);
            groupboxCrawlSettings.TabIndex = 16;
            groupboxCrawlSettings.TabStop = false;
            groupboxCrawlSettings.Text = "Crawl Settings";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label38.Location = new System.Drawing.Point(359, 209);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(69, 13);
            label38.TabIndex = 37;
            label38.Text = "(milliseconds)";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label41.ForeColor = System.Drawing.Color.Black;
            label41.Location = new System.Drawing.Point(267, 208);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(33, 13);
            label41.TabIndex = 36;
            label41.Text = "Max.:";
            // 
            // txtSearchEngineMaxDelay
            // 
            txtSearchEngineMaxDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtSearchEngineMaxDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSearchEngineMaxDelay.ForeColor = System.Drawing.Color.Black;
            txtSearchEngineMaxDelay.Location = new System.Drawing.Point(301, 205);
            txtSearchEngineMaxDelay.Name = "txtSearchEngineMaxDelay";
            txtSearchEngineMaxDelay.Size = new System.Drawing.Size(58, 20);
            txtSearchEngineMaxDelay.TabIndex = 35;
            txtSearchEngineMaxDelay.Text = "10000";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label40.ForeColor = System.Drawing.Color.Black;
            label40.Location = new System.Drawing.Point(121, 209);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(81, 13);
            label40.TabIndex = 34;
            label40.Text = "Minimum Delay:";
            // 
            // txtSearchEngineMinDelay
            // 
            txtSearchEngineMinDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtSearchEngineMinDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtSearchEngineMinDelay.ForeColor = System.Drawing.Color.Black;
            txtSearchEngineMinDelay.Location = new System.Drawing.Point(204, 206);
            txtSearchEngineMinDelay.Name = "txtSearchEngineMinDelay";
            txtSearchEngineMinDelay.Size = new System.Drawing.Size(58, 20);
            txtSearchEngineMinDelay.TabIndex = 33;
            txtSearchEngineMinDelay.Text = "3000";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label39.ForeColor = System.Drawing.Color.Blue;
            label39.Location = new System.Drawing.Point(33, 187);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(296, 13);
            label39.TabIndex = 32;
            label39.Text = "Search engine random crawl delay per request in milliseconds";
            // 
            // textBoxMaxSearchEnginePages
            // 
            textBoxMaxSearchEnginePages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxMaxSearchEnginePages.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBoxMaxSearchEnginePages.ForeColor = System.Drawing.Color.Black;
            textBoxMaxSearchEnginePages.Location = new System.Drawing.Point(205, 86);
            textBoxMaxSearchEnginePages.Name = "textBoxMaxSearchEnginePages";
            textBoxMaxSearchEnginePages.Size = new System.Drawing.Size(100, 20);
            textBoxMaxSearchEnginePages.TabIndex = 20;
            textBoxMaxSearchEnginePages.Text = "10000";
            textBoxMaxSearchEnginePages.KeyPress += OnUserKeyPress;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label17.ForeColor = System.Drawing.Color.Black;
            label17.Location = new System.Drawing.Point(3, 89);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(200, 13);
            label17.TabIndex = 19;
            label17.Text = "Maximum Search engine Pages to Crawl:";
            // 
            // checkBoxClearLogs
            // 
            checkBoxClearLogs.AutoSize = true;
            checkBoxClearLogs.Checked = true;
            checkBoxClearLogs.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxClearLogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkBoxClearLogs.Location = new System.Drawing.Point(205, 237);
            checkBoxClearLogs.Name = "checkBoxClearLogs";
            checkBoxClearLogs.Size = new System.Drawing.Size(224, 17);
            checkBoxClearLogs.TabIndex = 18;
            checkBoxClearLogs.Text = "Delete previous logs on every new search";
            checkBoxClearLogs.UseVisualStyleBackColor = true;
            // 
            // checkBoxUserRandom
            // 
            checkBoxUserRandom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            checkBoxUserRandom.AutoSize = true;
            checkBoxUserRandom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            checkBoxUserRandom.Location = new System.Drawing.Point(727, 20);
            checkBoxUserRandom.Name = "checkBoxUserRandom";
            checkBoxUserRandom.Size = new System.Drawing.Size(91, 17);
            checkBoxUserRandom.TabIndex = 17;
            checkBoxUserRandom.Text = "Random User";
            checkBoxUserRandom.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label16.Location = new System.Drawing.Point(311, 157);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(69, 13);
            label16.TabIndex = 16;
            label16.Text = "(milliseconds)";
            // 
            // comboBoxUserAgent
            // 
            comboBoxUserAgent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            comboBoxUserAgent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxUserAgent.FlatStyle = System.Windows.Forms.FlatStyle.System;
            comboBoxUserAgent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            comboBoxUserAgent.ForeColor = System.Drawing.Color.Black;
            comboBoxUserAgent.FormattingEnabled = true;
            comboBoxUserAgent.Location = new System.Drawing.Point(205, 17);
            comboBoxUserAgent.Name = "comboBoxUserAgent";
            comboBoxUserAgent.Size = new System.Drawing.Size(518, 21);
            comboBoxUserAgent.TabIndex = 9;
            // 
            // textBoxDelay
            // 
            textBoxDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBoxDelay.ForeColor = System.Drawing.Color.Black;
            textBoxDelay.Location = new System.Drawing.Point(205, 154);
            textBoxDelay.Name = "textBoxDelay";
            textBoxDelay.Size = new System.Drawing.Size(100, 20);
            textBoxDelay.TabIndex = 15;
            textBoxDelay.Text = "1000";
            textBoxDelay.KeyPress += OnUserKeyPress;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label15.ForeColor = System.Drawing.Color.Black;
            label15.Location = new System.Drawing.Point(46, 157);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(157, 13);
            label15.TabIndex = 14;
            label15.Text = "Pages Crawl Delay Per Domain:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label8.ForeColor = System.Drawing.Color.Black;
            label8.Location = new System.Drawing.Point(140, 21);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(63, 13);
            label8.TabIndex = 0;
            label8.Text = "User Agent:";
            // 
            // textBoxMaxPagesPerSearch
            // 
            textBoxMaxPagesPerSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxMaxPagesPerSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBoxMaxPagesPerSearch.ForeColor = System.Drawing.Color.Black;
            textBoxMaxPagesPerSearch.Location = new System.Drawing.Point(205, 52);
            textBoxMaxPagesPerSearch.Name = "textBoxMaxPagesPerSearch";
            textBoxMaxPagesPerSearch.Size = new System.Drawing.Size(100, 20);
            textBoxMaxPagesPerSearch.TabIndex = 11;
            textBoxMaxPagesPerSearch.Text = "10000000";
            textBoxMaxPagesPerSearch.KeyPress += OnUserKeyPress;
            // 
            // textBoxMaxPerDomain
            // 
            textBoxMaxPerDomain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBoxMaxPerDomain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBoxMaxPerDomain.ForeColor = System.Drawing.Color.Black;
            textBoxMaxPerDomain.Location = new System.Drawing.Point(205, 120);
            textBoxMaxPerDomain.Name = "textBoxMaxPerDomain";
            textBoxMaxPerDomain.Size = new System.Drawing.Size(100, 20);
            textBoxMaxPerDomain.TabIndex = 13;
            textBoxMaxPerDomain.Text = "10000000";
            textBoxMaxPerDomain.KeyPress += OnUserKeyPress;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label14.ForeColor = System.Drawing.Color.Black;
            label14.Location = new System.Drawing.Point(27, 123);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(176, 13);
            label14.TabIndex = 12;
            label14.Text = "Maximum pages search per domain:";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label13.ForeColor = System.Drawing.Color.Black;
            label13.Location = new System.Drawing.Point(75, 55);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(128, 13);
            label13.TabIndex = 10;
            label13.Text = "Maximum Pages to Crawl:";
            // 
            // tabTopLevelDomains
            // 
            tabTopLevelDomains.Controls.Add(groupBox20);
            tabTopLevelDomains.Controls.Add(groupBox19);
            tabTopLevelDomains.Controls.Add(label37);
            tabTopLevelDomains.Controls.Add(listBoxCoutnryDoamins);
            tabTopLevelDomains.Location = new System.Drawing.Point(4, 22);
            tabTopLevelDomains.Name = "tabTopLevelDomains";
            tabTopLevelDomains.Padding = new System.Windows.Forms.Padding(3);
            tabTopLevelDomains.Size = new System.Drawing.Size(833, 547);
            tabTopLevelDomains.TabIndex = 5;
            tabTopLevelDomains.Text = "Country Level Filters";
            tabTopLevelDomains.UseVisualStyleBackColor = true;
            // 
            // groupBox19
            // 
            groupBox19.Controls.Add(button2);
            groupBox19.Controls.Add(txtTopLevelDomain);
            groupBox19.Controls.Add(label43);
            groupBox19.Controls.Add(txtCountryName);
            groupBox19.Controls.Add(label42);
            groupBox19.ForeColor = System.Drawing.Color.Blue;
            groupBox19.Location = new System.Drawing.Point(567, 5);
            groupBox19.Name = "groupBox19";
            groupBox19.Size = new System.Drawing.Size(259, 219);
            groupBox19.TabIndex = 21;
            groupBox19.TabStop = false;
            groupBox19.Text = "Add/Edit Country and Top-level Domain";
            // 
            // button2
            // 
            button2.ForeColor = System.Drawing.Color.Black;
            button2.Location = new System.Drawing.Point(29, 146);
            button2.Name = "btnSaveTopDomain";
            button2.Size = new System.Drawing.Size(206, 39);
            button2.TabIndex = 4;
            button2.Text = "Save Top Level Domain";
            button2.UseVisualStyleBackColor = true;
            button2.Click += btnSaveTopDomain_Click;
            // 
            // txtTopLevelDomain
            // 
            txtTopLevelDomain.Location = new System.Drawing.Point(29, 107);
            txtTopLevelDomain.Name = "txtTopLevelDomain";
            txtTopLevelDomain.Size = new System.Drawing.Size(206, 20);
            txtTopLevelDomain.TabIndex = 3;
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.ForeColor = System.Drawing.Color.Black;
            label43.Location = new System.Drawing.Point(26, 90);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(97, 13);
            label43.TabIndex = 2;
            label43.Text = "Top Level Domain:";
            // 
            // txtCountryName
            // 
            txtCountryName.Location = new System.Drawing.Point(29, 52);
            txtCountryName.Name = "txtCountryName";
            txtCountryName.Size = new System.Drawing.Size(206, 20);
            txtCountryName.TabIndex = 1;
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.ForeColor = System.Drawing.Color.Black;
            label42.Location = new System.Drawing.Point(26, 35);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(77, 13);
            label42.TabIndex = 0;
            label42.Text = "Country Name:";
            // 
            // label37
            // 
            label37.BackColor = System.Drawing.Color.Transparent;
            label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label37.ForeColor = System.Drawing.Color.Blue;
            label37.Location = new System.Drawing.Point(6, 5);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(555, 33);
            label37.TabIndex = 20;
            label37.Text = "If you want to extract specific counties data only then check the countries from below list. If you want to extract data from any country or domain then don't select anyone.";
            label37.Click += label37_Click;
            // 
            // listBoxCoutnryDoamins
            // 
            listBoxCoutnryDoamins.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            listBoxCoutnryDoamins.BackColor = System.Drawing.Color.Azure;
            listBoxCoutnryDoamins.CheckBoxes = true;
            listBoxCoutnryDoamins.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            listBoxCoutnryDoamins.Location = new System.Drawing.Point(8, 40);
            listBoxCoutnryDoamins.Name = "listBoxCoutnryDoamins";
            listBoxCoutnryDoamins.Size = new System.Drawing.Size(553, 501);
            listBoxCoutnryDoamins.TabIndex = 19;
            listBoxCoutnryDoamins.UseCompatibleStateImageBehavior = false;
            listBoxCoutnryDoamins.ItemChecked += listBoxCoutnryDoamins_ItemChecked;
            listBoxCoutnryDoamins.DoubleClick += listBoxCoutnryDoamins_DoubleClick;
            // 
            // groupBox20
            // 
            groupBox20.Controls.Add(txtClearCountries);
            groupBox20.Controls.Add(btnClearSelectedCountries);
            groupBox20.ForeColor = System.Drawing.Color.Blue;
            groupBox20.Location = new System.Drawing.Point(567, 287);
            groupBox20.Name = "groupBox20";
            groupBox20.Size = new System.Drawing.Size(258, 254);
            groupBox20.TabIndex = 22;
            groupBox20.TabStop = false;
            groupBox20.Text = "Selected Countries";
            // 
            // txtClearCountries
            // 
            txtClearCountries.Location = new System.Drawing.Point(13, 23);
            txtClearCountries.Multiline = true;
            txtClearCountries.Name = "txtClearCountries";
            txtClearCountries.ReadOnly = true;
            txtClearCountries.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            txtClearCountries.Size = new System.Drawing.Size(234, 183);
            txtClearCountries.TabIndex = 1;
            // 
            // btnClearSelectedCountries
            // 
            btnClearSelectedCountries.ForeColor = System.Drawing.Color.Black;
            btnClearSelectedCountries.Location = new System.Drawing.Point(19, 216);
            btnClearSelectedCountries.Name = "btnClearSelectedCountries";
            btnClearSelectedCountries.Size = new System.Drawing.Size(215, 31);
            btnClearSelectedCountries.TabIndex = 0;
            btnClearSelectedCountries.Text = "Clear Selected Countries";
            btnClearSelectedCountries.UseVisualStyleBackColor = true;
            btnClearSelectedCountries.Click += btnClearSelectedCountries_Click;
            // 
            // btnCancelSettings
            // 
            btnCancelSettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancelSettings.BackColor = System.Drawing.Color.Gainsboro;
            btnCancelSettings.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnCancelSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnCancelSettings.ForeColor = System.Drawing.Color.Blue;
            btnCancelSettings.Location = new System.Drawing.Point(771, 579);
            btnCancelSettings.Name = "btnCancelSettings";
            btnCancelSettings.Size = new System.Drawing.Size(75, 27);
            btnCancelSettings.TabIndex = 1;
            btnCancelSettings.Text = "Cancel";
            btnCancelSettings.UseVisualStyleBackColor = false;
            btnCancelSettings.Click += BtnCancelSettings;
            // 
            // btnApplySettings
            // 
            btnApplySettings.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnApplySettings.BackColor = System.Drawing.Color.Gainsboro;
            btnApplySettings.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnApplySettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnApplySettings.ForeColor = System.Drawing.Color.Blue;
            btnApplySettings.Location = new System.Drawing.Point(662, 579);
            btnApplySettings.Name = "btnApplySettings";
            btnApplySettings.Size = new System.Drawing.Size(103, 27);
            btnApplySettings.TabIndex = 2;
            btnApplySettings.Text = "Apply Changes";
            btnApplySettings.UseVisualStyleBackColor = false;
            btnApplySettings.Click += BtnApplySettings;
            // 
            // button1
            // 
            button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            button1.BackColor = System.Drawing.Color.Gainsboro;
            button1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            button1.ForeColor = System.Drawing.Color.Blue;
            button1.Location = new System.Drawing.Point(5, 579);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(164, 27);
            button1.TabIndex = 3;
            button1.Text = "Permanently Save All Settings";
            button1.UseVisualStyleBackColor = false;
            button1.Click += BtnSaveCode;
            // 
            // Settings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(215, 239, 251);
            ClientSize = new System.Drawing.Size(853, 608);
            Controls.Add(button1);
            Controls.Add(btnApplySettings);
            Controls.Add(btnCancelSettings);
            Controls.Add(tabSettings);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimizeBox = false;
            Name = "Settings";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Settings";
            tabSettings.ResumeLayout(false);
            tabURLPasing.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            tabEmailFilters.ResumeLayout(false);
            groupBox16.ResumeLayout(false);
            groupBox16.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox12.ResumeLayout(false);
            groupBox11.ResumeLayout(false);
            groupBox10.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            tabRegex.ResumeLayout(false);
            tabRegex.PerformLayout();
            tabAdvanceSettings.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupboxCrawlSettings.ResumeLayout(false);
            groupboxCrawlSettings.PerformLayout();
            tabTopLevelDomains.ResumeLayout(false);
            groupBox19.ResumeLayout(false);
            groupBox19.PerformLayout();
            groupBox20.ResumeLayout(false);
            groupBox20.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
