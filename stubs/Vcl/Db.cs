// Stand-in for VCL's Db unit (Borland.Vcl): TDataSet with its records, cursor, edit buffer and
// calculated fields, TField and the field classes the program declares, and TDataSource.
// Written from the callers in src and the views; the rows come from the SQL Server stand-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Borland.Delphi;
using Borland.Vcl.SqlServer;

namespace Borland.Vcl
{
    /// <summary>
    /// Holds a dataset's rows in memory after Open, with a cursor and a one-record buffer through
    /// which TField objects read and write values; Open matches each data field to a result column
    /// by name, making default fields from the columns when none are declared. Edit or Append puts
    /// the dataset into a write state, SetFieldData marks each changed data field, and Post hands
    /// only those to InternalPost, which a subclass supplies along with InternalOpen. Moving the
    /// cursor or appending first posts any pending edit, and each read copies the record and runs
    /// OnCalcFields on the copy, so calculated values are never kept in the stored records. Each
    /// TDataSource linked to a dataset is told whether the rows or only the cursor changed.
    /// </summary>
    public delegate void TDataSetNotifyEvent(TDataSet DataSet);

    public enum TFieldKind { fkData, fkCalculated, fkLookup, fkInternalCalc, fkAggregate }

    internal enum TDataSetState { dsInactive, dsBrowse, dsEdit, dsInsert, dsCalcFields }

    public class EDatabaseError : Exception
    {
        public EDatabaseError(string AMessage) : base(AMessage) { }
    }

    /// <summary>
    /// A set of records read at Open, one of them current. Each record holds a value for every
    /// field; calculated fields are filled by OnCalcFields each time a record is read.
    /// </summary>
    public abstract class TDataSet : TComponent
    {
        private readonly List<TField> FFields = new List<TField>();
        private readonly List<TDataSource> FDataSources = new List<TDataSource>();
        private readonly List<object[]> FRecords = new List<object[]>();
        private readonly List<int> FRowIds = new List<int>();
        private int FRecNo = -1;
        private object[] FBuffer;
        private bool[] FModified;
        private bool FEof = true, FDefaultFields;
        private TDataSetState FState;
        public TDataSetNotifyEvent OnCalcFields;

        protected TDataSet(System.ComponentModel.Component AOwner) : base(AOwner) { }

        /// <summary>Runs the dataset's statement and returns its rows.</summary>
        protected abstract SqlResult InternalOpen();

        /// <summary>Writes the changed values of a record to its table (ARowId -1: a new record);
        /// returns the row id and gives the new identity value of an inserted row.</summary>
        protected abstract int InternalPost(int ARowId, IDictionary<string, object> AValues, out object AIdentity);

        public bool Active { get { return FState != TDataSetState.dsInactive; } set { if (value) Open(); else Close(); } }
        public bool Eof { get { return FEof; } }
        public int FieldCount { get { return FFields.Count; } }
        public TField get_Fields(int AIndex) { return FFields[AIndex]; }
        internal List<TField> FieldList { get { return FFields; } }

        public int RecordCount
        {
            get { CheckActive(); return FRecords.Count; }
        }

        /// <summary>The current record's number, counted from 1 (0 when there is none).</summary>
        public int RecNo
        {
            get { return FRecNo + 1; }
            set { CheckBrowseMode(); if (value >= 1 && value <= FRecords.Count) MoveTo(value - 1, false); }
        }

