// Replacement of the NomledgerWrapper library for this module: the base of its business objects, each keeping one row of the store.
using System;
using System.Globalization;
using BaseWrapper;
using Stubs;

namespace NomledgerWrapper {
	/// <summary>A business object backed by one store row (Data); a row without Id is a new object.</summary>
	public class StoreObject : IDisposable {
		public Record Data;

		public StoreObject() { Data = new Record(); }
		/// <summary>Keeps a copy of row (an empty row when null).</summary>
		public StoreObject(Record row) { Data = row == null ? new Record() : new Record(row); }

		public string Id { get { return Data.Id; } }
		public ObjectID GetObjectID() { return new ObjectID(Data.Id); }
		public bool IsNew() { return Data.Id == ""; }
		public void Dispose() { }

		protected VDate GetVDate(string column) { return new VDate(Data.GetDate(column)); }
		protected void SetVDate(string column, VDate date) { Data.Set(column, date == null || date.IsEmpty() ? "" : date.ToString()); }
		protected VFixed GetFixed(string column) { return new VFixed(Data.GetDecimal(column)); }
		protected void SetFixed(string column, VFixed value) { Data.Set(column, value == null ? 0m : value.ToDecimal()); }

		internal static DateTime Today { get { return DateTime.Today; } }
		internal static string Money(decimal value) { return value.ToString("0.00", CultureInfo.InvariantCulture); }
	}
}
