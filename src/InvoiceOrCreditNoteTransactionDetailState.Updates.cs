/*
 * Keeps the invoice or credit-note detail form in step with the transaction being edited. It lays
 * out and shows the JPK VAT indicator checkboxes according to IsInvoiceReceivable(), and shows or
 * hides the amount-overdrawn and notes buttons. It also refreshes the tax code description and
 * writes date changes into the date fields inside a VarCom10.Guard on mDocumentController. Date
 * fields the user has edited, tracked by the m...Changed flags, are not overwritten. Date updates
 * may then refresh the base-currency exchange rate or the tax conversion rate, which is handed to
 * mSplitState so that base amounts and VAT in base currency are recomputed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
namespace VInvoiceOrCreditNoteTransaction
{
public partial class InvoiceOrCreditNoteTransactionDetailState
: VNLAccountOpenItem.BaseTransactionDetailState<PersonalAccWrapper.InvoiceOrCreditNoteTransaction, NomledgerComponents.SumTotals, PersonalAccWrapper.InvoiceOrCreditNoteTransactionWithBatchTotals>
, VarCom10.DataChangedListenerInterface<System.Int32>
, NomledgerComponents.IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
{
/// <summary>
/// Every control is first put back at its saved location, so repeated calls start from the same
/// layout. Without this, the relative moves below would build up on each call.
/// </summary>
private void AdjustJPKVAT()
{
mFrame.MKLabel.Location = mMKLabelLocation;
mFrame.MKCheckBox.Location = mMKCheckBoxLocation;
mFrame.VATRRLabel.Location = mVATRRLabelLocation;
mFrame.VATRRCheckBox.Location = mVATRRCheckBoxLocation;
mFrame.MPPLabel.Location = mMPPLabelLocation;
mFrame.MPPCheckBox.Location = mMPPCheckBoxLocation;
mFrame.IndicatorsLabel.Location = mIndicatorsLabelLocation;
mFrame.TPLabel.Location = mTPLabelLocation;
mFrame.TPCheckBox.Location = mTPCheckBoxLocation;
mFrame.TTWNTLabel.Location = mTTWNTLabelLocation;
mFrame.TTWNTCheckBox.Location = mTTWNTCheckBoxLocation;
// When true, the RO/FP, tax correction, SW through Ied and GTU rows are shown and MK/VATRR are
// hidden. When false, the reverse applies.
bool visible = IsInvoiceReceivable();
mFrame.ROLabel.Visible = visible;
mFrame.ROCheckBox.Visible = visible;
mFrame.FPLabel.Visible = visible;
mFrame.FPCheckBox.Visible = visible;
mFrame.MKLabel.Visible = !visible;
mFrame.MKCheckBox.Visible = !visible;
mFrame.VATRRLabel.Visible = !visible;
mFrame.VATRRCheckBox.Visible = !visible;
// The tax correction row takes the VATRR row's restored top. This happens before VATRR may be
// moved up into the FP row below.
mFrame.TaxcorrectionLabel.Top = mFrame.VATRRLabel.Top;
mFrame.TaxcorrectionCheckBox.Top = mFrame.VATRRCheckBox.Top;
mFrame.TaxcorrectionCheckBox.Visible = visible;
mFrame.TaxcorrectionLabel.Visible = visible;
if (!visible)
{
// When the transaction is not a receivable invoice, MK and VATRR move into the rows of the hidden
// RO and FP controls, so no gap is left.
mFrame.MKLabel.Top = mFrame.ROLabel.Top;
mFrame.MKCheckBox.Top = mFrame.ROCheckBox.Top;
mFrame.VATRRLabel.Top = mFrame.FPLabel.Top;
mFrame.VATRRCheckBox.Top = mFrame.FPCheckBox.Top;
}
mFrame.SWLabel.Visible = visible;
mFrame.SWCheckBox.Visible = visible;
mFrame.EELabel.Visible = visible;
mFrame.EECheckBox.Visible = visible;
mFrame.WstoeeLabel.Visible = visible;
mFrame.WstoeeCheckBox.Visible = visible;
mFrame.TTDLabel.Visible = visible;
mFrame.TTDCheckBox.Visible = visible;
mFrame.MRTLabel.Visible = visible;
mFrame.MRTCheckBox.Visible = visible;
mFrame.MRUZLabel.Visible = visible;
mFrame.MRUZCheckBox.Visible = visible;
mFrame.I42Label.Visible = visible;
mFrame.I42CheckBox.Visible = visible;
mFrame.I63Label.Visible = visible;
mFrame.I63CheckBox.Visible = visible;
mFrame.BSPVLabel.Visible = visible;
mFrame.BSPVCheckBox.Visible = visible;
mFrame.BSPVDostavaLabel.Visible = visible;
mFrame.BSPVDostavaCheckBox.Visible = visible;
mFrame.BMPVProvicjaLabel.Visible = visible;
mFrame.BMPVProvicjaCheckBox.Visible = visible;
mFrame.IedLabel.Visible = visible;
mFrame.IedCheckBox.Visible = visible;
if (!visible)
{
// Each checkbox-to-label offset is measured before anything moves. MPP, TP and TTWNT then move
// into the hidden GTU01–GTU03 slots, and each label is placed at its old horizontal offset.
// Example: checkbox Left 200 and label Left 120 give an offset of 80. If GTU01's checkbox sits at
// Left 300, the MPP label lands at 220.
int MPPLeft = mFrame.MPPCheckBox.Left - mFrame.MPPLabel.Left;
int TPLeft = mFrame.TPCheckBox.Left - mFrame.TPLabel.Left;
int TTWNTLeft = mFrame.TTWNTCheckBox.Left - mFrame.TTWNTLabel.Left;
int IndicatorsLeft = mFrame.MPPCheckBox.Left - mFrame.IndicatorsLabel.Left;
mFrame.MPPCheckBox.Location = mFrame.GTU01CheckBox.Location;
mFrame.MPPLabel.Top = mFrame.GTU01Label.Top;
mFrame.MPPLabel.Left = mFrame.MPPCheckBox.Left - MPPLeft;
mFrame.TPCheckBox.Location = mFrame.GTU02CheckBox.Location;
mFrame.TPLabel.Top = mFrame.GTU02Label.Top;
mFrame.TPLabel.Left = mFrame.TPCheckBox.Left - TPLeft;
mFrame.TTWNTCheckBox.Location = mFrame.GTU03CheckBox.Location;
mFrame.TTWNTLabel.Top = mFrame.GTU03Label.Top;
mFrame.TTWNTLabel.Left = mFrame.TTWNTCheckBox.Left - TTWNTLeft;
mFrame.IndicatorsLabel.Left = mFrame.MPPCheckBox.Left - IndicatorsLeft;
}
mFrame.GTULabel.Visible = visible;
mFrame.GTU01Label.Visible = visible;
mFrame.GTU01CheckBox.Visible = visible;
mFrame.GTU02Label.Visible = visible;
mFrame.GTU02CheckBox.Visible = visible;
mFrame.GTU03Label.Visible = visible;
mFrame.GTU03CheckBox.Visible = visible;
mFrame.GTU04Label.Visible = visible;
mFrame.GTU04CheckBox.Visible = visible;
mFrame.GTU05Label.Visible = visible;
mFrame.GTU05CheckBox.Visible = visible;
mFrame.GTU06Label.Visible = visible;
mFrame.GTU06CheckBox.Visible = visible;
mFrame.GTU07Label.Visible = visible;
mFrame.GTU07CheckBox.Visible = visible;
mFrame.GTU08Label.Visible = visible;
mFrame.GTU08CheckBox.Visible = visible;
mFrame.GTU09Label.Visible = visible;
mFrame.GTU09CheckBox.Visible = visible;
mFrame.GTU10Label.Visible = visible;
mFrame.GTU10CheckBox.Visible = visible;
mFrame.GTU11Label.Visible = visible;
mFrame.GTU11CheckBox.Visible = visible;
mFrame.GTU12Label.Visible = visible;
mFrame.GTU12CheckBox.Visible = visible;
mFrame.GTU13Label.Visible = visible;
mFrame.GTU13CheckBox.Visible = visible;
}
/// <summary>
/// The button is shown only for a new transaction on a saved customer account, and only if
/// CheckPersonalAccountOverdrawn reports true for the transaction date and the selected financial
/// year. In every other case it is hidden.
/// </summary>
private void CheckAmountOverdrawn()
{
if (mBo.IsNew() &&  mPersonalAccount != null && ! mPersonalAccount.IsNew() && mPersonalAccount.IsCustomer())
{
NomledgerWrapper.FinancialYear financialYear = new NomledgerWrapper.FinancialYear();
// GetSelectedFinancialYear fills the instance passed by ref. That instance and the transaction
// date are disposed by the using blocks once the check is done.
GetSelectedFinancialYear(ref financialYear)    ;
using (financialYear)
using(BaseWrapper.VDate transactionDate =mBo.GetTransactionDate())
mFrame.AmountOverdrawnButton.Visible =mPersonalAccount.CheckPersonalAccountOverdrawn(transactionDate, financialYear.GetObjectID());
}
else
mFrame.AmountOverdrawnButton.Visible = false;
}
/// <summary>
/// Reads AmountOverdrawnButton.Visible, so it gives the intended layout only after
/// CheckAmountOverdrawn has run. The notes button sits 1 pixel to the right of a visible overdrawn
/// button, or takes its place if that button is hidden.
/// </summary>
private void CheckNotes()
{
if (mFrame.AmountOverdrawnButton.Visible)
// Amount overdrawn is visible, move notes button
mFrame.NotesButton.Left = mFrame.AmountOverdrawnButton.Left + mFrame.AmountOverdrawnButton.Width + 1;
else
// No need to move notes button
mFrame.NotesButton.Left = mFrame.AmountOverdrawnButton.Left;

if (mBo.IsNew() && mPersonalAccount != null && ! mPersonalAccount.IsNew())
{
// The notes are fetched only to count them and are released through delVec straight after. The
// button shows only for a new transaction on a saved account that has at least one note.
List<PersonalAccWrapper.Note> notes = mPersonalAccount.GetNotes();
mFrame.NotesButton.Visible = (notes.Count > 0 );
VarCom10.NetHelpers.delVec<PersonalAccWrapper.Note>(ref notes);
}
else
mFrame.NotesButton.Visible = false;
}
private void UpdateTaxCodeDescription()
{
NomledgerWrapper.TaxCode taxCode = null;
int taxCodeIndex = mFrame.TaxCodeComboBox.SelectedIndex;
// Index 0 is treated as no tax code and gives an empty description, as does a missing
// mTaxCodeStringList. Otherwise the tax code at the same index is fetched and disposed after its
// rate's localized description is read.
if (0 == taxCodeIndex)
mFrame.TaxCodeDescriptionPanel.Text = "";
else if (null != mTaxCodeStringList)
{
mTaxCodeStringList.GetTaxCode(ref taxCode, taxCodeIndex);
using (taxCode)
mFrame.TaxCodeDescriptionPanel.Text = taxCode.GetTaxRate().GetLocalizedDescription() ;
}
else
mFrame.TaxCodeDescriptionPanel.Text = "";
}
private void UpdateValueDate(BaseWrapper.VDate date )
{
// The value date follows the given date only while the user has not changed it.
if (!mValueDateChanged)
{
using (VarCom10.Guard valuedateguard = new VarCom10.Guard(mDocumentController))
mFrame.ValueDateDateField.SetDate(date);
}
// For mIsDorleBex the exchange rate is refreshed whenever the value date changes, even if the field
// itself is kept.
if (mIsDorleBex)
mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mStateHelper.GetBaseCurrency() );
}
private void UpdateDeliveryDate(BaseWrapper.VDate date )
{
// Same pattern as the value date: a user-edited delivery date is kept.
if (!mDeliveryDateChanged)
{
using (VarCom10.Guard deliverydateguard = new VarCom10.Guard(mDocumentController))
mFrame.DeliveryDateField.SetDate(date);
}
}
private void UpdateDateOfReceipt(BaseWrapper.VDate date )
{
// A user-edited date of receipt is kept in the same way.
if (!mDateOfReceiptChanged)
{
using (VarCom10.Guard dateofreceiptguard = new VarCom10.Guard(mDocumentController))
mFrame.DateOfReceiptDateField.SetDate(date);
}
}
/// <summary>
/// The due date is overwritten unconditionally; it has no user-changed flag.
/// </summary>
private void UpdateDueDate(BaseWrapper.VDate date )
{
using (VarCom10.Guard duedateguard = new VarCom10.Guard(mDocumentController))
mFrame.DueDateDateField.SetDate(date);
}
private void UpdateDocumentDate(BaseWrapper.VDate date )
{
NomledgerWrapper.TaxCode taxCode = null;
FrameworkWrapper.ConversionRate rate = null;
// mDocumentDate is copied from the date only together with the field, so it too stays at the
// user's value once the field has been edited.
if (!mDocumentDateChanged)
{
using (VarCom10.Guard documentdateguard = new VarCom10.Guard(mDocumentController))
{
mFrame.DocumentDateDateField.SetDate(date);
mDocumentDate.op_Assign(date);
}
}
// For Croatian companies with Dalbeza or the company-note marker, the tax code decides the base
// date: if the invoice rate uses the document date, the main rate is refreshed; otherwise, if the
// tax rate uses the document date and the field has changed, the tax rate is reloaded. With no tax
// code selected, the main rate is refreshed.
if ((BaseWrapper.LicenseAndISWInfo.GetLicenseAndISWInfo().IsDalbeza() || mStateHelper.GetCompany().Note.Contains("%UseInvRateBaseDateBasedOnTaxcode%"))
&& mStateHelper.GetCompanyShort().Jurisdiction == BaseWrapper.JurisdictionEnum.J_LEGAL_ENTITY_CROATIA )
{
// As in UpdateTaxCodeDescription, index 0 means no tax code.
int taxCodeIndex = mFrame.TaxCodeComboBox.SelectedIndex;
if (0 < taxCodeIndex && null != mTaxCodeStringList)
{
mTaxCodeStringList.GetTaxCode(ref taxCode, taxCodeIndex);
using (taxCode)
if (taxCode.GetTaxCodeShort().GetBaseDateInvRate() == NomledgerWrapper.BaseDateInvRateEnum.Document)
mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mStateHelper.GetBaseCurrency() );
else if (taxCode.GetTaxCodeShort().GetBaseDateInvTaxRate() == NomledgerWrapper.BaseDateInvTaxRateEnum.Document && mFrame.DocumentDateDateField.IsChanged())
{
// Order matters here. The tax rate is shown in the field, and the inverse flag is set only while
// that control is enabled. The rate is given to mSplitState before UpdateAllBaseAmounts so the
// base amounts use it, and VAT in base currency is recomputed last.
rate = GetTaxConversionRateStruct(GetSelectedCurrency(), mStateHelper.GetBaseCurrency() );
mFrame.TaxRateNumberField.SetFixed(rate.GetRate() );
if (mTaxConversionRateIsEnabled)
mFrame.TaxRateIsInverseCheckBox.Checked = rate.IsInverseRate();
mSplitState.SetConversionRateForTaxEntry(rate);
mSplitState.UpdateAllBaseAmounts();
UpdateVatAmountInBaseCurrency();
}
}
else
mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mStateHelper.GetBaseCurrency());
}
else
{ // do not change exchange rate based on document date for these companies or for jurisdictions using the tax date
if (!mIsIxtalin && !mIsDorleBex && !mStateHelper.GetJurisdiction().UsesTaxDate)
mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mStateHelper.GetBaseCurrency() );
}
}
/// <summary>
/// The force flag overwrites the tax date even after the user has edited it.
/// </summary>
private void UpdateTaxDate(BaseWrapper.VDate date , bool force)
{
NomledgerWrapper.TaxCode taxCode = null;
FrameworkWrapper.ConversionRate rate = null;
if (!mTaxDateChanged || force)
{
using (VarCom10.Guard taxdateguard = new VarCom10.Guard(mDocumentController))
mFrame.TaxDateField.SetDate(date);
}
// InitializeTax runs after the field is set, so it works from the new tax date.
InitializeTax();
// Mirrors the document-date branch but checks for the Tax enum values. Unlike that branch,
// reloading the tax rate here does not depend on the field being changed.
if ((BaseWrapper.LicenseAndISWInfo.GetLicenseAndISWInfo().IsDalbeza() || mStateHelper.GetCompany().Note.Contains("%UseInvRateBaseDateBasedOnTaxcode%"))
&& mStateHelper.GetCompanyShort().Jurisdiction == BaseWrapper.JurisdictionEnum.J_LEGAL_ENTITY_CROATIA )
{
int taxCodeIndex = mFrame.TaxCodeComboBox.SelectedIndex;
if (0 < taxCodeIndex && null != mTaxCodeStringList)
{
mTaxCodeStringList.GetTaxCode(ref taxCode, taxCodeIndex);
using (taxCode)
if (taxCode.GetTaxCodeShort().GetBaseDateInvRate() == NomledgerWrapper.BaseDateInvRateEnum.Tax)
mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mStateHelper.GetBaseCurrency() );
else if (taxCode.GetTaxCodeShort().GetBaseDateInvTaxRate() == NomledgerWrapper.BaseDateInvTaxRateEnum.Tax )
{
rate = GetTaxConversionRateStruct(GetSelectedCurrency(), mStateHelper.GetBaseCurrency() );
mFrame.TaxRateNumberField.SetFixed(rate.GetRate() );
if (mTaxConversionRateIsEnabled)
mFrame.TaxRateIsInverseCheckBox.Checked = rate.IsInverseRate();
mSplitState.SetConversionRateForTaxEntry(rate);
mSplitState.UpdateAllBaseAmounts();
UpdateVatAmountInBaseCurrency();
}
}
else
{

// With no tax code selected, this branch reloads the tax conversion rate, whereas
// UpdateDocumentDate refreshes the main rate.
rate = GetTaxConversionRateStruct(GetSelectedCurrency(), mStateHelper.GetBaseCurrency() );
mFrame.TaxRateNumberField.SetFixed(rate.GetRate() );
if (mTaxConversionRateIsEnabled)
mFrame.TaxRateIsInverseCheckBox.Checked = rate.IsInverseRate();
mSplitState.SetConversionRateForTaxEntry(rate);
mSplitState.UpdateAllBaseAmounts();
UpdateVatAmountInBaseCurrency();
}
}
else
{
// Outside that case, the main rate is refreshed unless mIsIxtalin or mIsDorleBex is set or the
// license flag forbids changes based on the tax point.
if (!mIsIxtalin && !mIsDorleBex && !BaseWrapper.LicenseAndISWInfo.GetLicenseAndISWInfo().NoChangeConversionRateBasedOnTaxPoint())
mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mStateHelper.GetBaseCurrency() );
}
}
private void UpdateTransactionDate()
{
// Only mIsIxtalin ties the exchange rate to the transaction date.
if (mIsIxtalin)
mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mStateHelper.GetBaseCurrency() );
}
private void UpdateTransactionType()
{
mFrame.PaymentTermsPanel.Visible = true;
}
/// <summary>
/// Chooses the side of the first split. A receivable invoice goes to debit and a receivable credit
/// note to credit. Any other transaction takes the opposite side: credit for an invoice, debit for
/// a credit note.
/// </summary>
private void SetFirstAmount(BaseWrapper.VFixed amount )
{
using (VarCom10.Guard boguard = new VarCom10.Guard(mDocumentController))
{
if (IsInvoiceReceivable())
{
if (IsCreditNote())
mSplitState.SetFirstCredit(amount);
else
mSplitState.SetFirstDebit(amount);
}
else
{
if (IsCreditNote())
mSplitState.SetFirstDebit(amount);
else
mSplitState.SetFirstCredit(amount);
}
// Sums are recalculated inside the same guard, after the split amount has been set.
UpdateSums();
}
}
}
}
