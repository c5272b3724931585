/// <summary>
/// Holds a SQL Server connection string separate from the Jet database used by DataAccess.
/// </summary>
public class DB
{
    public static string Num;

	// Read from the program's configuration (App.config, connection string "CompanyDB"), not kept in code.
	static readonly string CompanyDBString=System.Configuration.ConfigurationManager.ConnectionStrings["CompanyDB"].ConnectionString;

	public DB()
	{
	}
    /// <summary>
    /// Each call returns a new unopened connection; the caller opens and disposes it.
    /// </summary>
    public static System.Data.SqlClient.SqlConnection getConnection()
    {
		return new System.Data.SqlClient.SqlConnection(CompanyDBString);
    }
}
