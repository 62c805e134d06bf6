/*
 * Holds one report's settings as plain get/set properties with no logic of their own. These are
 * audit values for who created or last changed it and when, a report name and state, numeric Desde
 * and Hasta values, numeric filters (importer, customs, article, tariff position, country,
 * remaining days) and a stored procedure name. Nothing here checks, loads or saves these values.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace Consulta_DJAI
{
    public class Reportes_DJAI
    {
		private decimal _Generadorid;
        private decimal _Creadopor;
        /// <summary>
        /// Both DateTime fields take the time each instance is constructed, since field
        /// initializers run per object; the decimal fields start at zero.
        /// </summary>
        private DateTime _Creadoel = DateTime.Now;
        private decimal _Modificadopor;
        private DateTime _Modificadoel = DateTime.Now;
        private string _Reporte;
        private decimal _Estado;
        private decimal _Desde;
        private decimal _Hasta;
        private decimal _CUIT_Importador;
		/// <summary>
		/// Typed decimal like the other filter fields, so it holds a number rather than a name as
		/// text.
		/// </summary>
		private decimal _Nombre_Importador;
        private decimal _Dias_Restantes;
        private decimal _Aduana;
        private decimal _Articulo;
        private decimal _Posicion_Arancelaria;
        private decimal _Pais_Procedencia;
        /// <summary>
        /// This and _Reporte are the only reference fields, so both stay null until set.
        /// </summary>
        private string _Stored_Procedure;

		public decimal Generadorid
		{
			get { return _Generadorid; }
			set { _Generadorid = value; }
		}
		public decimal Creadopor
		{
			get { return _Creadopor; }
			set { _Creadopor = value; }
		}
		public DateTime Creadoel
		{
			get { return _Creadoel; }
			set { _Creadoel = value; }
		}
		public decimal Modificadopor
		{
			get { return _Modificadopor; }
			set { _Modificadopor = value; }
		}
		public DateTime Modificadoel
		{
			get { return _Modificadoel; }
			set { _Modificadoel = value; }
		}
		public string Reporte
		{
			get { return _Reporte; }
			set { _Reporte = value; }
		}
		public decimal Estado
		{
			get { return _Estado; }
			set { _Estado = value; }
		}
		public decimal Desde
		{
			get { return _Desde; }
			set { _Desde = value; }
		}
		public decimal Hasta
		{
			get { return _Hasta; }
			set { _Hasta = value; }
		}
		public decimal CUIT_Importador
		{
			get { return _CUIT_Importador; }
			set { _CUIT_Importador = value; }
		}
		public decimal Nombre_Importador
		{
			get { return _Nombre_Importador; }
			set { _Nombre_Importador = value; }
		}
		public decimal Dias_Restantes
		{
			get { return _Dias_Restantes; }
			set { _Dias_Restantes = value; }
		}
		public decimal Aduana
		{
			get { return _Aduana; }
			set { _Aduana = value; }
		}
		public decimal Articulo
		{
			get { return _Articulo; }
			set { _Articulo = value; }
		}
		public decimal Posicion_Arancelaria
		{
			get { return _Posicion_Arancelaria; }
			set { _Posicion_Arancelaria = value; }
		}
		public decimal Pais_Procedencia
		{
			get { return _Pais_Procedencia; }
			set { _Pais_Procedencia = value; }
		}
		/// <summary>
		/// The setter stores the value exactly as given, including null or empty text.
		/// </summary>
		public string Stored_Procedure
		{
			get { return _Stored_Procedure; }
			set { _Stored_Procedure = value; }
		}
    }
}
