/// <summary>
/// Holds a SQL Server connection string separate from the Jet database used by DataAccess.
/// </summary>
public class DB
{
    public static string Num;

	const string CompanyDBString="Data Source=dbserver.example;Initial Catalog=elrivia;User ID=sa;Password=DB_PASSWORD";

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
