namespace EstractorApp.Lib
{
    partial class FrmExportOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.lstCampi = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstCampi
            // 
            this.lstCampi.CheckOnClick = true;
            this.lstCampi.FormattingEnabled = true;
            this.lstCampi.Items.AddRange(new object[] {
            "Categoria",
            "P.IVA",
            "Ragione Sociale",
            "Indirizzo",
            "CAP",
            "Comune",
            "Prov.",
            "Regione",
            "Long",
            "Lat",
            "Telefono",
            "Fax",
            "WhatsApp",
            "Link",
            "EMail",
            "EMail da WEB",
            "EMail + Email da WEB"});
            this.lstCampi.Location = new System.Drawing.Point(12, 12);
            this.lstCampi.Name = "lstCampi";
            this.lstCampi.Size = new System.Drawing.Size(220, 310);
            this.lstCampi.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(157, 332);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // FrmExportOptions
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 367);
            this.Controls.Add(this.lstCampi);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExportOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Campi da esportare";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox lstCampi;
        private System.Windows.Forms.Button btnOk;
    }
}
