// Replacement of the VarCom10 library for this module: a state that shows one object (mBo), the selection of its navigator.
namespace VarCom10 {
	public partial class VDetailState<TBo, TSumTotals> : VarCom10.VState {
		public TBo mBo;
		public VDetailState() { }
		public VDetailState(VarCom10.VDocumentController controller) : base(controller) { }

		/// <summary>Shows the navigator's selection (or keeps mBo when there is none).</summary>
		public override void Initialize() {
			if (mNavigator != null && mNavigator.GetSelected() is TBo bo) mBo = bo;
			FillData();
			UpdateActions();
		}
		public override object GetSelectedObject() { return mBo; }

		/// <summary>Whether the object shown is a new one beside the navigator's selection: Previous then shows that selection.</summary>
		private bool IsBesideSelection() { object selected = mNavigator.GetSelected(); return selected != null && !ReferenceEquals(selected, mBo); }
		public override bool IsFirstItem() { return mNavigator == null || (mNavigator.IsFirst() && !IsBesideSelection()); }
		public override bool IsLastItem() { return mNavigator == null || mNavigator.IsLast(); }
		public override void FirstItem() { Move(() => mNavigator.First()); }
		public override void PreviousItem() { Move(() => { if (!IsBesideSelection()) mNavigator.Previous(); }); }
		public override void NextItem() { Move(() => mNavigator.Next()); }
		public override void LastItem() { Move(() => mNavigator.Last()); }

		/// <summary>Moves the navigator's selection and shows the object selected there.</summary>
		private void Move(System.Action move) {
			if (mNavigator == null || !CanExit()) return;
			RetrieveData();
			move();
			Initialize();
		}
	}
}
