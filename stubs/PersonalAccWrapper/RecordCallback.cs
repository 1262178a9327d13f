// Replacement of the PersonalAccWrapper library for this module: the base of its list callbacks: rows found in the store, turned into objects chunk by chunk as the list polls.
using System;
using System.Collections.Generic;
using System.Linq;
using Stubs;

namespace PersonalAccWrapper {
	public class RecordCallback<T> : VarCom10.VCallback<T> {
		private readonly List<Record> mRecords = new List<Record>();
		private readonly Func<Record, T> mMake;
		private int mDone;

		public RecordCallback() { }
		internal RecordCallback(IEnumerable<Record> records, Func<Record, T> make) { mRecords = records.ToList(); mMake = make; }
		/// <summary>A callback over ready objects.</summary>
		internal RecordCallback(IEnumerable<T> rows) : base(rows) { }

		public override List<T> Fetch(int max) {
			if (mMake == null) return base.Fetch(max);
			if (mStopped) return new List<T>();
			List<T> chunk = mRecords.Skip(mDone).Take(Math.Max(0, max)).Select(mMake).ToList();
			mDone += chunk.Count;
			return chunk;
		}
		public override bool IsFinished() { return mMake == null ? base.IsFinished() : mStopped || mDone >= mRecords.Count; }
		/// <summary>How many rows the fetch hands over in all.</summary>
		public int Count { get { return mMake == null ? mRows.Count : mRecords.Count; } }
	}
}
