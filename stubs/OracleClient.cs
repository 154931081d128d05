// Stand-in for System.Data.OracleClient: hands the SQL, with :NAME as @NAME, on to MariaDB
// through MySqlConnector.
global using OracleDataReader = MySqlConnector.MySqlDataReader;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.OracleClient
{
	public class OracleConnection
	{
		internal MySqlConnection mcnn;

		public OracleConnection(string strConnection)
		{
			mcnn = new MySqlConnection(strConnection);
		}

		public void Open()
		{
			mcnn.Open();
		}
	}

	public class OracleCommand
	{
		private MySqlCommand mcmd = new MySqlCommand();
		public string CommandText;
		public OracleConnection Connection;
		public MySqlParameterCollection Parameters => mcmd.Parameters;

		public OracleDataReader ExecuteReader()
		{
			// Turns every :name, quoted text included, into @name; OracleClient sends the text
			// unchanged.
			mcmd.CommandText = Regex.Replace(CommandText, ":(\\w+)", "@$1");
			mcmd.Connection = Connection.mcnn;
			return mcmd.ExecuteReader();
		}
	}
}
