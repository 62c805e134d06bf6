/*
 * Reads the DJAI states from the stored procedure sp_Estados_DJAI_Buscar and returns them as
 * ESTADOS_DJAI objects, which Form1 puts in its state combo. Each call opens its own connection
 * and reads each row into a new object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Consulta_DJAI
{
    /// <summary>
    /// Data access for the DJAI states.
    /// </summary>
    public static class Estados_DJAIDA
    {
        #region [Métodos]
        /// <summary>
        /// Todos = true da todos los estados (el historial nombra tambien los viejos); false, solo
        /// los que un usuario puede asignar. Null despues de mostrar el error.
        /// </summary>
        public static List<ESTADOS_DJAI> selectAll(bool Todos)
        {
            // Declared outside the try so that the finally block can close the reader even when
            // the read fails partway.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        List<ESTADOS_DJAI> listestados = new List<ESTADOS_DJAI>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Estados_DJAI_Buscar";
                        // A procedure slower than 10 seconds throws, and the catch turns that into
                        // the null result.
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@TODOS", Todos);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            ESTADOS_DJAI estado = new ESTADOS_DJAI();
                            // A DBNull column is skipped, so that field keeps its default: 0 for
                            // Generadorid, null for Estado_DJAI.
                            if (!Convert.IsDBNull(dr["Generadorid"])) estado.Generadorid = Convert.ToDecimal(dr["Generadorid"]);
                            if (!Convert.IsDBNull(dr["Estado_DJAI"])) estado.Estado_DJAI = dr["Estado_DJAI"].ToString();
                            listestados.Add(estado);
                        }
                        // Returning inside the using blocks disposes the command and the
                        // connection, and then the finally closes the reader.
                        return listestados;
                    }
                }
            }
            catch (Exception ex)
            {
                // The caption names the method so the user can tell which load failed.
                MessageBox.Show(ex.Message, "Estados_DJAIDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        #endregion
    }
}
