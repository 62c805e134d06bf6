using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Consulta_DJAI.Tests
{
    /// <summary>
    /// Maneja las ventanas como un usuario: mientras corre una accion, cada ventana nueva que se
    /// abre (un dialogo modal, un MessageBox) se le pasa a "responder", que la usa y la cierra.
    /// </summary>
    static class Ui
    {
        public static void Responder(Action accion, Action<Form> responder)
        {
            List<Form> vistas = Application.OpenForms.Cast<Form>().ToList();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Visible && !vistas.Contains(f))
                    {
                        vistas.Add(f);
                        // Despues de este Tick: si el responder abre otra ventana modal, los Tick siguientes la atienden.
                        f.BeginInvoke((Action)(() => responder(f)));
                    }
                }
            };
            timer.Start();
            try { accion(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// Corre la accion cerrando cada mensaje que muestre; devuelve los titulos de los mensajes.
        /// </summary>
        public static List<string> CerrarMensajes(Action accion)
        {
            List<string> titulos = new List<string>();
            Responder(accion, f => { titulos.Add(f.Text); f.Close(); });
            return titulos;
        }

        public static T Campo<T>(object obj, string nombre)
        {
            return (T)obj.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        public static void Invocar(object obj, string metodo, params object[] args)
        {
            obj.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }
    }
}
