using System;

namespace Consulta_DJAI
{
    /// <summary>
    /// Valores del proceso: el parametro de la linea de comando y la cadena de conexion.
    /// </summary>
    static class Procesos
    {
        #region [Atributos]

        private static string parametro1LineaComando;

        #endregion

        #region [Propiedades]

        /// <summary>
        /// Despacho recibido como unico parametro de la linea de comando; Form1 lo busca al abrir.
        /// </summary>
        public static string Parametro1LineaComando
        {
            get { return parametro1LineaComando; }
            set { parametro1LineaComando = value; }
        }

        /// <summary>
        /// Se lee del registro en cada llamada (Registro.SaveSetting la cambia). Sin valor guardado
        /// apunta al servidor SQL Server de esta maquina.
        /// </summary>
        public static string ConnectionStringEntidad
        {
            get { return Registro.GetSetting("Consulta_DJAI", "Conexion", "ConnectionString", "Data Source=localhost;Initial Catalog=DJAI;User ID=sa;Password=;"); }
        }

        #endregion
    }
}
