/*
 * Fetches, for a date range, how many records fall in each status, as a list of status and count
 * pairs. cargarDatosGraficos opens its own connection, runs a stored procedure with both dates and
 * passes each row to loadGraficoEstadoDJAI for mapping. On any exception it shows the message in a
 * box and returns null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Consulta_DJAI
{
    public class GraficoEstadosDJAI
    {
        /// <summary>
        /// Stays null when the row's ESTADO column is DBNull.
        /// </summary>
        private string estado;
        /// <summary>
        /// Stays 0 when the row's CANTIDAD column is DBNull.
        /// </summary>
        private int cantidad;

        public string ESTADO { get { return estado; } set { estado = value; } }
        public int CANTIDAD { get { return cantidad; } set { cantidad = value; } }
    }

    public static class GraficoEstadosDJADA
    {
        public static List<GraficoEstadosDJAI> cargarDatosGraficos(DateTime fechaDesde, DateTime fechaHasta)
        {
            // Declared outside the try so the finally block can close the reader on every exit
            // path.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection _Connection = new SqlConnection(Procesos.ConnectionStringEntidad))
                using (SqlCommand _Command = new SqlCommand())
                {
                    _Connection.Open();
                    List<GraficoEstadosDJAI> GraficoEstados = new List<GraficoEstadosDJAI>();

                    _Command.Connection = _Connection;
                    _Command.CommandType = CommandType.StoredProcedure;
                    _Command.CommandText = "sp_gf_EstadosDejai_Sel";
                    _Command.CommandTimeout = 60;
                    _Command.Parameters.AddWithValue("@FechaDesde",fechaDesde);
                    _Command.Parameters.AddWithValue("@FechaHasta",fechaHasta);

                    dr = _Command.ExecuteReader();
                    while (dr.Read())
                    {
                        GraficoEstadosDJAI _Item = loadGraficoEstadoDJAI(dr);
                        GraficoEstados.Add(_Item);
                    }
                    // With no rows this is an empty list. Callers get null only when an error
                    // occurred.
                    return GraficoEstados;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ESTADOS_DJAIDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null)
                    dr.Close();
            }
        }
        /// <summary>
        /// A non-numeric CANTIDAD makes Convert.ToInt32 throw. Inside cargarDatosGraficos that
        /// aborts the whole load, and the caller gets null.
        /// </summary>
        public static GraficoEstadosDJAI loadGraficoEstadoDJAI(SqlDataReader dr)
        {
            GraficoEstadosDJAI _GraficoEstadosDJAI= new GraficoEstadosDJAI();
            if (!Convert.IsDBNull(dr["ESTADO"])) _GraficoEstadosDJAI.ESTADO = dr["ESTADO"].ToString();
            if (!Convert.IsDBNull(dr["CANTIDAD"])) _GraficoEstadosDJAI.CANTIDAD = Convert.ToInt32(dr["CANTIDAD"]);
            

            return _GraficoEstadosDJAI;
        }

    }

}
