namespace NorreMex.UI
{
    partial class FormDotazJmhz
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
            this.radioButtonId = new System.Windows.Forms.RadioButton();
            this.textBoxId = new System.Windows.Forms.TextBox();
            this.radioButtonMonth = new System.Windows.Forms.RadioButton();
            this.textBoxMonth = new System.Windows.Forms.TextBox();
            this.textBoxYear = new System.Windows.Forms.TextBox();
            this.labelCertificate = new System.Windows.Forms.Label();
            this.comboBoxCertificate = new System.Windows.Forms.ComboBox();
            this.buttonAsk = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // radioButtonId
            // 
            this.radioButtonId.Checked = true;
            this.radioButtonId.Location = new System.Drawing.Point(12, 12);
            this.radioButtonId.Name = "radioButtonId";
            this.radioButtonId.Size = new System.Drawing.Size(160, 22);
            this.radioButtonId.Text = "Podle ID podání:";
            // 
            // textBoxId
            // 
            this.textBoxId.Location = new System.Drawing.Point(178, 12);
            this.textBoxId.Name = "textBoxId";
            this.textBoxId.Size = new System.Drawing.Size(230, 20);
            // 
            // radioButtonMonth
            // 
            this.radioButtonMonth.Location = new System.Drawing.Point(12, 40);
            this.radioButtonMonth.Name = "radioButtonMonth";
            this.radioButtonMonth.Size = new System.Drawing.Size(160, 22);
            this.radioButtonMonth.Text = "Podle měsíce a roku:";
            // 
            // textBoxMonth
            // 
            this.textBoxMonth.Location = new System.Drawing.Point(178, 40);
            this.textBoxMonth.Name = "textBoxMonth";
            this.textBoxMonth.Size = new System.Drawing.Size(40, 20);
            // 
            // textBoxYear
            // 
            this.textBoxYear.Location = new System.Drawing.Point(224, 40);
            this.textBoxYear.Name = "textBoxYear";
            this.textBoxYear.Size = new System.Drawing.Size(60, 20);
            // 
            // labelCertificate
            // 
            this.labelCertificate.Location = new System.Drawing.Point(12, 73);
            this.labelCertificate.Name = "labelCertificate";
            this.labelCertificate.Size = new System.Drawing.Size(160, 20);
            this.labelCertificate.Text = "Certifikát pro podpis:";
            // 
            // comboBoxCertificate
            // 
            this.comboBoxCertificate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCertificate.Location = new System.Drawing.Point(178, 70);
            this.comboBoxCertificate.Name = "comboBoxCertificate";
            this.comboBoxCertificate.Size = new System.Drawing.Size(230, 21);
            // 
            // buttonAsk
            // 
            this.buttonAsk.Location = new System.Drawing.Point(420, 12);
            this.buttonAsk.Name = "buttonAsk";
            this.buttonAsk.Size = new System.Drawing.Size(150, 26);
            this.buttonAsk.Text = "Zjistit stav";
            this.buttonAsk.Click += new System.EventHandler(this.buttonAsk_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(420, 44);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(150, 26);
            this.buttonClose.Text = "Zavřít";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // textBoxResult
            // 
            this.textBoxResult.Location = new System.Drawing.Point(12, 104);
            this.textBoxResult.Multiline = true;
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            this.textBoxResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxResult.Size = new System.Drawing.Size(558, 200);
            // 
            // FormDotazJmhz
            // 
            this.ClientSize = new System.Drawing.Size(584, 316);
            this.Controls.Add(this.radioButtonId);
            this.Controls.Add(this.textBoxId);
            this.Controls.Add(this.radioButtonMonth);
            this.Controls.Add(this.textBoxMonth);
            this.Controls.Add(this.textBoxYear);
            this.Controls.Add(this.labelCertificate);
            this.Controls.Add(this.comboBoxCertificate);
            this.Controls.Add(this.buttonAsk);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.textBoxResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormDotazJmhz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonId;
        private System.Windows.Forms.TextBox textBoxId;
        private System.Windows.Forms.RadioButton radioButtonMonth;
        private System.Windows.Forms.TextBox textBoxMonth;
        private System.Windows.Forms.TextBox textBoxYear;
        private System.Windows.Forms.Label labelCertificate;
        private System.Windows.Forms.ComboBox comboBoxCertificate;
        private System.Windows.Forms.Button buttonAsk;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TextBox textBoxResult;
    }
}
