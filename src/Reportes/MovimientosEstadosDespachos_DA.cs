using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace Consulta_DJAI.Reportes
{
    class MovimientosEstadosDespachos_da
    {

        /// <summary>
        /// Returns every status movement as a table, empty when there are none, and null after
        /// showing the message on any error.
        /// </summary>
        public static DataTable getDatosReporte()
        {
            DataTable dt = new DataTable();
            SqlDataAdapter SqlDa = null;
            try
            {
                using (SqlConnection _Connection = new SqlConnection(Procesos.ConnectionStringEntidad))
                using (SqlCommand _Command = new SqlCommand())
                {
                    _Connection.Open();

                    _Command.Connection = _Connection;
                    _Command.CommandType = CommandType.StoredProcedure;
                    _Command.CommandText = "sp_rep_Movimientos_Estados_Despachos";
                    _Command.CommandTimeout = 90;

                    SqlDa = new SqlDataAdapter(_Command);
                    // Fill leaves the connection open because it was already opened above. The
                    // using block closes it.
                    SqlDa.Fill(dt);
                    return dt;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MovimientosEstadosDespachos_da->getDatosReporte");
                return null;
            }
        }


    } // end class



} // end namespace
