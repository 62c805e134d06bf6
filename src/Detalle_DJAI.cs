/*
 * Three plain data holders with only get/set properties and no behaviour.
 * Movimientos_Estados_Despachos carries a state-change record into
 * Caratula_DJAIDA.insetMovimientos_Estados_Despachos. Detalle_DJAI carries one item or subitem row
 * that Detalle_DJAIDA.loadDetalle_DJAI fills from a reader. Movimientos_de_Estados keeps a
 * dispatch, a state and a date, all as text.
 */
using System;
using System.Windows.Forms;

namespace Consulta_DJAI
{
    /// <summary>
    /// Its three DateTime fields are stamped with DateTime.Now by their initializers, so a freshly
    /// built instance already carries creation, modification and movement times at about its
    /// construction time. The insert sends them as they stand.
    /// </summary>
    public class Movimientos_Estados_Despachos
    {      
        #region [ ATRIBUTOS ]
        private decimal _Generadorid;
        /// <summary>
        /// User and state identifiers are decimal: an int converts implicitly without a cast, and
        /// AddWithValue then sends them as decimal-typed parameters.
        /// </summary>
        private decimal _Creadopor;
        private DateTime _Creadoel = DateTime.Now;
        private decimal _Modificadopor;
        private DateTime _Modificadoel = DateTime.Now;
        private string _IDN_DESPACHO;
        private decimal _Id_Estado;
        private DateTime _Fecha = DateTime.Now;
        private string _Descripcion;
        /// <summary>
        /// Text, unlike the DateTime fields, and not sent by the insert; nothing here fixes a
        /// format for the string it holds.
        /// </summary>
        private string _FechaMovEstado;
        #endregion
        #region [ PROPIEDADES ]
        public decimal Generadorid
        {
            get
            {
                return _Generadorid;
            }
            set
            {
                _Generadorid = value;
            }
        }
        public decimal Creadopor
        {
            get
            {
                return _Creadopor;
            }
            set
            {
                _Creadopor = value;
            }
        }
        public DateTime Creadoel
        {
            get
            {
                return _Creadoel;
            }
            set
            {
                _Creadoel = value;
            }
        }
        public decimal Modificadopor
        {
            get
            {
                return _Modificadopor;
            }
            set
            {
                _Modificadopor = value;
            }
        }
        public DateTime Modificadoel
        {
            get
            {
                return _Modificadoel;
            }
            set
            {
                _Modificadoel = value;
            }
        }
        public string IDN_DESPACHO
        {
            get
            {
                return _IDN_DESPACHO;
            }
            set
            {
                _IDN_DESPACHO = value;
            }
        }
        public decimal Id_Estado
        {
            get
            {
                return _Id_Estado;
            }
            set
            {
                _Id_Estado = value;
            }
        }
        public DateTime Fecha
        {
            get
            {
                return _Fecha;
            }
            set
            {
                _Fecha = value;
            }
        }
        public string Descripcion
        {
            get
            {
                return _Descripcion;
            }
            set
            {
                _Descripcion = value;
            }
        }
        public string FechaMovEstado
        {
            get
            {
                return _FechaMovEstado;
            }
            set
            {
                _FechaMovEstado = value;
            }
        }
        #endregion



    }
   
