/*
 * Reads and writes an Access database named data.mdb, which must sit in the executable's folder,
 * through the Jet OleDb provider. The database holds texts (tblMetins), per-text result statistics
 * (tblIstatistik) and a candidate table (tblAdaylar). Each instance keeps one connection object,
 * and every method opens it if it is closed, runs a single command and closes it again. Every
 * method except getMetins catches its own errors, shows the message in a message box and returns
 * whatever it had built by then.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace KatipSecSis
{
    public class Veritabani
    {
        /// <summary>
        /// Shared by every method of this instance. Each call opens and closes it, so no connection
        /// stays open between calls.
        /// </summary>
        OleDbConnection Baglanti;
        public Veritabani()
        {
            Baglanti = VtBaglanti();
        }
        /// <summary>
        /// Only builds the connection; it is opened later, inside each method.
        /// </summary>
        OleDbConnection VtBaglanti()
        {
            OleDbConnection Baglan = new OleDbConnection("Provider=Microsoft.jet.oledb.4.0;Data Source=" + Application.StartupPath + @"\data.mdb");
            return Baglan;
        }




        /// <summary>
        /// Columns are read by position (0 = id, 1 = text, 2 = title) after SELECT *, so the
        /// table's column order must match. If no row matches, the list comes back empty; after a
        /// read error it holds the rows read before the failure.
        /// </summary>
        public List<Metinler> getMetinList(int MetinID)
        {
            List<Metinler> liste = new List<Metinler>();
            // Open sits outside the try, so a failure to open reaches the caller instead of the
            // message box.
            if (Baglanti.State == ConnectionState.Closed) Baglanti.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM tblMetins WHERE MetinID = @pMetinID", Baglanti);
                cmd.Parameters.AddWithValue("@pMetinID", MetinID);
                OleDbDataReader Oku = cmd.ExecuteReader();
                while (Oku.Read())
                {
                    Metinler metin = new Metinler();
                    metin.MetinID = Oku.GetInt32(0);
                    metin.Metin = Oku.GetString(1);
                    metin.MetinBaslik = Oku.GetString(2);
                    liste.Add(metin);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (Baglanti.State == ConnectionState.Open) Baglanti.Close();
            }
            return liste;
        }

      

        /// <summary>
        /// Returns all texts, highest MetinID first. With no catch here, an error from Open or Fill
        /// goes to the caller.
        /// </summary>
        public DataTable getMetins()
        {
            if (Baglanti.State == ConnectionState.Closed) Baglanti.Open();
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM tblMetins ORDER BY MetinID DESC", Baglanti);
            DataTable dt = new DataTable();
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            da.Fill(dt);
            if (Baglanti.State == ConnectionState.Open) Baglanti.Close();

            return dt;
        }



        /// <summary>
        /// Adds one result row for a text; the date and time are stored as the text passed in.
        /// </summary>
        public void IstatistikKaydet(int metinid, string tarihsaat, int dogru, int yanlis, int toplam)
        {
            if (Baglanti.State == ConnectionState.Closed) Baglanti.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand("INSERT INTO tblIstatistik (MetinID,TarihSaat,Dogru,Yanlis,Toplam)VALUES(@p1,@p2,@p3,@p4,@p5)", Baglanti);
                // OleDb binds parameters by position, not by name, so the order of these Add calls
                // must follow the column order in VALUES; the repeated "@p1" name has no effect on
                // binding.
                cmd.Parameters.Add("@p1", OleDbType.Integer);
                cmd.Parameters[0].Value = metinid;
                cmd.Parameters.Add("@p1", OleDbType.VarChar);
                cmd.Parameters[1].Value = tarihsaat;
                cmd.Parameters.Add("@p1", OleDbType.Integer);
                cmd.Parameters[2].Value = dogru;
                cmd.Parameters.Add("@p1", OleDbType.Integer);
                cmd.Parameters[3].Value = yanlis;
                cmd.Parameters.Add("@p1", OleDbType.Integer);
                cmd.Parameters[4].Value = toplam;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (Baglanti.State == ConnectionState.Open) Baglanti.Close();
            }
        }

        /// <summary>
        /// Removes only the text row; its statistics rows are cleared separately by
        /// istatistikTemizle.
        /// </summary>
        public void MetinSil(int metinid)
        {
            if (Baglanti.State == ConnectionState.Closed) Baglanti.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand("DELETE FROM tblMetins WHERE MetinID=@p1", Baglanti);
                cmd.Parameters.Add("@p1", OleDbType.Integer);
                cmd.Parameters[0].Value = metinid;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (Baglanti.State == ConnectionState.Open) Baglanti.Close();
            }

        }

        /// <summary>
        /// Only the title and the text are written; MetinID is not supplied here.
        /// </summary>
        public void MetinKaydet(string metinbaslik, string metin)
        {
            if (Baglanti.State == ConnectionState.Closed) Baglanti.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand("INSERT INTO tblMetins (MetinBaslik,Metin)VALUES(@p1,@p2)", Baglanti);
                cmd.Parameters.Add("@p1", OleDbType.VarChar);
                cmd.Parameters[0].Value = metinbaslik;
                cmd.Parameters.Add("@p1", OleDbType.VarChar);
                cmd.Parameters[1].Value = metin;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (Baglanti.State == ConnectionState.Open) Baglanti.Close();
            }

        }
        /// <summary>
        /// Reads columns 2 to 5 by position as strings and skips columns 0 and 1. A text with no
        /// results gives an empty list.
        /// </summary>
        public List<Istatistik> getIstatistik(int MetinID)
        {
            List<Istatistik> liste = new List<Istatistik>();
            if (Baglanti.State == ConnectionState.Closed) Baglanti.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM tblIstatistik WHERE MetinID = @p1", Baglanti);
                cmd.Parameters.Add("@p1", OleDbType.Integer);
                cmd.Parameters[0].Value = MetinID;
                OleDbDataReader Oku = cmd.ExecuteReader();
                while (Oku.Read())
                {
                    Istatistik istatistik = new Istatistik();
                    istatistik.TarihSaat = Oku.GetString(2);
                    istatistik.Dogru = Oku.GetString(3);
                    istatistik.Yanlis = Oku.GetString(4);
                    istatistik.Toplam = Oku.GetString(5);
                    liste.Add(istatistik);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (Baglanti.State == ConnectionState.Open) Baglanti.Close();
            }
            return liste;
        }
        /// <summary>
        /// Deletes every statistics row of one text in a single statement.
        /// </summary>
        public void istatistikTemizle(int MetinID)
        {
            if (Baglanti.State == ConnectionState.Closed) Baglanti.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand("DELETE FROM tblIstatistik WHERE MetinID=@p1", Baglanti);
                cmd.Parameters.Add("@p1", OleDbType.Integer);
                cmd.Parameters[0].Value = MetinID;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (Baglanti.State == ConnectionState.Open) Baglanti.Close();
            }

        }

        /// <summary>
        /// The rows go into a table named "Adaylar" inside a DataSet of the same name. If Fill
        /// fails, that table may be missing from the returned set.
        /// </summary>
        public DataSet AdaylariGetir()
        {
            DataSet ds = new DataSet("Adaylar");
            if (Baglanti.State == ConnectionState.Closed) Baglanti.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM tblAdaylar ", Baglanti);
                OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
                adp.Fill(ds, "Adaylar");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (Baglanti.State == ConnectionState.Open) Baglanti.Close();
            }

            return ds;
        }
        /// <summary>
        /// Runs the given SQL text as it stands, and whatever it selects is stored under the table
        /// name "Adaylar".
        /// </summary>
        public DataSet AdaylariGetir(string sorgu)
        {
            DataSet ds = new DataSet("Adaylar");
            if (Baglanti.State == ConnectionState.Closed) Baglanti.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand(sorgu, Baglanti);
                OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
                adp.Fill(ds, "Adaylar");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (Baglanti.State == ConnectionState.Open) Baglanti.Close();
            }

            return ds;
        }
    }
}
