/*
 * Read-only data access for state-movement rows keyed by an IDN_DESPACHO string. The two working
 * selectBy overloads run different stored procedures with the same @IDN_DESPACHO parameter. Both
 * feed every returned row to loadMovimientos_Estados_Despachos, which needs all ten mapped columns
 * to be present. Each call opens and disposes its own connection with a 10-second timeout, shows
 * any exception in a MessageBox, and returns null instead of throwing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Consulta_DJAI 
{
    public static class Movimientos_Estados_DespachosDA
    {
                #region Constructors

        #endregion

        #region Methods

        #region Operational Methods
        
        /// <summary>
        /// Gets a record from the Movimientos_Estados_Despachos table by a Movimientos_Estados_Despachos index.
        /// </summary>
        public static List<Movimientos_Estados_Despachos> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Differs from the single-argument overload only in the procedure it runs. Because both
        /// overloads map rows with the same loader, this procedure must return the same ten
        /// columns.
        /// </summary>
        public static List<Movimientos_Estados_Despachos> selectBy(string idn_despacho, int SoloCambiosEstado)
        {
            // Kept outside the try so finally can close it; it stays null when the failure occurs
            // before ExecuteReader.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        List<Movimientos_Estados_Despachos> resultados = new List<Movimientos_Estados_Despachos>();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "sp_Movimientos_Estados_DespachosSelectGroupByEstado";
                        comm.CommandTimeout = 10;
                        // If idn_despacho is null, the parameter's Value is null rather than
                        // DBNull, and ADO.NET does not send such a parameter to the procedure.
                        comm.Parameters.AddWithValue("@IDN_DESPACHO", idn_despacho);
                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            Movimientos_Estados_Despachos movimientos_estados_despachos = loadMovimientos_Estados_Despachos(dr);
                            resultados.Add(movimientos_estados_despachos);
                        }
                        return resultados;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Movimientos_Estados_DespachosDA->SelectBy");
                return null;
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }

        /// <summary>
        /// Runs the plain per-key procedure; returns an empty list when that key has no rows, and
        /// null on error.
        /// </summary>
        public static List<Movimientos_Estados_Despachos> selectBy(string idn_despacho)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        List<Movimientos_Estados_Despachos> resultados = new List<Movimientos_Estados_Despachos>();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "sp_Movimientos_Estados_DespachosselectBy";
                        comm.CommandTimeout = 10;
                        comm.Parameters.AddWithValue("@IDN_DESPACHO", idn_despacho);
                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            Movimientos_Estados_Despachos movimientos_estados_despachos = loadMovimientos_Estados_Despachos(dr);
                            resultados.Add(movimientos_estados_despachos);
                        }
                        return resultados;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Movimientos_Estados_DespachosDA->SelectBy");
                return null;
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }


        /// <summary>
        /// Loads a Movimientos_Estados_Despachos record into a Movimientos_Estados_Despachos object.
        /// </summary>
        public static Movimientos_Estados_Despachos loadMovimientos_Estados_Despachos(SqlDataReader dr)
        {
            // Requires the reader to be on a row; each of the ten columns is read by name, and
            // NULL values leave the property at its default.
            Movimientos_Estados_Despachos movimientos_estados_despachos = new Movimientos_Estados_Despachos();
            
					if (!Convert.IsDBNull(dr["Generadorid"])) { movimientos_estados_despachos.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
			if (!Convert.IsDBNull(dr["Creadopor"])) { movimientos_estados_despachos.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
			if (!Convert.IsDBNull(dr["Creadoel"])) { movimientos_estados_despachos.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
			if (!Convert.IsDBNull(dr["Modificadopor"])) { movimientos_estados_despachos.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
			if (!Convert.IsDBNull(dr["Modificadoel"])) { movimientos_estados_despachos.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
			if (!Convert.IsDBNull(dr["IDN_DESPACHO"])) { movimientos_estados_despachos.IDN_DESPACHO = dr["IDN_DESPACHO"].ToString(); }
			if (!Convert.IsDBNull(dr["Id_Estado"])) { movimientos_estados_despachos.Id_Estado = Convert.ToDecimal(dr["Id_Estado"]); }
			// Fecha is converted to DateTime, whereas FechaMovEstado below is kept as text exactly
			// as ToString renders it.
			if (!Convert.IsDBNull(dr["Fecha"])) { movimientos_estados_despachos.Fecha = Convert.ToDateTime(dr["Fecha"]); }
			if (!Convert.IsDBNull(dr["Descripcion"])) { movimientos_estados_despachos.Descripcion = dr["Descripcion"].ToString(); }
			if (!Convert.IsDBNull(dr["FechaMovEstado"])) { movimientos_estados_despachos.FechaMovEstado = dr["FechaMovEstado"].ToString(); }
			return movimientos_estados_despachos;
        }

        #endregion


        #endregion
    }
}
