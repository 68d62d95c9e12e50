using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelmeRix
{
    /// <summary>
    /// Filter dialog for the collected phone numbers. The main form keeps one instance and reads
    /// the chosen values after OK, so what was entered stays in the boxes between openings.
    /// </summary>
    public class PhoneFilters : System.Windows.Forms.Form
    {
        #region Designer variables

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.Label lblMinLen;
        private System.Windows.Forms.ComboBox cmbPhoneMinLen;
        private System.Windows.Forms.Label lblMaxLen;
        private System.Windows.Forms.ComboBox cmbPhoneMaxLen;
        private System.Windows.Forms.Label lblFilters;
        private System.Windows.Forms.ComboBox cmbMatchSide;
        private System.Windows.Forms.TextBox txtFilters;
        private System.Windows.Forms.Label lblCharFilters;
        private System.Windows.Forms.TextBox txtCharFilters;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        #endregion

        /// <summary>
        /// Lowest and highest digit counts offered by the two length boxes. The defaults select
        /// the whole range, so nothing is removed by length until the user narrows it.
        /// </summary>
        private const int MinDigits = 1;
        private const int MaxDigits = 30;

        public PhoneFilters()
        {
            InitializeComponent();
            for (int n = MinDigits; n <= MaxDigits; n++)
            {
                cmbPhoneMinLen.Items.Add(n.ToString());
                cmbPhoneMaxLen.Items.Add(n.ToString());
            }
            cmbPhoneMinLen.SelectedIndex = 0;
            cmbPhoneMaxLen.SelectedIndex = cmbPhoneMaxLen.Items.Count - 1;

            // The order of these items fixes the values MatchSide returns: 0, 1 and 2.
            cmbMatchSide.Items.Add("Starts with");
            cmbMatchSide.Items.Add("Ends with");
            cmbMatchSide.Items.Add("Contains");
            cmbMatchSide.SelectedIndex = 0;
        }

        /// <summary>
        /// The numbers to filter out, one per non-empty line of the filter box, with surrounding
        /// spaces trimmed. Null when the box has no entries.
        /// </summary>
        public List<string> RunTimeFilters()
        {
            List<string> list = new List<string>();
            foreach (string line in txtFilters.Lines)
            {
                string s = line.Trim();
                if (s.Length > 0)
                    list.Add(s);
            }
            return list.Count > 0 ? list : null;
        }

        /// <summary>
        /// The character strings to strip from every number, one per non-empty line of the
        /// character box. Lines are kept as typed, so a line holding one space strips spaces.
        /// Null when the box has no entries.
        /// </summary>
        public List<string> RunTimeCharFilters()
        {
            List<string> list = new List<string>();
            foreach (string line in txtCharFilters.Lines)
            {
                if (line.Length > 0)
                    list.Add(line);
            }
            return list.Count > 0 ? list : null;
        }

        /// <summary>
        /// Fewest digits a number may have and still be kept.
        /// </summary>
        public int PhoneMinLen()
        {
            return MinDigits + cmbPhoneMinLen.SelectedIndex;
        }

        /// <summary>
        /// Most digits a number may have and still be kept.
        /// </summary>
        public int PhoneMaxLen()
        {
            return MinDigits + cmbPhoneMaxLen.SelectedIndex;
        }

        /// <summary>
        /// Where a filter must match to remove a number: 0 starts with, 1 ends with, 2 contains.
        /// </summary>
        public int MatchSide()
        {
            return cmbMatchSide.SelectedIndex;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PhoneMinLen() > PhoneMaxLen())
            {
                MessageBox.Show("Please choose a minimum length that is not greater than the maximum length.", "Phone Filters");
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
            lblLength = new System.Windows.Forms.Label();
            lblMinLen = new System.Windows.Forms.Label();
            cmbPhoneMinLen = new System.Windows.Forms.ComboBox();
            lblMaxLen = new System.Windows.Forms.Label();
            cmbPhoneMaxLen = new System.Windows.Forms.ComboBox();
            lblFilters = new System.Windows.Forms.Label();
            cmbMatchSide = new System.Windows.Forms.ComboBox();
            txtFilters = new System.Windows.Forms.TextBox();
            lblCharFilters = new System.Windows.Forms.Label();
            txtCharFilters = new System.Windows.Forms.TextBox();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblLength
            // 
            lblLength.AutoSize = true;
            lblLength.Location = new System.Drawing.Point(12, 12);
            lblLength.Name = "lblLength";
            lblLength.Size = new System.Drawing.Size(254, 13);
            lblLength.TabIndex = 0;
            lblLength.Text = "Keep numbers whose count of digits is in this range:";
            // 
            // lblMinLen
            // 
            lblMinLen.AutoSize = true;
            lblMinLen.Location = new System.Drawing.Point(12, 38);
            lblMinLen.Name = "lblMinLen";
            lblMinLen.Size = new System.Drawing.Size(51, 13);
            lblMinLen.TabIndex = 1;
            lblMinLen.Text = "Minimum:";
            // 
            // cmbPhoneMinLen
            // 
            cmbPhoneMinLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPhoneMinLen.Location = new System.Drawing.Point(75, 35);
            cmbPhoneMinLen.Name = "cmbPhoneMinLen";
            cmbPhoneMinLen.Size = new System.Drawing.Size(60, 21);
            cmbPhoneMinLen.TabIndex = 2;
            // 
            // lblMaxLen
            // 
            lblMaxLen.AutoSize = true;
            lblMaxLen.Location = new System.Drawing.Point(160, 38);
            lblMaxLen.Name = "lblMaxLen";
            lblMaxLen.Size = new System.Drawing.Size(54, 13);
            lblMaxLen.TabIndex = 3;
            lblMaxLen.Text = "Maximum:";
            // 
            // cmbPhoneMaxLen
            // 
            cmbPhoneMaxLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPhoneMaxLen.Location = new System.Drawing.Point(225, 35);
            cmbPhoneMaxLen.Name = "cmbPhoneMaxLen";
            cmbPhoneMaxLen.Size = new System.Drawing.Size(60, 21);
            cmbPhoneMaxLen.TabIndex = 4;
            // 
            // lblFilters
            // 
            lblFilters.AutoSize = true;
            lblFilters.Location = new System.Drawing.Point(12, 72);
            lblFilters.Name = "lblFilters";
            lblFilters.Size = new System.Drawing.Size(252, 13);
            lblFilters.TabIndex = 5;
            lblFilters.Text = "Remove numbers that match any of these (one per line):";
            // 
            // cmbMatchSide
            // 
            cmbMatchSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbMatchSide.Location = new System.Drawing.Point(15, 92);
            cmbMatchSide.Name = "cmbMatchSide";
            cmbMatchSide.Size = new System.Drawing.Size(120, 21);
            cmbMatchSide.TabIndex = 6;
            // 
            // txtFilters
            // 
            txtFilters.AcceptsReturn = true;
            txtFilters.Location = new System.Drawing.Point(15, 119);
            txtFilters.Multiline = true;
            txtFilters.Name = "txtFilters";
            txtFilters.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtFilters.Size = new System.Drawing.Size(370, 90);
            txtFilters.TabIndex = 7;
            // 
            // lblCharFilters
            // 
            lblCharFilters.AutoSize = true;
            lblCharFilters.Location = new System.Drawing.Point(12, 222);
            lblCharFilters.Name = "lblCharFilters";
            lblCharFilters.Size = new System.Drawing.Size(262, 13);
            lblCharFilters.TabIndex = 8;
            lblCharFilters.Text = "Remove these characters from the numbers (one per line):";
            // 
            // txtCharFilters
            // 
            txtCharFilters.AcceptsReturn = true;
            txtCharFilters.Location = new System.Drawing.Point(15, 242);
            txtCharFilters.Multiline = true;
            txtCharFilters.Name = "txtCharFilters";
            txtCharFilters.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtCharFilters.Size = new System.Drawing.Size(370, 90);
            txtCharFilters.TabIndex = 9;
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(229, 345);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.TabIndex = 10;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(310, 345);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.TabIndex = 11;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // PhoneFilters
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(400, 382);
            Controls.Add(lblLength);
            Controls.Add(lblMinLen);
            Controls.Add(cmbPhoneMinLen);
            Controls.Add(lblMaxLen);
            Controls.Add(cmbPhoneMaxLen);
            Controls.Add(lblFilters);
            Controls.Add(cmbMatchSide);
            Controls.Add(txtFilters);
            Controls.Add(lblCharFilters);
            Controls.Add(txtCharFilters);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PhoneFilters";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Phone Filters";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        #endregion
    }
}
