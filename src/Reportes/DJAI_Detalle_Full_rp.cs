using System;
using DevExpress.XtraReports.UI;

namespace Consulta_DJAI.Reportes
{
    /// <summary>
    /// Reporte del detalle de consumos de una DJAI; sus filas son las de
    /// sp_rep_DJAI_Detalle_Full_Buscar.
    /// </summary>
    public class DJAI_Detalle_Full_rp : XtraReport
    {
        public DJAI_Detalle_Full_rp()
        {
            this.Name = "DJAI_Detalle_Full_rp";
            this.DisplayName = "Detalle de Consumos";
        }
    }
}
