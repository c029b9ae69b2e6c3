using HttpDoor.Common;

namespace HttpDoor.Controllers
{
    /// <summary>
    /// Holds the controller so it can fill the shared request list and send it.
    /// </summary>
    public class Aссess
    {
        MainController _main;

        public Aссess(MainController main)
        {
            _main = main;
        }

        /// <summary>
        /// Logon
        /// </summary>
        public void Logon(string login, string password)
        {
            // Set parameters
            Http.Param p_login = new Http.Param("login",login);
            _main.HttpParams.Add(p_login);

            Http.Param p_password = new Http.Param("password", password);
            _main.HttpParams.Add(p_password);

            Http.Param p_mode = new Http.Param("mode", _main.Mode.Autorization);
            _main.HttpParams.Add(p_mode);

            // Make request
            _main.Synchronize();

            // Fill the table control
            _main.FillTableControl();
        }

        public void Logout()
        {
            // Changes only the value inside the shared Param without going through the Key setter,
            // so nothing is logged and the access mode stays as it is.
            _main.Key.Value = null;
        }
    }

}
