// Stand-in for Microsoft SQL Server: a database (catalog) of a server, kept as one XML
// file <folder>/<Data Source>/<Initial Catalog>.xml, its tables and rows, and the
// table changes (create, alter, drop) that the statements in SqlQuery.cs ask for.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Borland.Vcl.SqlServer
{
	public sealed partial class SqlCatalog
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		// One instance a catalog file, so that every connection of the process sees the same data.
		static readonly Dictionary<string, SqlCatalog> opened = new Dictionary<string, SqlCatalog>();

		readonly string path;
		DataSet data;
		string stamp; // the file's time and size as last read or written

		SqlCatalog(string path) { this.path = path; }

		public static SqlCatalog Open(string connectionString)
		{
			var keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			string s = connectionString ?? "";
			for (int i = 0; i < s.Length; )
			{
				int eq = s.IndexOf('=', i);
				if (eq < 0) { if (s.Substring(i).Trim().Length > 0) throw Error("Format of the initialization string does not conform to the OLE DB specification."); break; }
				string key = s.Substring(i, eq - i).Trim();
				int j = eq + 1;
				while (j < s.Length && s[j] == ' ') j++;
				char q = j < s.Length && (s[j] == '"' || s[j] == '\'') ? s[j] : ';';
				int e = s.IndexOf(q, q == ';' ? j : j + 1);
				if (e < 0 && q != ';') throw Error("Format of the initialization string does not conform to the OLE DB specification.");
				if (e < 0) e = s.Length;
				keys[key] = q == ';' ? s.Substring(j, e - j).Trim() : s.Substring(j + 1, e - j - 1);
				if (q != ';') { e = s.IndexOf(';', e); if (e < 0) e = s.Length; }
				i = e + 1;
			}
			string server, database;
			if (!keys.TryGetValue("Data Source", out server) && !keys.TryGetValue("Server", out server)) server = "";
			if (!keys.TryGetValue("Initial Catalog", out database) && !keys.TryGetValue("Database", out database)) database = "";
			string root = ConfigurationManager.AppSettings["Borland.Vcl.SqlServer.Folder"];
			if (string.IsNullOrEmpty(root)) root = "sqlserver";
			root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, root);
			// The server is a folder that must exist: any other is a server that does not answer.
			if (!UsableName(server) || !Directory.Exists(Path.Combine(root, server)))
				throw Error("[DBNETLIB][ConnectionOpen (Connect()).]SQL Server does not exist or access denied.");
			if (!UsableName(database))
				throw Error("Cannot open database \"" + database + "\" requested by the login. The login failed.");
			string file = Path.GetFullPath(Path.Combine(Path.Combine(root, server), database + ".xml"));
			lock (opened)
			{
				SqlCatalog c;
				if (!opened.TryGetValue(file, out c)) opened[file] = c = new SqlCatalog(file);
				lock (c)
					if (c.data == null || c.stamp != c.Stamp()) c.Load();
				return c;
			}
		}

		static bool UsableName(string n)
		{
			return n.Length > 0 && n != "." && n != ".." && n.IndexOf('/') < 0 && n.IndexOf('\0') < 0;
		}

		string Stamp()
		{
			var f = new FileInfo(path);
			return f.Exists ? f.LastWriteTimeUtc.Ticks + ":" + f.Length : "";
		}

		// A file that does not exist yet is an empty catalog.
		void Load()
		{
			var ds = new DataSet("Catalog") { Locale = Inv };
			try
			{
				if (File.Exists(path))
					using (var r = XmlReader.Create(File.OpenRead(path), new XmlReaderSettings { CheckCharacters = false, CloseInput = true }))
						ds.ReadXml(r, XmlReadMode.ReadSchema);
			}
			catch (Exception e) when (e is IOException || e is XmlException || e is UnauthorizedAccessException)
			{
				throw new InvalidOperationException("Cannot open database file \"" + path + "\": " + e.Message, e);
			}
			ds.AcceptChanges();
			data = ds;
			stamp = Stamp();
		}

		void Save()
		{
			data.AcceptChanges();
			string tmp = path + ".tmp";
			var ws = new XmlWriterSettings { CloseOutput = true, Indent = true, NewLineHandling = NewLineHandling.Entitize, CheckCharacters = false };
			try
			{
				using (var w = XmlWriter.Create(File.Create(tmp), ws)) data.WriteXml(w, XmlWriteMode.WriteSchema);
				if (File.Exists(path)) File.Delete(path);
				File.Move(tmp, path);
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				Load(); // the change is lost, as a failed transaction would be
				throw new InvalidOperationException("Cannot write database file \"" + path + "\": " + e.Message, e);
			}
			stamp = Stamp();
		}

		internal static Exception Error(string message) { return new InvalidOperationException(message); }

		static Exception NoNull(DataColumn c, string verb)
		{
			return Error("Cannot insert the value NULL into column '" + c.ColumnName + "', table '" + c.Table.TableName + "'; column does not allow nulls. " + verb + " fails.");
		}

		static Exception Twice(DataColumn c, DataTable t)
		{
			return Error("Column names in each table must be unique. Column name '" + c.ColumnName + "' in table '" + t.TableName + "' is specified more than once.");
		}

		static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }

		static string Prop(PropertyCollection p, string key) { return p.ContainsKey(key) ? Convert.ToString(p[key], Inv) : null; }

		static int IntProp(PropertyCollection p, string key) { string v = Prop(p, key); return v == null ? 0 : int.Parse(v, Inv); }

		internal DataTable Table(string name, bool must)
		{
			foreach (DataTable t in data.Tables) if (Same(t.TableName, name)) return t;
			if (must) throw Error("Invalid object name '" + name + "'.");
			return null;
		}

		internal static DataColumn Column(DataTable t, string name, bool must)
		{
			foreach (DataColumn c in t.Columns) if (Same(c.ColumnName, name)) return c;
			if (must) throw Error("Invalid column name '" + name + "'.");
			return null;
		}

		internal static bool IsIdentity(DataColumn c) { return Prop(c.ExtendedProperties, "sqlidentity") == "1"; }

		internal static int TableId(DataTable t) { return IntProp(t.ExtendedProperties, "sqlid"); }

		// syscolumns.length: the declared length of a varchar, else the storage size of the type.
		internal static int Length(DataColumn c) { return IntProp(c.ExtendedProperties, "sqllength"); }

		internal static SqlColumn Describe(DataColumn c)
		{
			string type = Prop(c.ExtendedProperties, "sqltype");
			int size = type == "varchar" ? c.MaxLength : type == "numeric" ? IntProp(c.ExtendedProperties, "sqlscale") : 0;
			return new SqlColumn { Name = c.ColumnName, DataType = c.DataType, Size = size, IsIdentity = IsIdentity(c) };
		}

		// A column of the given SQL type (int, bit, varchar(n), text, datetime, numeric(p,s), image).
		internal static DataColumn NewColumn(string name, string type, int n, int scale)
		{
			Type t; int length;
			switch (type)
			{
				case "int": t = typeof(int); length = 4; break;
				case "bit": t = typeof(bool); length = 1; break;
				case "varchar": t = typeof(string); length = n; break;
				case "text": t = typeof(string); length = 16; break;
				case "image": t = typeof(byte[]); length = 16; break;
				case "datetime": t = typeof(DateTime); length = 8; break;
				case "numeric":
					if (n < 1 || n > 38 || scale > n) throw Error("The scale must be less than or equal to the precision.");
					t = typeof(decimal); length = n < 10 ? 5 : n < 20 ? 9 : n < 29 ? 13 : 17; break;
				default: throw Error("Column, parameter, or variable #1: Cannot find data type " + type + ".");
			}
			var c = new DataColumn(name, t);
			if (type == "varchar")
			{
				if (n < 1 || n > 8000) throw Error("The size (" + n + ") given to the type 'varchar' exceeds the maximum allowed (8000).");
				c.MaxLength = n;
			}
			c.ExtendedProperties["sqltype"] = type;
			c.ExtendedProperties["sqllength"] = length.ToString(Inv);
			if (type == "numeric") { c.ExtendedProperties["sqlprecision"] = n.ToString(Inv); c.ExtendedProperties["sqlscale"] = scale.ToString(Inv); }
			return c;
		}

		// A value converted to the column's type, as SQL Server converts on insert and update.
		internal static object ToColumn(DataColumn c, object v)
		{
			if (v == null || v is DBNull) return DBNull.Value;
			string type = Prop(c.ExtendedProperties, "sqltype");
			try
			{
				switch (type)
				{
					case "int": return v is string ? int.Parse(((string)v).Trim(), Inv) : (int)ToDecimal(v);
					case "bit": return ToDecimal(v) != 0;
					case "datetime": return ToDate(v);
					case "image": return v is byte[] ? v : v is string ? Encoding.UTF8.GetBytes((string)v) : throw new InvalidCastException();
					case "numeric":
						int p = IntProp(c.ExtendedProperties, "sqlprecision"), s = IntProp(c.ExtendedProperties, "sqlscale");
						decimal d = Math.Round(ToDecimal(v), s, MidpointRounding.AwayFromZero);
						if (Math.Abs(d) >= (decimal)Math.Pow(10, p - s)) throw Error("Arithmetic overflow error converting numeric to data type numeric.");
						return d;
				}
				string str = v is string ? (string)v : v is byte[] ? Encoding.UTF8.GetString((byte[])v)
					: v is bool ? ((bool)v ? "1" : "0") : Convert.ToString(v, Inv);
				if (c.MaxLength > 0 && str.Length > c.MaxLength) throw Error("String or binary data would be truncated.");
				return str;
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
			{
				throw Error("Conversion failed when converting the value '" + Convert.ToString(v, Inv) + "' to data type " + type + ".");
			}
		}

		internal static decimal ToDecimal(object v)
		{
			if (v is bool) return (bool)v ? 1 : 0;
			if (v is string)
			{
				string s = ((string)v).Trim();
				// Through ToColumn this lets 'true' and 'false' into numeric columns as 1 and 0.
				// SQL Server accepts these words only when converting to bit and fails the
				// conversion to numeric.
				if (Same(s, "true")) return 1;
				if (Same(s, "false")) return 0;
				return decimal.Parse(s, NumberStyles.Float, Inv);
			}
			if (v is DateTime) throw new InvalidCastException();
			return Convert.ToDecimal(v, Inv);
		}

		// A double is a Delphi TDateTime (an OLE date).
		internal static DateTime ToDate(object v)
		{
			if (v is DateTime) return (DateTime)v;
			if (v is string) return DateTime.Parse((string)v, Inv);
			if (v is double) return DateTime.FromOADate((double)v);
			throw new InvalidCastException();
		}

		public int Insert(string table, IDictionary<string, object> values, out object identity)
		{
			lock (this)
			{
				DataTable t = Table(table, true);
				DataRow row = t.NewRow();
				identity = null;
				foreach (var kv in values)
				{
					DataColumn c = Column(t, kv.Key, true);
					// An identity column given a NULL value is skipped here and still gets its
					// next number. SQL Server refuses an explicit value for an identity column,
					// NULL included, while IDENTITY_INSERT is OFF.
					if (!IsIdentity(c)) row[c] = ToColumn(c, kv.Value);
					else if (kv.Value != null && !(kv.Value is DBNull))
						throw Error("Cannot insert explicit value for identity column in table '" + t.TableName + "' when IDENTITY_INSERT is set to OFF.");
				}
				foreach (DataColumn c in t.Columns)
					if (IsIdentity(c))
					{
						int next = IntProp(t.ExtendedProperties, "sqllastidentity") + 1;
						t.ExtendedProperties["sqllastidentity"] = next.ToString(Inv);
						row[c] = identity = next;
					}
					else if (!c.AllowDBNull && row[c] is DBNull)
						throw NoNull(c, "INSERT");
				t.Rows.Add(row);
				Save();
				return t.Rows.Count - 1;
			}
		}

		public void Update(string table, int rowId, IDictionary<string, object> values)
		{
			lock (this)
			{
				DataTable t = Table(table, true);
				if (rowId < 0 || rowId >= t.Rows.Count)
					throw Error("Row cannot be located for updating. Some values may have been changed since it was last read.");
				DataRow row = t.Rows[rowId];
				var changes = new List<KeyValuePair<DataColumn, object>>();
				foreach (var kv in values)
				{
					DataColumn c = Column(t, kv.Key, true);
					object v = ToColumn(c, kv.Value);
					// Setting the identity column to the value it already holds passes here. SQL
					// Server refuses any update of an identity column, whatever the value.
					if (IsIdentity(c))
					{
						if (!v.Equals(row[c])) throw Error("Cannot update identity column '" + c.ColumnName + "'.");
						continue;
					}
					if (v is DBNull && !c.AllowDBNull)
						throw NoNull(c, "UPDATE");
					changes.Add(new KeyValuePair<DataColumn, object>(c, v));
				}
				foreach (var ch in changes) row[ch.Key] = ch.Value;
				Save();
			}
		}

		// CREATE TABLE; the primary key names a column of the table and is not kept.
		internal void CreateTable(string name, List<DataColumn> columns, List<string> keys)
		{
			if (Table(name, false) != null) throw Error("There is already an object named '" + name + "' in the database.");
			var t = new DataTable(name) { Locale = Inv };
			foreach (DataColumn c in columns)
			{
				if (Column(t, c.ColumnName, false) != null) throw Twice(c, t);
				t.Columns.Add(c);
			}
			// The key columns are only checked to exist. Later inserts and updates never test them
			// for duplicates or nulls here, unlike SQL Server, whose PRIMARY KEY constraint
			// rejects both.
			foreach (string k in keys)
				if (Column(t, k, false) == null) throw Error("Column name '" + k + "' does not exist in the target table or view.");
			int id = IntProp(data.ExtendedProperties, "sqlnextid");
			if (id == 0) id = 1977058079;
			data.ExtendedProperties["sqlnextid"] = (id + 16).ToString(Inv);
			t.ExtendedProperties["sqlid"] = id.ToString(Inv);
			data.Tables.Add(t);
			Save();
		}

		internal void DropTable(string name)
		{
			DataTable t = Table(name, false);
			if (t == null) throw Error("Cannot drop the table '" + name + "', because it does not exist or you do not have permission.");
			data.Tables.Remove(t);
			Save();
		}

		// ALTER TABLE ADD column [DEFAULT value [WITH VALUES]]: existing rows take the default
		// when WITH VALUES is given or the column does not allow nulls, else NULL.
		internal void AddColumn(string table, DataColumn c, bool nullable, object dflt, bool withValues)
		{
			DataTable t = Table(table, true);
			if (Column(t, c.ColumnName, false) != null) throw Twice(c, t);
			object d = ToColumn(c, dflt);
			if (!nullable && d is DBNull && t.Rows.Count > 0)
				throw Error("ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified. Column '" + c.ColumnName + "' cannot be added to non-empty table '" + t.TableName + "'.");
			c.DefaultValue = d;
			t.Columns.Add(c);
			foreach (DataRow r in t.Rows) r[c] = withValues || !nullable ? d : DBNull.Value;
			c.AllowDBNull = nullable;
			Save();
		}

		// ALTER TABLE ALTER COLUMN: the nullability, and the length of a varchar.
		internal void AlterColumn(string table, DataColumn to, bool nullable)
		{
			DataTable t = Table(table, true);
			DataColumn c = Column(t, to.ColumnName, true);
			string type = Prop(c.ExtendedProperties, "sqltype");
			// A change of type, precision or scale is refused here. SQL Server instead converts
			// the stored values to the new type, failing only on values that do not fit.
			if (type != Prop(to.ExtendedProperties, "sqltype") || Prop(c.ExtendedProperties, "sqlscale") != Prop(to.ExtendedProperties, "sqlscale")
				|| Prop(c.ExtendedProperties, "sqlprecision") != Prop(to.ExtendedProperties, "sqlprecision"))
				throw Error("ALTER TABLE ALTER COLUMN " + c.ColumnName + " to another data type is not supported by this server.");
			foreach (DataRow r in t.Rows)
			{
				if (r[c] is DBNull) { if (!nullable) throw NoNull(c, "UPDATE"); }
				else if (type == "varchar" && ((string)r[c]).Length > to.MaxLength) throw Error("String or binary data would be truncated.");
			}
			if (type == "varchar") { c.MaxLength = to.MaxLength; c.ExtendedProperties["sqllength"] = to.ExtendedProperties["sqllength"]; }
			c.AllowDBNull = nullable;
			Save();
		}
	}
}
