/*
 * Reads and writes header data through stored procedures. Each public static method opens its own
 * connection from Procesos.ConnectionStringEntidad and disposes it before returning. SelectBy
 * turns the search procedure's rows into Caratula_DJAI objects, and the three update methods each
 * send the dispatch identifier plus one changed value from a Caratula_DJAIParam. The insert method
 * records a state change taken from a Movimientos_Estados_Despachos. Every method catches
 * exceptions, shows the message in a message box and returns a sentinel: null for the search and
 * -1 for the writes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace Consulta_DJAI
{
    class Caratula_DJAIDA
    {
        #region [Métodos]
        /// <summary>
        /// Passes eleven filter values from the parameter object to sp_Caratula_DJAI_Buscar and
        /// builds one Caratula_DJAI per returned row, in the procedure's order. An empty result
        /// gives an empty list. Any failure, such as connection, timeout, missing column or bad
        /// conversion, gives null after the message box, so callers must test for null before using
        /// the list.
        /// </summary>
        public static List<Caratula_DJAI> SelectBy(Caratula_DJAIParam consulta_DJAIParam)
        {
            // Declared outside the try so the finally block can close it on every exit path,
            // including when an exception is thrown midway through the reading loop.
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        List<Caratula_DJAI> listcaratuladjai = new List<Caratula_DJAI>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Caratula_DJAI_Buscar";
                        // Three minutes, against ten seconds in the write methods; when the limit
                        // is exceeded the SqlException lands in the catch and the method returns
                        // null.
                        cmd.CommandTimeout = 180;
                        // AddWithValue infers each SQL parameter type from the .NET value it is
                        // given, so the types of the Caratula_DJAIParam properties decide what the
                        // procedure receives.
                        cmd.Parameters.AddWithValue("@ID_ESTADO_DJAI", consulta_DJAIParam.Id_estado_djai);
                        cmd.Parameters.AddWithValue("@FECHA_DESDE", consulta_DJAIParam.Fecha_desde);
                        cmd.Parameters.AddWithValue("@FECHA_HASTA", consulta_DJAIParam.Fecha_hasta);
                        cmd.Parameters.AddWithValue("@DIAS_RESTANTES", consulta_DJAIParam.Dias_restantes);
                        cmd.Parameters.AddWithValue("@CUIT_IMPO_EXPO", consulta_DJAIParam.Cuit_impo_expo);
                        cmd.Parameters.AddWithValue("@NOMBRE_IMPO_EXPO", consulta_DJAIParam.Nombre_impo_expo);
                        cmd.Parameters.AddWithValue("@ARTICULO", consulta_DJAIParam.Articulo);
                        cmd.Parameters.AddWithValue("@COD_ADUANA", consulta_DJAIParam.Cod_aduana);
                        cmd.Parameters.AddWithValue("@Despacho", consulta_DJAIParam.Despacho);
                        cmd.Parameters.AddWithValue("@POSICION_ARANCELARIA", consulta_DJAIParam.Posicion_arancelaria);
                        cmd.Parameters.AddWithValue("@PAIS_PROCEDENCIA", consulta_DJAIParam.Pais_procedencia);
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Caratula_DJAI caratuladjai = new Caratula_DJAI();
                            caratuladjai.Despacho = dr["DESPACHO"].ToString();
                            // FECHA_OFICIALIZACION, DIAS_RESTANTES and FOB are converted without a
                            // DBNull check, so the procedure must not return null in them.
                            // Converting a DBNull throws InvalidCastException, the catch fires,
                            // and the rows read so far are dropped as the result becomes null.
                            caratuladjai.Fecha_oficializacion = Convert.ToDateTime(dr["FECHA_OFICIALIZACION"]);
                            // Set only when present; otherwise Fecha_vencimiento keeps its default
                            // of null.
                            if (!Convert.IsDBNull(dr["FECHA_VENCIMIENTO"]))
                            {
                                caratuladjai.Fecha_vencimiento = Convert.ToDateTime(dr["FECHA_VENCIMIENTO"]);
                            }
                            caratuladjai.Dias_restantes = Convert.ToInt32(dr["DIAS_RESTANTES"]);
                            // ToString on a DBNull value yields an empty string, so these
                            // unguarded text columns come back empty rather than null.
                            caratuladjai.Estado = dr["ESTADO"].ToString();
                            caratuladjai.Cuit_impo_expo = dr["CUIT_IMPO_EXPO"].ToString();
                            caratuladjai.Nombre_impo_expo = dr["NOMBRE_IMPO_EXPO"].ToString();
                            caratuladjai.Disponible = dr["DISPONIBLE"].ToString();
                            caratuladjai.Observaciones = dr["OBSERVACIONES"].ToString();
                            caratuladjai.Fob = Convert.ToDouble(dr["FOB"]);
                            caratuladjai.Identificador_propio = dr["IDENTIFICADOR_PROPIO"].ToString();
                            caratuladjai.Prorroga = dr["PRORROGA"].ToString();
                            caratuladjai.Divisa_Fob = dr["DIVISA_FOB"].ToString();
                            if (!Convert.IsDBNull(dr["MedioTransporteAsignado"]))
                            {
                                caratuladjai.MedioTransporteAsignado = dr["MedioTransporteAsignado"].ToString();

                            }
                            // When this column is null the property keeps the fixed default date
                            // from Caratula_DJAI, not null.
                            if (!Convert.IsDBNull(dr["FechaArrivoAsignada"]))
                            {
                                caratuladjai.FechaArrivoAsignada = Convert.ToDateTime(dr["FechaArrivoAsignada"]);

                            }
                            if (!Convert.IsDBNull(dr["NotasAsignadas"]))
                            {
                                caratuladjai.NotasAsignadas = dr["NotasAsignadas"].ToString();
                            }
                            //FechaDatosActualizado
                            if (!Convert.IsDBNull(dr["FechaDatosActualizado"]))
                            {
                                caratuladjai.FechaDatosActualizado = Convert.ToDateTime(dr["FechaDatosActualizado"]);

                            }
                            //FechaMovEstado
                            if (!Convert.IsDBNull(dr["FechaMovEstado"]))
                            {
                                caratuladjai.FechaMovEstado = Convert.ToDateTime(dr["FechaMovEstado"]);

                            }
                            listcaratuladjai.Add(caratuladjai);
                        }
                        // Returned from inside the using blocks: the command and connection are
                        // disposed first, and then the finally closes the reader.
                        return listcaratuladjai;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "listcaratulaDJAI->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
        public static int updateEstado(Caratula_DJAIParam caratula_djai)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Caratula_DJAI_Estado_Upd";
                        // Ten-second limit, the same in all three updates and the insert;
                        // exceeding it throws and the method returns -1.
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@IDN_DESPACHO", caratula_djai.Despacho);
                        cmd.Parameters.AddWithValue("@ID_ESTADO", caratula_djai.Id_estado_djai);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Caratula_DJAIParam->Caratula_DJAIUpDate");
                return -1;
            }

        }
        /// <summary>
        /// Same pattern as updateEstado, sending Fecha_Prorroga to
        /// sp_Caratula_DJAI_Fecha_Prorroga_Upd for the dispatch in Despacho.
        /// </summary>
        public static int updateFechaProrroga(Caratula_DJAIParam caratula_djai)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Caratula_DJAI_Fecha_Prorroga_Upd";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@IDN_DESPACHO", caratula_djai.Despacho);
                        cmd.Parameters.AddWithValue("@Fecha_Prorroga", caratula_djai.Fecha_Prorroga);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Caratula_DJAIParam->Caratula_DJAIUpDate");
                return -1;
            }

        }
        /// <summary>
        /// Same pattern again, writing the Observaciones text for the dispatch in Despacho through
        /// sp_Caratula_DJAI_Observaciones_Upd.
        /// </summary>
        public static int updateObservaciones(Caratula_DJAIParam caratula_djai)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Caratula_DJAI_Observaciones_Upd";
                        cmd.CommandTimeout = 10;
                        cmd.Parameters.AddWithValue("@IDN_DESPACHO", caratula_djai.Despacho);
                        cmd.Parameters.AddWithValue("@OBSERVACIONES", caratula_djai.Observaciones);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Caratula_DJAIParam->Caratula_DJAIUpDate");
                return -1;
            }

        }
        #region
        /// <summary>
        /// Inserts one state-change record through sp_Movimientos_Estados_DespachosInsert and
        /// returns the ExecuteNonQuery count, or -1 on failure. It is independent of updateEstado.
        /// Changing a state and recording the movement are two separate calls on two connections,
        /// with no transaction joining them.
        /// </summary>
        public static int insetMovimientos_Estados_Despachos(Movimientos_Estados_Despachos movimientos_Estados_Despachos)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Movimientos_Estados_DespachosInsert";
                        cmd.CommandTimeout = 10;
                        // @GENERADORID is always sent as 0, whatever the object's Generadorid
                        // holds, and the object's FechaMovEstado is not sent at all.
                        cmd.Parameters.AddWithValue("@GENERADORID", 0);
                        cmd.Parameters.AddWithValue("@CREADOPOR", movimientos_Estados_Despachos.Creadopor);
                        // The dates come from the object as they stand. If left untouched, they
                        // hold the moment the object was constructed, not the moment of this call.
                        cmd.Parameters.AddWithValue("@CREADOEL", movimientos_Estados_Despachos.Creadoel);
                        cmd.Parameters.AddWithValue("@MODIFICADOPOR",movimientos_Estados_Despachos.Modificadopor);
                        cmd.Parameters.AddWithValue("@MODIFICADOEL", movimientos_Estados_Despachos.Modificadoel);
                        cmd.Parameters.AddWithValue("@IDN_DESPACHO", movimientos_Estados_Despachos.IDN_DESPACHO);
                        cmd.Parameters.AddWithValue("@ID_ESTADO", movimientos_Estados_Despachos.Id_Estado);
                        cmd.Parameters.AddWithValue("@FECHA", movimientos_Estados_Despachos.Fecha );
                        cmd.Parameters.AddWithValue("@DESCRIPCION",movimientos_Estados_Despachos.Descripcion);                        
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Caratula_DJAIParam->Caratula_DJAIUpDate");
                return -1;
            }

        }
        #endregion
        #endregion
    }
}
