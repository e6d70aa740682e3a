using System.Data.Odbc;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace DB
{
	[StandardModule]
	internal sealed class Module1
	{
		public static OdbcCommand cmd;

		public static OdbcDataReader Reader;

		public static OdbcConnection Connection = new OdbcConnection();
	}
}
