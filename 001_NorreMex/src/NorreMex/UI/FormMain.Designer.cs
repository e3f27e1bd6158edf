namespace NorreMex.UI
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelInfo = new System.Windows.Forms.Label();
            this.listViewCertificates = new System.Windows.Forms.ListView();
            this.columnIssuedTo = new System.Windows.Forms.ColumnHeader();
            this.columnIssuedBy = new System.Windows.Forms.ColumnHeader();
            this.columnValidFrom = new System.Windows.Forms.ColumnHeader();
            this.columnValidTo = new System.Windows.Forms.ColumnHeader();
            this.checkBoxRemember = new System.Windows.Forms.CheckBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 9);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(560, 96);
            // 
            // listViewCertificates
            // 
            this.listViewCertificates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIssuedTo,
            this.columnIssuedBy,
            this.columnValidFrom,
            this.columnValidTo});
            this.listViewCertificates.FullRowSelect = true;
            this.listViewCertificates.HideSelection = false;
            this.listViewCertificates.Location = new System.Drawing.Point(12, 108);
            this.listViewCertificates.MultiSelect = false;
            this.listViewCertificates.Name = "listViewCertificates";
            this.listViewCertificates.Size = new System.Drawing.Size(560, 120);
            this.listViewCertificates.View = System.Windows.Forms.View.Details;
            this.columnIssuedTo.Text = "Vydáno pro";
            this.columnIssuedTo.Width = 190;
            this.columnIssuedBy.Text = "Vydal";
            this.columnIssuedBy.Width = 170;
            this.columnValidFrom.Text = "Platný od";
            this.columnValidFrom.Width = 90;
            this.columnValidTo.Text = "Platný do";
            this.columnValidTo.Width = 90;
            // 
            // checkBoxRemember
            // 
            this.checkBoxRemember.Location = new System.Drawing.Point(12, 234);
            this.checkBoxRemember.Name = "checkBoxRemember";
            this.checkBoxRemember.Size = new System.Drawing.Size(250, 24);
            this.checkBoxRemember.Text = "Zapamatovat certifikát";
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(386, 234);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(90, 26);
            this.buttonSend.Text = "Odeslat";
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(482, 234);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(90, 26);
            this.buttonClose.Text = "Zavřít";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // textBoxResult
            // 
            this.textBoxResult.Location = new System.Drawing.Point(12, 266);
            this.textBoxResult.Multiline = true;
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            this.textBoxResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxResult.Size = new System.Drawing.Size(560, 84);
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.listViewCertificates);
            this.Controls.Add(this.checkBoxRemember);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.textBoxResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.ListView listViewCertificates;
        private System.Windows.Forms.ColumnHeader columnIssuedTo;
        private System.Windows.Forms.ColumnHeader columnIssuedBy;
        private System.Windows.Forms.ColumnHeader columnValidFrom;
        private System.Windows.Forms.ColumnHeader columnValidTo;
        private System.Windows.Forms.CheckBox checkBoxRemember;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TextBox textBoxResult;
    }
}
