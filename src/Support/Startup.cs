/*
 * Starts the WinForms client as a single instance and holds the helpers that supply its runtime
 * strings. StringTable loads one embedded resource through EmbeddedResourceReader the first time
 * it is used, and the mutex name, the window message name and the resource names are all read from
 * it by offset. When a second instance finds the mutex taken, it broadcasts the registered window
 * message instead of opening a window.
 */
using System;
using System.Text;
using System.Reflection;
using System.Windows.Forms;

namespace Support
{
    /// <summary>
    /// The id comes from RegisterWindowMessage, so every process that registers the same name gets
    /// the same id and can recognise the broadcast.
    /// </summary>
    internal class NativeMethods
    {
        public const int HWND_BROADCAST = 65535;

        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "PostMessage")]
        public static extern bool PostMessage(System.IntPtr hwnd, int msg, System.IntPtr wparam, System.IntPtr lparam);

        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "RegisterWindowMessage")]
        public static extern int RegisterWindowMessage(string message);

        public static readonly int WindowMessageId = RegisterWindowMessage(StringTable.ReadPackedString(3352));
    }

    internal static class Startup
    {
        /// <summary>
        /// Asks for ownership while the type initializes, before Main runs; a second instance does
        /// not get it, and Main checks that. Because it is static, it lives until the process ends.
        /// </summary>
        static System.Threading.Mutex mutex = new System.Threading.Mutex(true, StringTable.ReadPackedString(3371));

        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // Only the instance that holds the mutex runs; another one wakes it and ends.
            if (mutex.WaitOne(TimeSpan.Zero, true))
                System.Windows.Forms.Application.Run(new KatipSecSis.frmClient());
            else
                NativeMethods.PostMessage((IntPtr)NativeMethods.HWND_BROADCAST, NativeMethods.WindowMessageId, IntPtr.Zero, IntPtr.Zero);
        }
    }

    /// <summary>
    /// Holds the decoded bytes of one embedded resource; each string sits at a fixed offset behind
    /// a length prefix.
    /// </summary>
    internal class StringTable
    {
        internal static readonly byte[] stringData;

        static StringTable()
        {
            if (stringData == null)
            {
                // The resource name is kept in Base64 and turned back into UTF-8 text before
                // lookup.
                string resourceName = @"S2F0aXBTZWNTaXMk";
                byte[] nameBytes = System.Convert.FromBase64String(resourceName);
                resourceName = System.Text.Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                System.IO.Stream resourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                stringData = EmbeddedResourceReader.DecodeResource('a', resourceStream);
            }
        }

        /// <summary>
        /// The prefix gives the length in bytes. A top bit of 0 means one byte (0x0A means 10
        /// bytes, or 5 UTF-16 characters); bits 10 mean two bytes with the flag masked off (0x81
        /// 0x2C means 300); bits 11 mean four bytes with both flag bits cleared.
        /// </summary>
        internal static string ReadPackedString(int offset)
        {
            int length = 0;
            if ((stringData[offset] & 128) == 0)
            {
                length = stringData[offset];
                offset = offset + 1;
            }
            else if ((stringData[offset] & 64) == 0)
            {
                length = (stringData[offset] & (~128)) << 8;
                length |= stringData[offset + 1];
                offset = offset + 2;
            }
            else
            {
                length = (stringData[offset] & (~192)) << 24;
                length |= stringData[offset + 1] << 16;
                length |= stringData[offset + 2] << 8;
                length |= stringData[offset + 3];
                offset = offset + 4;
            }
            // A zero length gives an empty string without decoding anything.
            if (length < 1) return string.Empty;
            string text = System.Text.Encoding.Unicode.GetString(stringData, offset, length);
            // Interning makes repeated reads of the same offset return the same string instance.
            return string.Intern(text);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalizedResources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal LocalizedResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // Created on first access, with its base name read from the string table.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringTable.ReadPackedString(3448), typeof(LocalizedResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap connect
        {
            get
            {
                // A null resourceCulture makes ResourceManager use the current UI culture.
                object obj = ResourceManager.GetObject(StringTable.ReadPackedString(3519), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
