/*
 * A dialog that holds export choices in public fields, which the owner reads after OK. The fields
 * are the confirmed state. OnVisibleChanged copies them into the check boxes each time the dialog
 * is shown, and btnOK_Click copies the boxes back into them before closing. Cancel therefore
 * leaves the fields unchanged, which lets one instance be reused across openings.
 */
using System;
using System.Windows.Forms;

namespace BelmeRix
{
    /// <summary>
    /// Export options: which columns to write and whether text files are written as Unicode. The
    /// main form keeps one instance and reads the public fields after OK.
    /// </summary>
    public class SaveOptions : System.Windows.Forms.Form
    {
        #region Designer variables

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupColumns;
        private System.Windows.Forms.CheckBox chkSerial;
        private System.Windows.Forms.CheckBox chkPhone;
        private System.Windows.Forms.CheckBox chkTitle;
        private System.Windows.Forms.CheckBox chkWebsite;
        private System.Windows.Forms.CheckBox chkUnicode;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        #endregion

        /// <summary>
        /// The options as last confirmed with OK. They change only when OK is pressed.
        /// </summary>
        public bool Phone = true;
        public bool Title = true;
        /// <summary>
        /// These defaults match the designer's initial check states (every column checked, Unicode
        /// unchecked), so the first opening shows the same values.
        /// </summary>
        public bool website = true;
        public bool serial = true;
        public bool isUnicode = false;

        public SaveOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each time the dialog opens, the check boxes show the confirmed values, so changes
        /// made before a Cancel do not carry over.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The event fires on both show and hide, and only a show refreshes the boxes. After a
            // hide the boxes keep their last state, which the next show overwrites.
            if (Visible)
            {
                chkPhone.Checked = Phone;
                chkTitle.Checked = Title;
                chkWebsite.Checked = website;
                chkSerial.Checked = serial;
                chkUnicode.Checked = isUnicode;
            }
            base.OnVisibleChanged(e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // This is the only place the fields are written, so edits made in the dialog become
            // the owner's values only through OK.
            Phone = chkPhone.Checked;
            Title = chkTitle.Checked;
            website = chkWebsite.Checked;
            serial = chkSerial.Checked;
            isUnicode = chkUnicode.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Designer Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so this branch does not run; base.Dispose disposes the
            // child controls.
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
            groupColumns = new System.Windows.Forms.GroupBox();
            chkSerial = new System.Windows.Forms.CheckBox();
            chkPhone = new System.Windows.Forms.CheckBox();
            chkTitle = new System.Windows.Forms.CheckBox();
            chkWebsite = new System.Windows.Forms.CheckBox();
            chkUnicode = new System.Windows.Forms.CheckBox();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            groupColumns.SuspendLayout();
            SuspendLayout();
            // 
            // groupColumns
            // 
            groupColumns.Controls.Add(chkSerial);
            groupColumns.Controls.Add(chkPhone);
            groupColumns.Controls.Add(chkTitle);
            groupColumns.Controls.Add(chkWebsite);
            groupColumns.Location = new System.Drawing.Point(12, 12);
            groupColumns.Name = "groupColumns";
            groupColumns.Size = new System.Drawing.Size(296, 122);
            groupColumns.TabIndex = 0;
            groupColumns.TabStop = false;
            groupColumns.Text = "Columns to save";
            // 
            // chkSerial
            // 
            chkSerial.AutoSize = true;
            chkSerial.Checked = true;
            chkSerial.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSerial.Location = new System.Drawing.Point(15, 22);
            chkSerial.Name = "chkSerial";
            chkSerial.Size = new System.Drawing.Size(92, 17);
            chkSerial.TabIndex = 0;
            chkSerial.Text = "Serial number";
            chkSerial.UseVisualStyleBackColor = true;
            // 
            // chkPhone
            // 
            chkPhone.AutoSize = true;
            chkPhone.Checked = true;
            chkPhone.CheckState = System.Windows.Forms.CheckState.Checked;
            chkPhone.Location = new System.Drawing.Point(15, 46);
            chkPhone.Name = "chkPhone";
            chkPhone.Size = new System.Drawing.Size(96, 17);
            chkPhone.TabIndex = 1;
            chkPhone.Text = "Phone number";
            chkPhone.UseVisualStyleBackColor = true;
            // 
            // chkTitle
            // 
            chkTitle.AutoSize = true;
            chkTitle.Checked = true;
            chkTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTitle.Location = new System.Drawing.Point(15, 70);
            chkTitle.Name = "chkTitle";
            chkTitle.Size = new System.Drawing.Size(73, 17);
            chkTitle.TabIndex = 2;
            chkTitle.Text = "Page title";
            chkTitle.UseVisualStyleBackColor = true;
            // 
            // chkWebsite
            // 
            chkWebsite.AutoSize = true;
            chkWebsite.Checked = true;
            chkWebsite.CheckState = System.Windows.Forms.CheckState.Checked;
            chkWebsite.Location = new System.Drawing.Point(15, 94);
            chkWebsite.Name = "chkWebsite";
            chkWebsite.Size = new System.Drawing.Size(65, 17);
            chkWebsite.TabIndex = 3;
            chkWebsite.Text = "Website";
            chkWebsite.UseVisualStyleBackColor = true;
            // 
            // chkUnicode
            // 
            chkUnicode.AutoSize = true;
            chkUnicode.Location = new System.Drawing.Point(15, 145);
            chkUnicode.Name = "chkUnicode";
            chkUnicode.Size = new System.Drawing.Size(262, 17);
            chkUnicode.TabIndex = 1;
            chkUnicode.Text = "Save text and CSV files as Unicode (UTF-8)";
            chkUnicode.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(152, 177);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(233, 177);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // SaveOptions
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(320, 214);
            Controls.Add(groupColumns);
            Controls.Add(chkUnicode);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SaveOptions";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Save Options";
            groupColumns.ResumeLayout(false);
            groupColumns.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        #endregion
    }
}
