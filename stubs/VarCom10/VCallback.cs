// Replacement of the VarCom10 library for this module: the shape of a callback that hands list rows over in chunks.
using System;
using System.Collections.Generic;
using System.Linq;

namespace VarCom10 {
	/// <summary>A fetch that hands its rows over in chunks; list states poll it on a timer.</summary>
	public interface IVCallback<T> : IDisposable {
		/// <summary>Next rows, at most max (an empty list when none are ready).</summary>
		List<T> Fetch(int max);
		bool IsFinished();
		void Stop();
	}

	/// <summary>Base for callbacks whose rows are computed when the callback is made.</summary>
	public class VCallback<T> : IVCallback<T> {
		protected List<T> mRows = new List<T>();
		protected int mNext;
		protected bool mStopped;
		public VCallback() { }
		public VCallback(IEnumerable<T> rows) { SetRows(rows); }
		public void SetRows(IEnumerable<T> rows) { mRows = rows == null ? new List<T>() : rows.ToList(); mNext = 0; }
		public virtual List<T> Fetch(int max) {
			if (mStopped) return new List<T>();
			int n = Math.Max(0, Math.Min(max, mRows.Count - mNext));
			List<T> chunk = mRows.GetRange(mNext, n);
			mNext += n;
			return chunk;
		}
		public virtual bool IsFinished() { return mStopped || mNext >= mRows.Count; }
		public virtual void Stop() { mStopped = true; }
		public virtual void Dispose() { }
	}
}
