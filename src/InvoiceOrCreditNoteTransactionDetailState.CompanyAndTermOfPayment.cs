/*
 * Handles the company and payment-term parts of an invoice or credit-note detail state, reacting
 * when the company or the selected term of payment changes. CheckCompany rebuilds the
 * company-dependent lists, panels and flags and resets the personal account and correction
 * document. CheckTermOfPayment derives the discount from the selected term, pushes it and the
 * discount mode to mSplitState, and switches between instalment and single-payment fields.
 * FillJurisdictionDependentData and RetrieveJurisdictionDependentData copy the delivery address
 * and VAT check between the business object's open item and the form. SearchCorrectionDocument
 * picks the document being corrected through a search dialog and copies its reference, dates and
 * account into the form.
 */
using System;

using System.Collections;//ArrayList
using System.Drawing;//Icon

using System.Windows.Forms;//Keys

//=== VAF (.NET) ===
using FrameworkWrapper;//GetEnum
using BaseWrapper;//VException

using VarCom10;//DataChangedHandler

using Nomledger;
using NomledgerComponents;//SumTotals
using NomledgerWrapper;//DocumentType
using NomledgerHelpers;//VAccountingStateHelper
using NomledgerStringLists;//DocumentTypeStringList
using NomledgerDialogs;//ForeignAmountRateBaseAmountState

using PersonalAccWrapper;//TransactionCategoryEnum
using VPersonalAccStringLists;//TypeOfPaymentStringList
using PersonalAccComponents;//SumAmountPanel

using VNLAccountOpenItem;//BaseTransactionWithCheckSumPanel


