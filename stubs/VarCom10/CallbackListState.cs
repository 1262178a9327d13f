// Replacement of the VarCom10 library for this module: a list state whose rows come from a callback in chunks.
using System;
using System.Collections.Generic;

namespace VarCom10 {
	public partial class CallbackListState<TData, TCallback, TExtra> : VarCom10.VListState<TData, TExtra> {
		public CallbackListState() { }
		public CallbackListState(VarCom10.VDocumentController controller, VarCom10.VStateGrid grid) : base(controller, grid) { }
		/// <summary>A new fetch; the state owns and disposes it. Null gives an empty list.</summary>
		public virtual TCallback GetCallback() { return default(TCallback); }
		protected override IVCallback<TData> GetCallbackRows() { return GetCallback() as IVCallback<TData>; }
		/// <summary>The rows the user picked; here the selected one.</summary>
		public virtual List<TData> GetSelectedBos() { return IsValid() ? new List<TData> { GetSelected() } : new List<TData>(); }
	}
}
