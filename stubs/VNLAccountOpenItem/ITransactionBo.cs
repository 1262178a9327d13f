// Replacement of the VNLAccountOpenItem library for this module: what the transaction base states need of their business object
// (PersonalAccWrapper.InvoiceOrCreditNoteTransaction implements it) and of the list a detail navigates.
using System.Collections.Generic;

namespace VNLAccountOpenItem {
	/// <summary>A stored or new transaction as the allocation of nominal ledger open items sees it.</summary>
	public interface ITransaction {
		BaseWrapper.ObjectID GetObjectID();
		bool IsNew();
		string GetCompanyId();
		BaseWrapper.VDate GetTransactionDate();
		BaseWrapper.VString GetReferenceNumber();
		List<NomledgerWrapper.NominalLedgerEntry> GetNominalLedgerEntries();
	}

	public interface ITransactionBo<TBo> : ITransaction {
		void Assign(TBo other);
		string GetOidBatch();
		void SetOidBatch(string oidBatch);
		void SetCompany(string companyId);
		void SetUnfinished(bool unfinished);
		bool IsCancelled();
		bool IsJournalized();
		void Save();
		void Reload();
		void Delete();
		void Repost(NomledgerWrapper.CancelData cancelData, bool repost);
	}

	/// <summary>A list whose transactions belong to one batch (the batch a new transaction goes into).</summary>
	public interface IBatchNavigator {
		NomledgerWrapper.Batch GetBatch();
	}
}
