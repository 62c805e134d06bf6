/*
 * Holds one header row of a search result as plain get/set properties with no logic of its own.
 * Caratula_DJAIDA.SelectBy creates one instance per reader row and copies the columns into it. The
 * nullable dates stay null when their columns are DBNull. The two strings read under a DBNull
 * guard, MedioTransporteAsignado and NotasAsignadas, also stay null when their columns are empty.
 */
using System;


namespace Consulta_DJAI
{
    class Caratula_DJAI
    {
        #region [Atributos]

        private string despacho;
        private DateTime fecha_oficializacion;
        /// <summary>
        /// Nullable so that a DBNull FECHA_VENCIMIENTO can be kept as null rather than as an
        /// invented date; SelectBy leaves it unset in that case.
        /// </summary>
        private DateTime? fecha_vencimiento;
        /// <summary>
        /// Copied straight from the DIAS_RESTANTES column; nothing here computes it from the two
        /// dates.
        /// </summary>
        private int dias_restantes;
        private string estado;
        private string cuit_impo_expo;
        private string nombre_impo_expo;
        private string divisa_fob;
        private double fob;
        private string observaciones;
        private string identificador_propio;
        private string prorroga;
        private string _MedioTransporteAsignado;
        /// <summary>
        /// Unlike the other optional dates, this is a non-nullable DateTime with a fixed default.
        /// The default is parsed from text, using the current culture's date rules, each time an
        /// instance is built. SelectBy overwrites it only when FechaArrivoAsignada is not DBNull,
        /// so rows without an arrival date keep this default. Readers must compare against that
        /// default rather than check for null.
        /// </summary>
        private DateTime _FechaArrivoAsignada = Convert.ToDateTime("01/01/2001");
        private string _NotasAsignadas;
        private string disponible;
        private DateTime? fechadatosactualizado;
        private DateTime? fechaMovEstado;


        #endregion

        #region [Propiedades]

        public string Despacho
        {
            get { return despacho; }
            set { despacho = value; }
        }

        public DateTime Fecha_oficializacion
        {
            get { return fecha_oficializacion; }
            set { fecha_oficializacion = value; }
        }

        public DateTime? Fecha_vencimiento
        {
            get { return fecha_vencimiento; }
            set { fecha_vencimiento = value; }
        }

        public int Dias_restantes
        {
            get { return dias_restantes; }
            set { dias_restantes = value; }
        }

        public string Estado
        {
            get { return estado; }
            set { estado = value; }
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

        public string Disponible
        {
            get { return disponible; }
            set { disponible = value; }
        }

        public string Divisa_Fob
        {
            get { return divisa_fob; }
            set { divisa_fob = value; }
        }
        

        public double Fob
        {
            get { return fob; }
            set { fob = value; }
        }

        public string Observaciones
        {
            get { return observaciones; }
            set { observaciones = value; }
        }

        public string Identificador_propio
        {
            get { return identificador_propio; }
            set { identificador_propio = value; }
        }

        public string Prorroga
        {
            get { return prorroga; }
            set { prorroga = value; }
        }

        public string MedioTransporteAsignado
        {
            get { return _MedioTransporteAsignado; }
            set { _MedioTransporteAsignado = value; }
        }
        public DateTime FechaArrivoAsignada
        {
            get { return _FechaArrivoAsignada; }
            set { _FechaArrivoAsignada = value; }
        }
        public DateTime? FechaDatosActualizado
        {
            get { return fechadatosactualizado; }
            set { fechadatosactualizado = value; }
        }
        public DateTime? FechaMovEstado
        {
            get { return fechaMovEstado; }
            set { fechaMovEstado = value; }
        }
        public string NotasAsignadas
        {
            get { return _NotasAsignadas; }
            set { _NotasAsignadas = value; }
        }     

        #endregion
    }
}