        public void Open()
        {
            if (Active) return;
            SqlResult result = InternalOpen();
            if (FFields.Count == 0)
            {
                // No persistent fields: one default field for each column, freed at Close.
                foreach (SqlColumn column in result.Columns)
                {
                    TField field = TField.ForColumn(column);
                    field.FieldName = column.Name;
                    field.DataSet = this;
                }
                FDefaultFields = true;
            }
            int[] map = new int[FFields.Count];
            for (int i = 0; i < FFields.Count; i++)
            {
                FFields[i].FIndex = i;
                map[i] = -1;
                if (FFields[i].FieldKind != TFieldKind.fkData) continue;
                for (int c = 0; c < result.Columns.Count && map[i] < 0; c++)
                    if (string.Equals(result.Columns[c].Name, FFields[i].FieldName, StringComparison.OrdinalIgnoreCase)) map[i] = c;
                if (map[i] < 0)
                {
                    if (FDefaultFields) DestroyFields();
                    throw new EDatabaseError(Name + ": Field '" + FFields[i].FieldName + "' not found");
                }
            }
            for (int r = 0; r < result.Rows.Count; r++)
            {
                object[] record = new object[FFields.Count];
                for (int i = 0; i < map.Length; i++) if (map[i] >= 0) record[i] = result.Rows[r][map[i]];
                FRecords.Add(record);
                FRowIds.Add(result.RowIds != null ? result.RowIds[r] : -1);
            }
            FState = TDataSetState.dsBrowse;
            MoveTo(0, FRecords.Count == 0);
            DataEvent(true);
        }

        /// <summary>Closes the dataset; a record being edited is dropped without posting.</summary>
        public void Close()
        {
            if (!Active) return;
            FState = TDataSetState.dsInactive;
            FRecords.Clear();
            FRowIds.Clear();
            FRecNo = -1;
            FBuffer = null;
            FEof = true;
            if (FDefaultFields) DestroyFields();
            DataEvent(true);
        }

        private void DestroyFields()
        {
            foreach (TField field in FFields.ToArray()) field.Free();
            FFields.Clear();
            FDefaultFields = false;
        }

        public void First() { CheckBrowseMode(); MoveTo(0, FRecords.Count == 0); }

        public void Last() { CheckBrowseMode(); MoveTo(FRecords.Count - 1, true); }

        public void Next()
        {
            CheckBrowseMode();
            if (FRecNo < FRecords.Count - 1) MoveTo(FRecNo + 1, false);
            else FEof = true;
        }

        public void Prior()
        {
            CheckBrowseMode();
            if (FRecNo > 0) MoveTo(FRecNo - 1, false);
        }

        private void MoveTo(int ARecNo, bool AEof)
        {
            FRecNo = FRecords.Count == 0 ? -1 : Math.Max(0, Math.Min(ARecNo, FRecords.Count - 1));
            FEof = AEof;
            FBuffer = FRecNo < 0 ? null : ReadRecord(FRecNo);
            DataEvent(false);
        }

        /// <summary>A copy of a record with its calculated fields computed by OnCalcFields.</summary>
        internal object[] ReadRecord(int ARecNo)
        {
            object[] record = (object[])FRecords[ARecNo].Clone();
            if (OnCalcFields == null || !FFields.Exists(f => f.FieldKind != TFieldKind.fkData)) return record;
            object[] saved = FBuffer;
            TDataSetState state = FState;
            FBuffer = record;
            FState = TDataSetState.dsCalcFields;
            try { OnCalcFields(this); }
            finally { FBuffer = saved; FState = state; }
            return record;
        }

        internal int RecordsCount { get { return FRecords.Count; } }

        public void Edit()
        {
            CheckActive();
            if (FState == TDataSetState.dsEdit || FState == TDataSetState.dsInsert) return;
            if (FRecords.Count == 0) { Append(); return; }
            FModified = new bool[FFields.Count];
            FState = TDataSetState.dsEdit;
        }

        public void Append()
        {
            CheckBrowseMode();
            FBuffer = new object[FFields.Count];
            FModified = new bool[FFields.Count];
            FState = TDataSetState.dsInsert;
            DataEvent(false);
        }

