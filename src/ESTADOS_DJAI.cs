using System;

namespace Consulta_DJAI
{
    /// <summary>
    /// Un estado de DJAI. ToString da el nombre, que es lo que muestran los combos.
    /// </summary>
    public class ESTADOS_DJAI
    {
        #region [ ATRIBUTOS ]
        private decimal _Generadorid;
        private string _Estado_DJAI;
        #endregion
        #region [ PROPIEDADES ]
        public decimal Generadorid
        {
            get { return _Generadorid; }
            set { _Generadorid = value; }
        }
        public string Estado_DJAI
        {
            get { return _Estado_DJAI; }
            set { _Estado_DJAI = value; }
        }
        #endregion

        public override string ToString()
        {
            return _Estado_DJAI;
        }
    }
}
