using System.Configuration;

namespace CalteTix
{
    /// <summary>
    /// The SQL Server connection string, read from the DBcon setting in App.config.
    /// </summary>
    class Connectionstring
    {
        public string DBcon = ConfigurationManager.ConnectionStrings["DBcon"].ConnectionString;
    }
}
