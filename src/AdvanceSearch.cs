/*
 * A dialog that turns each line of the words box into a search query, adding quoting and the
 * intitle:, site: and exclusion operators. GetKeywords reads the controls fresh on every call, so
 * the caller can still read it after the dialog closes. btnOK_Click calls GetKeywords as well and
 * keeps the dialog open while it returns nothing. Cancel closes the dialog with
 * DialogResult.Cancel through the button's designer setting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeRix
{
    /// <summary>
    /// Builds search keywords with search operators. Each line of the words box becomes one
    /// keyword; the options below it are applied to every line.
    /// </summary>
    public class AdvanceSearch : System.Windows.Forms.Form
    {
        #region Designer variables

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblWords;
        private System.Windows.Forms.TextBox txtWords;
        private System.Windows.Forms.CheckBox chkExactPhrase;
        private System.Windows.Forms.CheckBox chkInTitle;
        private System.Windows.Forms.Label lblSite;
        private System.Windows.Forms.TextBox txtSite;
        private System.Windows.Forms.Label lblExclude;
        private System.Windows.Forms.TextBox txtExclude;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        #endregion

        public AdvanceSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The built keywords, one per line, joined with '\n' only. Empty when the words box has
        /// no text. For example, the line plumber London with exact phrase, in title, site
        /// example.com and exclude jobs gives: intitle:"plumber London" site:example.com -jobs
        /// </summary>
        public string GetKeywords()
        {
            string site = txtSite.Text.Trim();
            // A site: prefix typed by the user is dropped so it is not written twice: "site:
            // example.com" becomes "example.com".
            if (site.StartsWith("site:", StringComparison.OrdinalIgnoreCase))
                site = site.Substring(5).Trim();

            string exclude = "";
            // Words split on spaces, tabs, line breaks and commas. Leading hyphens are stripped
            // and exactly one is added back, so "-jobs, --free" gives " -jobs -free". A word made
            // only of hyphens adds nothing.
            foreach (string word in txtExclude.Text.Split(new char[] { ' ', '\t', '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string w = word.TrimStart('-');
                if (w.Length > 0)
                    exclude += " -" + w;
            }

            List<string> lines = new List<string>();
            // Blank and whitespace-only lines yield no keyword, so the joined result never holds
            // empty lines.
            foreach (string line in txtWords.Lines)
            {
                string keyword = line.Trim();
                if (keyword.Length == 0)
                    continue;

                // A phrase is quoted when exact phrase is checked, and also under intitle: when it
                // has several words, so that intitle: covers all of them.
                if (chkExactPhrase.Checked || (chkInTitle.Checked && keyword.IndexOf(' ') >= 0))
                    keyword = "\"" + keyword.Trim('"') + "\"";
                // By this point any outer quotes the user typed have been trimmed before
                // re-quoting, so "a b" stays singly quoted. intitle: goes in front of the quotes.
                if (chkInTitle.Checked)
                    keyword = "intitle:" + keyword;
                if (site.Length > 0)
                    keyword += " site:" + site;
                keyword += exclude;
                lines.Add(keyword);
            }
            // Joined with a bare '\n', not Environment.NewLine.
            return string.Join("\n", lines);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Builds the keywords only to test for emptiness; DialogResult stays unset here, so
            // the dialog remains open for input.
            if (GetKeywords().Length == 0)
            {
                MessageBox.Show("Please enter at least one keyword.", "Advanced Search");
                txtWords.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Designer Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            lblWords = new System.Windows.Forms.Label();
            txtWords = new System.Windows.Forms.TextBox();
            chkExactPhrase = new System.Windows.Forms.CheckBox();
            chkInTitle = new System.Windows.Forms.CheckBox();
            lblSite = new System.Windows.Forms.Label();
            txtSite = new System.Windows.Forms.TextBox();
            lblExclude = new System.Windows.Forms.Label();
            txtExclude = new System.Windows.Forms.TextBox();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblWords
            // 
            lblWords.AutoSize = true;
            lblWords.Location = new System.Drawing.Point(12, 12);
            lblWords.Name = "lblWords";
            lblWords.Size = new System.Drawing.Size(178, 13);
            lblWords.TabIndex = 0;
            lblWords.Text = "Keywords (one keyword per line):";
            // 
            // txtWords
            // 
            txtWords.AcceptsReturn = true;
            txtWords.Location = new System.Drawing.Point(15, 32);
            txtWords.Multiline = true;
            txtWords.Name = "txtWords";
            txtWords.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtWords.Size = new System.Drawing.Size(400, 110);
            txtWords.TabIndex = 1;
            // 
            // chkExactPhrase
            // 
            chkExactPhrase.AutoSize = true;
            chkExactPhrase.Location = new System.Drawing.Point(15, 152);
            chkExactPhrase.Name = "chkExactPhrase";
            chkExactPhrase.Size = new System.Drawing.Size(255, 17);
            chkExactPhrase.TabIndex = 2;
            chkExactPhrase.Text = "Exact phrase (put each keyword in quotes)";
            chkExactPhrase.UseVisualStyleBackColor = true;
            // 
            // chkInTitle
            // 
            chkInTitle.AutoSize = true;
            chkInTitle.Location = new System.Drawing.Point(15, 175);
            chkInTitle.Name = "chkInTitle";
            chkInTitle.Size = new System.Drawing.Size(290, 17);
            chkInTitle.TabIndex = 3;
            chkInTitle.Text = "Keyword must be in the page title (intitle:)";
            chkInTitle.UseVisualStyleBackColor = true;
            // 
            // lblSite
            // 
            lblSite.AutoSize = true;
            lblSite.Location = new System.Drawing.Point(12, 205);
            lblSite.Name = "lblSite";
            lblSite.Size = new System.Drawing.Size(240, 13);
            lblSite.TabIndex = 4;
            lblSite.Text = "Search only this site (site:), e.g. example.com:";
            // 
            // txtSite
            // 
            txtSite.Location = new System.Drawing.Point(15, 223);
            txtSite.Name = "txtSite";
            txtSite.Size = new System.Drawing.Size(400, 20);
            txtSite.TabIndex = 5;
            // 
            // lblExclude
            // 
            lblExclude.AutoSize = true;
            lblExclude.Location = new System.Drawing.Point(12, 253);
            lblExclude.Name = "lblExclude";
            lblExclude.Size = new System.Drawing.Size(262, 13);
            lblExclude.TabIndex = 6;
            lblExclude.Text = "Leave out pages with these words (separated by spaces):";
            // 
            // txtExclude
            // 
            txtExclude.Location = new System.Drawing.Point(15, 271);
            txtExclude.Name = "txtExclude";
            txtExclude.Size = new System.Drawing.Size(400, 20);
            txtExclude.TabIndex = 7;
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(259, 305);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.TabIndex = 8;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(340, 305);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // AdvanceSearch
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(430, 342);
            Controls.Add(lblWords);
            Controls.Add(txtWords);
            Controls.Add(chkExactPhrase);
            Controls.Add(chkInTitle);
            Controls.Add(lblSite);
            Controls.Add(txtSite);
            Controls.Add(lblExclude);
            Controls.Add(txtExclude);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AdvanceSearch";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Advanced Search Keywords";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        #endregion
    }
}
