/*
 * Runs a report stored procedure against the entity database and returns its rows, passing only
 * the filters that are set.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace Consulta_DJAI.Reportes
{
    class Reportes_da
    {

        /// <summary>
        /// Returns the filled table, or null after showing a message box on any failure, so callers
        /// must check for null.
        /// </summary>
        public static DataTable getDatosReporte(String storedProcedure,FiltrosReportes filtrosReportes)
        {
            DataTable TablaDatos = new DataTable();   
            SqlDataAdapter adp;
            try
            {   
                using (SqlConnection Con = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand Com = new SqlCommand())
                    {
                        Con.Open();
                        Com.Connection = Con;
                        Com.CommandType = System.Data.CommandType.StoredProcedure;
                        Com.CommandText = storedProcedure;

                        // A zero Id_Estado means no state filter, so @ESTADO is left out rather
                        // than sent as 0.
                        if (filtrosReportes.Id_Estado != 0)
                        {
                            Com.Parameters.AddWithValue("@ESTADO" ,filtrosReportes.Id_Estado);
                        }

                        // Null Desde, Hasta or IDN_DESPACHO likewise omit their parameter instead
                        // of sending a null value.
                        if (filtrosReportes.Desde != null)
                        {
                            Com.Parameters.AddWithValue("@DESDE" , filtrosReportes.Desde);
                        }
                        if (filtrosReportes.Hasta != null)
                        {
                            Com.Parameters.AddWithValue("@HASTA", filtrosReportes.Hasta);
                        }
                        if (filtrosReportes.IDN_DESPACHO != null)
                        {
                            Com.Parameters.AddWithValue("@IDN_DESPACHO", filtrosReportes.IDN_DESPACHO);
                        }
                      
                        // Allows 90 seconds instead of the 30-second default.
                        Com.CommandTimeout = 90;
                        adp = new SqlDataAdapter(Com);
                        // The connection is already open, so Fill leaves it open; the using blocks
                        // close it after return.
                        adp.Fill(TablaDatos);


                        return TablaDatos;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Reportes_DJAIDA->getDatosReporte");

                return null;
            }
        }
    }
}