namespace VInvoiceOrCreditNoteTransaction
{
	public partial class InvoiceOrCreditNoteTransactionDetailState : BaseTransactionDetailState<InvoiceOrCreditNoteTransaction, SumTotals, InvoiceOrCreditNoteTransactionWithBatchTotals>, DataChangedListenerInterface<int>, IForeignAmountRateBaseAmountInvoiceOrCreditNoteDetailState
	{
		/// <summary>
		/// Does nothing unless mStateHelper.CheckCompany accepts the controller's current company;
		/// otherwise it rebinds every company-dependent list, panel and flag to that company and
		/// clears the loaded business object and personal account.
		/// </summary>
		private void CheckCompany()
		{
			if (mStateHelper.CheckCompany(mDocumentController.GetCurrentCompany()))
			{
				mViewDisabled = false;

				// The business object belongs to the previous company, so it is dropped before
				// anything is rebuilt.
				mBo = null;

				if (GetState(StateNavigation.PREVIOUS_STATE)!=null) GetState(StateNavigation.PREVIOUS_STATE).NotifyState(StateEvents.CHECKCOMPANY_EVENT);

				// The split state is told before the company short is replaced, and
				// CompanySelectionChanged follows only after the new company is set.
				mSplitState.BeforeCompanyChanged();

				mStateHelper.SetCompanyShort(mDocumentController.GetCurrentCompany());

				//set today as date
				{
					using (VDate date=new VDate())
					{
						mStateHelper.SetDate(date);
					}
				}

				mStateHelper.GetFinanceSetup();

				mFrame.TypeOfPaymentComboBox.Items.Clear();
				mFrame.TypeOfPaymentComboBox.Items.AddRange(mPACustomerPaymentTypeStringList.Strings.ToArray());
				mFrame.TypeOfPaymentComboBox.SelectedIndex=0;

				{
					// Disposing and nulling both preset lists is required:
					// InitializePresetStringLists returns early when a list is non-null, so a
					// surviving list would keep showing the previous company's presets.
					if (mSalesPresetStringList!=null) mSalesPresetStringList.Dispose();

					mSalesPresetStringList=null;
				}

				{
					if (mPurchasePresetStringList!=null) mPurchasePresetStringList.Dispose();

					mPurchasePresetStringList=null;
				}

				InitializePresetStringLists();

				mFrame.VTransactionDateFinancialYearPanel1.SetCompanyShort(mStateHelper.GetCompanyShort());

				using (Guard guard=new Guard(mDocumentController))
				{
					mSplitState.CompanySelectionChanged(0);
				}

				//----

				using (PersonalAccount personalAccount=new PersonalAccount())
				{
					mPersonalAccount.Assign(personalAccount);
				}

				//----

				using (PersonalAccountShort personalAccountShort=new PersonalAccountShort())
				{
					mPersonalAccountShort.Assign(personalAccountShort);
				}

				ClearPersonalAccount();

				{
					// The tax code lists are disposed and nulled so that nothing built for the
					// previous company is kept.
					if (mTaxCodeStringList!=null) mTaxCodeStringList.Dispose();

					mTaxCodeStringList=null;
				}

				{
					if (mSplitTaxCodeStringList!=null) mSplitTaxCodeStringList.Dispose();

					mSplitTaxCodeStringList=null;
				}

				//--- delivery address ---

				mFrame.DeliveryAddressPanel.SetDocumentController(mDocumentController);

				//register
				{
					mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentCategory(GetCategory());
					mFrame.VTaxRegisterAndDocumentTypePanel1.SetCompanyShort(mStateHelper.GetCompanyShort());
				}

				mFrame.AnalysisFilterPanel1.SetCompanyShort(mStateHelper.GetCompanyShort());

				if (IsInvoiceReceivable())
					mFrame.AnalysisFilterPanel1.SetAnalysisCodeCategory(FrameworkWrapper.AnalysisCodeCategoryEnum.CUSTOMER_ACCOUNT);
				else
					mFrame.AnalysisFilterPanel1.SetAnalysisCodeCategory(FrameworkWrapper.AnalysisCodeCategoryEnum.VENDOR_ACCOUNT);

				// A new empty transaction is assigned and the object id cleared, so no correction
				// document from the previous company stays linked.
				using (PersonalAccWrapper.InvoiceOrCreditNoteTransaction emptyCorrectionDocumentTransaction=new InvoiceOrCreditNoteTransaction())
				{
					mCorrectionDocumentTransaction.Assign(emptyCorrectionDocumentTransaction);

					mOidCorrectionDocumentTransaction="";
				}

				// All four centralized-payment controls are shown only when the company belongs to
				// a group.
				bool companyHasGroup=Company.GetCompany(mStateHelper.GetCompanyShort().ObjectID).HasGroup;
				mFrame.ExcludeCentralizedPaymentLabel.Visible=companyHasGroup;
				mFrame.ExcludeCentralizedPaymentCheckBox.Visible=companyHasGroup;
				mFrame.ExcludeCentralizedPayment1Label.Visible=companyHasGroup;
				mFrame.ExcludeCentralizedPayment1CheckBox.Visible=companyHasGroup;

				//--- SPECIAL TAX CODE CONVERSATION BY POLISH AND CZECH CUSTOMER [05/2022] ---

				mTaxConversionRateIsEnabled=false;
				mTaxAmountInBaseCurrencyIsEnabled=false;

				bool IsEK_TCZ=false;

				{
					// Both flags were reset just above, and the else-if chain sets at most one of
					// them: the IsEKTCZ check on the jurisdiction wins first, then a PL country
					// code enables the conversion rate, then CZ enables the tax amount in base
					// currency; any other country leaves both false.
					if (IsEK_TCZ=LicenseAndISWInfo.GetLicenseAndISWInfo().IsEKTCZ(mStateHelper.GetCompanyShort().Jurisdiction))
						mTaxConversionRateIsEnabled=true;
					else if (mStateHelper.GetCompanyShort().PostalAddress.Country.ISOCode.ToString()=="PL")
						mTaxConversionRateIsEnabled=true;
					else if (mStateHelper.GetCompanyShort().PostalAddress.Country.ISOCode.ToString()=="CZ")
						mTaxAmountInBaseCurrencyIsEnabled=true;
				}

				mFrame.TaxRateIsInverseVLabel.Visible=mTaxConversionRateIsEnabled;
				mFrame.TaxRateIsInverseVLabel.Enabled=mTaxConversionRateIsEnabled;
				mFrame.TaxRateIsInverseCheckBox.Visible=mTaxConversionRateIsEnabled;
				// The checkbox's Enabled state follows the tax-rate number field rather than
				// mTaxConversionRateIsEnabled, which only controls its visibility.
				mFrame.TaxRateIsInverseCheckBox.Enabled=mFrame.TaxRateNumberField.Enabled;

				mSplitState.SetTaxAmountInBaseCurrencyIsEnabled(mTaxAmountInBaseCurrencyIsEnabled);

				GetSelectEInvoiceForm().Init(mStateHelper.GetCompanyShort());

				// jurisdictions UI
				AdjustGui(mStateHelper.GetJurisdiction());
			}
		}

