using System;
using System.Windows.Forms;

using HttpDoor.Controllers;

namespace HttpDoor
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

            // One controller is created and handed to the main window, which connects its controls
            // to it.
            MainController main = new MainController();
            Application.Run(new wnMain(main));
        }
    }
}
