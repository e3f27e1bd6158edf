namespace NorreMex.UI
{
    partial class FormEneschop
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
            this.labelPeriod = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.radioButtonDzdpn = new System.Windows.Forms.RadioButton();
            this.radioButtonPeriod = new System.Windows.Forms.RadioButton();
            this.radioButtonDecision = new System.Windows.Forms.RadioButton();
            this.textBoxDecision = new System.Windows.Forms.TextBox();
            this.labelCertificate = new System.Windows.Forms.Label();
            this.comboBoxCertificate = new System.Windows.Forms.ComboBox();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelPeriod
            // 
            this.labelPeriod.Location = new System.Drawing.Point(12, 15);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(100, 20);
            this.labelPeriod.Text = "Období od - do:";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(114, 12);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(120, 20);
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerTo.Location = new System.Drawing.Point(240, 12);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(120, 20);
            // 
            // radioButtonDzdpn
            // 
            this.radioButtonDzdpn.Checked = true;
            this.radioButtonDzdpn.Location = new System.Drawing.Point(12, 44);
            this.radioButtonDzdpn.Name = "radioButtonDzdpn";
            this.radioButtonDzdpn.Size = new System.Drawing.Size(340, 22);
            this.radioButtonDzdpn.Text = "E-neschopenky za období";
            // 
            // radioButtonPeriod
            // 
            this.radioButtonPeriod.Location = new System.Drawing.Point(12, 68);
            this.radioButtonPeriod.Name = "radioButtonPeriod";
            this.radioButtonPeriod.Size = new System.Drawing.Size(340, 22);
            this.radioButtonPeriod.Text = "Údaje o dávkách za období";
            // 
            // radioButtonDecision
            // 
            this.radioButtonDecision.Location = new System.Drawing.Point(12, 92);
            this.radioButtonDecision.Name = "radioButtonDecision";
            this.radioButtonDecision.Size = new System.Drawing.Size(240, 22);
            this.radioButtonDecision.Text = "Údaje o dávkách dle čísla rozhodnutí:";
            // 
            // textBoxDecision
            // 
            this.textBoxDecision.Location = new System.Drawing.Point(258, 92);
            this.textBoxDecision.Name = "textBoxDecision";
            this.textBoxDecision.Size = new System.Drawing.Size(150, 20);
            // 
            // labelCertificate
            // 
            this.labelCertificate.Location = new System.Drawing.Point(12, 125);
            this.labelCertificate.Name = "labelCertificate";
            this.labelCertificate.Size = new System.Drawing.Size(120, 20);
            this.labelCertificate.Text = "Certifikát pro podpis:";
            // 
            // comboBoxCertificate
            // 
            this.comboBoxCertificate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCertificate.Location = new System.Drawing.Point(138, 122);
            this.comboBoxCertificate.Name = "comboBoxCertificate";
            this.comboBoxCertificate.Size = new System.Drawing.Size(270, 21);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Location = new System.Drawing.Point(420, 12);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(150, 26);
            this.buttonDownload.Text = "Stáhnout do PDF";
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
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
            this.textBoxResult.Location = new System.Drawing.Point(12, 156);
            this.textBoxResult.Multiline = true;
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            this.textBoxResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxResult.Size = new System.Drawing.Size(558, 180);
            // 
            // FormEneschop
            // 
            this.ClientSize = new System.Drawing.Size(584, 348);
            this.Controls.Add(this.labelPeriod);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Controls.Add(this.dateTimePickerTo);
            this.Controls.Add(this.radioButtonDzdpn);
            this.Controls.Add(this.radioButtonPeriod);
            this.Controls.Add(this.radioButtonDecision);
            this.Controls.Add(this.textBoxDecision);
            this.Controls.Add(this.labelCertificate);
            this.Controls.Add(this.comboBoxCertificate);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.textBoxResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormEneschop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.RadioButton radioButtonDzdpn;
        private System.Windows.Forms.RadioButton radioButtonPeriod;
        private System.Windows.Forms.RadioButton radioButtonDecision;
        private System.Windows.Forms.TextBox textBoxDecision;
        private System.Windows.Forms.Label labelCertificate;
        private System.Windows.Forms.ComboBox comboBoxCertificate;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TextBox textBoxResult;
    }
}
