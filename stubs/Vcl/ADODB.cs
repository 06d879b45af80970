// Stand-in for VCL's ADODB unit (Borland.Vcl): TADOConnection, TADOQuery with its :NAME
// parameters, and TADOCommand, run in-process on the SQL Server stand-in (SqlCatalog) in place
// of ADO and the SQLOLEDB provider. Written from the callers in src and the views.
using System;
using System.Collections.Generic;
using System.Text;
using Borland.Vcl.SqlServer;

namespace Borland.Vcl
{
    /// <summary>A connection to one catalog, named by the Data Source and Initial Catalog of its
    /// connection string. Closing it closes the datasets that use it.</summary>
    public class TADOConnection : TComponent
    {
        private SqlCatalog FCatalog;
        private readonly List<TDataSet> FDataSets = new List<TDataSet>();
        public string ConnectionString = "";
        // No login dialog is shown: the connection string carries the user and password.
        public bool LoginPrompt = true;

        public TADOConnection(System.ComponentModel.Component AOwner) : base(AOwner) { }

        /// <summary>Opens the catalog; a server or database that cannot be reached raises.</summary>
        public void Open()
        {
            if (FCatalog == null) FCatalog = SqlCatalog.Open(ConnectionString);
        }

        public void Close()
        {
            foreach (TDataSet dataSet in FDataSets.ToArray()) dataSet.Close();
            FCatalog = null;
        }

        /// <summary>The open catalog; a dataset or command on a closed connection opens it, as ADO does.</summary>
        internal SqlCatalog Catalog { get { Open(); return FCatalog; } }

        internal void AddDataSet(TDataSet ADataSet) { FDataSets.Add(ADataSet); }
        internal void RemoveDataSet(TDataSet ADataSet) { FDataSets.Remove(ADataSet); }

        protected override void Destroy()
        {
            Close();
            base.Destroy();
        }
    }

    public class TParameter
    {
        public readonly string Name;
        public object Value;
        internal TParameter(string AName) { Name = AName; }
    }

    /// <summary>The :NAME parameters of a query's SQL, read again from the text whenever it is
    /// used (ADO's ParamCheck); a value stays with its name.</summary>
    public class TParameters
    {
        private readonly TStrings FSQL;
        private readonly List<TParameter> FItems = new List<TParameter>();

        internal TParameters(TStrings ASQL) { FSQL = ASQL; }

        public TParameter FindParam(string AName)
        {
            Refresh();
            return FItems.Find(p => string.Equals(p.Name, AName, StringComparison.OrdinalIgnoreCase));
        }

        public TParameter ParamByName(string AName)
        {
            TParameter parameter = FindParam(AName);
            if (parameter == null) throw new EDatabaseError("Parameter '" + AName + "' not found");
            return parameter;
        }

        internal Dictionary<string, object> Values()
        {
            Refresh();
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (TParameter parameter in FItems) values[parameter.Name] = parameter.Value;
            return values;
        }

        private void Refresh()
        {
            List<TParameter> items = new List<TParameter>();
            string text = FSQL.Text;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\'') { i = text.IndexOf('\'', i + 1); if (i < 0) break; continue; }
                if (text[i] != ':' || i + 1 >= text.Length || !(char.IsLetter(text[i + 1]) || text[i + 1] == '_')) continue;
                int start = ++i;
                while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_')) i++;
                string name = text.Substring(start, i - start);
                if (!items.Exists(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)))
                    items.Add(FItems.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) ?? new TParameter(name));
            }
            FItems.Clear();
            FItems.AddRange(items);
        }
    }

    /// <summary>A query: Open runs its SQL with its parameters; Post writes a record back to the
    /// table the select reads.</summary>
    public class TADOQuery : TDataSet
    {
        private TADOConnection FConnection;
        private readonly TStrings FSQL = new TStringList();
        private readonly TParameters FParameters;
        private string FTableName;

        public TADOQuery(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            FParameters = new TParameters(FSQL);
        }

        public TStrings SQL { get { return FSQL; } }
        public TParameters Parameters { get { return FParameters; } }

        public TADOConnection Connection
        {
            get { return FConnection; }
            set
            {
                if (FConnection != null) FConnection.RemoveDataSet(this);
                FConnection = value;
                if (FConnection != null) FConnection.AddDataSet(this);
            }
        }

        private SqlCatalog Catalog
        {
            get
            {
                if (FConnection == null) throw new EDatabaseError(Name + ": Missing Connection or ConnectionString");
                return FConnection.Catalog;
            }
        }

        protected override SqlResult InternalOpen()
        {
            SqlResult result = Catalog.Execute(FSQL.Text, FParameters.Values());
            if (result == null) throw new EDatabaseError(Name + ": CommandText does not return a result set");
            FTableName = result.TableName;
            return result;
        }

        protected override int InternalPost(int ARowId, IDictionary<string, object> AValues, out object AIdentity)
        {
            if (FTableName == null) throw new EDatabaseError(Name + ": Insufficient key column information for updating or refreshing");
            AIdentity = null;
            if (ARowId < 0) return Catalog.Insert(FTableName, AValues, out AIdentity);
            Catalog.Update(FTableName, ARowId, AValues);
            return ARowId;
        }

        protected override void Destroy()
        {
            base.Destroy();
            Connection = null;
        }
    }

    /// <summary>Runs a statement that returns no rows (CommandText) on its connection.</summary>
    public class TADOCommand : TComponent
    {
        public TADOConnection Connection;
        public string CommandText = "";

        public TADOCommand(System.ComponentModel.Component AOwner) : base(AOwner) { }

        public void Execute()
        {
            if (Connection == null) throw new EDatabaseError(Name + ": Missing Connection or ConnectionString");
            Connection.Catalog.Execute(CommandText, null);
        }
    }
}
