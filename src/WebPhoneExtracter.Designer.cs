using System.Windows.Forms;

namespace BelmeRix
{
    public partial class WebPhoneExtracter
    {
        #region Designer variables

        private Panel da;
        private FlowLayoutPanel CDAA1;
        private LinkLabel asCallRec;
        private LinkLabel sendERP;
        private LinkLabel btnBingWeb;
        private LinkLabel btnGoogleWeb;
        private LinkLabel btnYahooWeb;
        private LinkLabel btnYalooWeb;
        private LinkLabel btnFreeSS;
        private Label lblHelp;
        private Label lblAbout;
        private Label lblClose;
        private ToolStripButton btnSendToPanel;
        private ToolStripMenuItem loadLastSearchMenuItem;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripMenuItem filterMenuItem;
        private ToolStripMenuItem clearResultsMenuItem;
        private ToolStripMenuItem dr;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripMenuItem processedLinksMenuItem;
        private ToolStripMenuItem queuedLinksMenuItem;
        private ToolStripMenuItem dataFolderMenuItem;
        private ToolStripMenuItem helpTopicsMenuItem;
        private ToolStripMenuItem contactMenuItem;
        private ToolStripMenuItem hd;
        private Panel gt;
        private ToolStrip dx;
        private ToolStripButton dxAdvancedKeywords;
        private ToolStripButton dxImportWebsites;
        private ToolStripButton dxAddFiles;
        private ToolStripLabel dxDirectorySites;
        private ToolStripButton dxSearchHelp;
        private ToolStripButton dxSaveWebsites;
        private ToolStripButton dxStart;
        private ToolStripButton cmdVisitURL;
        private ToolStripButton cmdSave;
        private ToolStripButton cmdResume;
        private TabControl fy;
        private TabPage tabKeywords;
        private TabPage tabWebsites;
        private TabPage tabFiles;
        private TabPage tabDirectories;
        private TextBox B10AA;
        private Button btnAddKeywords;
        private Label gz;
        private ListView fu;
        private Button btnRemoveKeywords;
        private Button btnClearKeywords;
        private ListView lvSearchEngines;
        private ImageList gm;
        private CheckBox fx;
        private Button btnAddEngine;
        private Button btnEditEngine;
        private TextBox fl;
        private Button btnAddWebsites;
        private ListView fn;
        private Button btnRemoveWebsites;
        private Button btnClearWebsites;
        private ListView fi;
        private CheckBox fg;
        private Button btnClearFiles;
        private ListView CA0A1;
        private Panel C20A1;
        private ComboBox gc;
        private ComboBox gg;
        private RadioButton gd;
        private RadioButton ge;
        private RadioButton gh;
        private CheckBox B20AA;
        private Panel el;
        private Panel cv;
        private Label db;
        private Label dc;
        private Label dd;
        private Label label23;
        private Button cz;
        private Label C30A1;

        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            menuStrip1 = new MenuStrip();
            toolStripMenuItem1 = new ToolStripMenuItem();
            loadLastSearchMenuItem = new ToolStripMenuItem();
            exportMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            exitToolStripMenuItem = new ToolStripMenuItem();
            btnSetting = new ToolStripMenuItem();
            settingsToolStripMenuItem = new ToolStripMenuItem();
            filterMenuItem = new ToolStripMenuItem();
            clearResultsMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            dr = new ToolStripMenuItem();
            viewMenuItem = new ToolStripMenuItem();
            processedLinksMenuItem = new ToolStripMenuItem();
            queuedLinksMenuItem = new ToolStripMenuItem();
            viewLogToolStripMenuItem = new ToolStripMenuItem();
            dataFolderMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            helpTopicsMenuItem = new ToolStripMenuItem();
            contactMenuItem = new ToolStripMenuItem();
            aboutToolStripMenuItem = new ToolStripMenuItem();
            hd = new ToolStripMenuItem();
            toolStrip1 = new ToolStrip();
            toolStripButton1 = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripButton3 = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            toolStripButton4 = new ToolStripButton();
            toolStripSeparator6 = new ToolStripSeparator();
            toolStripButton5 = new ToolStripButton();
            toolStripSeparator7 = new ToolStripSeparator();
            toolStripButton2 = new ToolStripButton();
            toolStripSeparator8 = new ToolStripSeparator();
            helpToolStripButton = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            btnSendToPanel = new ToolStripButton();
            da = new Panel();
            CDAA1 = new FlowLayoutPanel();
            asCallRec = new LinkLabel();
            sendERP = new LinkLabel();
            btnBingWeb = new LinkLabel();
            btnGoogleWeb = new LinkLabel();
            btnYahooWeb = new LinkLabel();
            btnYalooWeb = new LinkLabel();
            btnFreeSS = new LinkLabel();
            lblHelp = new Label();
            lblAbout = new Label();
            lblClose = new Label();
            gt = new Panel();
            dx = new ToolStrip();
            dxAdvancedKeywords = new ToolStripButton();
            dxImportWebsites = new ToolStripButton();
            dxAddFiles = new ToolStripButton();
            dxDirectorySites = new ToolStripLabel();
            dxSearchHelp = new ToolStripButton();
            dxSaveWebsites = new ToolStripButton();
            dxStart = new ToolStripButton();
            cmdVisitURL = new ToolStripButton();
            cmdSave = new ToolStripButton();
            cmdResume = new ToolStripButton();
            fy = new TabControl();
            tabKeywords = new TabPage();
            label31 = new Label();
            gz = new Label();
            B10AA = new TextBox();
            btnAddKeywords = new Button();
            fu = new ListView();
            btnRemoveKeywords = new Button();
            btnClearKeywords = new Button();
            lvSearchEngines = new ListView();
            gm = new ImageList(components);
            fx = new CheckBox();
            btnAddEngine = new Button();
            btnEditEngine = new Button();
            tabWebsites = new TabPage();
            label32 = new Label();
            fl = new TextBox();
            btnAddWebsites = new Button();
            fn = new ListView();
            btnRemoveWebsites = new Button();
            btnClearWebsites = new Button();
            tabFiles = new TabPage();
            fi = new ListView();
            fg = new CheckBox();
            btnClearFiles = new Button();
            tabDirectories = new TabPage();
            CA0A1 = new ListView();
            C20A1 = new Panel();
            label29 = new Label();
            gc = new ComboBox();
            label30 = new Label();
            gg = new ComboBox();
            gd = new RadioButton();
            ge = new RadioButton();
            gh = new RadioButton();
            B20AA = new CheckBox();
            el = new Panel();
            dataGridView1 = new DataGridView();
            cv = new Panel();
            db = new Label();
            dc = new Label();
            dd = new Label();
            label17 = new Label();
            label22 = new Label();
            label18 = new Label();
            label23 = new Label();
            label19 = new Label();
            label25 = new Label();
            label20 = new Label();
            label24 = new Label();
            label21 = new Label();
            label26 = new Label();
            cz = new Button();
            btnStop = new Button();
            C30A1 = new Label();
            mainBgWorker = new System.ComponentModel.BackgroundWorker();
            menuStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            da.SuspendLayout();
            CDAA1.SuspendLayout();
            gt.SuspendLayout();
            dx.SuspendLayout();
            fy.SuspendLayout();
            tabKeywords.SuspendLayout();
            tabWebsites.SuspendLayout();
            tabFiles.SuspendLayout();
            tabDirectories.SuspendLayout();
            C20A1.SuspendLayout();
            el.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            cv.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, btnSetting, viewMenuItem, helpToolStripMenuItem });
            menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { loadLastSearchMenuItem, exportMenuItem, toolStripSeparator1, exitToolStripMenuItem });
            toolStripMenuItem1.Text = "&File";
            loadLastSearchMenuItem.Text = "&Load Last Search";
            loadLastSearchMenuItem.Click += ny;
            exportMenuItem.Text = "&Export Results...";
            exportMenuItem.Click += lblRegistration_Click;
            exitToolStripMenuItem.Text = "E&xit";
            exitToolStripMenuItem.Click += lpLabel5_Click;
            // 
            // btnSetting
            // 
            btnSetting.DropDownItems.AddRange(new ToolStripItem[] { settingsToolStripMenuItem, filterMenuItem, clearResultsMenuItem, toolStripSeparator4, dr });
            btnSetting.Text = "&Settings";
            settingsToolStripMenuItem.Text = "&Settings...";
            settingsToolStripMenuItem.Click += B7AAA;
            filterMenuItem.Text = "&Filter Results...";
            filterMenuItem.Click += btnFilterPhone_Click;
            clearResultsMenuItem.Text = "&Clear Results";
            clearResultsMenuItem.Click += btnClear_Click;
            dr.Checked = true;
            dr.CheckState = CheckState.Checked;
            dr.Text = "Allow &Unsafe Header Parsing";
            dr.Click += UnsafeHeaderParsingMenuItem_Click;
            // 
            // viewMenuItem
            // 
            viewMenuItem.DropDownItems.AddRange(new ToolStripItem[] { processedLinksMenuItem, queuedLinksMenuItem, viewLogToolStripMenuItem, dataFolderMenuItem });
            viewMenuItem.Text = "&View";
            processedLinksMenuItem.Text = "&Processed Links";
            processedLinksMenuItem.Click += nx;
            queuedLinksMenuItem.Text = "&Queued Links";
            queuedLinksMenuItem.Click += CBAA1;
            viewLogToolStripMenuItem.Text = "&Log";
            viewLogToolStripMenuItem.Click += nz;
            dataFolderMenuItem.Text = "&Data Folder";
            dataFolderMenuItem.Click += of;
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { helpTopicsMenuItem, contactMenuItem, aboutToolStripMenuItem, hd });
            helpToolStripMenuItem.Text = "&Help";
            helpTopicsMenuItem.Text = "&Help Topics";
            helpTopicsMenuItem.Click += lblHelp_Click;
            contactMenuItem.Text = "&Contact Us";
            contactMenuItem.Click += oc;
            aboutToolStripMenuItem.Text = "&About";
            aboutToolStripMenuItem.Click += lblAbout_Click;
            hd.Text = "Check for &Updates";
            // 
            // toolStrip1
            // 
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton1, toolStripSeparator3, toolStripButton3, toolStripSeparator5, toolStripButton4, toolStripSeparator6, toolStripButton5, toolStripSeparator7, toolStripButton2, toolStripSeparator8, helpToolStripButton, toolStripSeparator2, btnSendToPanel });
            toolStrip1.Name = "toolStrip1";
            toolStripButton1.Text = "Settings";
            toolStripButton1.Click += B7AAA;
            toolStripButton3.Text = "Export";
            toolStripButton3.Click += lblRegistration_Click;
            toolStripButton4.Text = "Filter Results";
            toolStripButton4.Click += btnFilterPhone_Click;
            toolStripButton5.Text = "Clear Results";
            toolStripButton5.Click += btnClear_Click;
            toolStripButton2.Text = "Clear Crawl History";
            toolStripButton2.Click += toolStripButton2_Click;
            helpToolStripButton.Text = "Help";
            helpToolStripButton.Click += lblHelp_Click;
            btnSendToPanel.Text = "Register";
            btnSendToPanel.Click += btnStart_Click;
            // 
            // da
            // 
            da.BackColor = System.Drawing.Color.SteelBlue;
            da.Controls.Add(CDAA1);
            da.Controls.Add(lblHelp);
            da.Controls.Add(lblAbout);
            da.Controls.Add(lblClose);
            da.Dock = DockStyle.Top;
            da.Name = "da";
            da.Size = new System.Drawing.Size(1180, 24);
            // 
            // CDAA1
            // 
            CDAA1.Controls.AddRange(new Control[] { asCallRec, sendERP, btnBingWeb, btnGoogleWeb, btnYahooWeb, btnYalooWeb, btnFreeSS });
            CDAA1.Location = new System.Drawing.Point(0, 0);
            CDAA1.Name = "CDAA1";
            CDAA1.Size = new System.Drawing.Size(900, 24);
            asCallRec.Text = "Call Recorder";
            asCallRec.Click += asCallRec_Click;
            sendERP.Text = "Bulk SMS Sender";
            sendERP.Click += sendERP_Click;
            btnBingWeb.Text = "Lead Extractor";
            btnBingWeb.Click += btnBingWeb_Click;
            btnGoogleWeb.Text = "Email Extractor";
            btnGoogleWeb.Click += btnGoogleWeb_Click;
            btnYahooWeb.Text = "Social Lead Extractor";
            btnYahooWeb.Click += btnYahooWeb_Click;
            btnYalooWeb.Text = "Backup Software";
            btnYalooWeb.Click += btnYalooWeb_Click;
            btnFreeSS.Text = "Screen Recorder";
            btnFreeSS.Click += btnFreeSS_Click;
            foreach (LinkLabel link in CDAA1.Controls)
            {
                link.AutoSize = true;
                link.LinkColor = System.Drawing.Color.White;
                link.Margin = new Padding(6, 5, 6, 0);
            }
            // 
            // lblHelp, lblAbout, lblClose
            // 
            lblHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblHelp.Location = new System.Drawing.Point(1010, 5);
            lblHelp.Size = new System.Drawing.Size(50, 16);
            lblHelp.Text = "Help";
            lblHelp.Click += lblHelp_Click;
            lblHelp.MouseEnter += lblHelp_MouseEnter;
            lblHelp.MouseLeave += lblHelp_MouseLeave;
            lblAbout.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblAbout.Location = new System.Drawing.Point(1065, 5);
            lblAbout.Size = new System.Drawing.Size(50, 16);
            lblAbout.Text = "About";
            lblAbout.Click += lblAbout_Click;
            lblAbout.MouseEnter += lblAbout_MouseEnter;
            lblAbout.MouseLeave += lblAbout_MouseLeave;
            lblClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblClose.Location = new System.Drawing.Point(1120, 5);
            lblClose.Size = new System.Drawing.Size(50, 16);
            lblClose.Text = "Exit";
            lblClose.Click += lblClose_Click;
            lblClose.MouseEnter += lblClose_MouseEnter;
            lblClose.MouseLeave += lblClose_MouseLeave;
            // 
            // gt
            // 
            gt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            gt.Controls.Add(fy);
            gt.Controls.Add(C20A1);
            gt.Controls.Add(dx);
            gt.Location = new System.Drawing.Point(3, 78);
            gt.Name = "gt";
            gt.Size = new System.Drawing.Size(440, 610);
            // 
            // dx
            // 
            dx.GripStyle = ToolStripGripStyle.Hidden;
            dx.LayoutStyle = ToolStripLayoutStyle.Flow;
            dx.Items.AddRange(new ToolStripItem[] { dxAdvancedKeywords, dxImportWebsites, dxAddFiles, dxDirectorySites, dxSearchHelp, dxSaveWebsites, dxStart, cmdVisitURL, cmdSave, cmdResume });
            dx.Name = "dx";
            dxAdvancedKeywords.Text = "Advanced Keywords";
            dxAdvancedKeywords.Click += od;
            dxImportWebsites.Text = "Import";
            dxImportWebsites.Click += ImportWebsites_Click;
            dxAddFiles.Text = "Add Files";
            dxAddFiles.Click += btnAdd_Click;
            dxDirectorySites.Text = "Check the sites to crawl";
            dxSearchHelp.Text = "Search Help";
            dxSearchHelp.Click += oa;
            dxSaveWebsites.Text = "Save";
            dxSaveWebsites.Click += SaveWebsites_Click;
            dxStart.Font = new System.Drawing.Font(dx.Font, System.Drawing.FontStyle.Bold);
            dxStart.Text = "Start";
            dxStart.Click += mt;
            cmdVisitURL.Text = "Website";
            cmdVisitURL.Click += WebsiteLink_Click;
            cmdSave.Text = "Export";
            cmdSave.Click += lblRegistration_Click;
            cmdResume.Text = "Load Last";
            cmdResume.Click += ny;
            // 
            // fy
            // 
            fy.Dock = DockStyle.Fill;
            fy.Controls.Add(tabKeywords);
            fy.Controls.Add(tabWebsites);
            fy.Controls.Add(tabFiles);
            fy.Controls.Add(tabDirectories);
            fy.Name = "fy";
            fy.SelectedIndex = 0;
            fy.SelectedIndexChanged += tabControlE_SelectedIndexChanged;
            foreach (TabPage page in fy.TabPages) page.Size = new System.Drawing.Size(430, 432);   // the size the pages' anchored controls are placed for
            // 
            // tabKeywords
            // 
            tabKeywords.Controls.AddRange(new Control[] { label31, gz, B10AA, btnAddKeywords, fu, btnRemoveKeywords, btnClearKeywords, lvSearchEngines, fx, btnAddEngine, btnEditEngine });
            tabKeywords.Text = "Keywords";
            label31.Location = new System.Drawing.Point(6, 6);
            label31.Size = new System.Drawing.Size(300, 16);
            label31.Text = "Keywords (one per line):";
            gz.Cursor = Cursors.Hand;
            gz.ForeColor = System.Drawing.Color.Blue;
            gz.Location = new System.Drawing.Point(352, 6);
            gz.Size = new System.Drawing.Size(72, 16);
            gz.Text = "(?) Help";
            gz.Click += oa;
            gz.MouseHover += ob;
            B10AA.Location = new System.Drawing.Point(6, 24);
            B10AA.Multiline = true;
            B10AA.ScrollBars = ScrollBars.Vertical;
            B10AA.Size = new System.Drawing.Size(340, 50);
            btnAddKeywords.Location = new System.Drawing.Point(352, 24);
            btnAddKeywords.Size = new System.Drawing.Size(72, 24);
            btnAddKeywords.Text = "Add";
            btnAddKeywords.Click += AddKeywords_Click;
            fu.Location = new System.Drawing.Point(6, 80);
            fu.Size = new System.Drawing.Size(418, 120);
            btnRemoveKeywords.Location = new System.Drawing.Point(6, 204);
            btnRemoveKeywords.Size = new System.Drawing.Size(110, 24);
            btnRemoveKeywords.Text = "Remove Selected";
            btnRemoveKeywords.Click += RemoveSelectedItems_Click;
            btnClearKeywords.Location = new System.Drawing.Point(122, 204);
            btnClearKeywords.Size = new System.Drawing.Size(72, 24);
            btnClearKeywords.Text = "Clear";
            btnClearKeywords.Click += btnKeyClear_Click;
            lvSearchEngines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvSearchEngines.Location = new System.Drawing.Point(6, 234);
            lvSearchEngines.Size = new System.Drawing.Size(418, 166);
            lvSearchEngines.ItemChecked += lvSearchEngines_ItemChecked;
            lvSearchEngines.DoubleClick += lvSearchEngines_DoubleClick;
            gm.ColorDepth = ColorDepth.Depth32Bit;
            gm.ImageSize = new System.Drawing.Size(16, 16);
            for (int image = 0; image < 11; image++)
            {
                gm.Images.Add(new System.Drawing.Bitmap(16, 16));
            }
            fx.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            fx.Location = new System.Drawing.Point(6, 404);
            fx.Size = new System.Drawing.Size(100, 24);
            fx.Text = "Select all";
            fx.CheckedChanged += SelectAllEngines_CheckedChanged;
            btnAddEngine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnAddEngine.Location = new System.Drawing.Point(212, 404);
            btnAddEngine.Size = new System.Drawing.Size(100, 24);
            btnAddEngine.Text = "Add Engine";
            btnAddEngine.Click += btnadd_Click;
            btnEditEngine.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnEditEngine.Location = new System.Drawing.Point(318, 404);
            btnEditEngine.Size = new System.Drawing.Size(100, 24);
            btnEditEngine.Text = "Edit Engine";
            btnEditEngine.Click += btnedit_Click;
            // 
            // tabWebsites
            // 
            tabWebsites.Controls.AddRange(new Control[] { label32, fl, btnAddWebsites, fn, btnRemoveWebsites, btnClearWebsites });
            tabWebsites.Text = "Websites";
            label32.Location = new System.Drawing.Point(6, 6);
            label32.Size = new System.Drawing.Size(400, 16);
            label32.Text = "Website addresses (separated by spaces or lines):";
            fl.Location = new System.Drawing.Point(6, 24);
            fl.Multiline = true;
            fl.ScrollBars = ScrollBars.Vertical;
            fl.Size = new System.Drawing.Size(340, 50);
            btnAddWebsites.Location = new System.Drawing.Point(352, 24);
            btnAddWebsites.Size = new System.Drawing.Size(72, 24);
            btnAddWebsites.Text = "Add";
            btnAddWebsites.Click += AddWebsites_Click;
            fn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            fn.Location = new System.Drawing.Point(6, 80);
            fn.Size = new System.Drawing.Size(418, 318);
            btnRemoveWebsites.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnRemoveWebsites.Location = new System.Drawing.Point(6, 404);
            btnRemoveWebsites.Size = new System.Drawing.Size(110, 24);
            btnRemoveWebsites.Text = "Remove Selected";
            btnRemoveWebsites.Click += RemoveSelectedWebsites_Click;
            btnClearWebsites.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnClearWebsites.Location = new System.Drawing.Point(122, 404);
            btnClearWebsites.Size = new System.Drawing.Size(72, 24);
            btnClearWebsites.Text = "Clear";
            btnClearWebsites.Click += ClearWebsites_Click;
            // 
            // tabFiles
            // 
            tabFiles.Controls.AddRange(new Control[] { fi, fg, btnClearFiles });
            tabFiles.Text = "Local Files";
            fi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            fi.Location = new System.Drawing.Point(6, 6);
            fi.Size = new System.Drawing.Size(418, 392);
            fg.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            fg.Location = new System.Drawing.Point(6, 404);
            fg.Size = new System.Drawing.Size(220, 24);
            fg.Text = "Read large files line by line";
            btnClearFiles.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnClearFiles.Location = new System.Drawing.Point(318, 404);
            btnClearFiles.Size = new System.Drawing.Size(100, 24);
            btnClearFiles.Text = "Clear";
            btnClearFiles.Click += btnFileClear_Click;
            // 
            // tabDirectories
            // 
            tabDirectories.Controls.Add(CA0A1);
            tabDirectories.Text = "Directory Sites";
            CA0A1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            CA0A1.Location = new System.Drawing.Point(6, 6);
            CA0A1.Size = new System.Drawing.Size(418, 422);
            foreach (ListView list in new ListView[] { fu, fn, fi, CA0A1 })
            {
                list.KeyDown += listViewKeyDown;
                list.DoubleClick += oe;
            }
            // 
            // C20A1
            // 
            C20A1.Dock = DockStyle.Bottom;
            C20A1.BorderStyle = BorderStyle.FixedSingle;
            C20A1.Controls.AddRange(new Control[] { label29, gc, label30, gg, gd, ge, gh, B20AA });
            C20A1.Name = "C20A1";
            C20A1.Size = new System.Drawing.Size(440, 118);
            label29.Location = new System.Drawing.Point(6, 9);
            label29.Size = new System.Drawing.Size(60, 16);
            label29.Text = "Threads:";
            gc.DropDownStyle = ComboBoxStyle.DropDownList;
            gc.Location = new System.Drawing.Point(70, 6);
            gc.Size = new System.Drawing.Size(60, 21);
            label30.Location = new System.Drawing.Point(150, 9);
            label30.Size = new System.Drawing.Size(90, 16);
            label30.Text = "Crawl depth:";
            gg.DropDownStyle = ComboBoxStyle.DropDownList;
            gg.Location = new System.Drawing.Point(240, 6);
            gg.Size = new System.Drawing.Size(60, 21);
            gd.Location = new System.Drawing.Point(6, 34);
            gd.Size = new System.Drawing.Size(210, 22);
            gd.Text = "Same website only";
            ge.Checked = true;
            ge.Location = new System.Drawing.Point(6, 58);
            ge.Size = new System.Drawing.Size(210, 22);
            ge.Text = "Follow links to other websites";
            gh.Location = new System.Drawing.Point(6, 82);
            gh.Size = new System.Drawing.Size(210, 22);
            gh.Text = "Only the listed pages";
            B20AA.Location = new System.Drawing.Point(222, 48);
            B20AA.Size = new System.Drawing.Size(212, 36);
            B20AA.Text = "Continue the last crawl (keep its history)";
            // 
            // el
            // 
            el.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            el.Controls.Add(dataGridView1);
            el.Location = new System.Drawing.Point(446, 78);
            el.Name = "el";
            el.Size = new System.Drawing.Size(731, 610);
            // 
            // dataGridView1
            // 
            dataGridView1.BackgroundColor = System.Drawing.Color.White;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.CellContentClick += Grid_CellContentClick;
            dataGridView1.CellDoubleClick += Grid_CellDoubleClick;
            dataGridView1.RowPostPaint += dataGridView1_RowPostPaint;
            // 
            // cv
            // 
            cv.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cv.BorderStyle = BorderStyle.FixedSingle;
            cv.Controls.AddRange(new Control[] { db, dc, dd, label17, label22, label18, label23, label19, label25, label20, label24, label21, label26, cz, btnStop });
            cv.Location = new System.Drawing.Point(3, 690);
            cv.Name = "cv";
            cv.Size = new System.Drawing.Size(1174, 48);
            db.Location = new System.Drawing.Point(6, 4);
            db.Size = new System.Drawing.Size(180, 18);
            db.Text = "Time Elapse: 00:00:00";
            dc.AutoEllipsis = true;
            dc.Location = new System.Drawing.Point(6, 25);
            dc.Size = new System.Drawing.Size(550, 18);
            dd.ForeColor = System.Drawing.Color.Red;
            dd.Location = new System.Drawing.Point(6, 25);
            dd.Size = new System.Drawing.Size(550, 18);
            dd.Text = "No internet connection. The crawl goes on when it is back.";
            dd.Visible = false;
            label17.Text = "Queued URLs:";
            label18.Text = "Waiting:";
            label19.Text = "Processed:";
            label20.Text = "Numbers:";
            label21.Text = "Sites:";
            Label[] counters = { label17, label22, label18, label23, label19, label25, label20, label24, label21, label26 };
            for (int counter = 0; counter < counters.Length; counter++)
            {
                counters[counter].Location = new System.Drawing.Point(560 + counter / 4 * 145 + counter % 2 * 85, 4 + counter / 2 % 2 * 21);
                counters[counter].Size = new System.Drawing.Size(counter % 2 == 0 ? 85 : 55, 18);
            }
            label22.Text = label23.Text = label25.Text = label24.Text = label26.Text = "0";
            cz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cz.Image = Properties.Resources.pause;
            cz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cz.Location = new System.Drawing.Point(1000, 8);
            cz.Size = new System.Drawing.Size(82, 30);
            cz.Text = "    Pause";
            cz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            cz.Click += btnPause_Click;
            btnStop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnStop.Location = new System.Drawing.Point(1088, 8);
            btnStop.Size = new System.Drawing.Size(78, 30);
            btnStop.Text = "Stop";
            btnStop.Click += btnStop_Click;
            // 
            // C30A1
            // 
            C30A1.BackColor = System.Drawing.Color.LightYellow;
            C30A1.BorderStyle = BorderStyle.FixedSingle;
            C30A1.Location = new System.Drawing.Point(380, 330);
            C30A1.Size = new System.Drawing.Size(420, 60);
            C30A1.Text = "The crawler is stopping connections. This process will take some time to complete. Please Wait...";
            C30A1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mainBgWorker
            // 
            mainBgWorker.DoWork += RegistrationWorker_DoWork;
            mainBgWorker.RunWorkerCompleted += RegistrationWorker_RunWorkerCompleted;
            // 
            // WebPhoneExtracter
            // 
            ClientSize = new System.Drawing.Size(1180, 740);
            Controls.Add(C30A1);
            Controls.Add(cv);
            Controls.Add(el);
            Controls.Add(gt);
            Controls.Add(da);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "WebPhoneExtracter";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Web Phone Extractor";
            Load += WebPhoneExtracter_Load;
            Resize += WebPhoneExtracter_Resize;
            Paint += WebPhoneExtracter_Paint;
            FormClosing += WebPhoneExtracter_FormClosing;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            CDAA1.ResumeLayout(false);
            CDAA1.PerformLayout();
            da.ResumeLayout(false);
            dx.ResumeLayout(false);
            dx.PerformLayout();
            tabKeywords.ResumeLayout(false);
            tabKeywords.PerformLayout();
            tabWebsites.ResumeLayout(false);
            tabWebsites.PerformLayout();
            tabFiles.ResumeLayout(false);
            tabDirectories.ResumeLayout(false);
            fy.ResumeLayout(false);
            C20A1.ResumeLayout(false);
            gt.ResumeLayout(false);
            gt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            el.ResumeLayout(false);
            cv.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
