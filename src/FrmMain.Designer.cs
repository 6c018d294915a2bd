namespace EstractorApp
{
    partial class FrmMain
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
            this.chkFiltri = new System.Windows.Forms.CheckedListBox();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.btnSalva = new System.Windows.Forms.Button();
            this.cmbLocalita = new System.Windows.Forms.ComboBox();
            this.btnCercaLocalita = new System.Windows.Forms.Button();
            this.btnAvvia = new System.Windows.Forms.Button();
            this.lstContatti = new System.Windows.Forms.ListBox();
            this.chkEMailWeb = new System.Windows.Forms.CheckBox();
            this.btnEsportaExcel = new System.Windows.Forms.Button();
            this.btnEsportaCsv = new System.Windows.Forms.Button();
            this.lblStato = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkFiltri
            // 
            this.chkFiltri.CheckOnClick = true;
            this.chkFiltri.FormattingEnabled = true;
            this.chkFiltri.Location = new System.Drawing.Point(12, 12);
            this.chkFiltri.Name = "chkFiltri";
            this.chkFiltri.Size = new System.Drawing.Size(200, 169);
            this.chkFiltri.TabIndex = 0;
            // 
            // txtFiltro
            // 
            this.txtFiltro.Location = new System.Drawing.Point(12, 190);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(119, 20);
            this.txtFiltro.TabIndex = 1;
            // 
            // btnSalva
            // 
            this.btnSalva.Location = new System.Drawing.Point(137, 188);
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new System.Drawing.Size(75, 23);
            this.btnSalva.TabIndex = 2;
            this.btnSalva.Text = "Salva";
            this.btnSalva.UseVisualStyleBackColor = true;
            this.btnSalva.Click += new System.EventHandler(this.btnSalva_Click);
            // 
            // cmbLocalita
            // 
            this.cmbLocalita.FormattingEnabled = true;
            this.cmbLocalita.Location = new System.Drawing.Point(230, 13);
            this.cmbLocalita.Name = "cmbLocalita";
            this.cmbLocalita.Size = new System.Drawing.Size(220, 21);
            this.cmbLocalita.TabIndex = 3;
            // 
            // btnCercaLocalita
            // 
            this.btnCercaLocalita.Location = new System.Drawing.Point(456, 11);
            this.btnCercaLocalita.Name = "btnCercaLocalita";
            this.btnCercaLocalita.Size = new System.Drawing.Size(110, 23);
            this.btnCercaLocalita.TabIndex = 4;
            this.btnCercaLocalita.Text = "Cerca località";
            this.btnCercaLocalita.UseVisualStyleBackColor = true;
            this.btnCercaLocalita.Click += new System.EventHandler(this.btnCercaLocalita_Click);
            // 
            // btnAvvia
            // 
            this.btnAvvia.Location = new System.Drawing.Point(230, 40);
            this.btnAvvia.Name = "btnAvvia";
            this.btnAvvia.Size = new System.Drawing.Size(75, 23);
            this.btnAvvia.TabIndex = 5;
            this.btnAvvia.Text = "Avvia";
            this.btnAvvia.UseVisualStyleBackColor = true;
            this.btnAvvia.Click += new System.EventHandler(this.btnAvvia_Click);
            // 
            // lstContatti
            // 
            this.lstContatti.FormattingEnabled = true;
            this.lstContatti.Location = new System.Drawing.Point(230, 72);
            this.lstContatti.Name = "lstContatti";
            this.lstContatti.Size = new System.Drawing.Size(336, 108);
            this.lstContatti.TabIndex = 6;
            // 
            // chkEMailWeb
            // 
            this.chkEMailWeb.AutoSize = true;
            this.chkEMailWeb.Location = new System.Drawing.Point(230, 192);
            this.chkEMailWeb.Name = "chkEMailWeb";
            this.chkEMailWeb.Size = new System.Drawing.Size(95, 17);
            this.chkEMailWeb.TabIndex = 7;
            this.chkEMailWeb.Text = "EMail dal web";
            this.chkEMailWeb.UseVisualStyleBackColor = true;
            // 
            // btnEsportaExcel
            // 
            this.btnEsportaExcel.Location = new System.Drawing.Point(350, 188);
            this.btnEsportaExcel.Name = "btnEsportaExcel";
            this.btnEsportaExcel.Size = new System.Drawing.Size(105, 23);
            this.btnEsportaExcel.TabIndex = 8;
            this.btnEsportaExcel.Text = "Esporta Excel";
            this.btnEsportaExcel.UseVisualStyleBackColor = true;
            this.btnEsportaExcel.Click += new System.EventHandler(this.btnEsportaExcel_Click);
            // 
            // btnEsportaCsv
            // 
            this.btnEsportaCsv.Location = new System.Drawing.Point(461, 188);
            this.btnEsportaCsv.Name = "btnEsportaCsv";
            this.btnEsportaCsv.Size = new System.Drawing.Size(105, 23);
            this.btnEsportaCsv.TabIndex = 9;
            this.btnEsportaCsv.Text = "Esporta CSV";
            this.btnEsportaCsv.UseVisualStyleBackColor = true;
            this.btnEsportaCsv.Click += new System.EventHandler(this.btnEsportaCsv_Click);
            // 
            // lblStato
            // 
            this.lblStato.AutoSize = true;
            this.lblStato.Location = new System.Drawing.Point(12, 222);
            this.lblStato.Name = "lblStato";
            this.lblStato.Size = new System.Drawing.Size(0, 13);
            this.lblStato.TabIndex = 10;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 246);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(578, 22);
            this.statusStrip.TabIndex = 11;
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(200, 16);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 268);
            this.Controls.Add(this.chkFiltri);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.btnSalva);
            this.Controls.Add(this.cmbLocalita);
            this.Controls.Add(this.btnCercaLocalita);
            this.Controls.Add(this.btnAvvia);
            this.Controls.Add(this.lstContatti);
            this.Controls.Add(this.chkEMailWeb);
            this.Controls.Add(this.btnEsportaExcel);
            this.Controls.Add(this.btnEsportaCsv);
            this.Controls.Add(this.lblStato);
            this.Controls.Add(this.statusStrip);
            this.Name = "FrmMain";
            this.Text = "Estrattore contatti";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox chkFiltri;
        private System.Windows.Forms.TextBox txtFiltro;
        private System.Windows.Forms.Button btnSalva;
        private System.Windows.Forms.ComboBox cmbLocalita;
        private System.Windows.Forms.Button btnCercaLocalita;
        private System.Windows.Forms.Button btnAvvia;
        private System.Windows.Forms.ListBox lstContatti;
        private System.Windows.Forms.CheckBox chkEMailWeb;
        private System.Windows.Forms.Button btnEsportaExcel;
        private System.Windows.Forms.Button btnEsportaCsv;
        private System.Windows.Forms.Label lblStato;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
    }
}
