/*
 * Hooks the application start event with an empty handler, so no startup work runs here.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace Galeria2
{
    public class Global : System.Web.HttpApplication
    {
       

        protected void Application_Start(object sender, EventArgs e)
        {
           
        }
    }
}
