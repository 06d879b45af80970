// Stand-in for Microsoft SQL Server: the result set of a query (the rows an OLE DB
// provider hands to ADO) and the description of its columns.
using System;
using System.Collections.Generic;

namespace Borland.Vcl.SqlServer
{
	public sealed class SqlResult
	{
		// The single source table of a plain select (only columns of one user table), else null.
		public string TableName;
		public List<SqlColumn> Columns = new List<SqlColumn>();
		// One array a row, in column order; null for SQL NULL.
		public List<object[]> Rows = new List<object[]>();
		// The internal row handle of each row (for SqlCatalog.Update) when TableName != null.
		public List<int> RowIds;
	}

	public sealed class SqlColumn
	{
		public string Name;
		public Type DataType;
		// varchar(n): n; numeric(p,s): s (as Delphi's TBCDField.Size); else 0.
		public int Size;
		public bool IsIdentity;
	}
}
