using System;
using System.Data.SqlClient;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Consulta_DJAI.Tests
{
    /// <summary>
    /// Carga datos.sql una vez, por la misma conexion que usa el programa (el sustituto de SQL
    /// Server ejecuta el lote como SQL de PostgreSQL).
    /// </summary>
    static class BaseDatos
    {
        private static bool cargada;

        public static void Preparar()
        {
            if (cargada) return;
            Escalar(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "datos.sql")));
            cargada = true;
        }

        public static object Escalar(string sql)
        {
            using (SqlConnection cn = new SqlConnection(Procesos.ConnectionStringEntidad))
            using (SqlCommand cmd = new SqlCommand(sql, cn))
            {
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
