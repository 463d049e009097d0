/*
 * Checks the two small dialogs against a fresh data.mdb: the statistics dialog must list and clear
 * only its own text's attempts, and a text saved through frmMetinEkle must come first in
 * frmClient's list the next time that form opens.
 */
using System.Windows.Forms;
using Xunit;

namespace KatipSecSis.Tests
{
    [Collection("data.mdb")]
    public class DialogTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from the schema's seed
        /// data.
        /// </summary>
        public DialogTests()
        {
            Database.Reset();
        }

        /// <summary>
        /// Two attempts for text 2 and one for text 1, so a dialog for text 2 must leave one row
        /// out, and clearing must leave one row behind.
        /// </summary>
        static frmIstatistik Statistics()
        {
            Veritabani vt = new Veritabani();
            vt.IstatistikKaydet(2, "14.12.2026 10:00", 5, 1, 6);
            vt.IstatistikKaydet(2, "14.12.2026 10:05", 7, 0, 7);
            vt.IstatistikKaydet(1, "14.12.2026 10:10", 3, 2, 5);
            frmIstatistik dialog = new frmIstatistik(2);
            // Show raises Load, which fills the list.
            dialog.Show();
            return dialog;
        }

        [Fact]
        public void Statistics_list_the_attempts_of_one_text()
        {
            using (frmIstatistik dialog = Statistics())
            {
                ListView list = Ui.Field<ListView>(dialog, "lvIstatistik");
                Assert.Equal(2, list.Items.Count);
                // Row index 1 is the second attempt saved, so rows are expected in insertion
                // order, and the numbers come back as text.
                Assert.Equal(new[] { "14.12.2026 10:05", "7", "0", "7" },
                    new[] { list.Items[1].SubItems[0].Text, list.Items[1].SubItems[1].Text, list.Items[1].SubItems[2].Text, list.Items[1].SubItems[3].Text });
            }
        }

        [Fact]
        public void Clearing_empties_the_list_and_keeps_the_other_texts_attempts()
        {
            using (frmIstatistik dialog = Statistics())
            {
                Ui.Field<Button>(dialog, "btnTemizle").PerformClick();
                Assert.Empty(Ui.Field<ListView>(dialog, "lvIstatistik").Items);
                // SQLite returns integer columns as Int64, hence 1L.
                Assert.Equal(new object[] { 1L }, Database.Query("SELECT MetinID FROM tblIstatistik").Rows[0].ItemArray);
                Assert.Single(Database.Query("SELECT * FROM tblIstatistik").Rows);
            }
        }

        [Fact]
        public void A_saved_text_is_listed_first_at_the_next_start()
        {
            frmMetinEkle dialog = new frmMetinEkle();
            dialog.Show();
            Ui.Field<TextBox>(dialog, "txtBaslik").Text = "Deniz";
            Ui.Field<TextBox>(dialog, "txtMetin").Text = "Mavi deniz.";
            Ui.Field<Button>(dialog, "btnKaydet").PerformClick();
            Assert.False(dialog.Visible);

            using (frmClient form = Ui.Open())
            {
                Assert.Equal("Deniz", Ui.Field<ComboBox>(form, "cboMetin").Text);
                Assert.Equal("Mavi deniz.", Ui.Field<RichTextBox>(form, "txt_test").Text);
            }
        }
    }
}
