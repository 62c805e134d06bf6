/*
 * Runs one stored procedure over a date range and returns its result set as a DataTable, or null
 * if opening the connection, running the command or filling the table throws.
 */
namespace Consulta_DJAI.BO
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public static class Reportes
    {
        public static DataTable getDatosDJAIIncompletos(DateTime Fecha_Desde, DateTime Fecha_Hasta)
        {
            DataTable dataTable = new DataTable();
            SqlDataAdapter adapter = null;
            try
            {
                using (SqlConnection connection = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand command = new SqlCommand())
                    {
                        connection.Open();
                        command.Connection = connection;
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandText = "sp_Rep_InformeDJAIsIncompletas";
                        // CommandTimeout is in seconds, so the report may run for up to 20 minutes
                        // before the call fails and null is returned.
                        command.CommandTimeout = 1200;
                        command.Parameters.AddWithValue("@Fecha_Desde", Fecha_Desde);
                        command.Parameters.AddWithValue("@Fecha_Hasta", Fecha_Hasta);
                        adapter = new SqlDataAdapter(command);
                        adapter.Fill(dataTable);
                        return dataTable;
                    }
                }
            }
            catch (Exception)
            {
                // Every failure reaches the caller only as null, so callers must check for it
                // before using the table.
                return null;
            }
        }
    }
}
