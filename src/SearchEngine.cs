/*
 * Edits a single search engine entry in a modal dialog. The caller fills SearchEngineName, Country
 * and URL, calls UpdateValue to copy them into the text boxes, shows the form, and reads the
 * fields back only when the result is OK. The OK handler checks that the name and URL are not
 * blank, stores the trimmed box texts and closes. Cancel or Esc closes through the button's
 * DialogResult and leaves the fields as the caller set them. Enter triggers OK through
 * AcceptButton.
 */
using System;
using System.Windows.Forms;

namespace BelmeRix
{
    /// <summary>
    /// Adds or edits one search engine: its name, country and search URL template. The caller
    /// sets the public strings, calls UpdateValue to show them, and reads them back after OK.
    /// </summary>
    public class SearchEngine : System.Windows.Forms.Form
    {
        #region Designer variables

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Label lblURLHelp;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        #endregion

        /// <summary>
        /// Row of the search engine list being edited. Set by the caller; this form only keeps it.
        /// </summary>
        public int index;
        /// <summary>
        /// Fields start empty, so a new entry shows blank boxes when UpdateValue runs without the
        /// caller setting them.
        /// </summary>
        public string SearchEngineName = "";
        public string Country = "";
        public string URL = "";

        public SearchEngine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the current name, country and URL in the text boxes.
        /// </summary>
        public void UpdateValue()
        {
            txtName.Text = SearchEngineName ?? "";
            txtCountry.Text = Country ?? "";
            txtURL.Text = URL ?? "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Blank-only input counts as empty: a name of three spaces trims to length 0, so the
            // message shows, focus returns to the box and the dialog stays open.
            if (txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the search engine name.", "Search Engine");
                txtName.Focus();
                return;
            }
            // Country is not checked, so it may be left empty; only the name and URL are required.
            if (txtURL.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the search URL.", "Search Engine");
                txtURL.Focus();
                return;
            }
            // Fields change only after both checks pass, so a rejected click leaves the caller's
            // values untouched.
            SearchEngineName = txtName.Text.Trim();
            Country = txtCountry.Text.Trim();
            URL = txtURL.Text.Trim();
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
            lblName = new System.Windows.Forms.Label();
            txtName = new System.Windows.Forms.TextBox();
            lblCountry = new System.Windows.Forms.Label();
            txtCountry = new System.Windows.Forms.TextBox();
            lblURL = new System.Windows.Forms.Label();
            txtURL = new System.Windows.Forms.TextBox();
            lblURLHelp = new System.Windows.Forms.Label();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(12, 15);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(38, 13);
            lblName.TabIndex = 0;
            lblName.Text = "Name:";
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(70, 12);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(400, 20);
            txtName.TabIndex = 1;
            // 
            // lblCountry
            // 
            lblCountry.AutoSize = true;
            lblCountry.Location = new System.Drawing.Point(12, 44);
            lblCountry.Name = "lblCountry";
            lblCountry.Size = new System.Drawing.Size(46, 13);
            lblCountry.TabIndex = 2;
            lblCountry.Text = "Country:";
            // 
            // txtCountry
            // 
            txtCountry.Location = new System.Drawing.Point(70, 41);
            txtCountry.Name = "txtCountry";
            txtCountry.Size = new System.Drawing.Size(400, 20);
            txtCountry.TabIndex = 3;
            // 
            // lblURL
            // 
            lblURL.AutoSize = true;
            lblURL.Location = new System.Drawing.Point(12, 73);
            lblURL.Name = "lblURL";
            lblURL.Size = new System.Drawing.Size(32, 13);
            lblURL.TabIndex = 4;
            lblURL.Text = "URL:";
            // 
            // txtURL
            // 
            txtURL.Location = new System.Drawing.Point(70, 70);
            txtURL.Name = "txtURL";
            txtURL.Size = new System.Drawing.Size(400, 20);
            txtURL.TabIndex = 5;
            // 
            // lblURLHelp
            // 
            lblURLHelp.Location = new System.Drawing.Point(67, 97);
            lblURLHelp.Name = "lblURLHelp";
            lblURLHelp.Size = new System.Drawing.Size(403, 45);
            lblURLHelp.TabIndex = 6;
            lblURLHelp.Text = "In the URL, %search% is replaced by the keywords, %page% by the page number and %linksnum% by the number of results per page.";
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(314, 150);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.TabIndex = 7;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(395, 150);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // SearchEngine
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(484, 187);
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(lblCountry);
            Controls.Add(txtCountry);
            Controls.Add(lblURL);
            Controls.Add(txtURL);
            Controls.Add(lblURLHelp);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SearchEngine";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Search Engine";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        #endregion
    }
}
