/*
 * Saves a connection string through Registro, checks that Procesos.ConnectionStringEntidad returns
 * it, and afterwards restores the earlier setting or removes the value.
 */
using Microsoft.Win32;
using Xunit;

namespace Consulta_DJAI.Tests
{
    public class ProcesosTests
    {
        // La cadena guardada con Registro.SaveSetting es la que usan las clases DA.
        [Fact]
        public void ConnectionStringEntidad_LeeLaCadenaGuardada()
        {
            string clave = "Software\\VB and VBA Program Settings\\Consulta_DJAI\\Conexion";
            // A null default marks that no earlier value existed, which decides the cleanup in
            // finally.
            string anterior = Registro.GetSetting("Consulta_DJAI", "Conexion", "ConnectionString", null);
            try
            {
                Registro.SaveSetting("Consulta_DJAI", "Conexion", "ConnectionString", "Data Source=otro;Initial Catalog=DJAI;");
                Assert.Equal("Data Source=otro;Initial Catalog=DJAI;", Procesos.ConnectionStringEntidad);
            }
            finally
            {
                // Without an earlier value the test value is deleted; false keeps DeleteValue from
                // throwing if it is already gone.
                if (anterior != null)
                    Registro.SaveSetting("Consulta_DJAI", "Conexion", "ConnectionString", anterior);
                else
                    Registry.CurrentUser.CreateSubKey(clave).DeleteValue("ConnectionString", false);
            }
        }
    }
}
