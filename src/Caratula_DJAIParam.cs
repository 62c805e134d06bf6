/*
 * Holds the filters for a DJAI search. Form1's search button fills it from the form's inputs and
 * passes it to Caratula_DJAIDA.SelectBy. Each filter is set only when its input has a usable
 * value, so empty inputs stay null and do not filter. The search fills neither Observaciones nor
 * Fecha_Prorroga.
 */
using System;

namespace Consulta_DJAI
{
    /// <summary>
    /// Filtros de la busqueda de declaraciones y valores de las actualizaciones de Caratula_DJAIDA.
    /// Un valor null no filtra: el procedimiento toma su valor por defecto.
    /// </summary>
    class Caratula_DJAIParam
    {
        #region [Atributos]

        /// <summary>
        /// 0 = cualquier estado.
        /// </summary>
        private decimal id_estado_djai;
        /// <summary>
        /// Set only when the matching date editor has a value; the time part comes from the
        /// editor's DateTime.
        /// </summary>
        private DateTime? fecha_desde;
        private DateTime? fecha_hasta;
        /// <summary>
        /// Set only when the text parses as an int: "15" gives 15, while "" or "15d" leaves it
        /// null. Negative numbers pass through unchanged.
        /// </summary>
        private int? dias_restantes;
        /// <summary>
        /// Form1 trims every text filter and turns blank text into null, so "  20-123 " arrives as
        /// "20-123" and "   " as null.
        /// </summary>
        private string cuit_impo_expo;
        private string nombre_impo_expo;
        private string articulo;
        private string cod_aduana;
        private string despacho;
        private string posicion_arancelaria;
        private string pais_procedencia;
        private string observaciones;
        private DateTime? fecha_Prorroga;

        #endregion

        #region [Propiedades]

        public decimal Id_estado_djai
        {
            get { return id_estado_djai; }
            set { id_estado_djai = value; }
        }

        public DateTime? Fecha_desde
        {
            get { return fecha_desde; }
            set { fecha_desde = value; }
        }

        public DateTime? Fecha_hasta
        {
            get { return fecha_hasta; }
            set { fecha_hasta = value; }
        }

        public int? Dias_restantes
        {
            get { return dias_restantes; }
            set { dias_restantes = value; }
        }

        public string Cuit_impo_expo
        {
            get { return cuit_impo_expo; }
            set { cuit_impo_expo = value; }
        }

        public string Nombre_impo_expo
        {
            get { return nombre_impo_expo; }
            set { nombre_impo_expo = value; }
        }

        public string Articulo
        {
            get { return articulo; }
            set { articulo = value; }
        }

        public string Cod_aduana
        {
            get { return cod_aduana; }
            set { cod_aduana = value; }
        }

        public string Despacho
        {
            get { return despacho; }
            set { despacho = value; }
        }

        public string Posicion_arancelaria
        {
            get { return posicion_arancelaria; }
            set { posicion_arancelaria = value; }
        }

        public string Pais_procedencia
        {
            get { return pais_procedencia; }
            set { pais_procedencia = value; }
        }

        public string Observaciones
        {
            get { return observaciones; }
            set { observaciones = value; }
        }

        public DateTime? Fecha_Prorroga
        {
            get { return fecha_Prorroga; }
            set { fecha_Prorroga = value; }
        }

        #endregion
    }
}
