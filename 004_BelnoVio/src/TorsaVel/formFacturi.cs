/*
 * Edits, saves and prints one invoice or pro forma invoice, whose lines sit in the DataFactura
 * table bound to the grid. The caller sets the public fields (connection, partner tables,
 * delegates, report paths) before showing the form. formFacturi_Shown binds the grid and the two
 * company combo boxes, and choosing a company loads its details through _delegat_GetPartnerRow.
 * Grid cells are typed through gridSdrFactura_KeyPress, which writes the values itself and
 * recalculates prices and totals after every key. SaveFactura writes the invoice through
 * _delegateSaveFacturi in one transaction, with bolEDIT and idEditFactura deciding between a new
 * invoice and an edit; printing, preview and template editing build a flat table with
 * CreateDataTableFactura once CheckFactura passes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Data.SqlClient;
using System.Data.Sql;
using FirebirdSql.Data.FirebirdClient;

namespace TorsaVel
{
	public partial class formFacturi : Form
	{
		/// <summary>
		/// Payment texts are matched exactly against cmbTypPay.Text. Their order gives the codes 1
		/// to 6 in GetTypPay and the payment slot in PrintFiscal, so reordering them changes what
		/// is saved and sent to the fiscal printer.
		/// </summary>
		string _pay1 = "в брой";
		string _pay2 = "банков превод";
		string _pay3 = "с чек";
		string _pay4 = "кредит";
		string _pay5 = "дебитна карта";
		string _pay6 = "бартер";

		/// <summary>
		/// True while a saved invoice, loaded through btnEditFactura or just saved as new, is on the
		/// form. It picks save mode 2 over 1 and stops the next invoice number from being advanced.
		/// </summary>
		bool bolEDIT = false;

		/// <summary>
		/// Set by the caller before the form is shown and passed on to formFacturiSaved when a
		/// saved invoice is opened.
		/// </summary>
		public string _strSpName;
		public string _strTableSdr;
		/// <summary>
		/// Stored with every saved line and handed to the saved-invoice dialog, so both work on the
		/// same object's invoices.
		/// </summary>
		public object _OBECT_ID;
		/// <summary>
		/// Shared by every delegate call and by the save transaction; it must be usable before the
		/// form is shown, because binding the combo boxes can already trigger a partner lookup.
		/// </summary>
		public FbConnection _fbConnection;
		public string _strUserName;
		/// <summary>
		/// _strReportFile is the print layout used by print and preview, and _strReportPath is
		/// where btnEditBlanka opens the template.
		/// </summary>
		public string _strReportFile;
		public string _strReportPath;

		/// <summary>
		/// Returns a partner's details; the second argument is 1 for the issuing company and 0 for
		/// the recipient, as the two combo handlers pass it.
		/// </summary>
		public delegate GalbeTix.BRAVOVIOSys.struct_Partner GetPartnerRow(object idFirdm, object isFirma, FbConnection dbCon);
		/// <summary>
		/// Called once for each invoice line. The arguments run as: save mode, first-line flag,
		/// object id, invoice id by ref, header fields, issuer fields (suffix F), recipient fields
		/// (suffix P), the line's own values, then the user, the edit time and the command carrying
		/// the open transaction.
		/// </summary>
		public delegate bool SaveFacturi(int action,object intD,
			object ID_OBECT,ref object idEditFactura,
			string intNomerF, object intTypFactura, 
			object strToFacturaNo, object intTypIzvestie, 
			object strOpisanieIzvestie, object strMestoiIzdavane, 
			object intTypPay, object strOsnovanieBezDds, 
			object strSustavil, object strPriel,  
			object decProcentDDS, object dtDateF, object dtDataSub, object dtDataSaved,

			object strNameF, object strCityF,
			object strAdresF, object strMolF,
			object strEikF, object strBancaNameF,
			object strBancaBicF, object strBancaIbanF,
			object strDdsNomerF, object intIsDdsF,

			object strNameP, object strCityP,
			object strAdresP, object strMolP,
			object strEikP, object strBancaNameP,
			object strBancaBicP, object strBancaIbanP,
			object strDdsNomerP, object intIsDdsP,

			object strArticul, object strMeasure,
			object decKol, object decPrice, 
			object strVatGroup, object decPriceDDS,

			object strUserName, object DateEdit,
			FbCommand   command);

		/// <summary>
		/// Stores the next number for the company; intT is 1 for invoices and 2 for pro formas, as
		/// SaveFactura chooses it.
		/// </summary>
		public delegate bool SetFirmaFacturaOrProformaNomer(int intT ,
			object idFirma, object Nomer, FbConnection dbCon);
		/// <summary>
		/// Runs a query and returns its table; only passed on to formFacturiSaved.
		/// </summary>
		public delegate System.Data.DataTable GetTable(string atrSql, FbConnection dbCon);
		/// <summary>
		/// Only passed on to formFacturiSaved.
		/// </summary>
		public delegate bool DeleteOrAnuliraneFacturi(int action, object idEditFactura, object dtDateEdit, FbConnection dbCon);

		/// <summary>
		/// Every delegate must be assigned by the caller. The form never checks them for null, and
		/// most user actions reach at least one of them.
		/// </summary>
		public GetPartnerRow _delegat_GetPartnerRow;
		public SetFirmaFacturaOrProformaNomer _delegtaSetFirmaFacturaOrProformaNomer;
		public SaveFacturi _delegateSaveFacturi;
		public GetTable _delegatGetTable;
		public DeleteOrAnuliraneFacturi _delegateDeleteOrAnuliraneFacturi;

		/// <summary>
		/// Copied into the "compiled by" box when the form is shown with lines.
		/// </summary>
		public string _strIzdatelName = "";
		
		/// <summary>
		/// When false, the template button is hidden on show.
		/// </summary>
		public bool isShowEditBlank = true;		

		/// <summary>
		/// Names to preselect in the two combo boxes on show; an empty string leaves the binding's
		/// own selection.
		/// </summary>
		public string _strFirmaIzdatel = "";
		public string _strFirmaPoluchatel = "";
		/// <summary>
		/// The invoice lines. It must be set before the form is shown and have the columns N,
		/// Articul, Measure, Kol, PriceDDS, VatGroup, Price and Suma, in the positions the int_
		/// indices below expect.
		/// </summary>
		public DataTable DataFactura = null;
		/// <summary>
		/// Sources for the issuer and recipient combo boxes, bound by their Id and Name columns.
		/// </summary>
		public DataTable DataFirmi = null;
		public DataTable DataFirmaPoluchatel = null;

		/// <summary>
		/// Details of the currently chosen issuer and recipient. The issuer's stored invoice and
		/// pro forma numbers are read from _Firma, and its Id receives the advanced counter after a
		/// save.
		/// </summary>
		GalbeTix.BRAVOVIOSys.struct_Partner _Firma = new GalbeTix.BRAVOVIOSys.struct_Partner();
		GalbeTix.BRAVOVIOSys.struct_Partner _FirmaPoluchatel = new GalbeTix.BRAVOVIOSys.struct_Partner();
		/// <summary>
		/// The partners' IsDDS values, taken from the lookup or from a loaded invoice and passed
		/// unchanged to the save delegate.
		/// </summary>
		object isDDSF = null;
		object isDDFP = null;
		/// <summary>
		/// Id of the invoice being edited, as returned by the saved-invoice dialog or handed back by
		/// the save of a new invoice. It is null for a new invoice until it is saved.
		/// </summary>
		object idEditFactura = null;

		/// <summary>
		/// Positional column indices into DataFactura, with 0 as the line number. The recalculation
		/// uses column names while the save, print and key handling use these positions, so the
		/// table's column order and these numbers have to agree.
		/// </summary>
		int int_Artikul = 1;
		int int_Measure = 2;
		int int_Kol = 3;
		int int_PriceDDS = 4;
		int int_VatGroup = 5;
		int int_Price = 6;
		int int_Suma = 7;

		//Scope Variables
		string _decSep = NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;
		/// <summary>
		/// Text typed so far into the current cell. It is rebuilt key by key and reset to null
		/// whenever the current cell changes or the group list closes.
		/// </summary>
		string strText = "";

		/// <summary>
		/// Pick list for the tax group letter, shown under a VatGroup cell while it is being typed
		/// into.
		/// </summary>
		ListBox listDanGroup = new ListBox();

		public formFacturi()
		{
			InitializeComponent();
			// Added to the same group box as the grid, so FindDanGroup can place it with the
			// grid's own coordinates.
			grbSudurjanie.Controls.Add(listDanGroup);
			// The note fields stay disabled until a debit or credit note box is checked.
			txtOpisanieIzvestie.Enabled = false;
			txtKumFacturaNO.Enabled = false;

			txtCopyCount.KeyPress += new KeyPressEventHandler(BRAVOVIO_Utils.BRAVOVIOUtils.KeyPressInt);

			// The four tax group letters; GetProcentVatGroup maps each to a rate.
			listDanGroup.Items.Add("А");
			listDanGroup.Items.Add("Б");
			listDanGroup.Items.Add("В");
			listDanGroup.Items.Add("Г");
			listDanGroup.Visible = false;
			listDanGroup.KeyDown += new KeyEventHandler(listDanGroup_KeyDown);

		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void formFacturi_Shown(object sender, EventArgs e)
		{
			// With no line table, the grid stays unbound and no totals are computed; the combo
			// boxes are still bound below.
			if (DataFactura != null)
			{
				gridSdrFactura.DataSource = DataFactura;

				// Column 0 holds the line number; it is grey like Price and Suma, the columns the
				// code fills in itself.
				gridSdrFactura.Columns[0].HeaderText = "№";
				gridSdrFactura.Columns[0].Width = 40;
				gridSdrFactura.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
				gridSdrFactura.Columns[0].DefaultCellStyle.BackColor = Color.Silver;

				gridSdrFactura.Columns[int_Artikul].HeaderText = "Стока/Услуга";
				gridSdrFactura.Columns[int_Artikul].Width = 270;

				gridSdrFactura.Columns[int_Measure].HeaderText = "Мярка";
				gridSdrFactura.Columns[int_Measure].Width = 65;

				gridSdrFactura.Columns[int_Kol].HeaderText = "Количество";
				gridSdrFactura.Columns[int_Kol].Width = 80;
				gridSdrFactura.Columns[int_Kol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

				gridSdrFactura.Columns[int_PriceDDS].HeaderText = "Цена ДДС";
				gridSdrFactura.Columns[int_PriceDDS].Width = 90;
				gridSdrFactura.Columns[int_PriceDDS].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;

				gridSdrFactura.Columns[int_VatGroup].HeaderText = "д.г.";
				gridSdrFactura.Columns[int_VatGroup].Width = 30;

				gridSdrFactura.Columns[int_Price].HeaderText = "Цена";
				gridSdrFactura.Columns[int_Price].Width = 85;
				gridSdrFactura.Columns[int_Price].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
				gridSdrFactura.Columns[int_Price].DefaultCellStyle.Format = "N2";
				gridSdrFactura.Columns[int_Price].DefaultCellStyle.BackColor = Color.Silver;

				gridSdrFactura.Columns[int_Suma].HeaderText = "Сума";
				gridSdrFactura.Columns[int_Suma].Width = 90;
				gridSdrFactura.Columns[int_Suma].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopRight;
				gridSdrFactura.Columns[int_Suma].DefaultCellStyle.Format = "N2";
				gridSdrFactura.Columns[int_Suma].DefaultCellStyle.BackColor = Color.Silver;

				// Totals and the average rate are computed once here for lines passed in by the
				// caller.
				txtSustavilName.Text = _strIzdatelName;
				ReCalcDssProcentFromDanGroup();
			}

			// ValueMember is set before DataSource, so the SelectedIndexChanged that binding can
			// raise already gets an Id for the partner lookup.
			cmbNachiFirmi.ValueMember = "Id";
			cmbNachiFirmi.DisplayMember = "Name";
			cmbNachiFirmi.DataSource = DataFirmi;
			if (_strFirmaIzdatel != "") cmbNachiFirmi.Text = _strFirmaIzdatel;

			cmbFirmaPoluchatel.DisplayMember = "Name";
			cmbFirmaPoluchatel.ValueMember = "Id";
			cmbFirmaPoluchatel.DataSource = DataFirmaPoluchatel;
			if (_strFirmaPoluchatel != "") cmbFirmaPoluchatel.Text = _strFirmaPoluchatel;

			// A newly shown form always starts in new-invoice mode.
			bolEDIT = false;
			if (!isShowEditBlank) btnEditBlanka.Visible = false;
		}

		/// <summary>
		/// Same calculation as ReCalcDssProcentFromDanGroup, but with one rate for every line,
		/// parsed from strDDS; text that does not parse gives 0, which copies each gross price
		/// unchanged.
		/// </summary>
		private void ReCalcDssProcent(string strDDS)
		{
			decimal decVATGroup = 0;
			decimal.TryParse(strDDS, out decVATGroup);


			decimal decSumaNoDDS = 0;
			decimal decSuma = 0;
			decimal decSumaRow = 0;
			decimal decSumaRowDDS = 0;
			decimal decPrice = 0;
			foreach (DataRow row in DataFactura.Rows)
			{
				// At a zero rate the price with VAT already is the net price.
				if (decVATGroup == 0) row["Price"] = row["PriceDDS"];
				else
				{


					if (row["PriceDDS"] != DBNull.Value)
					{
						// Strips VAT from the gross price: 12.00 at 20 gives 12 / 1.2 = 10.00.
						decPrice = decimal.Parse(row["PriceDDS"].ToString()) / (1 + (decVATGroup / 100));
						row["Price"] = decPrice.ToString("N2");
					}
					else row["Price"] = DBNull.Value;
				}

				if (row["Price"] != DBNull.Value && row["Kol"] != DBNull.Value)
				{
					decSumaRow = decimal.Parse(row["Price"].ToString()) * decimal.Parse(row["Kol"].ToString());
					decSumaRowDDS = decimal.Parse(row["PriceDDS"].ToString()) * decimal.Parse(row["Kol"].ToString());
					row["Suma"] = decSumaRow.ToString("N2");
				}
				else
				{
					row["Suma"] = DBNull.Value;
					decSumaRow = 0;
					decSumaRowDDS = 0;
				}


				decSuma += decSumaRowDDS;
				decSumaNoDDS += decSumaRow;
			}
			

			txtSuma.Text = decSuma.ToString("N2");
			txtSumaBezDDS.Text = decSumaNoDDS.ToString("N2");
		}

		/// <summary>
		/// Recomputes every line from its own tax group, then the totals and the shown rate. Each
		/// line's net Price is PriceDDS / (1 + rate/100), Suma is Price × Kol, and the gross total
		/// adds PriceDDS × Kol. Example: PriceDDS 12.00, Kol 3, group Б (20) gives Price 10.00,
		/// Suma 30.00, gross 36.00. A second line at group А with PriceDDS 5 and Kol 2 adds 10 to
		/// both totals, giving 46.00 gross and 40.00 net.
		/// </summary>
		private void ReCalcDssProcentFromDanGroup()
		{
			decimal decVATGroup = 0;
			decimal decVatTemp = 0;
			int intCountIsGoods = 0;
			decimal decSumaNoDDS = 0;
			decimal decSuma = 0;
			decimal decSumaRow = 0;
			decimal decSumaRowDDS = 0;
			decimal decPrice = 0;
			foreach (DataRow row in DataFactura.Rows)
			{
				//ако е освободено от дан 
				decVATGroup = GetProcentVatGroup(row["VatGroup"].ToString());
				// Zero-rate lines copy PriceDDS into Price and are left out of the rate average.
				if (decVATGroup == 0) row["Price"] = row["PriceDDS"];
				else 
				{
					if (row["PriceDDS"] != DBNull.Value)
					{
						// Only lines with a non-zero rate and a price count toward the average
						// shown in txtProcent.
						decVatTemp += decVATGroup;
						intCountIsGoods++;
						decPrice = decimal.Parse(row["PriceDDS"].ToString()) / (1 + (decVATGroup / 100));
						row["Price"] = decPrice.ToString("N2");
					}
					else row["Price"] = DBNull.Value;
				}

				// A line missing either the price or the quantity shows no sum and adds nothing to
				// either total.
				if (row["Price"] != DBNull.Value && row["Kol"] != DBNull.Value)
				{
					decSumaRow = decimal.Parse(row["Price"].ToString()) * decimal.Parse(row["Kol"].ToString());
					// The gross total is built from PriceDDS × Kol, not from the rounded net
					// Price, so it matches what was typed.
					decSumaRowDDS = decimal.Parse(row["PriceDDS"].ToString()) * decimal.Parse(row["Kol"].ToString());
					row["Suma"] = decSumaRow.ToString("N2");
				}
				else
				{
					row["Suma"] = DBNull.Value;
					decSumaRow = 0;
					decSumaRowDDS = 0;
				}


				decSuma += decSumaRowDDS;
				decSumaNoDDS += decSumaRow;
			}

			txtSuma.Text = decSuma.ToString("N2");
			txtSumaBezDDS.Text = decSumaNoDDS.ToString("N2");
			// Plain average of the rates, not weighted by amount: groups Б and Г give (20 + 7) / 2
			// = 13.50. With no counted lines, the decimal division by zero throws and the catch
			// shows 0.00.
			try
			{
				decVatTemp /= intCountIsGoods;
			}
			 catch
			{
				decVatTemp = 0;
			}
			txtProcent.Text = decVatTemp.ToString("N2");
		}

		/// <summary>
		/// VAT rates in percent for the group letters А, Б, В and Г.
		/// </summary>
		static decimal _A = 0;
		static decimal _B = 20;
		static decimal _V = 20;
		static decimal _G = 7;
		

		private decimal GetProcentVatGroup(string strDanGroup)
		{
			// Any text other than the four letters, including an empty cell, is taxed at the Б
			// rate.
			if (strDanGroup == "А") return _A;
			else if (strDanGroup == "Б") return _B;
			else if (strDanGroup == "В") return _V;
			else if (strDanGroup == "Г") return _G;
			else return _B;
		}

		private void txtProcent_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Loads the chosen issuer's details into the issuer fields and the place of issue. The
		/// invoice number comes from the issuer's stored invoice or pro forma number, depending on
		/// the selected type.
		/// </summary>
		private void cmbNachiFirmi_SelectedIndexChanged(object sender, EventArgs e)
		{

			// SelectedValue is the Id column set in formFacturi_Shown.
			_Firma = _delegat_GetPartnerRow(cmbNachiFirmi.SelectedValue, 1, _fbConnection);

			txtF_Eik.Text = _Firma.EIK;
			txtF_Banka.Text = _Firma.bancName;
			txtF_IBAN.Text = _Firma.bancIBAN;
			txtF_MOL.Text = _Firma.Mol;
			txtF_BIC.Text = _Firma.bancBIC;
			txtF_Adress.Text = _Firma.Adress;
			txtF_Grad.Text = _Firma.City;
			txtF_DDSNo.Text = _Firma.ddsNomer;
			txtMyastoNaIzdavane.Text = _Firma.City;
			// Padded through FillEmptyChar to 10 characters with "0".
			if (rbtnFactura.Checked) txtFacturaNo.Text = BRAVOVIO_Utils.BRAVOVIOUtils.FillEmptyChar(_Firma.FacturaNo, 10, true, true, "0");
			else txtFacturaNo.Text = BRAVOVIO_Utils.BRAVOVIOUtils.FillEmptyChar(_Firma.ProFormaFacturaNo, 10, true, true, "0");
			isDDSF = _Firma.IsDDS;
		}

		/// <summary>
		/// Click fires after the radio button has changed, so Checked is already the new state.
		/// This switches the number box to the issuer's stored invoice number and re-enables the
		/// debit and credit note boxes.
		/// </summary>
		private void rbtnFactura_Click(object sender, EventArgs e)
		{
			if (rbtnFactura.Checked)
			{
				lblFacturaNO.Text = "Фактура №";
				txtFacturaNo.Text = _Firma.FacturaNo;
				chkCreditIzvestie.Enabled = true;
				chkDebitIzvestie.Enabled = true;
			}
		}

		/// <summary>
		/// Pro forma invoices take the pro forma counter and cannot be debit or credit notes, so
		/// both note boxes are disabled.
		/// </summary>
		private void rbtnProFormFactura_Click(object sender, EventArgs e)
		{
			if (rbtnProFormFactura.Checked)
			{
				lblFacturaNO.Text = "Проформа фактура №";
				txtFacturaNo.Text = _Firma.ProFormaFacturaNo;
				chkDebitIzvestie.Enabled = false;
				chkCreditIzvestie.Enabled = false;
			}
		}

		/// <summary>
		/// The "to invoice №" and reason fields are usable only while this note box is checked.
		/// </summary>
		private void chkDebitIzvestie_CheckedChanged(object sender, EventArgs e)
		{
			if (chkCreditIzvestie.Checked) chkCreditIzvestie.Checked = false;
			if (chkDebitIzvestie.Checked)
			{
				txtKumFacturaNO.Enabled = true;
				txtOpisanieIzvestie.Enabled = true;
			}
			else
			{
				txtKumFacturaNO.Enabled = false;
				txtOpisanieIzvestie.Enabled = false;
			}
		}

		private void chkCreditIzvestie_CheckedChanged(object sender, EventArgs e)
		{
			if (chkDebitIzvestie.Checked) chkDebitIzvestie.Checked = false;
			if (chkCreditIzvestie.Checked)
			{
				txtKumFacturaNO.Enabled = true;
				txtOpisanieIzvestie.Enabled = true;
			}
			else
			{
				txtKumFacturaNO.Enabled = false;
				txtOpisanieIzvestie.Enabled = false;
			}
		}

		/// <summary>
		/// Click runs after the box toggles, and setting Checked in code does not raise Click, so
		/// the two handlers do not call each other. The free-text reason field is enabled only
		/// while "other" is checked.
		/// </summary>
		private void chkOtherChlen_Click(object sender, EventArgs e)
		{

			if (chkChlen119.Checked) chkChlen119.Checked = false;
			txtOtherAlinea.Enabled = chkOtherChlen.Checked;
		}

		private void chkChlen119_Click(object sender, EventArgs e)
		{
			if (chkChlen119.Checked) chkOtherChlen.Checked = false;
			txtOtherAlinea.Enabled = chkOtherChlen.Checked;
		}

		private void cmbFirmaPoluchatel_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The 0 asks for a recipient. Its contact person also becomes the default "received
			// by" name.
			_FirmaPoluchatel = _delegat_GetPartnerRow(cmbFirmaPoluchatel.SelectedValue,0, _fbConnection);
			txtPol_EIK.Text = _FirmaPoluchatel.EIK;
			txtPol_Banka.Text = _FirmaPoluchatel.bancName;
			txtPol_Iban.Text = _FirmaPoluchatel.bancIBAN;
			txtPol_Mol.Text = _FirmaPoluchatel.Mol;
			txtPol_Bic.Text = _FirmaPoluchatel.bancBIC;
			txtPol_Adress.Text = _FirmaPoluchatel.Adress;
			txtPol_Grad.Text = _FirmaPoluchatel.City;
			txtPol_DDSNO.Text = _FirmaPoluchatel.ddsNomer;
			txtPoluchilName.Text = _FirmaPoluchatel.Mol;
			isDDFP = _FirmaPoluchatel.IsDDS;
		}

		/// <summary>
		/// Saves one call per grid line inside a single transaction. action is 1 for a new invoice and 2
		/// for an edit, and intD is 1 only on the first line. Returns false when a line failed.
		/// </summary>
		private bool SaveFactura(int action)
		{
			// Marks the first line of the invoice for the save delegate.
			int intD = 1;
			DateTime dtDataEdit = DateTime.Now;

			FbCommand command = new FbCommand();
			command.Connection = _fbConnection;
			// All lines share this transaction through the command, so an invoice is written whole
			// or not at all.
			command.Transaction = _fbConnection.BeginTransaction();

			foreach (DataRow row in DataFactura.Rows)
			{
				// idEditFactura is passed by ref, so the delegate can hand back the id that later
				// saves use as an edit.
				if (!_delegateSaveFacturi(action, intD, 
					_OBECT_ID,ref idEditFactura,
					txtFacturaNo.Text,
					GetTypFactura() , txtKumFacturaNO.Text,
					GetTypIzvestie(), txtOpisanieIzvestie.Text,
					txtMyastoNaIzdavane.Text, GetTypPay(),
					GetosnovanieNoDDS(), txtSustavilName.Text,
					txtPoluchilName.Text,  txtProcent.Text,
					dtDateFactura.Text, dtDateDanSubitie.Text,
					DateTime.Now,
					
					cmbNachiFirmi.Text,txtF_Grad.Text,
					txtF_Adress.Text,txtF_MOL.Text,
					txtF_Eik.Text,txtF_Banka.Text,
					txtF_BIC.Text, txtF_IBAN.Text,
					txtF_DDSNo.Text, isDDSF,

					cmbFirmaPoluchatel.Text, txtPol_Grad.Text,
					txtPol_Adress.Text, txtPol_Mol.Text,
					txtPol_EIK.Text, txtPol_Banka.Text,
					txtPol_Bic.Text, txtPol_Iban.Text,
					txtPol_DDSNO.Text,isDDFP,

					row[int_Artikul],row[int_Measure],
					row[int_Kol], row[int_Price],
					row[int_VatGroup], row[int_PriceDDS],

					_strUserName, DateTime.Now.ToString(), command))
				{
					// On the first failed line, which the save delegate reports, the whole invoice
					// is rolled back. The number is not advanced.
					command.Transaction.Rollback();
					return false;
				}
				intD = 0;
			}
			command.Transaction.Commit();

			// The counter is advanced only after a commit, and only for new invoices. An edit
			// keeps its existing number; a saved new invoice is held as an edit from then on,
			// and as for a loaded edit its type can no longer be switched.
			if (!bolEDIT)
			{
				int intF = 1;
				if (rbtnProFormFactura.Checked) intF = 2;
				_delegtaSetFirmaFacturaOrProformaNomer(intF,_Firma.Id,
					(long.Parse(txtFacturaNo.Text) + 1), _fbConnection);
				bolEDIT = true;
				rbtnProFormFactura.Enabled = false;
				rbtnFactura.Enabled = false;
			}
			MessageBox.Show("Фактурата е записана!");
			return true;
		}

		/// <summary>
		/// 1 is an invoice, 2 a pro forma; btnEditFactura reads the type back by comparing with
		/// "1".
		/// </summary>
		private int GetTypFactura()
		{
			if (rbtnFactura.Checked) return 1;
			else if (rbtnProFormFactura.Checked) return 2;
			else return 1;
		}

		/// <summary>
		/// 0 is a debit note, 1 a credit note and null neither; btnEditFactura reads back the same
		/// "0" and "1".
		/// </summary>
		private object GetTypIzvestie()
		{
			if (chkDebitIzvestie.Checked) return 0;
			else if (chkCreditIzvestie.Checked) return 1;
			else return null;
		}

		/// <summary>
		/// Any text that is not one of the six payment texts saves as 1, the cash code.
		/// </summary>
		private int GetTypPay()
		{
			if (cmbTypPay.Text == _pay1) return 1;
			else if (cmbTypPay.Text == _pay2) return 2;
			else if (cmbTypPay.Text == _pay3) return 3;
			else if (cmbTypPay.Text == _pay4) return 4;
			else if (cmbTypPay.Text == _pay5) return 5;
			else if (cmbTypPay.Text == _pay6) return 6;
			else return 1;
		}

		/// <summary>
		/// Stores the checkbox's own label as the reason. On load it is compared with
		/// chkChlen119.Text, so if that label changes, older invoices reopen as "other" with the
		/// old label in the free-text box.
		/// </summary>
		private object GetosnovanieNoDDS()
		{
			if (chkChlen119.Checked) return chkChlen119.Text;
			else if (chkOtherChlen.Checked) return txtOtherAlinea.Text;
			else return null;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Nothing is saved unless every check passes; a new invoice saved here stays on the
			// form as an edit.
			if (CheckFactura())
			{
				if (!bolEDIT) SaveFactura(1);
				else if (bolEDIT)
				{
					// After an edit is saved, the form is cleared, which also leaves edit mode's
					// disabled controls and detached handlers restored. A failed save keeps the edit.
					if (SaveFactura(2)) ClearFactura();
				}
			}
		}

		/// <summary>
		/// Opens the saved-invoice dialog with this form's connection, object and delegates, and on
		/// OK loads the chosen invoice into the form in edit mode.
		/// </summary>
		private void btnEditFactura_Click(object sender, EventArgs e)
		{
			
			formFacturiSaved frmSaved = new formFacturiSaved();
			frmSaved.getTable = _delegatGetTable;
			frmSaved._OBECT_ID = _OBECT_ID;
			
			frmSaved._strSpName = _strSpName;
			frmSaved._strTableSdrName = _strTableSdr;
			frmSaved.deleteOrAnuliraneFactura = _delegateDeleteOrAnuliraneFacturi;
			frmSaved._dbConnection = _fbConnection;

			if (frmSaved.ShowDialog() == DialogResult.OK)
			{
				bolEDIT = true;

				// The type cannot be switched while editing, because the save keeps the loaded
				// number.
				rbtnProFormFactura.Enabled = false;
				rbtnFactura.Enabled = false;
				// Detached so that setting the combo texts below does not reload live partner data
				// and overwrite the saved invoice's details and number. ClearFactura attaches them
				// again.
				cmbNachiFirmi.SelectedIndexChanged -= new EventHandler(cmbNachiFirmi_SelectedIndexChanged);
				cmbFirmaPoluchatel.SelectedIndexChanged -= new EventHandler(cmbFirmaPoluchatel_SelectedIndexChanged);

				if (frmSaved.factura.typFactura == "1") rbtnFactura.Checked = true;
				else rbtnProFormFactura.Checked = true;

				// The stored number is padded the same way as a freshly loaded one.
				txtFacturaNo.Text = BRAVOVIO_Utils.BRAVOVIOUtils.FillEmptyChar(frmSaved.factura.NomerF, 10, true, true, "0");

				// The saved dates are strings parsed with the current culture.
				dtDateFactura.Value = DateTime.Parse(frmSaved.factura.DataF);
				dtDateDanSubitie.Value = DateTime.Parse(frmSaved.factura.DataSub);
				txtMyastoNaIzdavane.Text = frmSaved.factura.Mestoizdavane;

				// Any other type value leaves both note boxes as they were.
				if (frmSaved.factura.TypIzvestie == "0") chkDebitIzvestie.Checked = true;
				else if (frmSaved.factura.TypIzvestie == "1") chkCreditIzvestie.Checked = true;

				txtKumFacturaNO.Text = frmSaved.factura.ToFactura;
				txtOpisanieIzvestie.Text = frmSaved.factura.OpisanieIzvestie;
				// Assumes the payment combo is bound with numeric values and that TypPlachatane
				// holds a whole number.
				cmbTypPay.SelectedValue = int.Parse(frmSaved.factura.TypPlachatane);

				// An empty reason leaves both boxes unchecked; otherwise an exact match with the
				// first box's label checks it, and anything else goes into the free-text box.
				if (frmSaved.factura.OsnovanieNoDDS != "")
				{
					if (frmSaved.factura.OsnovanieNoDDS == chkChlen119.Text) chkChlen119.Checked = true;
					else
					{
						chkOtherChlen.Checked = true;
						txtOtherAlinea.Text = frmSaved.factura.OsnovanieNoDDS;
					}
				}

				txtSustavilName.Text = frmSaved.factura.Sustavil;
				txtPoluchilName.Text = frmSaved.factura.Priel;

				GalbeTix.BRAVOVIOSys.init_structPartner(_Firma);
				GalbeTix.BRAVOVIOSys.init_structPartner(_FirmaPoluchatel);

				cmbNachiFirmi.Text = frmSaved.factura.NameF;
				txtF_Adress.Text = frmSaved.factura.AdresF;
				txtF_Grad.Text = frmSaved.factura.CityF;
				txtF_Eik.Text = frmSaved.factura.EikF;
				txtF_IBAN.Text = frmSaved.factura.IbanF;
				txtF_MOL.Text = frmSaved.factura.MolF;
				txtF_Banka.Text = frmSaved.factura.BancaF;
				txtF_DDSNo.Text = frmSaved.factura.DdsNomerF;
				txtF_BIC.Text = frmSaved.factura.BicF;
				isDDSF = frmSaved.factura.IsDDSF;

				cmbFirmaPoluchatel.Text = frmSaved.factura.NameP;
				txtPol_Grad.Text = frmSaved.factura.CityP;
				txtPol_Adress.Text = frmSaved.factura.AdresP;
				txtPol_EIK.Text = frmSaved.factura.EikP;
				txtPol_DDSNO.Text = frmSaved.factura.DdsNomerP;
				txtPol_Banka.Text = frmSaved.factura.BancaP;
				txtPol_Bic.Text = frmSaved.factura.BicP;
				txtPol_Iban.Text = frmSaved.factura.IbanP;
				txtPol_Mol.Text = frmSaved.factura.MolP;
				isDDFP = frmSaved.factura.IsDDSP;

				// The grid is rebound to the saved lines, so later edits, saves and prints work on
				// this table.
				DataFactura = frmSaved.tabeEdit;
				gridSdrFactura.DataSource = DataFactura;

				txtProcent.Text = frmSaved.factura.ProcentDDS;
				txtProcent_TextChanged(txtProcent, null);
				idEditFactura = frmSaved.idEditF;
				// Recalculation from each line's group replaces the loaded ProcentDDS in
				// txtProcent.
				ReCalcDssProcentFromDanGroup();
			}

			// Disposed on both OK and cancel.
			frmSaved.Dispose();
		}

		/// <summary>
		/// Resets the form for a new invoice, out of edit mode. It re-attaches the partner handlers
		/// that btnEditFactura removed.
		/// </summary>
		private void ClearFactura()
		{
			bolEDIT = false;
			idEditFactura = null;
			// In edit mode the partner handlers are still detached here, so clearing the combo
			// texts does not start a partner lookup.
			cmbNachiFirmi.Text = "";
			cmbFirmaPoluchatel.Text = "";


			rbtnProFormFactura.Enabled = true;
			rbtnFactura.Enabled = true;
			// Detached first, so that a clear outside edit mode does not attach them twice.
			cmbNachiFirmi.SelectedIndexChanged -= new EventHandler(cmbNachiFirmi_SelectedIndexChanged);
			cmbFirmaPoluchatel.SelectedIndexChanged -= new EventHandler(cmbFirmaPoluchatel_SelectedIndexChanged);
			cmbNachiFirmi.SelectedIndexChanged += new EventHandler(cmbNachiFirmi_SelectedIndexChanged);
			cmbFirmaPoluchatel.SelectedIndexChanged += new EventHandler(cmbFirmaPoluchatel_SelectedIndexChanged);

			txtFacturaNo.Clear();
			txtMyastoNaIzdavane.Clear();
			txtKumFacturaNO.Clear();
			txtOpisanieIzvestie.Clear();
			chkDebitIzvestie.Checked = false;
			chkCreditIzvestie.Checked = false;

			txtF_Grad.Clear();
			txtF_Adress.Clear();
			txtF_Eik.Clear();
			txtF_DDSNo.Clear();
			txtF_Banka.Clear();
			txtF_BIC.Clear();
			txtF_IBAN.Clear();
			txtF_MOL.Clear();

			txtPol_Adress.Clear();
			txtPol_Grad.Clear();
			txtPol_EIK.Clear();
			txtPol_DDSNO.Clear();
			txtPol_Banka.Clear();
			txtPol_Bic.Clear();
			txtPol_Iban.Clear();
			txtPol_Mol.Clear();

			cmbTypPay.Text = _pay1;
			chkChlen119.Checked = false;
			chkOtherChlen.Checked = false;
			txtOtherAlinea.Clear();
			txtSustavilName.Clear();
			txtPoluchilName.Clear();

			// Only the rows are removed, so the grid stays bound to the same table.
			DataFactura.Rows.Clear();
			txtSumaBezDDS.Clear();
			txtSuma.Clear();
			// Back to the default shown rate; the next recalculation recomputes it from the lines.
			txtProcent.Text = "20";
		}

		private void btnNewRow_Click(object sender, EventArgs e)
		{
			// New lines are numbered after the last (3 lines gives 4) and default to group Б, so a
			// fresh line is taxed at 20 until the group changes.
			DataRow newRow = DataFactura.NewRow();
			newRow["N"] = DataFactura.Rows.Count + 1;
			newRow["VatGroup"] = "Б";
			DataFactura.Rows.Add(newRow);
		}

		/// <summary>
		/// The grid is read-only, so every typed character arrives here and the handler writes the
		/// cell value itself from strText. After every key the totals are recalculated and the grid
		/// repainted.
		/// </summary>
		private void gridSdrFactura_KeyPress(object sender, KeyPressEventArgs e)
		{

			// Enter closes the group list when it is open without focus and drops the typed text.
			if (e.KeyChar == (char)13)
			{
				if (listDanGroup.Visible && !listDanGroup.Focused)
				{
					listDanGroup.Visible = false;
					strText = null;
				}
			}
			else if (gridSdrFactura.CurrentCell != null)
			{
				//Получава се координатите за текущата клетка
				Rectangle rec;

				if (gridSdrFactura.CurrentCell.ColumnIndex == int_Artikul)
				{
					// Backspace (8) removes the last character; spaces (32) and backspace are
					// never appended. The value is written before the 80-character cut, and an
					// empty result goes through StrToDbNull.
					if (e.KeyChar == 8 && !string.IsNullOrEmpty(strText)) strText = strText.Remove(strText.Length - 1);
					else if (e.KeyChar != 8 && e.KeyChar != 32) strText += e.KeyChar;
					gridSdrFactura.CurrentRow.Cells[int_Artikul].Value = GalbeTix.BRAVOVIOSys.StrToDbNull(strText);
					if (strText!= null && strText.Length > 80) strText = strText.Remove(80);
				}
				else if (gridSdrFactura.CurrentCell.ColumnIndex == int_Measure)
				{
					// An empty buffer is turned back into null, so a later backspace finds null
					// and never calls Remove on an empty string; the limit here is 60 characters.
					if (e.KeyChar == 8 && strText != null) strText = strText.Remove(strText.Length - 1);
					else if (e.KeyChar != 8 && e.KeyChar != 32) strText += e.KeyChar;
					if (strText == "") strText = null;
					gridSdrFactura.CurrentRow.Cells[int_Measure].Value = GalbeTix.BRAVOVIOSys.NullToDbNull(strText);
					if (strText!=null && strText.Length > 60) strText = strText.Remove(60);
				}
				else if (gridSdrFactura.CurrentCell.ColumnIndex == int_PriceDDS ||
					gridSdrFactura.CurrentCell.ColumnIndex == int_Kol)
				{
					// Both point and comma become the culture's separator, so "1.5" and "1,5" give
					// the same number.
					if (e.KeyChar == '.' || e.KeyChar == ',')
					{
						e.KeyChar = char.Parse(_decSep);
					}

					if (e.KeyChar == 8 && strText != null) strText = strText.Remove(strText.Length - 1);
					// AllowString decides whether the character may be added to the text so far. A
					// leading separator gets a zero in front: with "," typing ",5" leaves "0,5".
					if (BRAVOVIO_Utils.BRAVOVIOUtils.AllowString(e.KeyChar, strText, _decSep))
					{
						if (e.KeyChar != 8) strText += e.KeyChar;
						if (strText == _decSep) strText = "0" + strText;
					}
					if (strText == "") strText = null;
					gridSdrFactura.CurrentCell.Value = GalbeTix.BRAVOVIOSys.NullToDbNull(strText);
				}
				else if (gridSdrFactura.CurrentCell.ColumnIndex == int_VatGroup)
				{
					// The cell rectangle is relative to the grid, which FindDanGroup allows for
					// when placing the list.
					rec = gridSdrFactura.GetCellDisplayRectangle(int_VatGroup, gridSdrFactura.CurrentRow.Index, false);

					FindDanGroup(rec);
				}
			}
			ReCalcDssProcentFromDanGroup();
			gridSdrFactura.Refresh();
		}

		/// <summary>
		/// Typed text always belongs to a single cell; moving to another cell starts from empty and
		/// hides the group list.
		/// </summary>
		private void gridSdrFactura_CurrentCellChanged(object sender, EventArgs e)
		{
			strText = null;
			listDanGroup.Visible = false;
		}

		private void btnDelRow_Click(object sender, EventArgs e)
		{
			if (gridSdrFactura.CurrentRow != null)
			{
				// Removing the grid row also removes its bound DataFactura row.
				gridSdrFactura.Rows.Remove(gridSdrFactura.CurrentRow);

				int intNumberRow = 1;
				foreach (DataGridViewRow row in gridSdrFactura.Rows)
				{
					row.Cells[0].Value = intNumberRow;
					intNumberRow++;
				}
				// Recalculates each row with its own group's rate.
				ReCalcDssProcentFromDanGroup();
			}
		}

		/// <summary>
		/// Checks the lines, the issuer and the recipient in that order, then each line's article,
		/// unit, quantity and gross price. The first gap shows a warning, and for a line value it
		/// moves the current cell there; the method then returns false.
		/// </summary>
		private bool CheckFactura()
		{
			if (gridSdrFactura.Rows.Count == 0)
			{
				BRAVOVIO_Utils.BRAVOVIOUtils.ShowMessage("Въведете съдържание в фактурата !", "", BRAVOVIO_Utils.BRAVOVIOLib.Warning);
				return false;
			}
			else if (cmbNachiFirmi.Text == "")
			{
				BRAVOVIO_Utils.BRAVOVIOUtils.ShowMessage("Изберете наша фирма !", "", BRAVOVIO_Utils.BRAVOVIOLib.Warning);
				cmbNachiFirmi.Focus();
				return false;
			}
			else if (cmbFirmaPoluchatel.Text == "")
			{
				BRAVOVIO_Utils.BRAVOVIOUtils.ShowMessage("Изберете фирма !", "", BRAVOVIO_Utils.BRAVOVIOLib.Warning);
				cmbFirmaPoluchatel.Focus();
				return false;
			}
			else 
			{
				foreach (DataGridViewRow row in gridSdrFactura.Rows)
				{
					// Empty cells hold DBNull, as the key handler writes them, so this identity
					// test finds them.
					if (row.Cells[int_Artikul].Value == DBNull.Value)
					{
						BRAVOVIO_Utils.BRAVOVIOUtils.ShowMessage("Въведете стока или услуга !", "", BRAVOVIO_Utils.BRAVOVIOLib.Warning);
						gridSdrFactura.CurrentCell = row.Cells[int_Artikul];
						return false;
					}

					if (row.Cells[int_Measure].Value == DBNull.Value)
					{
						BRAVOVIO_Utils.BRAVOVIOUtils.ShowMessage("Въведете мерна единица !", "", BRAVOVIO_Utils.BRAVOVIOLib.Warning);
						gridSdrFactura.CurrentCell = row.Cells[int_Measure];
						return false;
					}

					if (row.Cells[int_Kol].Value == DBNull.Value)
					{
						BRAVOVIO_Utils.BRAVOVIOUtils.ShowMessage("Въведете количество !", "", BRAVOVIO_Utils.BRAVOVIOLib.Warning);
						gridSdrFactura.CurrentCell = row.Cells[int_Kol];
						return false;
					}

					if (row.Cells[int_PriceDDS].Value == DBNull.Value)
					{
						BRAVOVIO_Utils.BRAVOVIOUtils.ShowMessage("Въведете цена с ддс !", "", BRAVOVIO_Utils.BRAVOVIOLib.Warning);
						gridSdrFactura.CurrentCell = row.Cells[int_PriceDDS];
						return false;
					}
				}
				return true;
			}
		}

		private void btnEditBlanka_Click(object sender, EventArgs e)
		{
			if (CheckFactura())
			{
				// Builds the original-copy table for the template editor at _strReportPath.
				DataTable tblFactura = CreateDataTableFactura(true);

				new GalleNiaAssembly.GalleNias(_strReportPath, "Faktura", tblFactura);
			}
		}

		/// <summary>
		/// The invoice's print table, without rows; the template designer binds its fields
		/// (GalbeTix.BRAVOVIOSys.CreatePrintTableFactura).
		/// </summary>
		internal static DataTable CreateTableFactura()
		{

			// The column names here have to match the names CreateDataTableFactura writes to;
			// renaming one means changing both.
			DataTable tblFactura = new DataTable();
			tblFactura.TableName = "Factura";

			DataColumn colOriginal = new DataColumn("Original", typeof(string));
			colOriginal.Caption = "Оригинал Копие";
			tblFactura.Columns.Add(colOriginal);

			DataColumn colPro = new DataColumn("Proforma", typeof(string));
			colPro.Caption = "Проформа";
			tblFactura.Columns.Add(colPro);

			DataColumn colDebit = new DataColumn("Debit", typeof(string));
			colDebit.Caption = "Дебитно";
			tblFactura.Columns.Add(colDebit);

			DataColumn colCredit = new DataColumn("Credit", typeof(string));
			colCredit.Caption = "Кредитно";
			tblFactura.Columns.Add(colCredit);

			DataColumn colFacNo = new DataColumn("FacNo", typeof(string));
			colFacNo.Caption = "Фактура №";
			tblFactura.Columns.Add(colFacNo);

			DataColumn colData = new DataColumn("Data", typeof(string));
			colData.Caption = "Дата";
			tblFactura.Columns.Add(colData);

			DataColumn colDataSub = new DataColumn("DataSub", typeof(string));
			colDataSub.Caption = "Дата събитие";
			tblFactura.Columns.Add(colDataSub);

			DataColumn colMesto = new DataColumn("Mesto", typeof(string));
			colMesto.Caption = "Място на издаване";
			tblFactura.Columns.Add(colMesto);

			DataColumn colKumFacNo = new DataColumn("KumFacturaNo", typeof(string));
			colKumFacNo.Caption = "Към фактура №";
			tblFactura.Columns.Add(colKumFacNo);

			DataColumn colOsnovanie = new DataColumn("Osnovanie", typeof(string));
			colOsnovanie.Caption = "Основание известие";
			tblFactura.Columns.Add(colOsnovanie);

			DataColumn colDocFirma = new DataColumn("FirmaDoc", typeof(string));
			colDocFirma.Caption = "Фирма изваща";
			tblFactura.Columns.Add(colDocFirma);

			DataColumn colDocAdres = new DataColumn("AdresDoc", typeof(string));
			colDocAdres.Caption = "Адрес издаващ";
			tblFactura.Columns.Add(colDocAdres);

			DataColumn colDocGrad = new DataColumn("GradDoc", typeof(string));
			colDocGrad.Caption = "Град издаващ";
			tblFactura.Columns.Add(colDocGrad);

			DataColumn colDocEik = new DataColumn("EikDoc", typeof(string));
			colDocEik.Caption = "ЕИК издаващ";
			tblFactura.Columns.Add(colDocEik);

			DataColumn colDockDdsn = new DataColumn("DDSNDoc", typeof(string));
			colDockDdsn.Caption = "ДДС № издаващ";
			tblFactura.Columns.Add(colDockDdsn);

			DataColumn colDocBanca = new DataColumn("BancaDoc", typeof(string));
			colDocBanca.Caption = "Банка издаващ";
			tblFactura.Columns.Add(colDocBanca);

			DataColumn colDocBic = new DataColumn("BicDoc", typeof(string));
			colDocBic.Caption = "Бик издаващ";
			tblFactura.Columns.Add(colDocBic);

			DataColumn colDocIban = new DataColumn("IbanDoc", typeof(string));
			colDocIban.Caption = "Iban издаващ";
			tblFactura.Columns.Add(colDocIban);

			DataColumn colDocMol = new DataColumn("MolDoc", typeof(string));
			colDocMol.Caption = "Мол издаващ";
			tblFactura.Columns.Add(colDocMol);

			DataColumn colPolFirma = new DataColumn("FirmaP", typeof(string));
			colPolFirma.Caption = "Фирма получател";
			tblFactura.Columns.Add(colPolFirma);

			DataColumn colPolAdres = new DataColumn("AdresP", typeof(string));
			colPolAdres.Caption = "Адрес получател";
			tblFactura.Columns.Add(colPolAdres);

			DataColumn colPolGtad = new DataColumn("GradP", typeof(string));
			colPolGtad.Caption = "Град получател";
			tblFactura.Columns.Add(colPolGtad);

			DataColumn colPolEik = new DataColumn("EikP", typeof(string));
			colPolEik.Caption = "ЕИК получател";
			tblFactura.Columns.Add(colPolEik);

			DataColumn colPolDdsn = new DataColumn("DDSNP", typeof(string));
			colPolDdsn.Caption = "ДДС № получател";
			tblFactura.Columns.Add(colPolDdsn);

			DataColumn colPolBanca = new DataColumn("BancaP", typeof(string));
			colPolBanca.Caption = "Банка получател";
			tblFactura.Columns.Add(colPolBanca);

			DataColumn colPolBic = new DataColumn("BicP", typeof(string));
			colPolBic.Caption = "Бик получател";
			tblFactura.Columns.Add(colPolBic);

			DataColumn colPolIban = new DataColumn("IbanP", typeof(string));
			colPolIban.Caption = "Iban получател";
			tblFactura.Columns.Add(colPolIban);

			DataColumn colPolMol = new DataColumn("MolP", typeof(string));
			colPolMol.Caption = "Мол получател";
			tblFactura.Columns.Add(colPolMol);

			DataColumn colPriceBezDds = new DataColumn("PriceBezDDS", typeof(decimal));
			colPriceBezDds.Caption = "Цена без ДДС";
			tblFactura.Columns.Add(colPriceBezDds);

			DataColumn colPriceDds = new DataColumn("PriceSDDS", typeof(decimal));
			colPriceDds.Caption = "Цена с ДДС";
			tblFactura.Columns.Add(colPriceDds);

			DataColumn colVatGroup = new DataColumn("VatGroup", typeof(string));
			colVatGroup.Caption = "Дан.група";
			tblFactura.Columns.Add(colVatGroup);

			DataColumn colProcent = new DataColumn("Procent", typeof(decimal));
			colProcent.Caption = "ДДС процент";
			tblFactura.Columns.Add(colProcent);

			DataColumn colPayBroi = new DataColumn("PayBroi", typeof(string));
			colPayBroi.Caption = "Плащане в брой";
			tblFactura.Columns.Add(colPayBroi);

			DataColumn colPaySmetka = new DataColumn("PaySmetka", typeof(string));
			colPaySmetka.Caption = "Плащане в сметка";
			tblFactura.Columns.Add(colPaySmetka);

			DataColumn colChlen119 = new DataColumn("chlen119", typeof(string));
			colChlen119.Caption = "По член 119 без ДДС";
			tblFactura.Columns.Add(colChlen119);

			DataColumn collChlenDrug = new DataColumn("chlenDrug", typeof(string));
			collChlenDrug.Caption = "По друг член без ДДС";
			tblFactura.Columns.Add(collChlenDrug);

			DataColumn colChlenOther = new DataColumn("chlenText", typeof(string));
			colChlenOther.Caption = "Описание член за неначисляване ДДС";
			tblFactura.Columns.Add(colChlenOther);

			DataColumn colSustavil = new DataColumn("Sustavil", typeof(string));
			colSustavil.Caption = "Съставил фактура";
			tblFactura.Columns.Add(colSustavil);

			DataColumn colPriel = new DataColumn("Priel", typeof(string));
			colPriel.Caption = "Приел фактура";
			tblFactura.Columns.Add(colPriel);

			DataColumn colN = new DataColumn("N", typeof(int));
			colN.Caption = "Номер ред от фактурата";
			tblFactura.Columns.Add(colN);

			DataColumn colArticul = new DataColumn("Articul", typeof(string));
			colArticul.Caption = "Артикул услуга от фактурата";
			tblFactura.Columns.Add(colArticul);

			DataColumn colMeasure = new DataColumn("Measure", typeof(string));
			colMeasure.Caption = "Мярка от фактурата";
			tblFactura.Columns.Add(colMeasure);

			DataColumn colKol = new DataColumn("Kol", typeof(decimal));
			colKol.Caption = "Количества от фактурата";
			tblFactura.Columns.Add(colKol);

			DataColumn colPrice = new DataColumn("Price", typeof(decimal));
			colPrice.Caption = "Цена от фактурата";
			tblFactura.Columns.Add(colPrice);

			DataColumn colSuma = new DataColumn("Suma", typeof(decimal));
			colSuma.Caption = "Сума на ред от фактурата";
			tblFactura.Columns.Add(colSuma);

			DataColumn colSlovom = new DataColumn("Slovom", typeof(string));
			colSlovom.Caption = "Словом от фактурата";
			tblFactura.Columns.Add(colSlovom);
			return tblFactura;
		}

		/// <summary>
		/// Flattens the invoice into one print row per line. The header, partner and total fields
		/// are repeated on every row and the line's own values are added; bolOriginal picks the
		/// original or copy mark.
		/// </summary>
		private DataTable CreateDataTableFactura(bool bolOriginal)
		{
			DataTable tblFactura = CreateTableFactura();
			// txtSuma has to hold a number in the current culture, as the recalculation writes it,
			// or parsing throws before any row is built.
			string strSlovom = BRAVOVIO_Utils.BRAVOVIOUtils.Slovom(decimal.Parse(txtSuma.Text));
			DataRow rowFactura;
			foreach (DataRow row in DataFactura.Rows)
			{
				rowFactura = tblFactura.NewRow();
				if (bolOriginal) rowFactura["Original"] = "ОРИГИНАЛ";
				else rowFactura["Original"] = "КОПИЕ";

				if (rbtnProFormFactura.Checked) rowFactura["Proforma"] = "ПРОФОРМА";
				if (chkDebitIzvestie.Checked) rowFactura["Debit"] = "x";
				if (chkCreditIzvestie.Checked) rowFactura["Credit"] = "x";
				rowFactura["FacNo"] = txtFacturaNo.Text;
				rowFactura["Data"] = dtDateFactura.Text;
				rowFactura["DataSub"] = dtDateDanSubitie.Text;
				rowFactura["Mesto"] = txtMyastoNaIzdavane.Text;
				rowFactura["KumFacturaNo"] = txtKumFacturaNO.Text;
				rowFactura["Osnovanie"] = txtOpisanieIzvestie.Text;
				
				rowFactura["FirmaDoc"] = cmbNachiFirmi.Text;
				rowFactura["AdresDoc"] = txtF_Adress.Text;
				rowFactura["GradDoc"] = txtF_Grad.Text;
				rowFactura["EikDoc"] = txtF_Eik.Text;
				rowFactura["DDSNDoc"] = txtF_DDSNo.Text;
				rowFactura["BancaDoc"] = txtF_Banka.Text;
				rowFactura["BicDoc"] = txtF_BIC.Text;
				rowFactura["IbanDoc"] = txtF_IBAN.Text;
				rowFactura["MolDoc"] = txtF_MOL.Text;

				rowFactura["FirmaP"] = cmbFirmaPoluchatel.Text;
				rowFactura["AdresP"] = txtPol_Adress.Text;
				rowFactura["GradP"] = txtPol_Grad.Text;
				rowFactura["EikP"] = txtPol_EIK.Text;
				rowFactura["DDSNP"] = txtPol_DDSNO.Text;
				rowFactura["BancaP"] = txtPol_Banka.Text;
				rowFactura["BicP"] = txtPol_Bic.Text;
				rowFactura["IbanP"] = txtPol_Iban.Text;
				rowFactura["MolP"] = txtPol_Mol.Text;

				// The totals are written as text into decimal columns.
				rowFactura["PriceBezDDS"] = txtSumaBezDDS.Text;
				rowFactura["PriceSDDS"] = txtSuma.Text;
				rowFactura["Procent"] = txtProcent.Text;

				rowFactura["PayBroi"] = cmbTypPay.Text;

				if (chkChlen119.Checked) rowFactura["chlen119"] = "x";
				if (chkOtherChlen.Checked) rowFactura["chlenDrug"] = "x";
				rowFactura["chlenText"] = txtOtherAlinea.Text;

				rowFactura["Sustavil"] = txtSustavilName.Text;
				rowFactura["Priel"] = txtPoluchilName.Text;

				// Line values are read by position, so they follow the int_ indices.
				rowFactura["N"] = row[0];
				rowFactura["Articul"] = row[int_Artikul];
				rowFactura["Measure"] = row[int_Measure];
				rowFactura["Kol"] = row[int_Kol];
				rowFactura["Price"] = row[int_Price];
				rowFactura["VatGroup"] = row[int_VatGroup];
				rowFactura["Suma"] = row[int_Suma];
				rowFactura["Slovom"] = strSlovom;

				tblFactura.Rows.Add(rowFactura);
			}
			return tblFactura;
		}

		/// <summary>
		/// Prints one original, then the given number of copies as one job, offers a fiscal receipt
		/// and then saves. The save runs whether or not anything was printed. Printing a new
		/// invoice saves it as new and switches to edit mode, so a second print saves it as an
		/// edit; unlike btnSave, an edit saved here does not clear the form.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			if (CheckFactura())
			{
				DataTable tblFactura = CreateDataTableFactura(true);
				DralaLor.GalleNiaViewr.BRAVOVIO_PrintSet DeffPrinter = DralaLor.GalleNiaViewr.SetPrinter();

				int intCopyCount = 1;
				// A copy count that does not parse leaves 0, so only the original is printed.
				int.TryParse(txtCopyCount.Text, out intCopyCount);

				// isPrint comes from the printer choice; when false, nothing is printed but the
				// fiscal question and the save still follow.
				if (DeffPrinter.isPrint)
				{
					DralaLor.GalleNiaViewr.GalleNiaExecute(_strReportFile, false, DeffPrinter.PrinterName, 1, DeffPrinter.Horizontal, tblFactura);

					if (intCopyCount > 0)
					{
						tblFactura = CreateDataTableFactura(false);
						DralaLor.GalleNiaViewr.GalleNiaExecute(_strReportFile, false, DeffPrinter.PrinterName, intCopyCount, DeffPrinter.Horizontal, tblFactura);
					}
				}


				if (BRAVOVIO_Utils.BRAVOVIOUtils.MessageBoxReturn("Желаете ли печат на фискален бон?", "", BRAVOVIO_Utils.BRAVOVIOLib.YesNo))
					PrintFiscal();

				if (!bolEDIT) SaveFactura(1);
				else if (bolEDIT) SaveFactura(2);
			}
		}

		/// <summary>
		/// Sends the lines to the fiscal print form, one table row per grid line. The whole gross
		/// total goes into the one payment slot matching the payment text, and the others stay
		/// "0.00".
		/// </summary>
		private void PrintFiscal() 
		{
			LorbeNia.FormPrint frmPrint = new LorbeNia.FormPrint();
			DataTable tbl = LorbeNia.FormPrint._CreateTable();

			string decBroi = "0.00";
			string decTalon = "0.00";
			string DecVaucer = "0.00";
			string decCredit = "0.00";
			string decDebit = "0.00";
			string decPlastEwro = "0.00";

			if (cmbTypPay.Text == _pay1) decBroi = txtSuma.Text; //в брой
			if (cmbTypPay.Text == _pay2) decTalon = txtSuma.Text; //банков превод
			if (cmbTypPay.Text == _pay3) DecVaucer = txtSuma.Text; //с чек
			if (cmbTypPay.Text == _pay4) decCredit = txtSuma.Text; //кредит
			if (cmbTypPay.Text == _pay5) decDebit = txtSuma.Text; // дебитна карта
			if (cmbTypPay.Text == _pay6) decPlastEwro = txtSuma.Text; //бартер

			for (int i = 0; i < gridSdrFactura.Rows.Count; i++)
			{
				// Cells are read by column name. The line amount is PriceDDS × Kol: 12.00 × 3
				// gives "36.00". The same payment amounts are repeated on every row.
				tbl.Rows.Add("",
					gridSdrFactura["Articul", i].Value.ToString(),
					gridSdrFactura["Kol", i].Value.ToString(),
					gridSdrFactura["PriceDDS", i].Value.ToString(),
					gridSdrFactura["VatGroup", i].Value.ToString(),
					"0",
					(decimal.Parse(gridSdrFactura["PriceDDS", i].Value.ToString()) * decimal.Parse(gridSdrFactura["Kol", i].Value.ToString())).ToString("F2"),
					decBroi,
					decTalon,
					DecVaucer,
					decCredit,
					decDebit,
					decPlastEwro);
			}
			frmPrint._TBL_PRINT = tbl;
			frmPrint.ShowDialog();
			frmPrint.Dispose();
			
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// Starts a new invoice and leaves edit mode.
			ClearFactura();
		}

		private void btnPreview_Click(object sender, EventArgs e)
		{
			if (CheckFactura())
			{
				DataTable tblFactura = CreateDataTableFactura(true);
				DralaLor.GalleNiaViewr.BRAVOVIO_PrintSet DeffPrinter = DralaLor.GalleNiaViewr.SetPrinter();
				// Same table as a print, shown in preview with one copy.
				DralaLor.GalleNiaViewr.GalleNiaExecute(_strReportFile, true, DeffPrinter.PrinterName, 1, DeffPrinter.Horizontal, tblFactura);

			}
		}

		/// <summary>
		/// Enter writes the chosen group letter into the current VatGroup cell, returns focus to
		/// the grid, hides the list and recalculates with the new rate.
		/// </summary>
		private void listDanGroup_KeyDown(object o, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				gridSdrFactura.BeginEdit(true);
				gridSdrFactura.CurrentCell.Value = listDanGroup.Text;
				gridSdrFactura.EndEdit();
				gridSdrFactura.BringToFront();
				gridSdrFactura.Focus();
				listDanGroup.Visible = false;
				strText = null;
				ReCalcDssProcentFromDanGroup();
			}

		}

		private void gridSdrFactura_KeyDown(object sender, KeyEventArgs e)
		{
			// While the group list is visible, Up and Down move focus into it and are marked
			// handled, so the grid's current row does not move.
			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
			{
				if (listDanGroup.Visible && !listDanGroup.Focused)
				{
					listDanGroup.Select();
				}
				if (listDanGroup.Visible)
				{
					if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Return) e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Places the list just below the cell, within the group box. With the grid at Top 17 and
		/// Height 149 (Bottom 166), a cell at Top 100 and Height 22 gives 17 + 122 = 139, and 139 +
		/// 80 = 219 passes 166, so the list moves up to Top 22.
		/// </summary>
		private void FindDanGroup(Rectangle rec)
		{
			listDanGroup.Left = gridSdrFactura.Left;
			listDanGroup.Top = gridSdrFactura.Top;
			listDanGroup.Top += (rec.Top + rec.Height);
			listDanGroup.Left += (rec.Left);
			listDanGroup.Width = rec.Width;
			listDanGroup.Height = 80;
			if ((listDanGroup.Top + listDanGroup.Height) > gridSdrFactura.Bottom) listDanGroup.Top = rec.Height;
			listDanGroup.Visible = true;
			listDanGroup.BringToFront();
		}
	}
}
