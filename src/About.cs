/*
 * A fixed-size modal dialog that shows the product name, a description and the running version.
 * Its one OK button is both the accept and the cancel button, so Enter, Escape and a click all
 * close it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace BelmeRix
{
    /// <summary>
    /// Shows the product name, its version and what it does.
    /// </summary>
    public class About : System.Windows.Forms.Form
    {
        #region Designer variables

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Button btnOK;

        #endregion

        public About()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that it replaces the designer's placeholder text
            // "Version" with the running application's product version.
            lblVersion.Text = "Version " + Application.ProductVersion;
        }

        #region Designer Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so it stays null and this branch does not run;
            // base.Dispose disposes the child controls.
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
            lblProduct = new System.Windows.Forms.Label();
            lblVersion = new System.Windows.Forms.Label();
            lblDescription = new System.Windows.Forms.Label();
            btnOK = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblProduct
            // 
            lblProduct.AutoSize = true;
            lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblProduct.Location = new System.Drawing.Point(12, 15);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new System.Drawing.Size(180, 20);
            lblProduct.TabIndex = 0;
            lblProduct.Text = "Web Phone Extractor";
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.Location = new System.Drawing.Point(14, 45);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(45, 13);
            lblVersion.TabIndex = 1;
            lblVersion.Text = "Version";
            // 
            // lblDescription
            // 
            lblDescription.Location = new System.Drawing.Point(14, 70);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(350, 45);
            lblDescription.TabIndex = 2;
            lblDescription.Text = "Collects phone numbers from search engine results, websites, directory sites and local files.";
            // 
            // btnOK
            // 
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(289, 120);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.TabIndex = 3;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnOK;
            ClientSize = new System.Drawing.Size(378, 157);
            Controls.Add(lblProduct);
            Controls.Add(lblVersion);
            Controls.Add(lblDescription);
            Controls.Add(btnOK);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "About";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "About Web Phone Extractor";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        #endregion
    }
}