		/// <summary>
		/// Any VException raised while reading the term or the amount is caught and dropped, so the
		/// discount controls keep whatever state they had reached when it was thrown.
		/// </summary>
		private void CheckTermOfPayment()
		{
			try
			{
				// discount starts at 0 and stays 0 when no term of payment is selected, so
				// SetDiscount below then receives zero.
				using (BaseWrapper.VFixed discount=new BaseWrapper.VFixed(0))
				{
					using (Guard guard=new Guard(mDocumentController))
					{
						//08/2017
						{
							BaseWrapper.VFixed amount=null;
							mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref amount);

							using (amount)
							{
								if (IsTermOfPaymentSelected())
								{
									// GetPercentDiscount allocates a new VFixed; its value is
									// copied into discount and the temporary is disposed right
									// away.
									BaseWrapper.VFixed tempDiscount=null;

									//correct temp discount

									GetPercentDiscount(ref tempDiscount);
									using (tempDiscount)
									{
										discount.op_Assign(tempDiscount);
									}

									BaseWrapper.VFixed percentDiscount=new BaseWrapper.VFixed(discount);
									// A discount above 0, or an instalment-by-amount term even
									// with 0 %, enables the discount type combo with index 1;
									// otherwise the combo is disabled at index 0.
									// DiscountComboBoxChange is called in each branch after the
									// index is set.
									if (percentDiscount>0 || GetSelectedTermOfPayment().IsInstalmentByAmountPaymentCondition())
									{
										mFrame.TermsOfPaymentPercentPanel.Caption=VarCom10.FixedHelper.GetViewFixed(discount.op_Subscript(2))+" %";

										mFrame.DiscountTypeComboBox.Enabled=true;
										mFrame.DiscountTypeComboBox.SelectedIndex=1;//all
										DiscountComboBoxChange();
									}
									else
									{
										mFrame.TermsOfPaymentPercentPanel.Caption="";

										mFrame.DiscountTypeComboBox.Enabled=false;
										mFrame.DiscountTypeComboBox.SelectedIndex=0;
										DiscountComboBoxChange();
									}
									percentDiscount.Dispose();
								}
								else
								{
									mFrame.DiscountTypeComboBox.Enabled=false;
									mFrame.DiscountTypeComboBox.SelectedIndex=0;
									DiscountComboBoxChange();

									mFrame.TermsOfPaymentPercentPanel.Caption="";
								}

								// The chosen combo index is matched against
								// mDiscountTypeStringList: the total-amount entry sets the
								// discount on all splits, the some-splits entry calls the
								// no-argument overload, and every other index turns it off.
								if (mFrame.DiscountTypeComboBox.SelectedIndex==mDiscountTypeStringList.GetIndex(DiscountTypeEnum.DISCOUNT_TOTAL_AMOUNT))
								{
									mSplitState.SetAllDiscount(true);
								}
								else if (mFrame.DiscountTypeComboBox.SelectedIndex==mDiscountTypeStringList.GetIndex(DiscountTypeEnum.DISCOUNT_SOME_SPLITS))
								{
									mSplitState.SetAllDiscount();
								}
								else
								{
									mSplitState.SetAllDiscount(false);
								}
							}
						}
					}

					{
						// These calls run after the first Guard has been disposed, so the discount
						// reaches the split state only after the discount mode has been set.
						SetDiscount(discount);

						using (Guard guardInstalment=new Guard(mDocumentController))
						{
							EnableInstalment(GetSelectedTermOfPayment().IsInstalmentByAmountPaymentCondition());
						}
					}
				}
			}
			catch (VException)
			{
			}
		}

		private void SetDiscount(BaseWrapper.VFixed discount)
		{
			mSplitState.SetDiscount(discount);
		}

		/// <summary>
		/// Shows the instalment tab and hides every single-payment field (due date, both payment
		/// types, both banks, payment details and the bank panel), or the reverse when enable is
		/// false.
		/// </summary>
		private void EnableInstalment(bool enable)
		{
			if (enable)
			{
				mFrame.PageControl1.ShowPage(mFrame.InstalmentTabSheet);
			}
			else
			{
				mFrame.PageControl1.HidePage(mFrame.InstalmentTabSheet);
			}

			mFrame.DueDateDateField.Visible=!enable;
			mFrame.DueDateLabel.Visible=!enable;

			mFrame.TypeOfPaymentComboBox.Visible=!enable;
			mFrame.TypeOfPaymentLabel.Visible=!enable;

			mFrame.BankComboBox.Visible=!enable;
			mFrame.BankLabel.Visible=!enable;

			mFrame.DetailForDirectDebitEdit.Visible=!enable;
			mFrame.DetailForDirectDebitLabel.Visible=!enable;

			mFrame.TypeOfPayment1ComboBox.Visible=!enable;
			mFrame.TypeOfPament1Label.Visible=!enable;

			mFrame.Bank1ComboBox.Visible=!enable;
			mFrame.Bank1Label.Visible=!enable;

			mFrame.DetailsForPaymentEdit.Visible=!enable;
			mFrame.DetailsForPaymentLabel.Visible=!enable;

			mFrame.BankPanel.Visible=!enable;
		}

