/*
 * Passes the title and body from its two boxes to Veritabani.MetinKaydet and closes; the form does
 * no checking of its own, so empty boxes are passed on as they are.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Support;

namespace KatipSecSis
{
    /// <summary>
    /// Saves a new text with its title to tblMetins.
    /// </summary>
    public class frmMetinEkle : Form
    {
        Veritabani vt = new Veritabani();

        private System.ComponentModel.IContainer components = null;
        private TextBox txtBaslik;
        private TextBox txtMetin;
        private Button btnKaydet;

        public frmMetinEkle()
        {
            InitializeComponent();
        }

        #region Events
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            vt.MetinKaydet(txtBaslik.Text, txtMetin.Text);
            // Closing straight after the save ends the dialog, and a test reads its Visible as
            // false afterwards.
            this.Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtBaslik = new TextBox();
            this.txtMetin = new TextBox();
            this.btnKaydet = new Button();
            this.SuspendLayout();
            // 
            // txtBaslik
            // 
            this.txtBaslik.Location = new Point(12, 12);
            this.txtBaslik.Name = StringTable.ReadPackedString(175);
            this.txtBaslik.Size = new Size(460, 20);
            this.txtBaslik.TabIndex = 0;
            // 
            // txtMetin
            // 
            this.txtMetin.Location = new Point(12, 40);
            this.txtMetin.Multiline = true;
            this.txtMetin.Name = StringTable.ReadPackedString(194);
            this.txtMetin.ScrollBars = ScrollBars.Vertical;
            this.txtMetin.Size = new Size(460, 220);
            this.txtMetin.TabIndex = 1;
            // 
            // btnKaydet
            // 
            this.btnKaydet.Location = new Point(372, 268);
            this.btnKaydet.Name = StringTable.ReadPackedString(211);
            this.btnKaydet.Size = new Size(100, 30);
            this.btnKaydet.TabIndex = 2;
            this.btnKaydet.Text = StringTable.ReadPackedString(230);
            this.btnKaydet.UseVisualStyleBackColor = true;
            this.btnKaydet.Click += new EventHandler(this.btnKaydet_Click);
            // 
            // frmMetinEkle
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(484, 310);
            this.Controls.Add(this.txtBaslik);
            this.Controls.Add(this.txtMetin);
            this.Controls.Add(this.btnKaydet);
            this.Name = StringTable.ReadPackedString(150);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.ReadPackedString(932);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
