/*
 * Lists every attempt Veritabani.getIstatistik returns for the one text id given to the
 * constructor, one details row each with time, correct, wrong and total columns, and clears them
 * on request. The clear button deletes that text's rows through istatistikTemizle, then reruns the
 * load handler so the list matches the table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Support;

namespace KatipSecSis
{
    /// <summary>
    /// Lists the recorded attempts of one text, and clears them.
    /// </summary>
    public class frmIstatistik : Form
    {
        int metinID;
        Veritabani vt = new Veritabani();

        private System.ComponentModel.IContainer components = null;
        private ListView lvIstatistik;
        private ColumnHeader chTarihSaat;
        private ColumnHeader chDogru;
        private ColumnHeader chYanlis;
        private ColumnHeader chToplam;
        private Button btnTemizle;

        public frmIstatistik(int MetinID)
        {
            InitializeComponent();
            metinID = MetinID;
        }

        #region Events
        private void frmIstatistik_Load(object sender, EventArgs e)
        {
            // Emptied first, since the clear button calls this handler a second time.
            lvIstatistik.Items.Clear();
            foreach (Istatistik istatistik in vt.getIstatistik(metinID))
                lvIstatistik.Items.Add(new ListViewItem(new string[] { istatistik.TarihSaat, istatistik.Dogru, istatistik.Yanlis, istatistik.Toplam }));
        }

        private void btnTemizle_Click(object sender, EventArgs e)
        {
            vt.istatistikTemizle(metinID);
            // Reloads instead of emptying the list by hand, so the list shows whatever the table
            // still holds for this text.
            frmIstatistik_Load(sender, e);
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
            this.lvIstatistik = new ListView();
            this.chTarihSaat = new ColumnHeader();
            this.chDogru = new ColumnHeader();
            this.chYanlis = new ColumnHeader();
            this.chToplam = new ColumnHeader();
            this.btnTemizle = new Button();
            this.SuspendLayout();
            // 
            // lvIstatistik
            // 
            this.lvIstatistik.Columns.AddRange(new ColumnHeader[] {
            this.chTarihSaat,
            this.chDogru,
            this.chYanlis,
            this.chToplam});
            this.lvIstatistik.FullRowSelect = true;
            this.lvIstatistik.Location = new Point(12, 12);
            this.lvIstatistik.Name = StringTable.ReadPackedString(27);
            this.lvIstatistik.Size = new Size(420, 250);
            this.lvIstatistik.TabIndex = 0;
            this.lvIstatistik.View = View.Details;
            // 
            // chTarihSaat
            // 
            this.chTarihSaat.Text = StringTable.ReadPackedString(52);
            this.chTarihSaat.Width = 180;
            // 
            // chDogru
            // 
            this.chDogru.Text = StringTable.ReadPackedString(77);
            this.chDogru.Width = 75;
            // 
            // chYanlis
            // 
            this.chYanlis.Text = StringTable.ReadPackedString(88);
            this.chYanlis.Width = 75;
            // 
            // chToplam
            // 
            this.chToplam.Text = StringTable.ReadPackedString(101);
            this.chToplam.Width = 75;
            // 
            // btnTemizle
            // 
            this.btnTemizle.Location = new Point(332, 270);
            this.btnTemizle.Name = StringTable.ReadPackedString(114);
            this.btnTemizle.Size = new Size(100, 30);
            this.btnTemizle.TabIndex = 1;
            this.btnTemizle.Text = StringTable.ReadPackedString(135);
            this.btnTemizle.UseVisualStyleBackColor = true;
            this.btnTemizle.Click += new EventHandler(this.btnTemizle_Click);
            // 
            // frmIstatistik
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(444, 312);
            this.Controls.Add(this.lvIstatistik);
            this.Controls.Add(this.btnTemizle);
            this.Name = StringTable.ReadPackedString(0);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.ReadPackedString(1213);
            this.Load += new EventHandler(this.frmIstatistik_Load);
            this.ResumeLayout(false);
        }
    }
}