		private void InitializePresetStringLists()
		{
			// Until mIsInvoiceReceivable has been set there is no way to choose between the sales
			// and purchase list, so nothing is built.
			if (!mIsInvoiceReceivable.IsSet()) return;

			//here we have to use the StringList when necessary!
			{
				if (mIsInvoiceReceivable)
				{
					// Each list is built at most once; CheckCompany nulls it to force a rebuild
					// for a new company.
					if (mSalesPresetStringList!=null) return;

					try
					{
						// Without an existing company no list is created and the combo keeps its
						// current items.
						if (mStateHelper.HasExistingCompany())
						{
							mSalesPresetStringList=new SalesPresetStringList(mStateHelper.GetCompanyShort(), true);

							mFrame.PresetCodeComboBox.VItems=mSalesPresetStringList;
							mFrame.PresetCodeComboBox.SelectedIndex=0;
						}
					}
					catch (BaseWrapper.VException e)
					{
						mDocumentController.ShowException(e);
					}
				}
				else
				{
					if (mPurchasePresetStringList!=null) return;

					try
					{
						if (mStateHelper.HasExistingCompany())
						{
							mPurchasePresetStringList=new PurchasePresetStringList(mStateHelper.GetCompanyShort(), true);

							mFrame.PresetCodeComboBox.VItems=mPurchasePresetStringList;
							mFrame.PresetCodeComboBox.SelectedIndex=0;
						}
					}
					catch (BaseWrapper.VException e)
					{
						mDocumentController.ShowException(e);
					}
				}

				// The enabled state is reapplied whichever branch ran, including when a list build
				// failed and the exception was shown.
				mFrame.PresetCodeComboBox.Enabled=mImpl.IsPresetComboBoxEnabled();
			}
		}

		/// <summary>
		/// Copies the delivery address, EU VAT number and VAT check from mBo's open item into the
		/// form; mBo must be set, because CheckCompany leaves it null.
		/// </summary>
		private void FillJurisdictionDependentData()
		{
			//delivery address
			using (Guard guard=new Guard(mDocumentController))
			{
				BaseWrapper.Jurisdiction jurisdiction=mStateHelper.GetJurisdiction();

				if (jurisdiction.UsesDeliveryAddress)
				{
					using (PersonalAccountEntry personalAccountEntry=new PersonalAccountEntry(mBo.GetPersonalAccountEntry()))
					{
						// When the entry has no open item, the empty one created here is tested
						// instead, so HasDeliveryAddress is false and the panel is left unchanged.
						using (PersonalAccountEntryOpenItem personalAccountEntryOpenItem=new PersonalAccountEntryOpenItem())
						{
							if (personalAccountEntry.HasPersonalAccountEntryOpenItem())
							{
								personalAccountEntryOpenItem.Assign(personalAccountEntry.GetPersonalAccountEntryOpenItem());
							}

							if (personalAccountEntryOpenItem.HasDeliveryAddress())
							{
								PostalAddress postalAddress = new PostalAddress();
								DeliveryAddress deliveryAddress = personalAccountEntryOpenItem.GetDeliveryAddress();
								if (deliveryAddress.HasPostalAddress)
								{
									postalAddress = new PostalAddress(deliveryAddress.PostalAddress);
								}
								mFrame.DeliveryEcTaxNumberEdit.Text=deliveryAddress.DeliveryEcTaxNumber; // EU VAT no.
								if (deliveryAddress.HasVATCheck)
								{
									FillVATCheck(deliveryAddress.VATCheck);
								}
								else
								{
									// An empty VATCheck is passed so the VAT check controls are
									// reset rather than keeping values from a previous address.
									FillVATCheck(new BaseWrapper.VATCheck());
								}
								
								mFrame.DeliveryAddressPanel.SetPostalAddress(postalAddress);
							}

							// For a new personal account the panel is cleared even if an address
							// was just loaded above.
							if (mPersonalAccountShort.IsNew())
							{
								PostalAddress postalAddress=new PostalAddress();

								mFrame.DeliveryAddressPanel.SetPostalAddress(postalAddress);
							}

							UpdateEcData();
						}
					}
				}
			}
		}

