/*
 * Gives the tests a data.mdb rebuilt from schema.sql beside the program, plain SQLite access to
 * check what the program wrote, and reflection helpers that reach the forms' private controls and
 * call their protected On methods, so events run as if a user had typed, clicked or waited for a
 * tick.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace KatipSecSis.Tests
{
    /// <summary>
    /// The data.mdb that Veritabani opens beside the running program, made anew from schema.sql for
    /// each test and removed when the tests end.
    /// </summary>
    public sealed class Database : IDisposable
    {
        public static readonly string Path = System.IO.Path.Combine(Application.StartupPath, "data.mdb");

        public static void Reset()
        {
            // File.Delete does not fail on a missing file, and SQLite creates the file on first
            // open, so the schema runs into an empty database.
            File.Delete(Path);
            Execute(File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
        }

        public static void Execute(string sql, params object[] values)
        {
            // Fill runs the statement as well, so one path serves both writes and reads.
            Query(sql, values);
        }

        public static DataTable Query(string sql, params object[] values)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                // Values bind by position, in order, to the "?" markers.
                foreach (object value in values)
                    command.Parameters.Add(new SqliteParameter { Value = value });
                DataTable table = new DataTable();
                new SqliteDataAdapter(command).Fill(table);
                return table;
            }
        }

        /// <summary>
        /// xUnit calls this once, after every test in the collection has run.
        /// </summary>
        public void Dispose()
        {
            File.Delete(Path);
        }
    }

    [CollectionDefinition("data.mdb")]
    public class DatabaseCollection : ICollectionFixture<Database>
    {
    }

    /// <summary>
    /// Reaches the forms' controls and raises their events, as a user's keys and clicks would.
    /// </summary>
    static class Ui
    {
        public static frmClient Open()
        {
            frmClient form = new frmClient();
            form.Show();
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            // Looks only at instance fields of owner's runtime type; a wrong name makes GetField
            // return null, so the call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // Also finds protected methods inherited from control classes, such as OnKeyDown, and
            // static or public ones.
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public).Invoke(owner, args);
        }

        public static KeyEventArgs KeyDown(frmClient form, Keys key)
        {
            KeyEventArgs e = new KeyEventArgs(key);
            // OnKeyDown raises the box's KeyDown handlers with this same instance, so the caller
            // can read back SuppressKeyPress.
            Call(Field<RichTextBox>(form, "txt_client"), "OnKeyDown", e);
            return e;
        }

        public static KeyPressEventArgs KeyPress(frmClient form, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            Call(Field<RichTextBox>(form, "txt_client"), "OnKeyPress", e);
            return e;
        }

        public static void Tick(frmClient form)
        {
            // Raises Tick at once, without waiting for the interval.
            Call(Field<Timer>(form, "tmSure"), "OnTick", EventArgs.Empty);
        }

        public static void Click(object owner, string button)
        {
            Call(Field<Button>(owner, button), "OnClick", EventArgs.Empty);
        }
    }
}
