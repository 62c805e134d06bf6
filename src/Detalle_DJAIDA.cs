/*
 * Loads the item and subitem lines of one dispatch. selectAll runs sp_Items_Subitems_DJAI_Buscar
 * on its own connection and hands each reader row to loadDetalle_DJAI. That method maps the
 * columns into a Detalle_DJAI with a DBNull guard on every field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace Consulta_DJAI
{
    class Detalle_DJAIDA
    {
        #region [Métodos]
        /// <summary>
        /// Returns the lines in the procedure's order, or an empty list when the dispatch has none.
        /// On any failure it returns null after a message box, so callers must check for null.
        /// </summary>
        public static List<Detalle_DJAI> selectAll(string IDN_DESPACHO)
        {
            SqlDataReader dr = null;
            try
            {
                using (SqlConnection cn = new SqlConnection(Procesos.ConnectionStringEntidad))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cn.Open();
                        List<Detalle_DJAI> listdetalledjai = new List<Detalle_DJAI>();
                        cmd.Connection = cn;
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "sp_Items_Subitems_DJAI_Buscar";
                        // Ninety seconds; a timeout throws a SqlException that ends in the null
                        // return.
                        cmd.CommandTimeout = 90;
                        cmd.Parameters.AddWithValue("@IDN_DESPACHO", IDN_DESPACHO);
                        // Articulo is always sent as an empty string; callers cannot pass an
                        // article filter through this method.
                        cmd.Parameters.AddWithValue("@Articulo", "");                        
                        dr = cmd.ExecuteReader();
                        while (dr.Read())
                        {
                            Detalle_DJAI detalledjai = loadDetalle_DJAI(dr);
                            listdetalledjai.Add(detalledjai);
                        }
                        return listdetalledjai;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Detalle_DJAIDA->SelectAll");
                return null;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }
      

        /// <summary>
        /// Expects a reader already positioned on a row by Read, and does not advance it. Looking
        /// up a column name the result set lacks throws IndexOutOfRangeException. A non-numeric
        /// value in a decimal column makes Convert.ToDecimal throw. Inside selectAll, either error
        /// aborts the whole load.
        /// </summary>
        public static Detalle_DJAI loadDetalle_DJAI(SqlDataReader dr)
        {
            // Starts from defaults, so each skipped DBNull column simply leaves null or 0 in
            // place.
            Detalle_DJAI detalle_djai = new Detalle_DJAI();
            if (!Convert.IsDBNull(dr["DESPACHO"]))
            {
                detalle_djai.DESPACHO = dr["DESPACHO"].ToString();
            }
            if (!Convert.IsDBNull(dr["NRO_ITEM"]))
            {
                detalle_djai.NRO_ITEM = dr["NRO_ITEM"].ToString();
            }
            if (!Convert.IsDBNull(dr["NRO_SUBITEM"]))
            {
                detalle_djai.NRO_SUBITEM = dr["NRO_SUBITEM"].ToString();
            }
            if (!Convert.IsDBNull(dr["CANTIDAD"]))
            {
                // Convert.ToDecimal accepts whichever numeric type the column has; for example, an
                // int 5 becomes 5m.
                detalle_djai.CANTIDAD = Convert.ToDecimal(dr["CANTIDAD"]);
            }
            if (!Convert.IsDBNull(dr["DESCARGADA_"]))
            {
                detalle_djai.DESCARGADA_ = Convert.ToDecimal(dr["DESCARGADA_"]);
            }
            if (!Convert.IsDBNull(dr["POSICION_ARANCELARIA"]))
            {
                detalle_djai.POSICION_ARANCELARIA = dr["POSICION_ARANCELARIA"].ToString();
            }
            if (!Convert.IsDBNull(dr["EXISTENCIA_SUBITEM"]))
            {
                detalle_djai.EXISTENCIA_SUBITEM = dr["EXISTENCIA_SUBITEM"].ToString();
            }
            if (!Convert.IsDBNull(dr["SUFIJOS_DE_VALOR"]))
            {
                detalle_djai.SUFIJOS_DE_VALOR = dr["SUFIJOS_DE_VALOR"].ToString();
            }
            if (!Convert.IsDBNull(dr["DISPONIBLE"]))
            {
                detalle_djai.DISPONIBLE = dr["DISPONIBLE"].ToString();
            }
            if (!Convert.IsDBNull(dr["FOB_UNITARIO"]))
            {
                detalle_djai.FOB_UNITARIO = Convert.ToDecimal(dr["FOB_UNITARIO"]);
            }
            if (!Convert.IsDBNull(dr["MONTO_FOB"]))
            {
                detalle_djai.MONTO_FOB = Convert.ToDecimal(dr["MONTO_FOB"]);
            }
            if (!Convert.IsDBNull(dr["PAIS_PROCEDENCIA"]))
            {
                detalle_djai.PAIS_PROCEDENCIA = dr["PAIS_PROCEDENCIA"].ToString();
            }
            if (!Convert.IsDBNull(dr["CANTIDAD_DISPONIBLE"]))
            {
                detalle_djai.CANTIDAD_DISPONIBLE = Convert.ToDecimal(dr["CANTIDAD_DISPONIBLE"]);
            }
            if (!Convert.IsDBNull(dr["DESCRIPCION"]))
            {
                detalle_djai.DESCRIPCION = dr["DESCRIPCION"].ToString();
            }
            if (!Convert.IsDBNull(dr["MARCA"]))
            {
                detalle_djai.MARCA = dr["MARCA"].ToString();
            }
            if (!Convert.IsDBNull(dr["MODELO"]))
            {
                detalle_djai.MODELO = dr["MODELO"].ToString();
            }
            if (!Convert.IsDBNull(dr["PAIS_ORIGEN"]))
            {
                detalle_djai.PAIS_ORIGEN = dr["PAIS_ORIGEN"].ToString();
            }
            if (!Convert.IsDBNull(dr["DESCRIPCION_NCM"]))
            {
                detalle_djai.DESCRIPCION_NCM = dr["DESCRIPCION_NCM"].ToString();
            }
            return detalle_djai;
        }
        #endregion
    }
}
