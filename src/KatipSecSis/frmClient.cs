/*
 * Runs a timed typing test in a Windows Forms window. The user picks a text from the
 * database-backed combo box and it appears read-only in txt_test. The first key pressed in
 * txt_client starts a countdown built from nmcDk and nmcSn, and when the countdown runs out the
 * typed words are checked against the target words, coloured, counted and saved through
 * Veritabani. While the form is open, a low-level keyboard hook swallows the Windows keys and
 * ProcessCmdKey blocks paste, select-all, Enter, Ctrl+Esc and Tab. flsure, kelimeler, bosTiklama
 * and the two counters carry a session from its first key to its evaluation.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Support;

namespace KatipSecSis
{
    public class frmClient : Form
    {              
        /// <summary>
        /// Handle returned by SetWindowsHookEx. It is passed to CallNextHookEx on every hooked key
        /// and released with UnhookWindowsHookEx when the form closes.
        /// </summary>
        IntPtr Hook;
        /// <summary>
        /// Keeps the hook delegate reachable from a field so the garbage collector cannot collect
        /// it while native code still holds its function pointer.
        /// </summary>
        KeyboardHookProc hookProc;
        /// <summary>
        /// Created in frmClient_Load before the combo box is bound, because binding can raise
        /// cboMetin_SelectedIndexChanged, which already uses it.
        /// </summary>
        Veritabani vt;
        Thread thread;
        /// <summary>
        /// Minutes and seconds left, loaded from nmcDk and nmcSn on the first key of a session and
        /// counted down once per tmSure tick.
        /// </summary>
        int dkTime = 0;
        int snTime = 0;
        int sayaac = 5;
        /// <summary>
        /// True while a session is running. The first KeyDown seen while it is false starts a
        /// session, and both the end of the countdown and btnBitir set it back to false.
        /// </summary>
        bool flsure = false;
        /// <summary>
        /// When true, the evaluation methods also colour each word in txt_client; the counting
        /// happens either way.
        /// </summary>
        bool hataonizleme = true;
        /// <summary>
        /// Correct and wrong word counts, reset when a session starts and added to by the
        /// evaluation methods.
        /// </summary>
        int dogrukelimesayisi = 0;
        int yanlisKelimeSayisi = 0;
        /// <summary>
        /// Target words split from txt_test when a session starts, normalised the same way as the
        /// evaluation that bosTiklama selects at that moment.
        /// </summary>
        string[] kelimeler = null;
        /// <summary>
        /// Because Split removes these characters, a piece can still hold ':' or an apostrophe,
        /// which bosKelimeleriTemizle handles, but never '.', ',' or ';'.
        /// </summary>
        char[] delimmiterChars = { ' ', '.', ';', '\n', ',' };
        /// <summary>
        /// When true, Backspace is suppressed during a session. It is set from checklist item 1 in
        /// checkListBox1_ItemCheck.
        /// </summary>
        bool hedefalindi = false;
        /// <summary>
        /// Chooses the evaluation method: true uses exact, case-sensitive hataDizenleBekle, and
        /// false uses uppercased and cleaned hataDizenleAktif. Set from checklist item 3.
        /// </summary>
        bool bosTiklama = false;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private RichTextBox txt_test;
        private Label label1;
        private RichTextBox txt_client;
        private Label lblDogruSayisi;
        private System.Windows.Forms.Timer tmSure;
        private Label lbldk;
        private Label lblNokta;
        private Label lblSn;
        private Label lblYanlisSayisi;
        private Label label2;
        private Label lblKelimeSayisi;
        private Label label3;
        private Panel panel1;
        private Label lblKalanSure;
        private ContextMenuStrip contextMenuStrip1;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Button btnBitir;
        private NumericUpDown nmcSn;
        private NumericUpDown nmcDk;
        private Label lblSaniye;
        private Label lblDakika;
        private ComboBox cboMetin;
        private Label lblMetinSec;
        private Button btnIstatistik;
        private Label label8;
        private Button btnKayitEkle;
        private GroupBox groupBox2;
        private CheckedListBox checkListBox1;
        private Label lblFontSize;
        private NumericUpDown nmcFontSize;
        private Button btnSL;

        /// <summary>
        /// Signature of a low-level keyboard hook callback: a hook code, the keyboard message in
        /// wParam and a pointer to KeyboardHookStruct in lParam.
        /// </summary>
        delegate IntPtr KeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam);
       
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr SetWindowsHookEx(int idHook, KeyboardHookProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);
        
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr GetModuleHandle(string lpModuleName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern short GetAsyncKeyState(Keys vKey);

        /// <summary>
        /// Sequential layout matching the native low-level keyboard event record; only vkCode is
        /// read here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct KeyboardHookStruct
        {
            public Keys vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public IntPtr extraInfo;
        }



        public frmClient()
        {
            InitializeComponent();
            // The delegate is stored in the field before it is handed to native code, so it stays
            // alive for the whole life of the hook.
            hookProc = HookProc;
            // Hook type 13 is the Win32 low-level keyboard hook. Thread id 0 with this module's
            // handle makes it see key events from every application on the desktop until it is
            // unhooked.
            Hook = SetWindowsHookEx(13, hookProc, GetModuleHandle(Process.GetCurrentProcess().MainModule.ModuleName), 0);
        }

        #region Form Form 
        /// <summary>
        /// Restores a minimised window. Switching TopMost on and then back to its earlier value
        /// raises the window to the front without leaving it always-on-top.
        /// </summary>
        void activateForm()
        {
            if (this.WindowState == FormWindowState.Minimized)
                this.WindowState = FormWindowState.Normal;

            bool top = this.TopMost;
            this.TopMost = true;
            this.TopMost = top;
        }

        /// <summary>
        /// A second instance posts WindowMessageId to every window; this one comes to the front.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == NativeMethods.WindowMessageId)
                activateForm();
            // The message is still passed to the base class, so normal window processing goes on
            // after activation.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Called by Windows for each keyboard event anywhere on the desktop. Returning 1 swallows
        /// left or right Windows key events so no application receives them, and every other event
        /// goes on to the next hook.
        /// </summary>
        IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            // A negative nCode means the event must be passed on untouched, so lParam is read only
            // when nCode is zero or more.
            if (nCode >= 0)
            {
                KeyboardHookStruct KeyboardHookStruct =
              (KeyboardHookStruct)Marshal.PtrToStructure(lParam, typeof(KeyboardHookStruct));

                if (KeyboardHookStruct.vkCode == Keys.LWin || KeyboardHookStruct.vkCode == Keys.RWin)
                {
                    return (IntPtr)1;
                }
            }
            return CallNextHookEx(Hook, nCode, wParam, lParam);
        }

        /// <summary>
        /// Counts runs of letters. Any non-letter ends a run, and a letter in the last position
        /// closes the final run. For "ab cd": the space closes "ab" (1), and 'd' at the last index
        /// adds 1, giving 2. A single-letter string gives 1, an empty string gives 0, and digits
        /// split words, so "ab1c" gives 2.
        /// </summary>
        public static int kelimeSay(string s)
        {
            int sayac = 0;
            bool basladimi = false;
            // Index of the last character; it is -1 for an empty string, in which case the loop
            // never runs.
            int len = s.Length - 1;
            for (int i = 0; i < s.Length; i++)
            {
                if (Char.IsLetter(s[i]) && i != len)
                    basladimi = true;
                else if (Char.IsLetter(s[i]) == false && basladimi)
                {
                    sayac++;
                    basladimi = false;
                }
                else if (Char.IsLetter(s[i]) && i == len)
                    sayac++;
            }
            return (sayac);
        }

        /// <summary>
        /// Returns the first IPv4 address of this host whose text does not contain string-table
        /// entry 584. It returns null when none matches, and also when the DNS lookup throws, after
        /// showing message 589.
        /// </summary>
        IPAddress GetLocalIp()
        {
            IPAddress Ipr = null;
            try
            {
                IPAddress[] ipAddress = Dns.GetHostAddresses(Dns.GetHostName());
                for (int i = 0; i < ipAddress.Length; i++)
                {
                    IPAddress ip = ipAddress[i];
                    if (ip.AddressFamily == AddressFamily.InterNetwork && !ip.ToString().Contains(StringTable.ReadPackedString(584)))
                    {
                        Ipr = ip;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.ReadPackedString(589));
            }
            return Ipr;
        }

        /// <summary>
        /// Changes the given array in place and returns that same array. A piece containing '.',
        /// ',', ':' or ';' loses its final character, whatever that character is, so "ab:" becomes
        /// "ab". Otherwise a piece containing an apostrophe has each single-character match of
        /// entry 680 cut out. Empty pieces are left as they are.
        /// </summary>
        string[] bosKelimeleriTemizle(string[] s)
        {
            for (int i = 0; i < s.Length; i++)
            {

                if (s[i].IndexOf('.') >= 0 || s[i].IndexOf(',') >= 0 || s[i].IndexOf(':') >= 0 || s[i].IndexOf(';') >= 0)
                {
                    s[i] = s[i].Substring(0, s[i].Length - 1);
                }
                else if (s[i].IndexOf('\'') >= 0)
                {
                    // Each match is removed by joining the parts before and after index j, so the
                    // piece gets one character shorter at each removal while the loop goes on.
                    for (int j = 0; j < s[i].Length; j++)
                    {
                        if ((s[i].Substring(j, 1) == StringTable.ReadPackedString(680)))
                        {
                            string newString = s[i].Substring(0, j);
                            newString += s[i].Substring(j + 1, s[i].Length - j - 1);
                            s[i] = newString;
                        }
                    }
                }

            }
            return s;
        }

        /// <summary>
        /// Compares by set membership, not by position. A typed word is correct if it occurs
        /// anywhere in kelimeler, so a repeated correct word counts each time. Typed text is
        /// uppercased with culture entry 683 and cleaned the same way kelimeler was built when
        /// bosTiklama is false. Empty pieces from adjacent delimiters are skipped.
        /// </summary>
        void hataDizenleAktif()
        {
            if (txt_client.Text.Length > 0)
            {
                // Normalised copy used only for comparison. test_kelime below keeps the typed
                // casing so Find can locate the word in the box. Both come from the same trimmed
                // text and delimiters, and cleaning does not change the array length, so index i
                // refers to the same word in both.
                string[] metin_kelime = txt_client.Text.Trim().ToUpper(new System.Globalization.CultureInfo(StringTable.ReadPackedString(683), false)).Split(delimmiterChars);
                string[] test_kelime = txt_client.Text.Trim().Split(delimmiterChars);

                metin_kelime = bosKelimeleriTemizle(metin_kelime);

                // ind is where the last word was found and tmpInd is where the next search starts.
                // Advancing tmpInd past each match makes a repeated word colour its next
                // occurrence instead of the first one again.
                int ind = 0, tmpInd = 0;
                for (int i = 0; i < metin_kelime.Length; i++)
                {
                    if (metin_kelime[i].Length > 0)
                    {
                        int yeniInd = Array.IndexOf(kelimeler, metin_kelime[i]);
                        if (yeniInd >= 0)
                        {
                            ind = txt_client.Find(test_kelime[i], tmpInd, txt_client.TextLength, RichTextBoxFinds.None);
                            tmpInd = ind + test_kelime[i].Length;
                            if (hataonizleme == true)
                            {
                                if (ind > -1)
                                {
                                    txt_client.Select(ind, test_kelime[i].Length);
                                    txt_client.SelectionColor = Color.Green;
                                }
                                // A correct word resets a failed search (-1) to 0, which lets
                                // later wrong words be searched and highlighted again.
                                if (ind == -1)
                                    ind = 0;
                            }
                            this.dogrukelimesayisi++;
                        }
                        else
                        {
                            if (hataonizleme == true)
                            {
                                // Wrong words are searched and highlighted in red, underlined
                                // entry-325 font, only while the last search result is not -1.
                                if (ind > -1)
                                {
                                    ind = txt_client.Find(test_kelime[i], tmpInd, txt_client.TextLength, RichTextBoxFinds.None);
                                    tmpInd = ind + test_kelime[i].Length;
                                    if (ind > -1)
                                    {
                                        txt_client.Select(ind, test_kelime[i].Length);
                                        txt_client.SelectionColor = Color.Red;
                                        txt_client.SelectionFont = new Font(StringTable.ReadPackedString(325), 12, FontStyle.Underline, GraphicsUnit.Point);
                                    }
                                }
                            }
                            this.yanlisKelimeSayisi++;
                        }
                    }
                }

                lblDogruSayisi.Text = dogrukelimesayisi.ToString();
                lblYanlisSayisi.Text = yanlisKelimeSayisi.ToString();
            }
        }

        /// <summary>
        /// Same walk and counting as hataDizenleAktif, but it compares the raw split pieces exactly
        /// and case-sensitively, without uppercasing or cleaning. It matches kelimeler as built
        /// when bosTiklama is true.
        /// </summary>
        void hataDizenleBekle()
        {
            if (txt_client.Text.Length > 0)
            {
                // metin_kelime and test_kelime are identical here, since no normalisation is
                // applied.
                string[] metin_kelime = txt_client.Text.Trim().Split(delimmiterChars);
                string[] test_kelime = txt_client.Text.Trim().Split(delimmiterChars);

                int ind = 0, tmpInd = 0;
                for (int i = 0; i < metin_kelime.Length; i++)
                {
                    if (metin_kelime[i].Length > 0)
                    {
                        int yeniInd = Array.IndexOf(kelimeler, metin_kelime[i]);
                        if (yeniInd >= 0)
                        {
                            ind = txt_client.Find(test_kelime[i], tmpInd, txt_client.TextLength, RichTextBoxFinds.None);
                            tmpInd = ind + test_kelime[i].Length;
                            if (hataonizleme == true)
                            {
                                if (ind > -1)
                                {
                                    txt_client.Select(ind, test_kelime[i].Length);
                                    txt_client.SelectionColor = Color.Green;
                                }
                                if (ind == -1)
                                    ind = 0;
                            }
                            this.dogrukelimesayisi++;
                        }
                        else
                        {
                            if (hataonizleme == true)
                            {
                                if (ind > -1)
                                {
                                    ind = txt_client.Find(test_kelime[i], tmpInd, txt_client.TextLength, RichTextBoxFinds.None);
                                    tmpInd = ind + test_kelime[i].Length;
                                    if (ind > -1)
                                    {
                                        txt_client.Select(ind, test_kelime[i].Length);
                                        txt_client.SelectionColor = Color.Red;
                                        txt_client.SelectionFont = new Font(StringTable.ReadPackedString(325), 12, FontStyle.Underline, GraphicsUnit.Point);
                                    }
                                }
                            }
                            this.yanlisKelimeSayisi++;
                        }
                    }
                }

                lblDogruSayisi.Text = dogrukelimesayisi.ToString();
                lblYanlisSayisi.Text = yanlisKelimeSayisi.ToString();
            }
        }

        /// <summary>
        /// Drops the first three characters. A string of exactly three returns "", and a shorter
        /// string makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        string removeNewLineCharacter(string str)
        {
            return str.Substring(3);
        }

        /// <summary>
        /// Returning true marks the key as handled, so no control receives Ctrl+V, Ctrl+A, Enter,
        /// Ctrl+Esc or Tab while this form has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.V | Keys.Control)) return true;
            if (keyData == (Keys.A | Keys.Control)) return true;
            if (keyData == Keys.Return) return true;
            if (keyData == (Keys.Escape | Keys.Control)) return true;
            if (keyData == Keys.Tab) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Starts the program named by string-table entry 694, passing this application domain's
        /// friendly name as its argument.
        /// </summary>
        void kapat()
        {
            Process.Start(StringTable.ReadPackedString(694), AppDomain.CurrentDomain.FriendlyName);
        }
      
        #endregion        
        #region Events
        private void frmClient_Load(object sender, EventArgs e)
        {
            txt_test.ReadOnly = true;            
            vt = new Veritabani();
            // Binding the data source can raise SelectedIndexChanged at once, which loads the
            // first text into txt_test. That handler reads column 741 straight from the row, so it
            // does not depend on ValueMember, which is set afterwards.
            cboMetin.DataSource = vt.getMetins();
            cboMetin.ValueMember = StringTable.ReadPackedString(741);
            cboMetin.DisplayMember = StringTable.ReadPackedString(756);
        }


        /// <summary>
        /// Releases the global keyboard hook before ending this thread's message loop. Without the
        /// unhook call, the callback would stay registered past the form.
        /// </summary>
        private void frmClient_FormClosed(object sender, FormClosedEventArgs e)
        {
            UnhookWindowsHookEx(Hook);
            System.Windows.Forms.Application.ExitThread();
        }

        /// <summary>
        /// Runs every 1000 ms while a session is active. At 0:00 it ends the session: input is
        /// disabled, the labels are reset, the evaluation method chosen by bosTiklama runs, and
        /// statistics are saved only if at least one word was correct. The total saved is the
        /// correct count plus the wrong count, and the timestamp is short date + entry 784 + short
        /// time.
        /// </summary>
        private void tmSure_Tick(object sender, EventArgs e)
        {
            // The end is detected on the tick after 0:00 is shown. A session set to 0:02 shows
            // 0:01, then 0:00, and ends on the third tick; a session set to 0:00 ends on the first
            // tick.
            if (dkTime == 0 && snTime == 0)
            {
                tmSure.Enabled = false;
                txt_client.Enabled = false;
                txt_test.Focus();
                lbldk.Text = StringTable.ReadPackedString(779);
                lblSn.Text = StringTable.ReadPackedString(779);
                lbldk.BackColor = Color.Transparent;
                lblSn.BackColor = Color.Transparent;
                lblNokta.BackColor = Color.Transparent;
                txt_client.ForeColor = Color.Black;
                flsure = false;

                if (bosTiklama == true)
                    hataDizenleBekle();
                else
                    hataDizenleAktif();

                txt_client.BackColor = Color.White;
                txt_client.ForeColor = Color.Black;

                //Veritabanına istatistik Kaydediliyor.
                if (dogrukelimesayisi > 0)
                    vt.IstatistikKaydet(Convert.ToInt32(cboMetin.SelectedValue),
                                        DateTime.Now.ToShortDateString() + StringTable.ReadPackedString(784) + DateTime.Now.ToShortTimeString(),
                                        dogrukelimesayisi, yanlisKelimeSayisi, (dogrukelimesayisi + yanlisKelimeSayisi));
            }
            else
            {
                // Borrows a minute when the seconds run out. From 3:00 the first tick gives 2:59.
                if (snTime < 1)
                {
                    this.snTime = 59;
                    if (this.dkTime == 0)
                    {
                        this.dkTime = 59;
                    }
                    else
                    {
                        this.dkTime = dkTime - 1;
                    }
                }
                else
                    this.snTime = this.snTime - 1;

                // Values below 10 get entry 787 as a prefix so both labels keep two-character
                // width.
                if (snTime < 10)
                {
                    lblSn.Text = StringTable.ReadPackedString(787) + snTime.ToString();
                }
                else
                {
                    lblSn.Text = snTime.ToString();
                }
                if (dkTime < 10)
                {
                    lbldk.Text = StringTable.ReadPackedString(787) + dkTime.ToString();
                }
                else
                {
                    lbldk.Text = dkTime.ToString();
                }
            }
        }


        /// <summary>
        /// Enter is always swallowed. If the box already has text, each of ! ? . ; , : is
        /// suppressed and the matching string-table text is appended at the end of the box instead,
        /// wherever the caret is. That happens unless the last character equals entry 784, in which
        /// case the key is simply dropped. With an empty box these marks are typed normally.
        /// </summary>
        private void txt_client_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '!')
            {
                if (txt_client.Text.Length > 0)
                {
                    if (txt_client.Text.Substring(txt_client.Text.Length - 1) == StringTable.ReadPackedString(784))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        txt_client.AppendText(StringTable.ReadPackedString(790));
                        e.Handled = true;
                    }

                }
            }
            if (e.KeyChar == '?')
            {
                if (txt_client.Text.Length > 0)
                {
                    if (txt_client.Text.Substring(txt_client.Text.Length - 1) == StringTable.ReadPackedString(784))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        txt_client.AppendText(StringTable.ReadPackedString(795));
                        e.Handled = true;
                    }
                }
            }

            if (e.KeyChar == '.')
            {
                if (txt_client.Text.Length > 0)
                {
                    if (txt_client.Text.Substring(txt_client.Text.Length - 1) == StringTable.ReadPackedString(784))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        txt_client.AppendText(StringTable.ReadPackedString(800));
                        e.Handled = true;
                    }
                }
            }

            if (e.KeyChar == ';')
            {
                if (txt_client.Text.Length > 0)
                {
                    if (txt_client.Text.Substring(txt_client.Text.Length - 1) == StringTable.ReadPackedString(784))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        txt_client.AppendText(StringTable.ReadPackedString(805));
                        e.Handled = true;
                    }
                }
            }

            if (e.KeyChar == ',')
            {
                if (txt_client.Text.Length > 0)
                {
                    if (txt_client.Text.Substring(txt_client.Text.Length - 1) == StringTable.ReadPackedString(784))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        txt_client.AppendText(StringTable.ReadPackedString(810));
                        e.Handled = true;
                    }
                }
            }

            if (e.KeyChar == ':')
            {
                if (txt_client.Text.Length > 0)
                {
                    if (txt_client.Text.Substring(txt_client.Text.Length - 1) == StringTable.ReadPackedString(784))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        txt_client.AppendText(StringTable.ReadPackedString(815));
                        e.Handled = true;
                    }
                }
            }
            else
            {
                // Reached for every key except ':'. A space is swallowed when the box is empty. It
                // is also swallowed when the text has at least two characters and ends with entry
                // 784, so with a one-character text a space is still accepted.
                if (e.KeyChar == ' ')
                {
                    if (txt_client.Text == "")
                        e.Handled = true;

                    if (txt_client.Text.Length - 1 > 0)
                    {
                        if (txt_client.Text.Substring(txt_client.Text.Length - 1) == StringTable.ReadPackedString(784))
                        {
                            e.Handled = true;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Updates the live word count using the letter-run rule of kelimeSay.
        /// </summary>
        private void txt_client_TextChanged(object sender, EventArgs e)
        {
            lblKelimeSayisi.Text = kelimeSay(txt_client.Text).ToString().Trim();
        }

        /// <summary>
        /// The first key of a session is not suppressed, so it is typed as well as starting the
        /// countdown. Any key, including Shift or an arrow, starts the session.
        /// </summary>
        private void txt_client_KeyDown(object sender, KeyEventArgs e)
        {
            if (flsure == false)
            {
                txt_client.Enabled = true;
                flsure = true;

                //Süre geri sayım aktifleştirilir.
                dkTime = Convert.ToInt32(nmcDk.Value);
                snTime = Convert.ToInt32(nmcSn.Value);
                // Counters are reset here and not in btnBitir_Click, so a session ended with that
                // button keeps its counts until the next start.
                dogrukelimesayisi = 0;
                yanlisKelimeSayisi = 0;
                lblDogruSayisi.Text = StringTable.ReadPackedString(787);
                lblYanlisSayisi.Text = StringTable.ReadPackedString(787);


                // The evaluation at the end picks its method from bosTiklama again, so the target
                // words and the typed words are normalised alike only if this option is unchanged
                // between start and end.
                if (bosTiklama)
                {
                    kelimeler = txt_test.Text.Trim().Split(delimmiterChars);
                    tmSure.Enabled = true;
                    tmSure.Start();
                    txt_client.Focus();
                }
                else
                {
                    kelimeler = bosKelimeleriTemizle(txt_test.Text.Trim().ToUpper(new System.Globalization.CultureInfo(StringTable.ReadPackedString(683), false)).Split(delimmiterChars));
                    tmSure.Enabled = true;
                    tmSure.Start();
                    txt_client.Focus();
                }

            }
            else
            {
                // A trailing entry-784 character is removed and the caret is put back where it was.
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    if (txt_client.Text.Length > 1)
                    {
                        if (txt_client.Text.Substring(txt_client.Text.Length - 1) == StringTable.ReadPackedString(784))
                        {
                            int curPos = txt_client.SelectionStart;
                            txt_client.Text = txt_client.Text.Remove(txt_client.Text.Length - 1, 1);
                            txt_client.SelectionStart = curPos;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    // With the option from checklist item 1 active, Backspace is suppressed, so
                    // typed text cannot be corrected that way.
                    if (hedefalindi)
                        e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Same trailing-character removal as for the arrow keys in txt_client_KeyDown. Replacing
        /// Text moves the caret, so the caret position is saved and restored.
        /// </summary>
        private void txt_client_MouseClick(object sender, MouseEventArgs e)
        {
            if (txt_client.Text.Length > 1)
            {
                if (txt_client.Text.Substring(txt_client.Text.Length - 1) == StringTable.ReadPackedString(784))
                {
                    int curPos = txt_client.SelectionStart;
                    txt_client.Text = txt_client.Text.Remove(txt_client.Text.Length - 1, 1);
                    txt_client.SelectionStart = curPos;
                }
            }
        }

        /// <summary>
        /// Stops and resets a session without evaluating or saving anything, and clears the typed
        /// text. flsure becomes false, so the next key starts a new session.
        /// </summary>
        private void btnBitir_Click(object sender, EventArgs e)
        {
            tmSure.Enabled = false;
            lbldk.Text = StringTable.ReadPackedString(779);
            lblSn.Text = StringTable.ReadPackedString(779);
            lbldk.BackColor = Color.Transparent;
            lblSn.BackColor = Color.Transparent;
            lblNokta.BackColor = Color.Transparent;
            txt_client.ForeColor = Color.Black;
            txt_client.Enabled = true;
            txt_client.Text = "";
            txt_client.Focus();
            tmSure.Enabled = false;
            flsure = false;

            // Reads the current state of item 2: checked gives a black background, unchecked gives
            // white. Black text is kept in both cases.
            if (checkListBox1.GetItemCheckState(2) == CheckState.Unchecked)
            {
                txt_client.BackColor = Color.White;
                txt_client.ForeColor = Color.Black;
            }
            else
            {
                txt_client.BackColor = Color.Black;
                txt_client.ForeColor = Color.Black;
            }
        }

        private void cboMetin_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView dr = (DataRowView)cboMetin.SelectedItem;
            // Shows the Metin of the first entry returned for the selected row's id, so that call
            // must return at least one item.
            txt_test.Text = vt.getMetinList(Convert.ToInt32(dr[StringTable.ReadPackedString(741)]))[0].Metin;

        }

        /// <summary>
        /// Opens the statistics dialog modally for the id of the selected text.
        /// </summary>
        private void btnIstatistik_Click(object sender, EventArgs e)
        {
            frmIstatistik frmIstatistik = new frmIstatistik(Convert.ToInt32(cboMetin.SelectedValue));
            frmIstatistik.ShowDialog();
        }

        /// <summary>
        /// Opens the text-entry dialog modally.
        /// </summary>
        private void btnKayitEkle_Click(object sender, EventArgs e)
        {
            frmMetinEkle frm = new frmMetinEkle();
            frm.ShowDialog();
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so GetItemCheckState returns the old
        /// state and each branch acts on the opposite of that. GetSelected limits each block to the
        /// item being clicked. Item indices 0-3 follow the order of the four items added in
        /// InitializeComponent.
        /// </summary>
        private void checkListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            //Süreyi Gizle Göster
            if (checkListBox1.GetSelected(0) == true)
            {
                // The old state being Unchecked means the item is being checked, so checking item
                // 0 hides the timer panel.
                if (checkListBox1.GetItemCheckState(0) == CheckState.Unchecked)
                {
                    panel1.Visible = false;
                }
                else
                {
                    panel1.Visible = true;
                }
            }

            //Hata Düzenleme
            if (checkListBox1.GetSelected(1) == true)
            {
                // Checking item 1 (old state Unchecked) sets hedefalindi, which turns on Backspace
                // blocking.
                if (checkListBox1.GetItemCheckState(1) == CheckState.Checked)
                {
                    hedefalindi = false;
                }
                else
                {
                    hedefalindi = true;
                }
            }

            //Arka Plan Rengi
            if (checkListBox1.GetSelected(2) == true)
            {
                // Checking item 2 gives black text on a black background, and unchecking it gives
                // white. This matches what btnBitir_Click does when it reads the state afterwards.
                if (checkListBox1.GetItemCheckState(2) == CheckState.Unchecked)
                {
                    txt_client.BackColor = Color.Black;
                    txt_client.ForeColor = Color.Black;
                }
                else
                {
                    txt_client.BackColor = Color.White;
                    txt_client.ForeColor = Color.Black;
                }
            }

            //Hata Düzenleme
            if (checkListBox1.GetSelected(3) == true)
            {
                // Checking item 3 selects exact comparison through hataDizenleBekle.
                if (checkListBox1.GetItemCheckState(3) == CheckState.Unchecked)
                {
                    bosTiklama = true;
                }
                else
                {
                    bosTiklama = false;
                }
            }
        }

        /// <summary>
        /// Font is immutable, so a new one is built that keeps the family, style, unit and
        /// character set and changes only the size. Only txt_test changes; the designer's starting
        /// value of 12 matches its initial font size.
        /// </summary>
        private void nmcFontSize_ValueChanged(object sender, EventArgs e)
        {
            Font temp = txt_test.Font;
            txt_test.Font = new Font(temp.FontFamily, (float)nmcFontSize.Value, temp.Style, temp.Unit, temp.GdiCharSet, temp.GdiVerticalFont);
        }

        /// <summary>
        /// Deletes the selected text through Veritabani; the button starts hidden in
        /// InitializeComponent.
        /// </summary>
        private void btnSL_Click(object sender, EventArgs e)
        {
            vt.MetinSil(Convert.ToInt32(cboMetin.SelectedValue));
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns contextMenuStrip1 and tmSure.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. tmSure's 1000 ms interval drives the one-second countdown, and nmcDk
        /// defaults to 3 with nmcSn at 0, giving a three-minute session. btnKayitEkle and btnSL
        /// start hidden, txt_client is left out of tab order, and the four checklist items set the
        /// indices used in checkListBox1_ItemCheck.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClient));
            this.groupBox1 = new GroupBox();
            this.nmcFontSize = new NumericUpDown();
            this.btnKayitEkle = new Button();
            this.lblFontSize = new Label();
            this.groupBox2 = new GroupBox();
            this.checkListBox1 = new CheckedListBox();
            this.btnIstatistik = new Button();
            this.cboMetin = new ComboBox();
            this.nmcSn = new NumericUpDown();
            this.nmcDk = new NumericUpDown();
            this.btnBitir = new Button();
            this.panel1 = new Panel();
            this.lblKalanSure = new Label();
            this.lbldk = new Label();
            this.lblNokta = new Label();
            this.lblSn = new Label();
            this.lblKelimeSayisi = new Label();
            this.lblYanlisSayisi = new Label();
            this.lblDogruSayisi = new Label();
            this.label3 = new Label();
            this.lblSaniye = new Label();
            this.lblDakika = new Label();
            this.label2 = new Label();
            this.lblMetinSec = new Label();
            this.label1 = new Label();
            this.txt_test = new RichTextBox();
            this.txt_client = new RichTextBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tmSure = new System.Windows.Forms.Timer(this.components);
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.btnSL = new Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmcFontSize)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmcSn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmcDk)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSL);
            this.groupBox1.Controls.Add(this.nmcFontSize);
            this.groupBox1.Controls.Add(this.btnKayitEkle);
            this.groupBox1.Controls.Add(this.lblFontSize);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.btnIstatistik);
            this.groupBox1.Controls.Add(this.cboMetin);
            this.groupBox1.Controls.Add(this.nmcSn);
            this.groupBox1.Controls.Add(this.nmcDk);
            this.groupBox1.Controls.Add(this.btnBitir);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.lblKelimeSayisi);
            this.groupBox1.Controls.Add(this.lblYanlisSayisi);
            this.groupBox1.Controls.Add(this.lblDogruSayisi);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblSaniye);
            this.groupBox1.Controls.Add(this.lblDakika);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblMetinSec);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = StringTable.ReadPackedString(820);
            this.groupBox1.Size = new Size(1023, 130);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // nmcFontSize
            // 
            this.nmcFontSize.Location = new Point(455, 18);
            this.nmcFontSize.Name = StringTable.ReadPackedString(837);
            this.nmcFontSize.Size = new Size(37, 20);
            this.nmcFontSize.TabIndex = 17;
            this.nmcFontSize.Value = new decimal(new int[] { 12, 0, 0, 0 });
            this.nmcFontSize.ValueChanged += new EventHandler(this.nmcFontSize_ValueChanged);
            // 
            // btnKayitEkle
            // 
            this.btnKayitEkle.Font = new Font(StringTable.ReadPackedString(864), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.btnKayitEkle.Location = new Point(881, 98);
            this.btnKayitEkle.Name = StringTable.ReadPackedString(905);
            this.btnKayitEkle.Size = new Size(136, 23);
            this.btnKayitEkle.TabIndex = 15;
            this.btnKayitEkle.Text = StringTable.ReadPackedString(932);
            this.btnKayitEkle.UseVisualStyleBackColor = true;
            this.btnKayitEkle.Visible = false;
            this.btnKayitEkle.Click += new EventHandler(this.btnKayitEkle_Click);
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Font = new Font(StringTable.ReadPackedString(864), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblFontSize.Location = new Point(240, 16);
            this.lblFontSize.Name = StringTable.ReadPackedString(957);
            this.lblFontSize.Size = new Size(209, 18);
            this.lblFontSize.TabIndex = 18;
            this.lblFontSize.Text = StringTable.ReadPackedString(970);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkListBox1);
            this.groupBox2.Location = new Point(559, 7);
            this.groupBox2.Name = StringTable.ReadPackedString(1025);
            this.groupBox2.Size = new Size(211, 99);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StringTable.ReadPackedString(1040);
            // 
            // checkListBox1
            // 
            this.checkListBox1.FormattingEnabled = true;
            this.checkListBox1.Items.AddRange(new object[] {
            StringTable.ReadPackedString(1063),
            StringTable.ReadPackedString(1096),
            StringTable.ReadPackedString(1127),
            StringTable.ReadPackedString(1150)});
            this.checkListBox1.Location = new Point(10, 18);
            this.checkListBox1.Name = StringTable.ReadPackedString(1171);
            this.checkListBox1.Size = new Size(195, 79);
            this.checkListBox1.TabIndex = 0;
            this.checkListBox1.ItemCheck += new ItemCheckEventHandler(this.checkListBox1_ItemCheck);
            // 
            // btnIstatistik
            // 
            this.btnIstatistik.Font = new Font(StringTable.ReadPackedString(864), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.btnIstatistik.Location = new Point(417, 98);
            this.btnIstatistik.Name = StringTable.ReadPackedString(1186);
            this.btnIstatistik.Size = new Size(136, 23);
            this.btnIstatistik.TabIndex = 14;
            this.btnIstatistik.Text = StringTable.ReadPackedString(1213);
            this.btnIstatistik.UseVisualStyleBackColor = true;
            this.btnIstatistik.Click += new EventHandler(this.btnIstatistik_Click);
            // 
            // cboMetin
            // 
            this.cboMetin.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cboMetin.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboMetin.FormattingEnabled = true;
            this.cboMetin.Location = new Point(243, 71);
            this.cboMetin.Name = StringTable.ReadPackedString(1248);
            this.cboMetin.Size = new Size(310, 21);
            this.cboMetin.TabIndex = 13;
            this.cboMetin.SelectedIndexChanged += new EventHandler(this.cboMetin_SelectedIndexChanged);
            // 
            // nmcSn
            // 
            this.nmcSn.Location = new Point(852, 32);
            this.nmcSn.Name = StringTable.ReadPackedString(1265);
            this.nmcSn.Size = new Size(42, 20);
            this.nmcSn.TabIndex = 12;
            // 
            // nmcDk
            // 
            this.nmcDk.Location = new Point(779, 32);
            this.nmcDk.Name = StringTable.ReadPackedString(1284);
            this.nmcDk.Size = new Size(42, 20);
            this.nmcDk.TabIndex = 12;
            this.nmcDk.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // btnBitir
            // 
            this.btnBitir.Location = new Point(779, 62);
            this.btnBitir.Name = StringTable.ReadPackedString(1303);
            this.btnBitir.Size = new Size(105, 30);
            this.btnBitir.TabIndex = 11;
            this.btnBitir.Text = StringTable.ReadPackedString(1322);
            this.btnBitir.UseVisualStyleBackColor = true;
            this.btnBitir.Click += new EventHandler(this.btnBitir_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblKalanSure);
            this.panel1.Controls.Add(this.lbldk);
            this.panel1.Controls.Add(this.lblNokta);
            this.panel1.Controls.Add(this.lblSn);
            this.panel1.Location = new Point(916, 9);
            this.panel1.Name = StringTable.ReadPackedString(1345);
            this.panel1.Size = new Size(101, 57);
            this.panel1.TabIndex = 10;
            // 
            // lblKalanSure
            // 
            this.lblKalanSure.AutoSize = true;
            this.lblKalanSure.Font = new Font(StringTable.ReadPackedString(864), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblKalanSure.Location = new Point(18, 5);
            this.lblKalanSure.Name = StringTable.ReadPackedString(1360);
            this.lblKalanSure.Size = new Size(69, 13);
            this.lblKalanSure.TabIndex = 5;
            this.lblKalanSure.Text = StringTable.ReadPackedString(1375);
            // 
            // lbldk
            // 
            this.lbldk.AutoSize = true;
            this.lbldk.Font = new Font(StringTable.ReadPackedString(864), 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lbldk.ForeColor = Color.OrangeRed;
            this.lbldk.Location = new Point(3, 19);
            this.lbldk.Name = StringTable.ReadPackedString(1396);
            this.lbldk.Size = new Size(41, 29);
            this.lbldk.TabIndex = 8;
            this.lbldk.Text = StringTable.ReadPackedString(779);
            // 
            // lblNokta
            // 
            this.lblNokta.AutoSize = true;
            this.lblNokta.Font = new Font(StringTable.ReadPackedString(864), 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.lblNokta.ForeColor = Color.OrangeRed;
            this.lblNokta.Location = new Point(39, 19);
            this.lblNokta.Name = StringTable.ReadPackedString(1415);
            this.lblNokta.Size = new Size(19, 29);
            this.lblNokta.TabIndex = 9;
            this.lblNokta.Text = StringTable.ReadPackedString(1434);
            // 
            // lblSn
            // 
            this.lblSn.AutoSize = true;
            this.lblSn.Font = new Font(StringTable.ReadPackedString(864), 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblSn.ForeColor = Color.OrangeRed;
            this.lblSn.Location = new Point(53, 19);
            this.lblSn.Name = StringTable.ReadPackedString(1437);
            this.lblSn.Size = new Size(41, 29);
            this.lblSn.TabIndex = 8;
            this.lblSn.Text = StringTable.ReadPackedString(779);
            // 
            // lblKelimeSayisi
            // 
            this.lblKelimeSayisi.AutoSize = true;
            this.lblKelimeSayisi.Font = new Font(StringTable.ReadPackedString(864), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblKelimeSayisi.ForeColor = Color.DeepSkyBlue;
            this.lblKelimeSayisi.Location = new Point(206, 67);
            this.lblKelimeSayisi.Name = StringTable.ReadPackedString(1456);
            this.lblKelimeSayisi.Size = new Size(17, 18);
            this.lblKelimeSayisi.TabIndex = 5;
            this.lblKelimeSayisi.Text = StringTable.ReadPackedString(787);
            // 
            // lblYanlisSayisi
            // 
            this.lblYanlisSayisi.AutoSize = true;
            this.lblYanlisSayisi.Font = new Font(StringTable.ReadPackedString(864), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblYanlisSayisi.ForeColor = Color.OrangeRed;
            this.lblYanlisSayisi.Location = new Point(206, 39);
            this.lblYanlisSayisi.Name = StringTable.ReadPackedString(1499);
            this.lblYanlisSayisi.Size = new Size(17, 18);
            this.lblYanlisSayisi.TabIndex = 4;
            this.lblYanlisSayisi.Text = StringTable.ReadPackedString(787);
            // 
            // lblDogruSayisi
            // 
            this.lblDogruSayisi.AutoSize = true;
            this.lblDogruSayisi.Font = new Font(StringTable.ReadPackedString(864), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblDogruSayisi.ForeColor = Color.ForestGreen;
            this.lblDogruSayisi.Location = new Point(206, 13);
            this.lblDogruSayisi.Name = StringTable.ReadPackedString(1542);
            this.lblDogruSayisi.Size = new Size(17, 18);
            this.lblDogruSayisi.TabIndex = 3;
            this.lblDogruSayisi.Text = StringTable.ReadPackedString(787);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font(StringTable.ReadPackedString(864), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.label3.Location = new Point(20, 67);
            this.label3.Name = StringTable.ReadPackedString(1583);
            this.label3.Size = new Size(185, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = StringTable.ReadPackedString(1626);
            // 
            // lblSaniye
            // 
            this.lblSaniye.AutoSize = true;
            this.lblSaniye.Font = new Font(StringTable.ReadPackedString(864), 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblSaniye.Location = new Point(849, 9);
            this.lblSaniye.Name = StringTable.ReadPackedString(1673);
            this.lblSaniye.Size = new Size(61, 13);
            this.lblSaniye.TabIndex = 1;
            this.lblSaniye.Text = StringTable.ReadPackedString(1698);
            // 
            // lblDakika
            // 
            this.lblDakika.AutoSize = true;
            this.lblDakika.Font = new Font(StringTable.ReadPackedString(864), 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblDakika.Location = new Point(776, 9);
            this.lblDakika.Name = StringTable.ReadPackedString(1719);
            this.lblDakika.Size = new Size(67, 13);
            this.lblDakika.TabIndex = 0;
            this.lblDakika.Text = StringTable.ReadPackedString(1744);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font(StringTable.ReadPackedString(864), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new Point(20, 39);
            this.label2.Name = StringTable.ReadPackedString(1767);
            this.label2.Size = new Size(184, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = StringTable.ReadPackedString(1810);
            // 
            // lblMetinSec
            // 
            this.lblMetinSec.AutoSize = true;
            this.lblMetinSec.Font = new Font(StringTable.ReadPackedString(864), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.lblMetinSec.Location = new Point(240, 44);
            this.lblMetinSec.Name = StringTable.ReadPackedString(278);
            this.lblMetinSec.Size = new Size(171, 18);
            this.lblMetinSec.TabIndex = 0;
            this.lblMetinSec.Text = StringTable.ReadPackedString(1861);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font(StringTable.ReadPackedString(864), 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new Point(20, 14);
            this.label1.Name = StringTable.ReadPackedString(1906);
            this.label1.Size = new Size(185, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = StringTable.ReadPackedString(1937);
            // 
            // txt_test
            // 
            this.txt_test.BackColor = Color.White;
            this.txt_test.Font = new Font(StringTable.ReadPackedString(325), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.txt_test.Location = new Point(12, 158);
            this.txt_test.Name = StringTable.ReadPackedString(1986);
            this.txt_test.ReadOnly = true;
            this.txt_test.Size = new Size(997, 263);
            this.txt_test.TabIndex = 0;
            this.txt_test.Text = "";
            // 
            // txt_client
            // 
            this.txt_client.BackColor = Color.White;
            this.txt_client.ContextMenuStrip = this.contextMenuStrip1;
            this.txt_client.Font = new Font(StringTable.ReadPackedString(325), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.txt_client.ForeColor = Color.Black;
            this.txt_client.Location = new Point(13, 445);
            this.txt_client.Name = StringTable.ReadPackedString(2001);
            this.txt_client.Size = new Size(996, 300);
            this.txt_client.TabIndex = 1;
            this.txt_client.TabStop = false;
            this.txt_client.Text = "";
            this.txt_client.MouseClick += new MouseEventHandler(this.txt_client_MouseClick);
            this.txt_client.TextChanged += new EventHandler(this.txt_client_TextChanged);
            this.txt_client.KeyDown += new KeyEventHandler(this.txt_client_KeyDown);
            this.txt_client.KeyPress += new KeyPressEventHandler(this.txt_client_KeyPress);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = StringTable.ReadPackedString(2018);
            this.contextMenuStrip1.Size = new Size(61, 4);
            // 
            // tmSure
            // 
            this.tmSure.Interval = 1000;
            this.tmSure.Tick += new EventHandler(this.tmSure_Tick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font(StringTable.ReadPackedString(325), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(9, 135);
            this.label4.Name = StringTable.ReadPackedString(2041);
            this.label4.Size = new Size(128, 18);
            this.label4.TabIndex = 3;
            this.label4.Text = StringTable.ReadPackedString(2054);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font(StringTable.ReadPackedString(325), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(10, 424);
            this.label5.Name = StringTable.ReadPackedString(2077);
            this.label5.Size = new Size(126, 18);
            this.label5.TabIndex = 4;
            this.label5.Text = StringTable.ReadPackedString(2090);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font(StringTable.ReadPackedString(2113), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.label6.ForeColor = Color.Red;
            this.label6.Location = new Point(12, 748);
            this.label6.Name = StringTable.ReadPackedString(2126);
            this.label6.Size = new Size(193, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = StringTable.ReadPackedString(2139);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font(StringTable.ReadPackedString(325), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(330, 112);
            this.label7.Name = StringTable.ReadPackedString(2198);
            this.label7.Size = new Size(0, 18);
            this.label7.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font(StringTable.ReadPackedString(2113), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.label8.ForeColor = Color.Red;
            this.label8.Location = new Point(12, 770);
            this.label8.Name = StringTable.ReadPackedString(2213);
            this.label8.Size = new Size(212, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = StringTable.ReadPackedString(2226);
            // 
            // btnSL
            // 
            this.btnSL.Font = new Font(StringTable.ReadPackedString(864), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.btnSL.Location = new Point(610, 107);
            this.btnSL.Name = StringTable.ReadPackedString(2297);
            this.btnSL.Size = new Size(136, 23);
            this.btnSL.TabIndex = 19;
            this.btnSL.Text = StringTable.ReadPackedString(2332);
            this.btnSL.UseVisualStyleBackColor = true;
            this.btnSL.Visible = false;
            this.btnSL.Click += new EventHandler(this.btnSL_Click);
            // 
            // frmClient
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.PapayaWhip;
            this.ClientSize = new Size(1023, 841);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txt_client);
            this.Controls.Add(this.txt_test);
            this.Icon = ((Icon)(resources.GetObject(StringTable.ReadPackedString(2351))));
            this.Name = StringTable.ReadPackedString(2372);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTable.ReadPackedString(2391);
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.frmClient_FormClosed);
            this.Load += new EventHandler(this.frmClient_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmcFontSize)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nmcSn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmcDk)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
