/*
 * Declares the state of a Windows Forms window that crawls web addresses. That state covers its
 * designer controls, run flags and counters, licence values, filter lists, and the paired lists ip
 * and iq that buffer downloaded pages. yx wraps one tab's address list in a C0AA1 job and runs it
 * through TabWork on whichever thread calls yx. ShowHideRichTextbox ends a run by calling
 * IsCrawling(true) and then changeTextOnDesign. Dispose releases the designer container before the
 * base form, and a Win32 import reads values from INI files.
 */
using Abot.Core;
using Abot.Crawler;
using Abot.Poco;
using LinkProcessorPhoneLib;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;


namespace BelmeRix
{
    public partial class WebPhoneExtracter : Form
    {
        #region Variables

        private const string sn = "";
        /// <summary>
        /// Container for designer-created components; Dispose releases it, and it can be null when
        /// no such components were added.
        /// </summary>
        IContainer components;
        private int flag;
        private Panel panel3;
        private PictureBox pictureBox2;
        private Label label7;
        private Button btnStop;
        private Button btnStart;
        private Panel panel1;
        private Label label1;
        private TextBox txtStartUrl;
        private Label label10;
        private int maxpageCnt;
        private Label label13;
        private Panel panel5;
        private Label label8;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem stopToolStripMenuItem;
        private ToolStripMenuItem selectTypesToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem updatesToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem viewLogToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator4;
        private BackgroundWorker mainBgWorker;
        private Panel panel4;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButton5;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButton6;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton helpToolStripButton;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripButton toolStripButton8;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripButton toolStripButton9;
        private Panel panel6;
        private Label label9;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Panel panel7;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Panel panel8;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private TabPage urlResultsPage;
        private ListView rlstExtractedUrlList;
        private TabPage numbersResultsPage;
        private RadioButton rbNR;
        private RadioButton rbCAP;
        private Button btnRefilter;
        private ListView rlstResult;
        private Button btnCopyToClipboard;
        private TabPage urlDataPage;
        private TextBox txtFilter;
        private Label label15;
        private ListView rlstUrlData;
        private Button btnFilterTop;
        private Button btnFilterMiddle;
        private Button btnFilterBottom;
        private Button btnSaveToFile;
        private Button btnShareTo;
        private TabPage excludedUrlsPage;
        private Button btnRemoveUrlFilter;
        private Button btnAddUrlFilter;
        private ListView rlstSkippedResult;
        private ListView rListUrlFilter;
        private Button btnImportUrlsFilter;
        private CheckBox chkUrlFilter;
        private RichTextBox rtxtResult;
        private Label lblSkippedUrlPatterns;
        private TabControl tabControlResult;
        private Label label6;
        private Label label14;
        private Panel panel10;
        private ComboBox cbTld;
        private RadioButton rbTondNum;
        private RadioButton rbTldNum;
        private Panel panel9;
        private ComboBox cbSubTld;
        private RadioButton rbSubTldNum;
        private CheckBox chkDeepCrawl;
        private Panel panel2;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolStripButton7;
        private Label label34;
        private Label label35;
        private ImageList imageList1;
        private Button btnAllText;
        private Button btnPhone;
        private Label label36;
        private Label label37;
        private ToolStripMenuItem gridViewToolStripMenuItem;
        private ToolStripMenuItem checkingToolStripMenuItem;
        private Label label38;
        private DataGridView dataGridView1;
        private Panel panel11;
        private ToolStripMenuItem formToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem importUrlSkippedPatternToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private PictureBox pictureBox1;
        private Button btnClearResultUrlFilter;
        private Button btnClearUrlDataFilter;
        private ToolStripMenuItem menuHideDownload;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem btnSetting;
        #region Declare
        private static WebPhoneExtracter app;

