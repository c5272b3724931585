/*
 * Wraps an Access database read through the Jet OLE DB provider: each call opens its own
 * connection, runs one statement and closes it. Failures are swallowed, and callers see them only
 * as null or 0 results. Compact rebuilds the database file into a timestamp-named file next to it,
 * copies that over the original, and keeps a copy as "sys.ban". If a later compaction fails with a
 * message matching the pattern below, that copy is put back.
 */
using System;
using System.Data;
using System.Data.OleDb;

public class DataAccess
{
	private static string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\sys.bob;Persist Security Info=True;Jet OLEDB:Database Password=DB_PASSWORD";
	// 将数据加载到dataset,出错则返回一个null值
	public static DataSet GetDataSet(string sqlStr,string tableName)
	{
		// Any failure, whether opening the file or running invalid SQL, ends in the catch, so
		// callers must check for null before using Tables.
		try
		{
			using(OleDbConnection conn = new OleDbConnection(strCon))
			{
				DataSet ds=new DataSet();
				conn.Open();
				OleDbDataAdapter myCommand=new OleDbDataAdapter(sqlStr,conn);
				myCommand.Fill(ds,tableName);
				conn.Close();
				return ds;
			}
		}
		catch(Exception)
		{
			return null;
		}
	}

	// execute a sql order
	public static int ExecuteSQL(string sqlStr, params object[] values)
	{
		try
		{
			using(OleDbConnection myConnection = new OleDbConnection(strCon))
			{
				OleDbCommand myCommand=new OleDbCommand();
				myCommand.Connection=myConnection;
				myCommand.CommandText=sqlStr;
				// values fill the ? placeholders in order
				foreach(object value in values) myCommand.Parameters.AddWithValue("?",value);
				myConnection.Open();
				myCommand.ExecuteNonQuery();
				myConnection.Close();
				// Gives 1 whenever the statement runs, even if it changes no rows, and 0 on any
				// exception.
				return 1;
			} 
		}
		catch(Exception)
		{
			return 0;
		}
	}
	
	// 返回sql order 首条记录
	public static string ExecuteScalar(string sqlStr, params object[] values)
	{
		try
		{
			using(OleDbConnection conn = new OleDbConnection(strCon))
			{
				OleDbCommand comm=new OleDbCommand();
				comm.Connection=conn;
				comm.CommandText=sqlStr;
				foreach(object value in values) comm.Parameters.AddWithValue("?",value);
				conn.Open();
				// A query with no rows makes ExecuteScalar give null, and ToString then throws
				// into the catch, so the method returns null. A DBNull value gives an empty
				// string.
				string objStr=comm.ExecuteScalar().ToString();
				conn.Close();
				return objStr;
			}
		}
		catch(Exception)
		{
			return null;
		}
	}
	
	//压缩MDB				 
	public static void Compact(string mdbPath) 
	{
		if (!System.IO.File.Exists(mdbPath))
		{
			return;
		}
		try 
		{
			//产生临时文件名字
			string cpath=System.DateTime.Now.Year.ToString();
			// The date and time parts are joined with no padding or separators.
			cpath=cpath+System.DateTime.Now.Month.ToString();
			cpath=cpath+System.DateTime.Now.Day.ToString();
			cpath=cpath+System.DateTime.Now.Hour.ToString();
			cpath=cpath+System.DateTime.Now.Minute.ToString();
			cpath=cpath+System.DateTime.Now.Second.ToString()+".mdb";
			
			// Puts the temporary file in mdbPath's folder. If there is no backslash, LastIndexOf
			// gives -1, +1 makes 0, and the bare name is used relative to the working directory.
			cpath=mdbPath.Substring(0,mdbPath.LastIndexOf(@"\")+1)+cpath;
			
			string strTempCon="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+cpath+";Jet OLEDB:Database Password=DB_PASSWORD";
			string strSourceCon="Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+mdbPath+";Jet OLEDB:Database Password=DB_PASSWORD";
			
			JRO.JetEngineClass jet = new JRO.JetEngineClass();
			jet.CompactDatabase(strSourceCon,strTempCon);

			//转移新的文件到原来的路径和名字
			System.IO.File.Copy(cpath,mdbPath,true);
			// This copy, kept in the working directory, is what the catch block restores from.
			System.IO.File.Copy(cpath,"sys.ban",true);
			//删除临时文件
			System.IO.File.Delete(cpath);
		}
		catch(Exception e) 
		{
			// Only an error whose message matches this pattern brings back the saved copy. Every
			// other error leaves the files as they are.
			if(JudgeRegex(e.Message, "不可识别的数据库格式"))
			{
				System.IO.File.Copy("sys.ban",mdbPath,true);
			}
			else
			{
				return;
			}
		}
	}
	/// <summary>
　　/// 判断字符串是否符合正则表达式
　　/// </summary>
　　/// <param name="str">字符串</param>
　　/// <param name="Regexs">正则表达式</param>
　　/// <returns></returns>
　　public static bool JudgeRegex(string str, string Regexs)
	　　{
	// A null pattern counts as a match. Matching ignores case and lets ^ and $ match at each line.
	if (Regexs != null)
		　　{
	　　System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(Regexs, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
	　　return regex.IsMatch(str);
		　　}
	else
	return true;
	　　} 
}
