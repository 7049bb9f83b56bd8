/*
 * Shows a Form2 window without blocking, then runs the message loop with Form4 as its main form,
 * so the loop ends when Form4 closes.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new Form2().Show();
            Application.Run(new Form4());
        }
    }
}
