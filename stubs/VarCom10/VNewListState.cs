// Replacement of the VarCom10 library for this module: a list state whose rows the user adds and deletes in the grid.
using System;
using System.Collections.Generic;

namespace VarCom10 {
	public partial class VNewListState<TData, TExtra> : VarCom10.VListState<TData, TExtra> {
		public VNewListState() { }
		public VNewListState(VarCom10.VDocumentController controller, VarCom10.VStateGrid grid) : base(controller, grid) { }

		public override void Initialize() { Load(); }

		public override void Create() {
			RetrieveData();
			DoCreate();
			UpdateActions();
		}

		/// <summary>Appends a new object as the selected row (the blank row of an empty grid is used).</summary>
		public virtual void DoCreate() {
			if (mBos == null) mBos = new List<TData>();
			if (mBos.Count > 0) mGrid?.AppendRow(true);
			mBos.Add(NewItem());
			mPos = mBos.Count - 1;
			mGrid?.SelectRow(mPos);
			mChanged = true;
		}

		protected virtual TData NewItem() { return Activator.CreateInstance<TData>(); }

		/// <summary>Removes the selected row after DeleteImpl.</summary>
		public override void Delete() {
			if (!IsValid()) return;
			DeleteImpl();
			RemovePos(mPos);
		}

		public virtual void DeleteImpl() { }
		public override bool GridIsCellEditable(int col, int row) { return IsValid(row); }
	}
}