    /// <summary>
    /// One item or subitem row of a dispatch. loadDetalle_DJAI assigns a field only when its column
    /// is not DBNull. A missing value therefore shows as null for strings and 0 for decimals, and
    /// that 0 cannot be told apart from a real zero quantity or amount.
    /// </summary>
    public class Detalle_DJAI
    {
        #region [ ATRIBUTOS ]
        private string _DESPACHO;
        /// <summary>
        /// Item and subitem numbers are kept as text, so ordering them as strings puts "10" before
        /// "2".
        /// </summary>
        private string _NRO_ITEM;
        private string _NRO_SUBITEM;
        /// <summary>
        /// A decimal rather than a double as in Caratula_DJAI.Fob, so a quantity such as 0.1 is
        /// stored exactly.
        /// </summary>
        private decimal _CANTIDAD;
        /// <summary>
        /// Filled from the DESCARGADA_ column; the trailing underscore matches the column name the
        /// reader looks up.
        /// </summary>
        private decimal _DESCARGADA_;
        private string _POSICION_ARANCELARIA;
        private string _EXISTENCIA_SUBITEM;
        private string _SUFIJOS_DE_VALOR;
        private string _DISPONIBLE;
        /// <summary>
        /// Unit and total FOB are both copied as the procedure returns them; nothing here checks
        /// that MONTO_FOB equals FOB_UNITARIO times CANTIDAD.
        /// </summary>
        private decimal _FOB_UNITARIO;
        private decimal _MONTO_FOB;
        private string _PAIS_PROCEDENCIA;
        /// <summary>
        /// Read straight from CANTIDAD_DISPONIBLE, not computed here from CANTIDAD minus
        /// DESCARGADA_.
        /// </summary>
        private decimal _CANTIDAD_DISPONIBLE;
        private string _DESCRIPCION;
        private string _MARCA;
        private string _MODELO;
        private string _PAIS_ORIGEN;
        private string _DESCRIPCION_NCM;
        #endregion
        #region [ PROPIEDADES ]
        public string DESPACHO
        {
            get
            {
                return _DESPACHO;
            }
            set
            {
                _DESPACHO = value;
            }
        }
        public string NRO_ITEM
        {
            get
            {
                return _NRO_ITEM;
            }
            set
            {
                _NRO_ITEM = value;
            }
        }
        public string NRO_SUBITEM
        {
            get
            {
                return _NRO_SUBITEM;
            }
            set
            {
                _NRO_SUBITEM = value;
            }
        }
        public decimal CANTIDAD
        {
            get
            {
                return _CANTIDAD;
            }
            set
            {
                _CANTIDAD = value;
            }
        }
        public decimal DESCARGADA_
        {
            get
            {
                return _DESCARGADA_;
            }
            set
            {
                _DESCARGADA_ = value;
            }
        }
        public string POSICION_ARANCELARIA
        {
            get
            {
                return _POSICION_ARANCELARIA;
            }
            set
            {
                _POSICION_ARANCELARIA = value;
            }
        }
        public string EXISTENCIA_SUBITEM
        {
            get
            {
                return _EXISTENCIA_SUBITEM;
            }
            set
            {
                _EXISTENCIA_SUBITEM = value;
            }
        }
        public string SUFIJOS_DE_VALOR
        {
            get
            {
                return _SUFIJOS_DE_VALOR;
            }
            set
            {
                _SUFIJOS_DE_VALOR = value;
            }
        }
        public string DISPONIBLE
        {
            get
            {
                return _DISPONIBLE;
            }
            set
            {
                _DISPONIBLE = value;
            }
        }
        public decimal FOB_UNITARIO
        {
            get
            {
                return _FOB_UNITARIO;
            }
            set
            {
                _FOB_UNITARIO = value;
            }
        }
        public decimal MONTO_FOB
        {
            get
            {
                return _MONTO_FOB;
            }
            set
            {
                _MONTO_FOB = value;
            }
        }
        public string PAIS_PROCEDENCIA
        {
            get
            {
                return _PAIS_PROCEDENCIA;
            }
            set
            {
                _PAIS_PROCEDENCIA = value;
            }
        }
        public decimal CANTIDAD_DISPONIBLE
        {
            get
            {
                return _CANTIDAD_DISPONIBLE;
            }
            set
            {
                _CANTIDAD_DISPONIBLE = value;
            }
        }
        public string DESCRIPCION
        {
            get
            {
                return _DESCRIPCION;
            }
            set
            {
                _DESCRIPCION = value;
            }
        }
        public string MARCA
        {
            get
            {
                return _MARCA;
            }
            set
            {
                _MARCA = value;
            }
        }
        public string MODELO
        {
            get
            {
                return _MODELO;
            }
            set
            {
                _MODELO = value;
            }
        }
        public string PAIS_ORIGEN
        {
            get
            {
                return _PAIS_ORIGEN;
            }
            set
            {
                _PAIS_ORIGEN = value;
            }
        }
        public string DESCRIPCION_NCM
        {
            get
            {
                return _DESCRIPCION_NCM;
            }
            set
            {
                _DESCRIPCION_NCM = value;
            }
        }
        #endregion

    }
    /// <summary>
    /// Keeps all three values as strings, so any formatting or parsing of Fecha is left to whoever
    /// fills and reads it.
    /// </summary>
    public class Movimientos_de_Estados
    {
        #region [ ATRIBUTOS ]
        private string _Despacho;
        private string _Estado;
        private string _Fecha;
        #endregion
        #region [ PROPIEDADES ]
        public string Despacho
        {
            get
            {
                return _Despacho;
            }
            set
            {
                _Despacho = value;
            }
        }
        public string Estado
        {
            get
            {
                return _Estado;
            }
            set
            {
                _Estado = value;
            }
        }
        public string Fecha
        {
            get
            {
                return _Fecha;
            }
            set
            {
                _Fecha = value;
            }
        }
        #endregion
    }
}
