/*
 * Reads the item rows of one DESPACHO, and reads and updates the editable header record of a
 * DESPACHO, all through stored procedures on Procesos.ConnectionStringEntidad. Each data method
 * opens its own connection and sets its own command timeout. Each maps reader rows through a
 * matching load method that skips DBNull columns. On any exception a method shows the message in a
 * box and returns a marker value instead of throwing: null for reads, -1 for update. Callers must
 * test for that marker. A record read with selectById can be edited and written back with update,
 * keyed on DESPACHO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Consulta_DJAI
{
    /// <summary>
    /// Holds the editable header fields of one DESPACHO. Instances are built by
    /// loadCARATULA_DJAI_EDICION and sent back through CARATULA_DJAI_EDICIONDA.update.
    /// </summary>
    public class CARATULA_DJAI_EDICION
    {
        private string _DESPACHO;
        private string _MedioTransporteAsignado;
        /// <summary>
        /// Set to the time the object is built. A record loaded with a DBNull arrival date
        /// therefore carries that time, and update sends it to the database.
        /// </summary>
        private DateTime _FechaArrivoAsignada = DateTime.Now;
        private string _NotasAsignadas;

        public string DESPACHO { get { return _DESPACHO; } set { _DESPACHO = value; } }
        public string MedioTransporteAsignado { get { return _MedioTransporteAsignado; } set { _MedioTransporteAsignado = value; } }
        public DateTime FechaArrivoAsignada { get { return _FechaArrivoAsignada; } set { _FechaArrivoAsignada = value; } }
        public string NotasAsignadas { get { return _NotasAsignadas; } set { _NotasAsignadas = value; } }
    }

    internal class Detalle_DJAI_BasicaDA
    {
        /// <summary>
        /// Returns one Detalle_DJAI_Basica per row the procedure yields for IDN_DESPACHO. The list
        /// is empty when there are no rows, and null after an error message.
        /// </summary>
        public static List<Detalle_DJAI_Basica> selectData(string IDN_DESPACHO)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection _Connection = new SqlConnection(Procesos.ConnectionStringEntidad))
                using (SqlCommand _Command = new SqlCommand())
                {
                    _Connection.Open();
                    List<Detalle_DJAI_Basica> Detalle_DJAIs = new List<Detalle_DJAI_Basica>();

                    _Command.Connection = _Connection;
                    _Command.CommandType = CommandType.StoredProcedure;
                    _Command.CommandText = "sp_rep_Basico_Items_DJAI";
                    // 90 seconds, longer than the 10 seconds the header procedures get.
                    _Command.CommandTimeout = 90;
                    _Command.Parameters.AddWithValue("@IDN_DESPACHO", IDN_DESPACHO);

                    dr = _Command.ExecuteReader();
                    while (dr.Read())
                    {
                        Detalle_DJAI_Basica _Item = loadDetalle_DJAI(dr);
                        Detalle_DJAIs.Add(_Item);
                    }
                    return Detalle_DJAIs;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Detalle_DJAIDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }
        /// <summary>
        /// The columns are read by name, so the procedure must return all six. A missing one makes
        /// the indexer throw, and selectData then returns null. CANTIDAD and MONTO_FOB go through
        /// Convert.ToDecimal. Any DBNull column leaves its property as the new object holds it.
        /// </summary>
        public static Detalle_DJAI_Basica loadDetalle_DJAI(SqlDataReader dr)
        {
            Detalle_DJAI_Basica _Detalle_DJAI = new Detalle_DJAI_Basica();

            if (!Convert.IsDBNull(dr["DESPACHO"]))
                _Detalle_DJAI.DESPACHO = dr["DESPACHO"].ToString();
            if (!Convert.IsDBNull(dr["CANTIDAD"]))
                _Detalle_DJAI.CANTIDAD = Convert.ToDecimal(dr["CANTIDAD"]);
            if (!Convert.IsDBNull(dr["POSICION_ARANCELARIA"]))
                _Detalle_DJAI.POSICION_ARANCELARIA = dr["POSICION_ARANCELARIA"].ToString();
            if (!Convert.IsDBNull(dr["CUIT_IMPO_EXPO"]))
                _Detalle_DJAI.CUIT_IMPO_EXPO = dr["CUIT_IMPO_EXPO"].ToString();
            if (!Convert.IsDBNull(dr["MONTO_FOB"]))
                _Detalle_DJAI.MONTO_FOB = Convert.ToDecimal(dr["MONTO_FOB"]);
            if (!Convert.IsDBNull(dr["DESCRIPCION"]))
                _Detalle_DJAI.DESCRIPCION = dr["DESCRIPCION"].ToString();

            return _Detalle_DJAI;
        }
    }

    public static class CARATULA_DJAI_EDICIONDA
    {
        /// <summary>
        /// Sends all four fields of the record to the update procedure. It returns
        /// ExecuteNonQuery's result, or -1 after showing an error.
        /// </summary>
        public static int update(CARATULA_DJAI_EDICION caratula_djai_edicion)
        {
            try
            {
                using (SqlConnection _Connection = new SqlConnection(Procesos.ConnectionStringEntidad))
                using (SqlCommand _Command = new SqlCommand())
                {
                    _Connection.Open();
                    _Command.Connection = _Connection;
                    _Command.CommandType = CommandType.StoredProcedure;
                    _Command.CommandText = "sp_CARATULA_DJAI_EDICIONUpdate";
                    _Command.CommandTimeout = 10;
                    _Command.Parameters.AddWithValue("@DESPACHO", caratula_djai_edicion.DESPACHO);
                    _Command.Parameters.AddWithValue("@MedioTransporteAsignado", caratula_djai_edicion.MedioTransporteAsignado);
                    _Command.Parameters.AddWithValue("@FechaArrivoAsignada", caratula_djai_edicion.FechaArrivoAsignada);
                    _Command.Parameters.AddWithValue("@NotasAsignadas", caratula_djai_edicion.NotasAsignadas);

                    return _Command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CARATULA_DJAI_EDICIONDA->CARATULA_DJAI_EDICIONUpDate");
                return -1;
            }
        }

        public static List<CARATULA_DJAI_EDICION> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Looks up the header record whose DESPACHO equals despacho. It returns null both when no
        /// row matches and after an error has been shown, so null alone does not say which case
        /// happened.
        /// </summary>
        public static CARATULA_DJAI_EDICION selectById(string despacho)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection _Connection = new SqlConnection(Procesos.ConnectionStringEntidad))
                using (SqlCommand _Command = new SqlCommand())
                {

                    _Connection.Open();
                    _Command.Connection = _Connection;
                    _Command.CommandType = CommandType.StoredProcedure;
                    _Command.CommandText = "sp_CARATULA_DJAI_EDICIONLoadByPrimaryKey";
                    _Command.CommandTimeout = 10;
                    _Command.Parameters.AddWithValue("@DESPACHO",despacho);
                    dr = _Command.ExecuteReader();
                    // Only the first row is mapped. Any further rows the procedure returns are
                    // ignored.
                    if (dr.Read())
                    {
                        CARATULA_DJAI_EDICION _CARATULA_DJAI_EDICION = loadCARATULA_DJAI_EDICION(dr);
                        return _CARATULA_DJAI_EDICION;
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CARATULA_DJAI_EDICIONDA->CARATULA_DJAI_EDICION");
                return null;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }
        /// <summary>
        /// Maps one row into a new record. A DBNull FechaArrivoAsignada keeps the construction-time
        /// default, not a blank date. Other DBNull columns leave their properties null.
        /// </summary>
        public static CARATULA_DJAI_EDICION loadCARATULA_DJAI_EDICION(SqlDataReader dr)
        {
            CARATULA_DJAI_EDICION _CARATULA_DJAI_EDICION = new CARATULA_DJAI_EDICION();

            if (!Convert.IsDBNull(dr["DESPACHO"]))
                _CARATULA_DJAI_EDICION.DESPACHO = dr["DESPACHO"].ToString();
            if (!Convert.IsDBNull(dr["MedioTransporteAsignado"]))
                _CARATULA_DJAI_EDICION.MedioTransporteAsignado = dr["MedioTransporteAsignado"].ToString();
            if (!Convert.IsDBNull(dr["FechaArrivoAsignada"]))
                _CARATULA_DJAI_EDICION.FechaArrivoAsignada = Convert.ToDateTime(dr["FechaArrivoAsignada"]);
            if (!Convert.IsDBNull(dr["NotasAsignadas"]))
                _CARATULA_DJAI_EDICION.NotasAsignadas = dr["NotasAsignadas"].ToString();

            return _CARATULA_DJAI_EDICION;
        }
    }
}