		/// <summary>
		/// Reverse of FillJurisdictionDependentData: builds the open item's delivery address from
		/// the form and writes the open item back into the entry and the entry into bo, so the
		/// edits reach bo only through these setters.
		/// </summary>
		private void RetrieveJurisdictionDependentData(InvoiceOrCreditNoteTransaction bo)
		{
			BaseWrapper.Jurisdiction jurisdiction=mStateHelper.GetJurisdiction();

			using (PersonalAccountEntry personalAccountEntry=new PersonalAccountEntry(bo.GetPersonalAccountEntry()))
			using (PersonalAccountEntryOpenItem personalAccountEntryOpenItem=new PersonalAccountEntryOpenItem())
			{
				if (personalAccountEntry.HasPersonalAccountEntryOpenItem())
				{
					personalAccountEntryOpenItem.Assign(personalAccountEntry.GetPersonalAccountEntryOpenItem());
				}

				if (jurisdiction.UsesDeliveryAddress)
				{
					DeliveryAddress deliveryAddress = new DeliveryAddress();
					deliveryAddress.PostalAddress = mFrame.DeliveryAddressPanel.GetPostalAddress();
					deliveryAddress.DeliveryEcTaxNumber = mFrame.DeliveryEcTaxNumberEdit.Text; // EU VAT no.

					VATCheck vatCheck = new VATCheck();
					if (deliveryAddress.HasVATCheck)
					{
						vatCheck = new BaseWrapper.VATCheck(deliveryAddress.VATCheck);
					}
					// The tri-state checkbox selects the stored result. Checked stores YES with
					// the date and the returned info text, Indeterminate stores CHECK_ERROR with
					// the date and an empty text, and Unchecked attaches no VAT check.
					if (mFrame.VATCheckVCheckBox.CheckState == System.Windows.Forms.CheckState.Checked) 
					{
						vatCheck.VATCheckResult = VATCheckResultEnum.YES;
						vatCheck.CheckDate = mFrame.VATCheckVDateField.GetDate();
						vatCheck.CheckReturnInfo = mFrame.VATCheckStaticText.Text;
						deliveryAddress.VATCheck = vatCheck;
					}
					if (mFrame.VATCheckVCheckBox.CheckState == System.Windows.Forms.CheckState.Indeterminate) 
					{
						vatCheck.VATCheckResult = VATCheckResultEnum.CHECK_ERROR;
						vatCheck.CheckDate = mFrame.VATCheckVDateField.GetDate();
						vatCheck.CheckReturnInfo = "";
						deliveryAddress.VATCheck = vatCheck;
					}
					if (mFrame.VATCheckVCheckBox.CheckState == System.Windows.Forms.CheckState.Unchecked) 
					{
						vatCheck.VATCheckResult = VATCheckResultEnum.NO;
						deliveryAddress.VATCheck = null;
					}

					personalAccountEntryOpenItem.SetDeliveryAddress(deliveryAddress);
				}
				else
				{
					// In jurisdictions without delivery addresses any stored address is removed,
					// not just left alone.
					personalAccountEntryOpenItem.ClearDeliveryAddress();
				}

				personalAccountEntry.SetPersonalAccountEntryOpenItem(personalAccountEntryOpenItem);

				bo.SetPersonalAccountEntry(personalAccountEntry);
			}
		}

		/// <summary>
		/// The transaction date is passed as both date arguments, so the discount is the one valid
		/// when payment happens on that date. The caller owns the new VFixed and must dispose it,
		/// and it is 0 when no term is selected.
		/// </summary>
		private void GetPercentDiscount(ref BaseWrapper.VFixed percentDiscount)
		{
			if (IsTermOfPaymentSelected())
			{
				percentDiscount=new BaseWrapper.VFixed(GetSelectedTermOfPayment().GetPercentDiscount(mFrame.VTransactionDateFinancialYearPanel1.GetDate(), mFrame.VTransactionDateFinancialYearPanel1.GetDate())); // paymentDate
			}
			else
			{
				percentDiscount=new BaseWrapper.VFixed(0);
			}
		}

