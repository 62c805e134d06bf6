/*
 * Starts the Windows Forms application only if no other instance holds the named mutex
 * "Consulta_DJAI", and otherwise shows a warning and exits. A single command-line argument is
 * stored in Procesos before Form1 opens.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Consulta_DJAI
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal de la aplicación.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool IniciarPrograma;
            // The out flag is true only when this call created the mutex and so owns it at once; a
            // second running copy gets false.
            Mutex m = new Mutex(true, "Consulta_DJAI", out IniciarPrograma);
            if (IniciarPrograma == true)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                
                if (args.Length == 1)//Se indica un parametro desde consola.
                {
                    Procesos.Parametro1LineaComando = args[0];
                }
                Application.Run(new Form1());
                // Reached only after Form1 closes, and releases the ownership taken at creation.
                m.ReleaseMutex();
            }
            else
                MessageBox.Show("La aplicacion ya esta iniciada", "¡Atención!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

    }
}
