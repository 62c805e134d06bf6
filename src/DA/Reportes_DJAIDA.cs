/*
 * Static data-access helpers that move Reportes_DJAI rows, and rows of a state-movement report,
 * between SQL Server stored procedures and in-memory objects. Each public method opens its own
 * SqlConnection from Procesos.ConnectionStringEntidad, runs one stored procedure with a 10-second
 * timeout, and disposes the connection before returning. Reading methods pass each row of the
 * SqlDataReader to loadReportes_DJAI or load_Movimientos_de_Estados. Those loaders skip DBNull
 * columns, so the object keeps its default for them. Errors do not reach callers as exceptions:
 * the message is shown in a MessageBox and a sentinel value such as -1 or null is returned, so
 * callers must check results.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Consulta_DJAI;

namespace Consulta_DJAI.DA
{
    /// <summary>
    /// Holds no state; each method opens and disposes its own connection, so the methods can be
    /// called independently and in any order.
    /// </summary>
    public static class Reportes_DJAIDA
    {
        #region Constructors

        #endregion

        #region Methods

        #region Operational Methods

        /// <summary>
        /// Inserts an record into the Reportes_DJAI table.
        /// </summary>
        public static int insert(Reportes_DJAI reportes_djai)
        {
            // Every step, including opening the connection and reading the output values, sits
            // inside the try, so any failure ends in the catch and becomes a -1 result.
            try
            {
                using (SqlConnection conn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "sp_Reportes_DJAIInsert";
                        // Ten seconds: a procedure that runs longer raises a SqlException, which
                        // the catch turns into -1.
                        comm.CommandTimeout = 10;
                        // Output parameter that the procedure fills with the new key; its Value is
                        // only meaningful after ExecuteNonQuery has completed.
                        SqlParameter generadorid = comm.Parameters.Add("@Generadorid", SqlDbType.Int);
							generadorid.Direction = ParameterDirection.Output;
					// AddWithValue infers each SQL type from the runtime type of the property
					// value, so changing a property's C# type also changes the type sent to the
					// procedure.
					comm.Parameters.AddWithValue("@Creadopor", reportes_djai.Creadopor);
					comm.Parameters.AddWithValue("@Creadoel", reportes_djai.Creadoel);
					comm.Parameters.AddWithValue("@Modificadopor", reportes_djai.Modificadopor);
					comm.Parameters.AddWithValue("@Modificadoel", reportes_djai.Modificadoel);
					comm.Parameters.AddWithValue("@Reporte", reportes_djai.Reporte);
					comm.Parameters.AddWithValue("@Estado", reportes_djai.Estado);
					comm.Parameters.AddWithValue("@Desde", reportes_djai.Desde);
					comm.Parameters.AddWithValue("@Hasta", reportes_djai.Hasta);
					comm.Parameters.AddWithValue("@CUIT_Importador", reportes_djai.CUIT_Importador);
					comm.Parameters.AddWithValue("@Nombre_Importador", reportes_djai.Nombre_Importador);
					comm.Parameters.AddWithValue("@Dias_Restantes", reportes_djai.Dias_Restantes);
					comm.Parameters.AddWithValue("@Aduana", reportes_djai.Aduana);
					comm.Parameters.AddWithValue("@Articulo", reportes_djai.Articulo);
					comm.Parameters.AddWithValue("@Posicion_Arancelaria", reportes_djai.Posicion_Arancelaria);
					comm.Parameters.AddWithValue("@Pais_Procedencia", reportes_djai.Pais_Procedencia);
					comm.Parameters.AddWithValue("@Stored_Procedure", reportes_djai.Stored_Procedure);
					// Captures the procedure's RETURN value, which is separate from the
					// @Generadorid output; it has to be registered before execution to be filled.
					SqlParameter returnIntegerParameter = comm.Parameters.Add( "@Return", SqlDbType.Int );
						returnIntegerParameter.Direction = ParameterDirection.ReturnValue;
						comm.ExecuteNonQuery();
                        int returnInteger = Convert.ToInt32( returnIntegerParameter.Value );
						// A positive return code counts as a failed insert: the method returns -1
						// and leaves reportes_djai.Generadorid unchanged. A return of 0 or below
						// falls through to the success path.
						if ( returnInteger > 0 ){ return -1; }
						// Writes the generated key back into the caller's object. For example, if
						// the procedure sets @Generadorid to 42, the property becomes 42 and the
						// method returns 42.
						reportes_djai.Generadorid = Convert.ToInt32( generadorid.Value );
						return Convert.ToInt32(reportes_djai.Generadorid);
                    }
                }
            }
            catch (Exception ex)
            {
                // The caption names the class and operation so the message can be traced to this
                // call; the exception itself is swallowed here.
                MessageBox.Show(ex.Message, "Reportes_DJAIDA->Reportes_DJAIInsert");
                return -1;
            }
        }


        /// <summary>
        /// Updates a record in the Reportes_DJAI table.
        /// </summary>
        public static int update(Reportes_DJAI reportes_djai)
        {
            // Returns the row count reported by ExecuteNonQuery, or -1 from the catch.
            // ExecuteNonQuery also reports -1 when the procedure runs with SET NOCOUNT ON.
            try
            {
                using (SqlConnection conn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "sp_Reportes_DJAIUpdate";
                        comm.CommandTimeout = 10;
							// Generadorid selects the row; every other property is sent as it
							// currently stands, so properties the caller never set go to the
							// procedure with their default values.
							comm.Parameters.AddWithValue("@Generadorid", reportes_djai.Generadorid);
									comm.Parameters.AddWithValue("@Creadopor", reportes_djai.Creadopor);
									comm.Parameters.AddWithValue("@Creadoel", reportes_djai.Creadoel);
									comm.Parameters.AddWithValue("@Modificadopor", reportes_djai.Modificadopor);
									comm.Parameters.AddWithValue("@Modificadoel", reportes_djai.Modificadoel);
									comm.Parameters.AddWithValue("@Reporte", reportes_djai.Reporte);
									comm.Parameters.AddWithValue("@Estado", reportes_djai.Estado);
									comm.Parameters.AddWithValue("@Desde", reportes_djai.Desde);
									comm.Parameters.AddWithValue("@Hasta", reportes_djai.Hasta);
									comm.Parameters.AddWithValue("@CUIT_Importador", reportes_djai.CUIT_Importador);
									comm.Parameters.AddWithValue("@Nombre_Importador", reportes_djai.Nombre_Importador);
									comm.Parameters.AddWithValue("@Dias_Restantes", reportes_djai.Dias_Restantes);
									comm.Parameters.AddWithValue("@Aduana", reportes_djai.Aduana);
									comm.Parameters.AddWithValue("@Articulo", reportes_djai.Articulo);
									comm.Parameters.AddWithValue("@Posicion_Arancelaria", reportes_djai.Posicion_Arancelaria);
									comm.Parameters.AddWithValue("@Pais_Procedencia", reportes_djai.Pais_Procedencia);
									comm.Parameters.AddWithValue("@Stored_Procedure", reportes_djai.Stored_Procedure);
							return comm.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Reportes_DJAIDA->Reportes_DJAIUpDate");
                return -1;
            }
        }


        /// <summary>
        /// Gets a record from the Reportes_DJAI table by a Reportes_DJAI index.
        /// </summary>
        public static List<Reportes_DJAI> selectBy(int id1, int id2)
        {
            return null;
        }

        /// <summary>
        /// Sends every argument unchanged as a parameter of sp_Reportes_DJAILoadDynamically; how
        /// each value narrows the rows is decided inside that procedure. Returns an empty list when
        /// no row comes back and null on error.
        /// </summary>
        public static List<Reportes_DJAI> selectBy(decimal generadorid, decimal creadopor, DateTime creadoel, decimal modificadopor, DateTime modificadoel, string reporte, decimal estado, decimal desde, decimal hasta, decimal cuit_importador, decimal nombre_importador, decimal dias_restantes, decimal aduana, decimal articulo, decimal posicion_arancelaria, decimal pais_procedencia, string stored_procedure)
        {
            // Declared outside the try so the finally block can reach it on both the success and
            // error paths.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        List<Reportes_DJAI> resultados = new List<Reportes_DJAI>();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "sp_Reportes_DJAILoadDynamically";
							comm.CommandTimeout = 10;
							comm.Parameters.AddWithValue("@Generadorid", generadorid);
															comm.Parameters.AddWithValue("@Creadopor", creadopor);
															comm.Parameters.AddWithValue("@Creadoel", creadoel);
															comm.Parameters.AddWithValue("@Modificadopor", modificadopor);
															comm.Parameters.AddWithValue("@Modificadoel", modificadoel);
															comm.Parameters.AddWithValue("@Reporte", reporte);
															comm.Parameters.AddWithValue("@Estado", estado);
															comm.Parameters.AddWithValue("@Desde", desde);
															comm.Parameters.AddWithValue("@Hasta", hasta);
															comm.Parameters.AddWithValue("@CUIT_Importador", cuit_importador);
															comm.Parameters.AddWithValue("@Nombre_Importador", nombre_importador);
															comm.Parameters.AddWithValue("@Dias_Restantes", dias_restantes);
															comm.Parameters.AddWithValue("@Aduana", aduana);
															comm.Parameters.AddWithValue("@Articulo", articulo);
															comm.Parameters.AddWithValue("@Posicion_Arancelaria", posicion_arancelaria);
															comm.Parameters.AddWithValue("@Pais_Procedencia", pais_procedencia);
															comm.Parameters.AddWithValue("@Stored_Procedure", stored_procedure);
								// All rows are copied into the list here, because the reader
								// cannot be used once the using blocks have disposed the
								// connection.
								dr = comm.ExecuteReader();
						while (dr.Read())
						{
							Reportes_DJAI reportes_djai = loadReportes_DJAI(dr);
							resultados.Add(reportes_djai);
						}
						return resultados;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Reportes_DJAIDA->SelectBy");
                return null;
            }
            finally
            {
				// dr is still null when the failure happens before ExecuteReader, for example in
				// conn.Open, hence the null check.
				if (dr != null) { dr.Close(); }
            }
        }


        /// <summary>
        /// Gets all records from the Reportes_DJAI table.
        /// </summary>
        public static List<Reportes_DJAI> selectAll()
        {
            // Same pattern as the filtered selectBy but without parameters: an empty table gives
            // an empty list, and an error gives null.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        List<Reportes_DJAI> resultados = new List<Reportes_DJAI>();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "sp_Reportes_DJAILoadAll";
                        comm.CommandTimeout = 10;
                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            Reportes_DJAI reportes_djai = loadReportes_DJAI(dr);
                            resultados.Add(reportes_djai);
                        }
                        return resultados;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Reportes_DJAIDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }

        /// <summary>
        /// Reads sp_rep_Movimientos_Estados_Despachos and maps rows with
        /// load_Movimientos_de_Estados rather than loadReportes_DJAI. Its result set must therefore
        /// expose the Despacho, Estado and Fecha columns.
        /// </summary>
        public static List<Movimientos_de_Estados> Cargar_Movimientos_de_Estados()
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        List<Movimientos_de_Estados> resultados = new List<Movimientos_de_Estados>();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "sp_rep_Movimientos_Estados_Despachos";
                        comm.CommandTimeout = 10;
                        dr = comm.ExecuteReader();
                        while (dr.Read())
                        {
                            Movimientos_de_Estados reportes_djai = load_Movimientos_de_Estados(dr);
                            resultados.Add(reportes_djai);
                        }
                        return resultados;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Reportes_DJAIDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null) { dr.Close(); }
            }
        }

        /// <summary>
        /// Deletes a record from the Reportes_DJAI table by a Reportes_DJAI index.
        /// </summary>
        public static int DeleteById(decimal generadorid)
        {
            // Sends only the key and returns the count reported by ExecuteNonQuery, or -1 after an
            // exception.
            try
            {
                using (SqlConnection conn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "sp_Reportes_DJAIDelete";
                        comm.CommandTimeout = 10;

							comm.Parameters.AddWithValue("@Generadorid", generadorid);
						return comm.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Reportes_DJAIDA->Reportes_DJAIDeleteById");
                return -1;
            }
        }


        /// <summary>
        /// Gets a record from the Reportes_DJAI table by a Reportes_DJAI index.
        /// </summary>
        public static Reportes_DJAI selectById(decimal generadorid)
        {
            // Only the first row is mapped and any further rows are ignored. A null result comes
            // both from "no matching row" and from an error, so null alone does not tell the two
            // apart.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "sp_Reportes_DJAILoadByPrimaryKey";
                        comm.CommandTimeout = 10;
                        
							comm.Parameters.AddWithValue("@Generadorid", generadorid);
                    	dr = comm.ExecuteReader();
						if (dr.Read())
						{
							Reportes_DJAI reportes_djai = loadReportes_DJAI(dr);
							return reportes_djai;
						}
						else
						{
							return null;
						}
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Reportes_DJAIDA->Reportes_DJAI");
                return null;
            }
            finally
            {
				if (dr != null) { dr.Close(); }
            }

        }


        /// <summary>
        /// Checks whether a record exists in the Reportes_DJAI table by a Reportes_DJAI index.
        /// </summary>
        public static bool existById(decimal generadorid)
        {
            // Reuses the primary-key load procedure but reads no columns; it only checks whether
            // Read() yields a row.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand comm = new SqlCommand())
                    {
                        conn.Open();
                        comm.Connection = conn;
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "sp_Reportes_DJAILoadByPrimaryKey";
                        comm.CommandTimeout = 10;

							comm.Parameters.AddWithValue("@Generadorid", generadorid);
                    	dr = comm.ExecuteReader();
						if (dr.Read())
						{
							return true;
						}
						else
						{
							return false;
						}
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Reportes_DJAIDA->Reportes_DJAI");
                return true;
            }
            finally
            {
				if (dr != null) { dr.Close(); }
            }

        }


        /// <summary>
        /// Loads a Reportes_DJAI record into a Reportes_DJAI object.
        /// </summary>
        public static Reportes_DJAI loadReportes_DJAI(SqlDataReader dr)
        {
            // Expects dr to be positioned on a row, after Read() returned true. Each of the 17
            // columns is looked up by name, so a result set missing one throws
            // IndexOutOfRangeException into the calling method's catch. NULL columns are skipped;
            // for example, a NULL Modificadoel leaves that property at its default.
            Reportes_DJAI reportes_djai = new Reportes_DJAI();
            
					if (!Convert.IsDBNull(dr["Generadorid"])) { reportes_djai.Generadorid = Convert.ToDecimal(dr["Generadorid"]); }
			if (!Convert.IsDBNull(dr["Creadopor"])) { reportes_djai.Creadopor = Convert.ToDecimal(dr["Creadopor"]); }
			if (!Convert.IsDBNull(dr["Creadoel"])) { reportes_djai.Creadoel = Convert.ToDateTime(dr["Creadoel"]); }
			if (!Convert.IsDBNull(dr["Modificadopor"])) { reportes_djai.Modificadopor = Convert.ToDecimal(dr["Modificadopor"]); }
			if (!Convert.IsDBNull(dr["Modificadoel"])) { reportes_djai.Modificadoel = Convert.ToDateTime(dr["Modificadoel"]); }
			// Text columns are taken with ToString, while numeric columns go through
			// Convert.ToDecimal, which throws if the stored value cannot be converted.
			if (!Convert.IsDBNull(dr["Reporte"])) { reportes_djai.Reporte = dr["Reporte"].ToString(); }
			if (!Convert.IsDBNull(dr["Estado"])) { reportes_djai.Estado = Convert.ToDecimal(dr["Estado"]); }
			if (!Convert.IsDBNull(dr["Desde"])) { reportes_djai.Desde = Convert.ToDecimal(dr["Desde"]); }
			if (!Convert.IsDBNull(dr["Hasta"])) { reportes_djai.Hasta = Convert.ToDecimal(dr["Hasta"]); }
			if (!Convert.IsDBNull(dr["CUIT_Importador"])) { reportes_djai.CUIT_Importador = Convert.ToDecimal(dr["CUIT_Importador"]); }
			if (!Convert.IsDBNull(dr["Nombre_Importador"])) { reportes_djai.Nombre_Importador = Convert.ToDecimal(dr["Nombre_Importador"]); }
			if (!Convert.IsDBNull(dr["Dias_Restantes"])) { reportes_djai.Dias_Restantes = Convert.ToDecimal(dr["Dias_Restantes"]); }
			if (!Convert.IsDBNull(dr["Aduana"])) { reportes_djai.Aduana = Convert.ToDecimal(dr["Aduana"]); }
			if (!Convert.IsDBNull(dr["Articulo"])) { reportes_djai.Articulo = Convert.ToDecimal(dr["Articulo"]); }
			if (!Convert.IsDBNull(dr["Posicion_Arancelaria"])) { reportes_djai.Posicion_Arancelaria = Convert.ToDecimal(dr["Posicion_Arancelaria"]); }
			if (!Convert.IsDBNull(dr["Pais_Procedencia"])) { reportes_djai.Pais_Procedencia = Convert.ToDecimal(dr["Pais_Procedencia"]); }
			if (!Convert.IsDBNull(dr["Stored_Procedure"])) { reportes_djai.Stored_Procedure = dr["Stored_Procedure"].ToString(); }
						return reportes_djai;
        }

                /// <summary>
                /// Maps the three report columns, all as strings. If Fecha is a datetime column,
                /// its text therefore follows the current culture's ToString format.
                /// </summary>
                public static Movimientos_de_Estados load_Movimientos_de_Estados(SqlDataReader dr)
        {
            Movimientos_de_Estados movimientos_de_estado = new Movimientos_de_Estados();
            
					if (!Convert.IsDBNull(dr["Despacho"])) { movimientos_de_estado.Despacho = dr["Despacho"].ToString(); }
			if (!Convert.IsDBNull(dr["Estado"])) { movimientos_de_estado.Estado = dr["Estado"].ToString(); }
			if (!Convert.IsDBNull(dr["Fecha"])) { movimientos_de_estado.Fecha = dr["Fecha"].ToString(); }
						return movimientos_de_estado;
        }
        #endregion


        #endregion


    }
}
