/*
 * Drives frmClient through the Ui helpers against a data.mdb rebuilt before each test: the startup
 * list, choosing and deleting texts, timed sessions with their scoring and saved row, the option
 * checkboxes, key filtering in the typing box, the word helpers and the keyboard hook. Sharing the
 * "data.mdb" collection with the dialog tests makes xUnit run them one after another on the one
 * file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace KatipSecSis.Tests
{
    [Collection("data.mdb")]
    public class FrmClientTests
    {
        /// <summary>
        /// Runs before every test, since xUnit creates a new instance per test.
        /// </summary>
        public FrmClientTests()
        {
            Database.Reset();
        }

        /// <summary>
        /// Selects the first occurrence of the word and returns that selection's colour as an ARGB
        /// number, so a word that appears twice is judged only by its first occurrence.
        /// </summary>
        static int Color(RichTextBox box, string word)
        {
            box.Select(box.Text.IndexOf(word), word.Length);
            return box.SelectionColor.ToArgb();
        }

        static void Session(frmClient form, string typed)
        {
            Ui.Field<NumericUpDown>(form, "nmcDk").Value = 0;
            Ui.Field<NumericUpDown>(form, "nmcSn").Value = 1;
            Ui.KeyDown(form, Keys.I);
            Assert.True(Ui.Field<Timer>(form, "tmSure").Enabled);
            Ui.Field<RichTextBox>(form, "txt_client").Text = typed;
            Ui.Tick(form);
            Assert.Equal("00", Ui.Field<Label>(form, "lblSn").Text);
            Ui.Tick(form);
        }

        /// <summary>
        /// Two texts are expected, with id 2 listed first and selected and its body in the upper
        /// box; the last line expects the form's icon to be transparent at the pixel checked.
        /// </summary>
        [Fact]
        public void Start_lists_the_texts_newest_first_and_shows_the_first()
        {
            using (frmClient form = Ui.Open())
            {
                ComboBox texts = Ui.Field<ComboBox>(form, "cboMetin");
                Assert.Equal(2, texts.Items.Count);
                Assert.Equal(2, Convert.ToInt32(texts.SelectedValue));
                Assert.Equal("İstanbul", texts.Text);
                Assert.StartsWith("İstanbul, iki kıtayı", Ui.Field<RichTextBox>(form, "txt_test").Text);
                Assert.Equal("Doğru Kelime Sayısı :", Ui.Field<Label>(form, "label1").Text);
                Assert.Equal(0, form.Icon.ToBitmap().GetPixel(8, 8).A);
            }
        }

        [Fact]
        public void Choosing_a_text_shows_it_in_the_upper_box()
        {
            using (frmClient form = Ui.Open())
            {
                // Index 1 is the second entry, the text with id 1.
                Ui.Field<ComboBox>(form, "cboMetin").SelectedIndex = 1;
                Assert.StartsWith("Bilgisayar başında", Ui.Field<RichTextBox>(form, "txt_test").Text);
            }
        }

        /// <summary>
        /// Of the four words typed, the first three match the start of text 2 once case is ignored
        /// ("istanbul" for "İstanbul"), and "yanlış" does not: 3 right, 1 wrong, 4 in all. The
        /// saved row holds the id as an integer and the counts as text.
        /// </summary>
        [Fact]
        public void A_timed_session_is_scored_regardless_of_case_and_saved()
        {
            using (frmClient form = Ui.Open())
            {
                RichTextBox box = Ui.Field<RichTextBox>(form, "txt_client");
                Session(form, "istanbul iki kıtayı yanlış");

                Assert.False(Ui.Field<Timer>(form, "tmSure").Enabled);
                Assert.Equal("3", Ui.Field<Label>(form, "lblDogruSayisi").Text);
                Assert.Equal("1", Ui.Field<Label>(form, "lblYanlisSayisi").Text);
                Assert.Equal(System.Drawing.Color.Green.ToArgb(), Color(box, "kıtayı"));
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), Color(box, "yanlış"));
                DataRow row = Database.Query("SELECT * FROM tblIstatistik").Rows[0];
                Assert.Equal(new object[] { 2L, "3", "1", "4" }, new[] { row["MetinID"], row["Dogru"], row["Yanlis"], row["Toplam"] });
            }
        }

        [Fact]
        public void Exact_case_mode_counts_a_word_of_other_case_as_wrong()
        {
            using (frmClient form = Ui.Open())
            {
                CheckedListBox options = Ui.Field<CheckedListBox>(form, "checkListBox1");
                options.SelectedIndex = 3;
                options.SetItemChecked(3, true);
                // Under exact case "İstanbul" and "iki" match while the lowercase "istanbul"
                // counts as wrong: 2 right, 1 wrong, 3 in all.
                Session(form, "İstanbul iki istanbul");

                Assert.Equal("2", Ui.Field<Label>(form, "lblDogruSayisi").Text);
                Assert.Equal("1", Ui.Field<Label>(form, "lblYanlisSayisi").Text);
                Assert.Equal("3", Database.Query("SELECT Toplam FROM tblIstatistik").Rows[0][0]);
            }
        }

        [Fact]
        public void A_session_without_a_correct_word_is_not_saved()
        {
            using (frmClient form = Ui.Open())
            {
                // A session with only a wrong word is still scored on screen, but no row may reach
                // the table.
                Session(form, "yanlış");
                Assert.Equal("1", Ui.Field<Label>(form, "lblYanlisSayisi").Text);
                Assert.Empty(Database.Query("SELECT * FROM tblIstatistik").Rows);
            }
        }

        [Fact]
        public void Finish_resets_without_scoring_and_the_next_key_starts_again()
        {
            using (frmClient form = Ui.Open())
            {
                RichTextBox box = Ui.Field<RichTextBox>(form, "txt_client");
                // The key starts a session; Finish must then stop the timer, clear the typed text
                // and reset the minute and count labels without saving, and the next key must
                // start a fresh session.
                Ui.KeyDown(form, Keys.I);
                box.Text = "iki";
                Ui.Field<Button>(form, "btnBitir").PerformClick();

                Assert.False(Ui.Field<Timer>(form, "tmSure").Enabled);
                Assert.Equal("", box.Text);
                Assert.Equal("00", Ui.Field<Label>(form, "lbldk").Text);
                Assert.Equal("0", Ui.Field<Label>(form, "lblDogruSayisi").Text);
                Ui.KeyDown(form, Keys.I);
                Assert.True(Ui.Field<Timer>(form, "tmSure").Enabled);
                Assert.Empty(Database.Query("SELECT * FROM tblIstatistik").Rows);
            }
        }

        [Fact]
        public void The_options_hide_the_timer_block_backspace_and_black_out_the_box()
        {
            using (frmClient form = Ui.Open())
            {
                CheckedListBox options = Ui.Field<CheckedListBox>(form, "checkListBox1");
                RichTextBox box = Ui.Field<RichTextBox>(form, "txt_client");
                Action<int, bool> set = (item, value) => { options.SelectedIndex = item; options.SetItemChecked(item, value); };

                Ui.KeyDown(form, Keys.I);
                // With option 1 off backspace reaches the box; with it on the key press is
                // suppressed.
                Assert.False(Ui.KeyDown(form, Keys.Back).SuppressKeyPress);
                set(1, true);
                Assert.True(Ui.KeyDown(form, Keys.Back).SuppressKeyPress);
                set(1, false);
                Assert.False(Ui.KeyDown(form, Keys.Back).SuppressKeyPress);

                set(0, true);
                // Option 0 hides panel1, and unchecking it shows the panel again.
                Assert.False(Ui.Field<Panel>(form, "panel1").Visible);
                set(0, false);
                Assert.True(Ui.Field<Panel>(form, "panel1").Visible);

                set(2, true);
                Assert.Equal(System.Drawing.Color.Black.ToArgb(), box.BackColor.ToArgb());
                Ui.Field<Button>(form, "btnBitir").PerformClick();
                // The black background must survive Finish and turn white again only when option 2
                // is unchecked.
                Assert.Equal(System.Drawing.Color.Black.ToArgb(), box.BackColor.ToArgb());
                set(2, false);
                Assert.Equal(System.Drawing.Color.White.ToArgb(), box.BackColor.ToArgb());
            }
        }

        [Fact]
        public void The_font_size_box_resizes_the_upper_text()
        {
            using (frmClient form = Ui.Open())
            {
                // Setting the size box is expected to give the upper box a font of that many
                // points.
                Ui.Field<NumericUpDown>(form, "nmcFontSize").Value = 20;
                Font font = Ui.Field<RichTextBox>(form, "txt_test").Font;
                Assert.Equal(20F, font.Size);
                Assert.Equal(GraphicsUnit.Point, font.Unit);
            }
        }

        [Fact]
        public void Deleting_removes_the_chosen_text()
        {
            using (frmClient form = Ui.Open())
            {
                // At start the selected text is the one with id 2, so deleting it leaves only the
                // row with id 1.
                Ui.Click(form, "btnSL");
                Assert.Equal(new object[] { 1L }, Database.Query("SELECT MetinID FROM tblMetins").Rows[0].ItemArray);
                Assert.Single(Database.Query("SELECT * FROM tblMetins").Rows);
            }
        }

        [Fact]
        public void AdaylariGetir_fills_the_Adaylar_table_with_or_without_a_query()
        {
            Database.Execute("INSERT INTO tblAdaylar (AdSoyad) VALUES (?)", "Ayşe Yılmaz");
            Veritabani vt = new Veritabani();

            // Without an argument every column of tblAdaylar comes back, id first, in a table
            // named "Adaylar"; with a query, only the columns that query selects.
            DataTable all = vt.AdaylariGetir().Tables["Adaylar"];
            Assert.Equal(new object[] { 1L, "Ayşe Yılmaz" }, all.Rows[0].ItemArray);
            DataTable names = vt.AdaylariGetir("SELECT AdSoyad FROM tblAdaylar").Tables["Adaylar"];
            Assert.Equal(new object[] { "Ayşe Yılmaz" }, names.Rows[0].ItemArray);
        }

        [Fact]
        public void Punctuation_keys_append_their_mark_and_a_space_once()
        {
            using (frmClient form = Ui.Open())
            {
                RichTextBox box = Ui.Field<RichTextBox>(form, "txt_client");
                // For each mark, one press after a word appends the mark and a space and is
                // handled; a second press leaves the text unchanged.
                foreach (char mark in "!?.;,:")
                {
                    box.Text = "ev";
                    Assert.True(Ui.KeyPress(form, mark).Handled);
                    Assert.Equal("ev" + mark + " ", box.Text);
                    Assert.True(Ui.KeyPress(form, mark).Handled);
                    Assert.Equal("ev" + mark + " ", box.Text);
                }
                box.Text = "";
                // With an empty box a full stop passes through unhandled, while Enter is handled.
                Assert.False(Ui.KeyPress(form, '.').Handled);
                Assert.True(Ui.KeyPress(form, '\r').Handled);
            }
        }

        [Fact]
        public void A_space_is_dropped_at_the_start_and_after_a_space()
        {
            using (frmClient form = Ui.Open())
            {
                RichTextBox box = Ui.Field<RichTextBox>(form, "txt_client");
                // A space in an empty box or after a space is dropped; a space after a letter, or
                // in a box holding a single space, passes through.
                box.Text = "";
                Assert.True(Ui.KeyPress(form, ' ').Handled);
                box.Text = "ev ";
                Assert.True(Ui.KeyPress(form, ' ').Handled);
                box.Text = "ev";
                Assert.False(Ui.KeyPress(form, ' ').Handled);
                box.Text = " ";
                Assert.False(Ui.KeyPress(form, ' ').Handled);
            }
        }

        [Fact]
        public void KelimeSay_counts_runs_of_letters()
        {
            Assert.Equal(2, frmClient.kelimeSay("ab c"));
            // A digit splits a word, so "ab1c" counts as two; a trailing space adds nothing, and
            // an empty string gives 0.
            Assert.Equal(2, frmClient.kelimeSay("ab1c"));
            Assert.Equal(1, frmClient.kelimeSay("ab "));
            Assert.Equal(1, frmClient.kelimeSay("a"));
            Assert.Equal(0, frmClient.kelimeSay(""));
        }

        [Fact]
        public void BosKelimeleriTemizle_cuts_the_last_mark_and_every_apostrophe()
        {
            using (frmClient form = Ui.Open())
            {
                string[] words = { "ev.", "Ali'nin", "", "a:b" };
                // The method changes the array passed to it, which is why the same array is
                // asserted on; an empty entry stays empty.
                Ui.Call(form, "bosKelimeleriTemizle", new object[] { words });
                Assert.Equal(new[] { "ev", "Alinin", "", "a:" }, words);
            }
        }

        [Fact]
        public void The_keyboard_hook_swallows_both_windows_keys_only()
        {
            // Opened outside using; the finally block closes the form even when an assertion
            // fails.
            frmClient form = Ui.Open();
            Assert.NotEqual(IntPtr.Zero, Ui.Field<IntPtr>(form, "Hook"));
            // Unmanaged block passed as the hook's lParam; the key code goes in its first four
            // bytes, where the low-level keyboard structure keeps it.
            IntPtr key = Marshal.AllocHGlobal(32);
            try
            {
                foreach (Keys windows in new[] { Keys.LWin, Keys.RWin })
                {
                    Marshal.WriteInt32(key, (int)windows);
                    // With code 0 either Windows key must return 1, which swallows it; with a
                    // negative code the same key must return zero.
                    Assert.Equal((IntPtr)1, Ui.Call(form, "HookProc", 0, IntPtr.Zero, key));
                    Assert.Equal(IntPtr.Zero, Ui.Call(form, "HookProc", -1, IntPtr.Zero, key));
                }
                Marshal.WriteInt32(key, (int)Keys.A);
                // Any other key, here A, must come back as zero.
                Assert.Equal(IntPtr.Zero, Ui.Call(form, "HookProc", 0, IntPtr.Zero, key));
            }
            finally
            {
                Marshal.FreeHGlobal(key);
                form.Close();
            }
        }
    }
}
