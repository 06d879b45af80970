// Stand-in for Microsoft SQL Server: the T-SQL that the program sends, read and run:
// IF [NOT] EXISTS (select) statement, CREATE TABLE, ALTER TABLE ADD / ALTER COLUMN /
// ADD CONSTRAINT / DROP CONSTRAINT, DROP TABLE, and SELECT items FROM table (a user table,
// sysobjects or syscolumns) [WHERE ...] [ORDER BY ...], with :NAME parameters, getdate()
// and object_id().
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Borland.Vcl.SqlServer
{
	public sealed partial class SqlCatalog
	{
		// Parameters are keyed by name without ':'. Returns null for a statement without rows.
		public SqlResult Execute(string sql, IDictionary<string, object> parameters)
		{
			lock (this)
			{
				var p = new Parser(this, sql ?? "", parameters);
				Func<SqlResult> run = p.Statement();
				// A batch holds one statement and an optional ';', so text after it raises a
				// syntax error; SQL Server runs a batch of several statements.
				p.Accept(";");
				if (p.Cur.Kind != 'e') throw p.Syntax();
				return run();
			}
		}

		delegate bool Test(Source s, object[] row);
		delegate object Expr(Source s, object[] row);

		sealed class Tok { public char Kind; public string Text; public object Value; } // i name, s string, n number, p parameter, o symbol, e end

		// The rows a select reads: a user table, sysobjects, syscolumns, or the one row of a select without FROM.
		sealed class Source
		{
			public DataTable Table;
			public List<SqlColumn> Columns = new List<SqlColumn>();
			public List<object[]> Rows = new List<object[]>();
			public int Index(string name)
			{
				int i = Columns.FindIndex(c => Same(c.Name, name));
				if (i < 0) throw Error("Invalid column name '" + name + "'.");
				return i;
			}
			public void Add(string name, Type type, int size) { Columns.Add(new SqlColumn { Name = name, DataType = type, Size = size }); }
		}

		Source From(string name)
		{
			var s = new Source();
			bool objects = Same(name, "sysobjects"), columns = Same(name, "syscolumns");
			if (objects || columns)
			{
				s.Add("name", typeof(string), 128);
				s.Add("id", typeof(int), 0);
				s.Add(objects ? "type" : "length", objects ? typeof(string) : typeof(int), objects ? 2 : 0);
				// Only user tables are listed, each with type 'U', and sysobjects shows only name,
				// id and type while syscolumns shows only name, id and length; SQL Server's
				// catalog views also list system objects and have many more columns.
				foreach (DataTable t in data.Tables)
					if (objects) s.Rows.Add(new object[] { t.TableName, TableId(t), "U" });
					else foreach (DataColumn c in t.Columns) s.Rows.Add(new object[] { c.ColumnName, TableId(t), Length(c) });
				return s;
			}
			s.Table = Table(name, true);
			foreach (DataColumn c in s.Table.Columns) s.Columns.Add(Describe(c));
			foreach (DataRow r in s.Table.Rows) // row i has the handle i
				s.Rows.Add(r.ItemArray.Select(v => v is DBNull ? null : v is byte[] ? ((byte[])v).Clone() : v).ToArray());
			return s;
		}

		// SQL comparison of two non-null values: strings without case and trailing blanks, else as dates or numbers.
		static int Compare(object x, object y)
		{
			if (x is byte[] || y is byte[])
				throw Error("The text, ntext, and image data types cannot be compared or sorted, except when using IS NULL or LIKE operator.");
			try
			{
				if (x is string && y is string)
					return Inv.CompareInfo.Compare(((string)x).TrimEnd(' '), ((string)y).TrimEnd(' '), CompareOptions.IgnoreCase);
				if (x is DateTime || y is DateTime) return ToDate(x).CompareTo(ToDate(y));
				return ToDecimal(x).CompareTo(ToDecimal(y));
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
			{
				throw Error("Conversion failed when comparing the value '" + Convert.ToString(x, Inv) + "' with '" + Convert.ToString(y, Inv) + "'.");
			}
		}

		sealed class Item { public char Kind; public string Name, Alias; public object Value; } // * all, c column, v value, d getdate()

		SqlResult Select(List<Item> items, string from, List<string> refs, Test where, List<KeyValuePair<string, bool>> order)
		{
			Source s = from != null ? From(from) : new Source { Rows = { new object[0] } };
			foreach (string n in refs) s.Index(n);
			var picked = Enumerable.Range(0, s.Rows.Count).Where(i => where == null || where(s, s.Rows[i])).ToList();
			if (order.Count > 0)
				picked = picked.OrderBy(i => s.Rows[i], Comparer<object[]>.Create((a, b) =>
				{
					foreach (var o in order)
					{
						int k = s.Index(o.Key);
						int c = a[k] == null ? (b[k] == null ? 0 : -1) : b[k] == null ? 1 : Compare(a[k], b[k]);
						if (c != 0) return o.Value ? -c : c;
					}
					return 0;
				})).ToList();
			var res = new SqlResult();
			foreach (var it in items)
			{
				if (it.Kind == '*') res.Columns.AddRange(s.Columns);
				else if (it.Kind == 'c')
				{
					SqlColumn c = s.Columns[s.Index(it.Name)];
					res.Columns.Add(new SqlColumn { Name = it.Alias ?? c.Name, DataType = c.DataType, Size = c.Size, IsIdentity = c.IsIdentity });
				}
				else res.Columns.Add(new SqlColumn
				{
					Name = it.Alias ?? "",
					DataType = it.Kind == 'd' ? typeof(DateTime) : it.Value == null ? typeof(int) : it.Value.GetType(),
					Size = it.Value is string ? ((string)it.Value).Length : 0
				});
			}
			DateTime now = DateTime.Now;
			foreach (int i in picked)
			{
				var row = new List<object>();
				foreach (var it in items)
					if (it.Kind == '*') row.AddRange(s.Rows[i]);
					else row.Add(it.Kind == 'c' ? s.Rows[i][s.Index(it.Name)] : it.Kind == 'd' ? now : it.Value);
				res.Rows.Add(row.ToArray());
			}
			if (s.Table != null && items.TrueForAll(it => it.Kind == '*' || it.Kind == 'c' && it.Alias == null))
			{
				res.TableName = s.Table.TableName;
				res.RowIds = picked;
			}
			return res;
		}

		sealed class Parser
		{
			static readonly string[] Reserved = { "from", "where", "order", "if", "select", "create", "alter", "drop", "and", "or" };
			readonly SqlCatalog cat;
			readonly IDictionary<string, object> pars;
			readonly List<Tok> toks = new List<Tok>();
			int pos;
			List<string> refs = new List<string>(); // the column names the select being read uses

			public Parser(SqlCatalog cat, string s, IDictionary<string, object> pars)
			{
				this.cat = cat; this.pars = pars;
				for (int i = 0; ; )
				{
					while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
					if (i >= s.Length) break;
					char ch = s[i]; int st = i;
					var t = new Tok { Kind = 'o' };
					if (char.IsLetter(ch) || ch == '_' || ch == '@' || ch == '#')
					{
						while (i < s.Length && (char.IsLetterOrDigit(s[i]) || "_@#$".IndexOf(s[i]) >= 0)) i++;
						t.Kind = 'i';
					}
					else if (char.IsDigit(ch))
					{
						while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
						string n = s.Substring(st, i - st);
						int v;
						t.Kind = 'n';
						t.Value = int.TryParse(n, NumberStyles.None, Inv, out v) ? v : (object)decimal.Parse(n, Inv);
					}
					else if (ch == '\'')
					{
						var b = new System.Text.StringBuilder();
						for (i++; ; i++)
						{
							if (i >= s.Length) throw Error("Unclosed quotation mark after the character string '" + b + "'.");
							if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') i++; else break; }
							b.Append(s[i]);
						}
						i++;
						t.Kind = 's'; t.Value = b.ToString();
					}
					else if (ch == ':' && i + 1 < s.Length && (char.IsLetterOrDigit(s[i + 1]) || s[i + 1] == '_'))
					{
						for (i++; i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_'); i++) { }
						t.Kind = 'p';
					}
					else if (i + 1 < s.Length && Array.IndexOf(new[] { "<=", ">=", "<>", "!=" }, s.Substring(i, 2)) >= 0) i += 2;
					else if ("(),=<>*;-".IndexOf(ch) >= 0) i++;
					else throw Error("Incorrect syntax near '" + ch + "'.");
					t.Text = s.Substring(st, i - st);
					toks.Add(t);
				}
				toks.Add(new Tok { Kind = 'e', Text = toks.Count > 0 ? toks[toks.Count - 1].Text : "" });
			}

			public Tok Cur { get { return toks[pos]; } }
			public Exception Syntax() { return Error("Incorrect syntax near '" + Cur.Text + "'."); }
			bool Is(string w) { return (Cur.Kind == 'i' || Cur.Kind == 'o') && Same(Cur.Text, w); }
			bool IsCall(string f) { return Is(f) && toks[pos + 1].Text == "("; }
			public bool Accept(string w) { if (!Is(w)) return false; pos++; return true; }
			void Expect(string w) { if (!Accept(w)) throw Syntax(); }
			string Name() { if (Cur.Kind != 'i') throw Syntax(); return toks[pos++].Text; }
			int Number() { if (!(Cur.Value is int)) throw Syntax(); return (int)toks[pos++].Value; }

			public Func<SqlResult> Statement()
			{
				if (Accept("if"))
				{
					bool not = Accept("not");
					Expect("exists"); Expect("(");
					Func<SqlResult> test = Select();
					Expect(")");
					// The IF body is one statement, with no BEGIN ... END block and no ELSE, both
					// of which SQL Server accepts.
					Func<SqlResult> body = Statement();
					return () => (test().Rows.Count > 0) != not ? body() : null;
				}
				if (Is("select")) return Select();
				if (Accept("create"))
				{
					Expect("table");
					string name = Name();
					var cols = new List<DataColumn>(); var keys = new List<string>();
					Expect("(");
					do
					{
						// The constraint name is read and dropped, and only the primary key form
						// is parsed; SQL Server records the name and also takes UNIQUE, FOREIGN
						// KEY, CHECK and DEFAULT constraints.
						if (Accept("constraint")) { Name(); keys.AddRange(Key()); continue; }
						bool nullable; object d;
						DataColumn c = ColumnDef(out nullable, out d);
						c.AllowDBNull = nullable;
						c.DefaultValue = ToColumn(c, d);
						cols.Add(c);
					} while (Accept(","));
					Expect(")");
					return () => { cat.CreateTable(name, cols, keys); return null; };
				}
				if (Accept("drop"))
				{
					Expect("table");
					string name = Name();
					return () => { cat.DropTable(name); return null; };
				}
				Expect("alter"); Expect("table");
				string table = Name();
				if (Accept("add"))
				{
					if (Accept("constraint"))
					{
						Name();
						List<string> keys = Key();
						return () => { DataTable t = cat.Table(table, true); keys.ForEach(k => Column(t, k, true)); return null; };
					}
					bool nullable; object d;
					DataColumn c = ColumnDef(out nullable, out d);
					bool with = Accept("with");
					if (with) Expect("values");
					return () => { cat.AddColumn(table, c, nullable, d, with); return null; };
				}
				if (Accept("alter"))
				{
					Expect("column");
					bool nullable; object d;
					DataColumn c = ColumnDef(out nullable, out d);
					return () => { cat.AlterColumn(table, c, nullable); return null; };
				}
				Expect("drop"); Expect("constraint"); Name();
				// DROP CONSTRAINT only checks that the table exists and leaves the key in place;
				// SQL Server removes the named constraint and raises an error if there is no
				// constraint by that name.
				return () => { cat.Table(table, true); return null; };
			}

			// name type[(n[,s])] [identity] [null | not null] [default literal]
			DataColumn ColumnDef(out bool nullable, out object dflt)
			{
				string name = Name(), type = Name().ToLowerInvariant();
				int n = type == "varchar" ? 1 : type == "numeric" ? 18 : 0, scale = 0;
				if (Accept("(")) { n = Number(); if (Accept(",")) scale = Number(); Expect(")"); }
				DataColumn c = NewColumn(name, type, n, scale);
				nullable = true; dflt = null;
				for (; ; )
					if (Accept("identity"))
					{
						if (type != "int") throw Error("Identity column '" + name + "' must be of data type int.");
						c.ExtendedProperties["sqlidentity"] = "1";
						nullable = false;
					}
					else if (Accept("null")) nullable = true;
					else if (Accept("not")) { Expect("null"); nullable = false; }
					else if (Accept("default")) dflt = Literal();
					else return c;
			}

			// primary key [clustered] (column, ...)
			List<string> Key()
			{
				Expect("primary"); Expect("key");
				if (!Accept("clustered")) Accept("nonclustered");
				Expect("(");
				var keys = new List<string>();
				do { keys.Add(Name()); if (!Accept("asc")) Accept("desc"); } while (Accept(","));
				Expect(")");
				return keys;
			}

			// A number, string, null or :parameter, or one of these in brackets.
			object Literal()
			{
				if (Accept("(")) { object v = Literal(); Expect(")"); return v; }
				if (Accept("null")) return null;
				if (Accept("-"))
				{
					if (Cur.Kind != 'n') throw Syntax();
					object n = toks[pos++].Value;
					return n is int ? (object)(-(int)n) : -(decimal)n;
				}
				Tok t = Cur;
				if (t.Kind == 'n' || t.Kind == 's') { pos++; return t.Value; }
				if (t.Kind != 'p') throw Syntax();
				pos++;
				string name = t.Text.Substring(1);
				if (pars != null)
					foreach (var kv in pars)
						if (Same(kv.Key, name)) return kv.Value is DBNull ? null : kv.Value;
				throw Error("No value given for one or more required parameters (" + t.Text + ").");
			}

			Func<SqlResult> Select()
			{
				Expect("select");
				refs = new List<string>();
				var items = new List<Item>();
				do
				{
					var it = new Item();
					if (Accept("*")) it.Kind = '*';
					else if (IsCall("getdate")) { pos += 2; Expect(")"); it.Kind = 'd'; }
					else if (Cur.Kind == 'i' && !Is("null")) { it.Kind = 'c'; it.Name = Name(); refs.Add(it.Name); }
					else { it.Kind = 'v'; it.Value = Literal(); }
					if (it.Kind != '*' && (Accept("as") || Cur.Kind == 'i' && !Reserved.Any(Is))) it.Alias = Name();
					items.Add(it);
				} while (Accept(","));
				string from = Accept("from") ? Name() : null;
				Test where = Accept("where") ? Condition() : null;
				var order = new List<KeyValuePair<string, bool>>();
				if (Accept("order"))
				{
					Expect("by");
					do
					{
						string n = Name();
						bool desc = Accept("desc");
						if (!desc) Accept("asc");
						order.Add(new KeyValuePair<string, bool>(n, desc));
						refs.Add(n);
					} while (Accept(","));
				}
				List<string> used = refs;
				return () => cat.Select(items, from, used, where, order);
			}

			Test Condition()
			{
				Test left = Conjunction();
				while (Accept("or")) { var a = left; var b = Conjunction(); left = (s, r) => a(s, r) || b(s, r); }
				return left;
			}

			Test Conjunction()
			{
				Test left = Predicate();
				while (Accept("and")) { var a = left; var b = Predicate(); left = (s, r) => a(s, r) && b(s, r); }
				return left;
			}

			// operand (= | <> | != | < | > | <= | >=) operand, operand IS [NOT] NULL, or (condition).
			// A comparison with NULL is not true.
			Test Predicate()
			{
				// Conditions take only comparisons, IS [NOT] NULL, AND, OR and brackets; NOT,
				// LIKE, IN and BETWEEN, which SQL Server supports, raise a syntax error here.
				if (Accept("(")) { var c = Condition(); Expect(")"); return c; }
				Expr a = Operand();
				if (Accept("is"))
				{
					bool not = Accept("not");
					Expect("null");
					return (s, r) => (a(s, r) == null) != not;
				}
				string op = Cur.Text;
				if (Cur.Kind != 'o' || Array.IndexOf(new[] { "=", "<>", "!=", "<", ">", "<=", ">=" }, op) < 0) throw Syntax();
				pos++;
				Expr b = Operand();
				return (s, r) =>
				{
					object x = a(s, r), y = b(s, r);
					if (x == null || y == null) return false;
					int c = Compare(x, y);
					return op == "=" ? c == 0 : op == "<" ? c < 0 : op == ">" ? c > 0 : op == "<=" ? c <= 0 : op == ">=" ? c >= 0 : c != 0;
				};
			}

			// A column, object_id('table'), getdate(), or a literal.
			Expr Operand()
			{
				if (IsCall("object_id"))
				{
					pos += 2;
					Expr arg = Operand();
					Expect(")");
					return (s, r) =>
					{
						object n = arg(s, r);
						DataTable t = n == null ? null : cat.Table(Convert.ToString(n, Inv), false);
						return t == null ? null : (object)TableId(t);
					};
				}
				// In a WHERE clause this reads the clock again for each row, while SQL Server
				// evaluates getdate() once per query.
				if (IsCall("getdate")) { pos += 2; Expect(")"); return (s, r) => DateTime.Now; }
				if (Cur.Kind == 'i' && !Is("null"))
				{
					string name = Name();
					refs.Add(name);
					return (s, r) => r[s.Index(name)];
				}
				object v = Literal();
				return (s, r) => v;
			}
		}
	}
}