		/// <summary>
		/// True only when the entry at index 5 of mStringList is present in Bank1ComboBox and is
		/// the selected item; an absent entry (IndexOf returning -1) gives false.
		/// </summary>
		private bool IsESRSelected()
		{
			bool result;

			int esrIndex=mFrame.Bank1ComboBox.Items.IndexOf(mStringList.Strings[5]);

			if (esrIndex==-1)
			{
				result=false;
			}
			else if (mFrame.Bank1ComboBox.SelectedIndex==esrIndex)
			{
				result=true;
			}
			else
			{
				result=false;
			}

			return result;
		}

		private void ProcessBankAddressStringList()
		{
			//this point must be synchronized with InvoiceOrCreditNoteTransactionDetailStateImpl::CreateHashTables when something is changed
			if (!IsInvoiceReceivable() && mStateHelper.GetJurisdiction().UsesESR)
			{
				// Both branches put the entry at position 1, right after the first entry: with
				// exactly one entry Add appends it there, and otherwise Insert places it there.
				if (mBankAddressStringList.Count==1)
				{
					mBankAddressStringList.Add(mStringList.Strings[5]);
				}
				else
				{
					mBankAddressStringList.Insert(1, mStringList.Strings[5]);
				}
			}
		}

		private void GetDocumentType(ref DocumentType documentType)
		{
			mFrame.VTaxRegisterAndDocumentTypePanel1.GetDocumentType(ref documentType);
		}

		/// <summary>
		/// Runs only when the correction document text was edited or mustShow forces it. Empty text
		/// without mustShow just clears the link, while any other case opens the search dialog,
		/// which is prefilled with the typed reference and the current personal account.
		/// </summary>
		private void SearchCorrectionDocument(bool mustShow)
		{
			if (!mFrame.CorrectionDocumentVEditPanel.IsChanged() && !mustShow) return;

			string oldtext=mFrame.CorrectionDocumentVEditPanel.Text;

			if (!mustShow && oldtext.Length==0)
			{
				using (InvoiceOrCreditNoteTransaction newCorrectionDocumentTransaction=new InvoiceOrCreditNoteTransaction())
				{
					mCorrectionDocumentTransaction.Assign(newCorrectionDocumentTransaction);

					mOidCorrectionDocumentTransaction="";
				}
			}
			else
			{
				using (VString referenceNumber=new VString(mFrame.CorrectionDocumentVEditPanel.Text))
				{
					GetSearchTransactionDialog().SetReferenceNumber(referenceNumber);
				}

				GetSearchTransactionDialog().SetPersonalAccount(mPersonalAccountShort);

				if (GetSearchTransactionDialog().ShowDialog()==DialogResult.OK)
				{
					// On OK with a selection, the reference, document date, tax date and personal
					// account are all taken from the chosen document. On OK without one the link
					// and text are cleared, and a cancelled dialog changes nothing.
					InvoiceOrCreditNoteTransaction newCorrectionDocumentTransaction=GetSearchTransactionDialog().GetSelected();

					if (newCorrectionDocumentTransaction!=null)
					{
						mCorrectionDocumentTransaction.Assign(newCorrectionDocumentTransaction);
						mOidCorrectionDocumentTransaction=newCorrectionDocumentTransaction.GetObjectID();

						mFrame.CorrectionDocumentVEditPanel.Text=newCorrectionDocumentTransaction.GetReferenceNumber().ToString();

						mFrame.ReferenceEdit.Text=newCorrectionDocumentTransaction.GetReferenceNumber().ToString();
						mFrame.DocumentDateDateField.SetDate(newCorrectionDocumentTransaction.GetDocumentDate());
						mFrame.TaxDateField.SetDate(newCorrectionDocumentTransaction.GetTaxDate());

						// The personal account comes from the selected document's entry, which can
						// replace the account chosen on the form.
						mPersonalAccountShort.Assign(newCorrectionDocumentTransaction.GetPersonalAccountEntry().GetPersonalAccountShort());
						SetPersonalAccount(mPersonalAccountShort.GetPersonalAccount());
					}
					else
					{
						using (InvoiceOrCreditNoteTransaction emptyCorrectionDocumentTransaction =new InvoiceOrCreditNoteTransaction())
						{
							mCorrectionDocumentTransaction.Assign(emptyCorrectionDocumentTransaction);

							mOidCorrectionDocumentTransaction="";
						}

						mFrame.CorrectionDocumentVEditPanel.Text="";
					}
				}
			}
		}
	}//InvoiceOrCreditNoteTransactionDetailState
}//namespace VInvoiceOrCreditNoteTransaction