        /// <summary>Writes the record being edited or added to its table and returns to browsing.</summary>
        public void Post()
        {
            if (FState != TDataSetState.dsEdit && FState != TDataSetState.dsInsert) return;
            bool inserting = FState == TDataSetState.dsInsert;
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < FFields.Count; i++)
                if (FModified[i] && FFields[i].FieldKind == TFieldKind.fkData) values[FFields[i].FieldName] = FBuffer[i];
            object identity = null;
            int rowId = inserting ? -1 : FRowIds[FRecNo];
            if (inserting || values.Count > 0) rowId = InternalPost(rowId, values, out identity);
            if (identity != null)
                foreach (TField field in FFields)
                    if (field is TAutoIncField) FBuffer[field.FIndex] = identity;
            foreach (TField field in FFields) if (field.FieldKind != TFieldKind.fkData) FBuffer[field.FIndex] = null;
            if (inserting) { FRecords.Add(FBuffer); FRowIds.Add(rowId); FRecNo = FRecords.Count - 1; }
            else FRecords[FRecNo] = FBuffer;
            FState = TDataSetState.dsBrowse;
            MoveTo(FRecNo, false);
            DataEvent(true);
        }

        public void Cancel()
        {
            if (FState != TDataSetState.dsEdit && FState != TDataSetState.dsInsert) return;
            FState = TDataSetState.dsBrowse;
            MoveTo(FRecNo, FEof);
        }

        public TField FindField(string AFieldName)
        {
            foreach (TField field in FFields)
                if (string.Equals(field.FieldName, AFieldName, StringComparison.OrdinalIgnoreCase)) return field;
            return null;
        }

        public TField FieldByName(string AFieldName)
        {
            TField field = FindField(AFieldName);
            if (field == null) throw new EDatabaseError(Name + ": Field '" + AFieldName + "' not found");
            return field;
        }

        private void CheckActive()
        {
            if (!Active) throw new EDatabaseError(Name + ": Cannot perform this operation on a closed dataset");
        }

        /// <summary>Posts a record being edited before the cursor moves, as VCL does.</summary>
        private void CheckBrowseMode()
        {
            CheckActive();
            Post();
        }

        internal object GetFieldData(TField AField)
        {
            return FBuffer == null || AField.FIndex >= FBuffer.Length ? null : FBuffer[AField.FIndex];
        }

        internal void SetFieldData(TField AField, object AValue)
        {
            bool calc = AField.FieldKind != TFieldKind.fkData;
            if (!(FState == TDataSetState.dsEdit || FState == TDataSetState.dsInsert || calc && FState == TDataSetState.dsCalcFields))
                throw new EDatabaseError(Name + ": Dataset not in edit or insert mode");
            FBuffer[AField.FIndex] = AValue;
            if (!calc) FModified[AField.FIndex] = true;
        }

        internal void AddField(TField AField) { if (!FFields.Contains(AField)) FFields.Add(AField); }
        internal void RemoveField(TField AField) { FFields.Remove(AField); }
        internal void AddDataSource(TDataSource ASource) { FDataSources.Add(ASource); }
        internal void RemoveDataSource(TDataSource ASource) { FDataSources.Remove(ASource); }

        /// <summary>Tells the data sources that the records (ARows) or only the cursor changed.</summary>
        private void DataEvent(bool ARows)
        {
            foreach (TDataSource source in FDataSources.ToArray()) source.Notify(ARows);
        }

