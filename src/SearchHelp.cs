/*
 * Shows a fixed, read-only page of advice on using search operators in keywords. The constructor
 * builds the text from an array of lines and puts the caret at the start; the dialog has no other
 * logic. The Close button is both AcceptButton and CancelButton and carries DialogResult.Cancel,
 * so Enter, Esc and a click all close it with the same result.
 */
using System;
using System.Windows.Forms;

namespace BelmeRix
{
    /// <summary>
    /// Explains how to write keywords with search operators, one example for each.
    /// </summary>
    public class SearchHelp : System.Windows.Forms.Form
    {
        #region Designer variables

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtHelp;
        private System.Windows.Forms.Button btnClose;

        #endregion

        public SearchHelp()
        {
            InitializeComponent();
            // Joining with Environment.NewLine gives the multiline box real line breaks, and each
            // empty string in the array becomes a blank line separating one operator and its
            // example from the next.
            txtHelp.Text = string.Join(Environment.NewLine, new string[]
            {
                "How to write result-oriented keywords",
                "",
                "Each keyword is sent to the search engines as one search. Search operators narrow the results to pages that are more likely to list the phone numbers you want.",
                "",
                "\"exact phrase\" - finds pages with these words together and in this order.",
                "    Example: \"plumbing services\" London",
                "",
                "site: - searches only one website or domain.",
                "    Example: dentist contact site:example.com",
                "",
                "intitle: - the word must be in the page title.",
                "    Example: intitle:contact plumber Chicago",
                "",
                "inurl: - the word must be in the page address.",
                "    Example: inurl:contact real estate agent",
                "",
                "-word - leaves out pages that contain the word.",
                "    Example: car rental Miami -jobs",
                "",
                "OR - finds pages with either word (write OR in capitals).",
                "    Example: lawyer OR attorney Boston",
                "",
                "filetype: - finds files of one type, such as PDF lists.",
                "    Example: hotel directory phone filetype:pdf",
                "",
                "Operators can be combined, for example:",
                "    intitle:\"contact us\" dentist site:example.com -jobs",
                "",
                "Not every search engine supports every operator."
            });
            // Collapses the selection to the start so the text is not shown selected and the view
            // begins at the first line when the form opens.
            txtHelp.Select(0, 0);
        }

        #region Designer Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // form's cleanup runs.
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
            txtHelp = new System.Windows.Forms.TextBox();
            btnClose = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // txtHelp
            // 
            txtHelp.BackColor = System.Drawing.SystemColors.Window;
            txtHelp.Location = new System.Drawing.Point(12, 12);
            txtHelp.Multiline = true;
            txtHelp.Name = "txtHelp";
            txtHelp.ReadOnly = true;
            txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtHelp.Size = new System.Drawing.Size(500, 380);
            txtHelp.TabIndex = 0;
            txtHelp.TabStop = false;
            // 
            // btnClose
            // 
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(437, 402);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 25);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // SearchHelp
            // 
            AcceptButton = btnClose;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(524, 439);
            Controls.Add(txtHelp);
            Controls.Add(btnClose);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SearchHelp";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "How to Write Keywords";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        #endregion
    }
}