        IWebCrawler crawler;
        /// <summary>
        /// Static, so one counter is shared by every instance of the form and is not reset when a
        /// new window is created.
        /// </summary>
        static int iCnt;
        Thread mainThread;
        Thread secondThread;
        private int foundUrlCount;
        private int maxLinkPageCount;
        List<string> lstTagNames;
        /// <summary>
        /// Null until some code assigns a Stopwatch, so any elapsed-time read must come after that
        /// assignment.
        /// </summary>
        Stopwatch stopwatch;
        bool isRunning;
        bool isPausing;
        bool isStopping;
        bool isFinished;
        int prev;
        LinkProcessorPhoneLib.Crawler cs;
        int dvl;
        bool startDvl;
        string cFName;
        int cc;
        string Hst;
        int hts;
        int prevFound;
        int scanCnt;
        int tcnt;
        /// <summary>
        /// Static and concurrent, so one queue serves every instance, and threads can enqueue and
        /// dequeue pages without an outside lock.
        /// </summary>
        private static ConcurrentQueue<PageToCrawl> links_to_crawl;
        private string currUrl;
        /// <summary>
        /// Starts as null rather than an empty list, so any reader must check for null before
        /// iterating until a list is assigned.
        /// </summary>
        private List<String> lstSkipPattern = null;
        private bool _canSplitRow;
        private bool _canUpdate;
        /// <summary>
        /// Readonly, so only a constructor or this initializer can set it; it holds a GDI brush
        /// handle for the life of the form.
        /// </summary>
        private readonly SolidBrush drawbr;
        private int drawRow;
        private StreamWriter writer4;
        private StreamWriter writer3;
        /// <summary>
        /// Static like links_to_crawl, so this flag is shared across all instances of the form
        /// rather than kept per window.
        /// </summary>
        private static bool m_bParseRunning;
        private bool m_bStopSuccess;
        private bool m_bAllRowadded;
        /// <summary>
        /// Licence state: started is what Initialize returned, and it equals BDAAA (the
        /// component's GridPrinting value) only for a registered copy.
        /// </summary>
        int started;
        int BDAAA;
        int B50AA;
        string B70AA;
        string id;
        int ii;
        int ig;
        int C70A1;
        int ih;
        bool ic;
        /// <summary>
        /// A private object created once per form; it carries no data of its own.
        /// </summary>
        object ie = new object();
        bool B90AA;
        int gtotalprocessed;
        int DataSaved;
        StreamWriter writer;
        StreamWriter iy;
        bool isSaving;
        /// <summary>
        /// Run state set by mt: hr is the files mode, ht the crawl mode (1 to 3), io the tab of
        /// the last run and im its keywords; hs, it and iv belong to the trial limit and to Stop.
        /// </summary>
        bool hr;
        int ht;
        int io;
        string im;
        bool hs;
        bool it;
        bool iv;
        int hl;
        int ij;
        /// <summary>
        /// Starts true, unlike the other bool fields here, which default to false until assigned.
        /// </summary>
        bool jc = true;
        /// <summary>
        /// Static, so its value is shared by all instances of the form and survives a new window.
        /// </summary>
        static bool ja;
        /// <summary>
        /// Filters built by mt from the settings: country, mobile and landline codes and their
        /// match side, user regexes, omitted words (C50A1) and page words (ir), both may be null.
        /// </summary>
        List<string> hy = new List<string>();
        List<string> hz = new List<string>();
        List<string> ia = new List<string>();
        int ib;
        List<string> B60AA = new List<string>();
        List<string> C50A1;
        List<string> ir;
        /// <summary>
        /// Downloaded page contents waiting for extraction, and their addresses at the same index.
        /// </summary>
        List<string> ip = new List<string>();
        /// <summary>
        /// Because entries pair by index with ip, both lists must grow and shrink together;
        /// otherwise one page's content would be read against another page's address.
        /// </summary>
        List<string> iq = new List<string>();
        #endregion
        #endregion

        /// <summary>
        /// Win32 call that reads one key from a section of an INI file. Strings are marshalled as
        /// ANSI (LPStr), and the value is written as ANSI bytes into lpReturnedString, up to nSize
        /// bytes including the terminating null. The return value is the count of characters
        /// copied, excluding that null, so callers decode only that many bytes. For example, a
        /// stored value of three characters returns 3. When the key is absent, lpDefault is copied
        /// instead.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(
            [MarshalAs(UnmanagedType.LPStr)] string lpApplicationName,
            [MarshalAs(UnmanagedType.LPStr)] string lpKeyName,
            [MarshalAs(UnmanagedType.LPStr)] string lpDefault,
            byte[] lpReturnedString,
            int nSize,
            [MarshalAs(UnmanagedType.LPStr)] string lpFileName);

        /// <summary>
        /// Standard dispose pattern: disposing is true for an explicit Dispose call and false from
        /// the finalizer. Only in the first case may managed objects such as the component
        /// container be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs last and in both cases, so the base form releases its own handles after the
            // container is gone.
            base.Dispose(disposing);
        }

        /// <summary>
        /// One tab's crawl job, handed to TabWork.
        /// </summary>
        private sealed class C0AA1
        {
            /// <summary>
            /// Back-reference so code holding only the job object can still reach this form's
            /// fields and methods.
            /// </summary>
            public WebPhoneExtracter ym;
            public List<string> uriList;
            /// <summary>
            /// Carries the caller's mode flag unchanged to TabWork; yx does not inspect it.
            /// </summary>
            public bool isSearchEngineEmailCrawling;
        }

        /// <summary>
        /// Body of the crawl thread started by mt.
        /// </summary>
        private void yx(List<string> uriList, bool isSearchEngineEmailCrawling, int tab)
        {
            // A fresh TabWork per call, so jobs from separate calls never share a work object.
            TabWork tabWork = new TabWork();
            // The address list is stored by reference, so changes the caller makes to it later are
            // visible to the job.
            tabWork.work = new C0AA1 { ym = this, uriList = uriList, isSearchEngineEmailCrawling = isSearchEngineEmailCrawling };
            tabWork.tab = tab;
            // work and tab are set before this call, so Run sees the complete job. Run executes on
            // the calling thread, so yx returns only after Run returns or throws.
            tabWork.Run();
        }

        /// <summary>
        /// Ends a files run the way DoWork ends a crawl.
        /// </summary>
        private void ShowHideRichTextbox()
        {
            // IsCrawling(true) runs before changeTextOnDesign, so the text update happens after
            // the crawl state has been set.
            IsCrawling(true);
            changeTextOnDesign();
        }
    }
}