        protected override void Destroy()
        {
            Close();
            base.Destroy();
        }
    }

    /// <summary>A column of a dataset: reads and writes the current record's value.</summary>
    public class TField : TComponent
    {
        protected static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private TDataSet FDataSet;
        internal int FIndex;
        public string FieldName = "";
        public TFieldKind FieldKind;
        public int Size;
        public bool Visible = true;
        public bool ReadOnly;
        private string FDisplayLabel;

        public TField(System.ComponentModel.Component AOwner) : base(AOwner) { }

        public string DisplayLabel { get { return string.IsNullOrEmpty(FDisplayLabel) ? FieldName : FDisplayLabel; } set { FDisplayLabel = value; } }
        public bool Calculated { get { return FieldKind == TFieldKind.fkCalculated; } set { FieldKind = value ? TFieldKind.fkCalculated : TFieldKind.fkData; } }

        public TDataSet DataSet
        {
            get { return FDataSet; }
            set
            {
                if (FDataSet != null) FDataSet.RemoveField(this);
                FDataSet = value;
                if (FDataSet != null) FDataSet.AddField(this);
            }
        }

        /// <summary>A field declared inside a dataset in a view belongs to that dataset.</summary>
        protected internal override void SetParentComponent(TComponent AParent)
        {
            DataSet = AParent as TDataSet;
        }

        protected override void Destroy()
        {
            DataSet = null;
            base.Destroy();
        }

        /// <summary>The value as stored: null for NULL.</summary>
        protected object Data
        {
            get
            {
                if (FDataSet == null) throw new EDatabaseError("Field '" + FieldName + "' has no dataset");
                return FDataSet.GetFieldData(this);
            }
            set
            {
                if (FDataSet == null) throw new EDatabaseError("Field '" + FieldName + "' has no dataset");
                FDataSet.SetFieldData(this, value);
            }
        }

        public object AsVariant { get { return Data; } set { Data = value == null || value is DBNull ? null : ToData(value); } }

        /// <summary>The text of the value, "" for NULL.</summary>
        public virtual string AsString
        {
            get { object v = Data; return v == null ? "" : Convert.ToString(v, CultureInfo.CurrentCulture); }
            set { Data = ToData(value); }
        }

        public int AsInteger { get { object v = Data; return v == null ? 0 : Convert.ToInt32(v, Inv); } set { Data = ToData(value); } }
        public bool AsBoolean { get { object v = Data; return v != null && (v is string ? bool.Parse((string)v) : Convert.ToBoolean(v, Inv)); } set { Data = ToData(value); } }
        public DateTime AsDateTime { get { object v = Data; return v == null ? DateTime.FromOADate(0) : Convert.ToDateTime(v, Inv); } set { Data = ToData(value); } }

        /// <summary>A value converted to what this field stores.</summary>
        protected virtual object ToData(object AValue) { return AValue; }

        /// <summary>The field class for a result column when the dataset declares no fields.</summary>
        internal static TField ForColumn(SqlColumn AColumn)
        {
            Type type = AColumn.DataType;
            if (type == typeof(int)) return AColumn.IsIdentity ? new TAutoIncField(null) : new TIntegerField(null);
            if (type == typeof(bool)) return new TBooleanField(null);
            if (type == typeof(DateTime)) return new TDateTimeField(null);
            if (type == typeof(decimal)) return new TBCDField(null) { Size = AColumn.Size };
            if (type == typeof(byte[])) return new TBlobField(null);
            if (type == typeof(string) && AColumn.Size == 0) return new TMemoField(null);
            return new TStringField(null) { Size = AColumn.Size };
        }
    }

    public class TIntegerField : TField
    {
        public TIntegerField(System.ComponentModel.Component AOwner) : base(AOwner) { }
        public int Value { get { return AsInteger; } set { AsInteger = value; } }
        public override string AsString
        {
            get { object v = Data; return v == null ? "" : Convert.ToInt32(v, Inv).ToString(Inv); }
            set { Data = string.IsNullOrEmpty(value) ? null : ToData(value); }
        }
        protected override object ToData(object AValue)
        {
            int result;
            if (AValue is string && !int.TryParse(((string)AValue).Trim(), NumberStyles.Integer, Inv, out result))
                throw new EDatabaseError("'" + AValue + "' is not a valid integer value");
            return Convert.ToInt32(AValue, Inv);
        }
    }

    public class TAutoIncField : TIntegerField
    {
        public TAutoIncField(System.ComponentModel.Component AOwner) : base(AOwner) { }
    }

    public class TStringField : TField
    {
        public TStringField(System.ComponentModel.Component AOwner) : base(AOwner) { }
        public string Value { get { return AsString; } set { AsString = value; } }
        protected override object ToData(object AValue) { return Convert.ToString(AValue, CultureInfo.CurrentCulture); }
    }

    public class TBooleanField : TField
    {
        public TBooleanField(System.ComponentModel.Component AOwner) : base(AOwner) { }
        public bool Value { get { return AsBoolean; } set { AsBoolean = value; } }
        public override string AsString
        {
            get { object v = Data; return v == null ? "" : AsBoolean ? "True" : "False"; }
            set { Data = string.IsNullOrEmpty(value) ? null : ToData(value); }
        }
        protected override object ToData(object AValue) { return AValue is string ? bool.Parse((string)AValue) : Convert.ToBoolean(AValue, Inv); }
    }

    public class TDateTimeField : TField
    {
        public TDateTimeField(System.ComponentModel.Component AOwner) : base(AOwner) { }
        public DateTime Value { get { return AsDateTime; } set { AsDateTime = value; } }
        public override string AsString
        {
            get { object v = Data; return v == null ? "" : AsDateTime.ToString(CultureInfo.CurrentCulture); }
            set { Data = string.IsNullOrEmpty(value) ? null : ToData(value); }
        }
        protected override object ToData(object AValue)
        {
            if (AValue is string) return DateTime.Parse((string)AValue, CultureInfo.CurrentCulture);
            if (AValue is double) return DateTime.FromOADate((double)AValue);
            return Convert.ToDateTime(AValue, Inv);
        }
    }

    /// <summary>numeric(p,s): Value is a Currency, Size the scale.</summary>
    public class TBCDField : TField
    {
        public int Precision;
        public TBCDField(System.ComponentModel.Component AOwner) : base(AOwner) { }
        public Currency Value { get { object v = Data; return v == null ? 0m : Convert.ToDecimal(v, Inv); } set { Data = (decimal)value; } }
        protected override object ToData(object AValue)
        {
            return AValue is string ? decimal.Parse((string)AValue, CultureInfo.CurrentCulture) : Convert.ToDecimal(AValue, Inv);
        }
    }

    /// <summary>image: the bytes; AsString reads and writes them as UTF-8 text.</summary>
    public class TBlobField : TField
    {
        public TBlobField(System.ComponentModel.Component AOwner) : base(AOwner) { }
        public override string AsString
        {
            get { object v = Data; return v == null ? "" : v is byte[] ? Encoding.UTF8.GetString((byte[])v) : Convert.ToString(v, Inv); }
            set { Data = ToData(value); }
        }
        protected override object ToData(object AValue) { return AValue as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(AValue, Inv)); }
    }

    /// <summary>text: Value is the text.</summary>
    public class TMemoField : TBlobField
    {
        public TMemoField(System.ComponentModel.Component AOwner) : base(AOwner) { }
        public string Value { get { return AsString; } set { AsString = value; } }
        protected override object ToData(object AValue) { return AValue is byte[] ? Encoding.UTF8.GetString((byte[])AValue) : Convert.ToString(AValue, Inv); }
    }

    /// <summary>Links data-aware controls to a dataset: they hear when its records or cursor change.</summary>
    public class TDataSource : TComponent
    {
        private TDataSet FDataSet;
        internal event Action<bool> DataChange;

        public TDataSource(System.ComponentModel.Component AOwner) : base(AOwner) { }

        public TDataSet DataSet
        {
            get { return FDataSet; }
            set
            {
                if (FDataSet != null) FDataSet.RemoveDataSource(this);
                FDataSet = value;
                if (FDataSet != null) FDataSet.AddDataSource(this);
                Notify(true);
            }
        }

        internal void Notify(bool ARows)
        {
            if (DataChange != null) DataChange(ARows);
        }

        protected override void Destroy()
        {
            DataSet = null;
            base.Destroy();
        }
    }
}
