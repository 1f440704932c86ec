/*
 * Drives a three-tab settings dialog: one tab picks a report template to open in a designer, one
 * edits local and server options, and one keeps a list of named files. On Load, local options are
 * read from a subkey of the LocalMachine registry hive and server options from webService. Combo
 * lists, captions and dependent enabled states are set up after the values, in a fixed order.
 * Saving writes local values back to the registry, and each server option both through
 * webService.SaveOptions and OptionsBusiness.WriteOptions. Choosing a report sets reportKey and
 * printType, which btnDesign_Click maps through a lazily built static table to a designer call.
 * The file list is a DataTable kept as an XML file under the startup path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Dorvitec.Common;
using DevExpress.XtraEditors;
using Dorvitec.Generic;
using DevExpress.XtraEditors.Repository;
using System.IO;
using Dorvitec.Print;
using ReportManager;

namespace Dorvitec.PosOne
{
	/// <summary>
	/// Dialog form built on the shared FormDialogDorvitec base; its controls are created and wired
	/// to the handlers below in InitializeComponent.
	/// </summary>
	public class FindOption : Windows.FormDialogDorvitec
	{
		/// <summary>
		/// Maps each reportKey to a case number from 0 to 25 in btnDesign_Click. It is static, so
		/// it is built on the first Design click and then shared by every instance of the dialog.
		/// </summary>
		private static Dictionary<string, int> reportIndexes;
		/// <summary>
		/// Reads and writes the machine setting, keyed by the current customer.
		/// </summary>
		private LocalBusiness.GenericBusiness genericBusiness = new LocalBusiness.GenericBusiness();
		/// <summary>
		/// Set by both constructors; it selects the customer's machine list and the stored machine
		/// name.
		/// </summary>
		private string currentCustomerID = "";
		/// <summary>
		/// Passed to WriteSysLog after a design call and after options are saved.
		/// </summary>
		private string currentUserID = "";
		/// <summary>
		/// Source and target of server options. Callers check its ReturnID and ReturnMessage after
		/// list calls.
		/// </summary>
		private WebServiceDorvitecGeneric webService = new WebServiceDorvitecGeneric();
		/// <summary>
		/// Empty until a report is chosen. A key that is not in reportIndexes matches no case in
		/// btnDesign_Click, so only the log entry is written.
		/// </summary>
		private string reportKey = string.Empty;
		/// <summary>
		/// Default print type. cboReport_SelectedIndexChanged restores this value at its last line.
		/// </summary>
		private string printType = "38106".R();
		private IContainer components = null;
		private DevExpress.XtraTab.XtraTabPage tabPagePrint;
		private Windows.TabControlDorvitec tabControl;
		private Windows.LabelDorvitec lblReport;
		private Windows.ComboBoxEditDorvitec cboReport;
		private Windows.ButtonDorvitec btnDesign;
		private DevExpress.XtraTab.XtraTabPage tabPageOptions;
		private CheckEdit chkLocalOption1;
		private SimpleButton btnSaveOptions;
		private CheckEdit chkServerOption1;
		private Windows.PanelDorvitec pnlMode;
		private CheckEdit chkLocalOption2;
		private CheckEdit chkServerOption2;
		private CheckEdit chkServerOption3;
		private CheckEdit chkLocalOption3;
		private Windows.LabelDorvitec lblComboOption;
		private ComboBoxEdit cboComboOption;
		private ComboBoxEdit cboMachine;
		private Windows.LabelDorvitec lblMachine;
		private CheckEdit chkServerOption5;
		private CheckEdit chkServerOption6;
		private CheckEdit chkServerOption4;
		private DevExpress.XtraTab.XtraTabPage tabPageFiles;
		private SimpleButton btnSaveFiles;
		private Windows.DataGridViewDorvitec gridFiles;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewFiles;
		private Windows.GroupBoxDorvitec grpLocalOptions;
		private Windows.GroupBoxDorvitec grpServerOptions;
		private Windows.TextBoxDorvitec txtServerText3;
		private Windows.LabelDorvitec lblServerText3;
		private Windows.TextBoxDorvitec txtNumber;
		private Windows.LabelDorvitec lblNumber;
		private Windows.LabelDorvitec lblNumberUnit;
		private Windows.ButtonEditDorvitec beFilePath1;
		private Windows.TextBoxDorvitec txtLocalText1;
		private ComboBoxEdit cboLocalList1;
		private Windows.LabelDorvitec lblFilePath1;
		private Windows.LabelDorvitec lblLocalList1;
		private Windows.LabelDorvitec lblLocalText1;
		private CheckEdit chkUseFilePath2;
		private Windows.ButtonEditDorvitec beFilePath2;
		private Windows.TextBoxDorvitec txtServerText1;
		private Windows.LabelDorvitec lblServerText1;
		private Windows.TextBoxDorvitec txtLocalText2;
		private Windows.LabelDorvitec lblLocalText2;
		private ComboBoxEdit cboLocalList2;
		private Windows.LabelDorvitec lblLocalList2;
		private Windows.LabelDorvitec lblServerText2;
		private Windows.TextBoxDorvitec txtServerText2;
		private ComboBoxEdit cboLocalList3;
		private Windows.LabelDorvitec lblLocalList3;
		private CheckEdit chkLocalOption6;
		private CheckEdit chkLocalOption5;
		private CheckEdit chkLocalOption4;
		private CheckEdit chkLocalOption7;
		private Windows.TextBoxDorvitec txtLocalText3;
		private Windows.LabelDorvitec lblLocalText3;
		private System.Windows.Forms.TableLayoutPanel tlpServerTexts;
		private System.Windows.Forms.Panel pnlLocalOptions;
		private CheckEdit chkLocalOption8;
		private LabelControl lblColor;
		private LabelControl lblFont;
		private FontEdit fontEdit;
		private ColorEdit colorEdit;
		private System.Windows.Forms.TableLayoutPanel tlpMode;
		private Windows.RadioButtonDorvitec rdoMode3;
		private Windows.RadioButtonDorvitec rdoMode1;
		private Windows.RadioButtonDorvitec rdoMode2;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FindOption(string customerID, string userID, GlobalDorvitec globalDorvitec)
		{
			// Language and caption set are applied before InitializeComponent. The two-argument
			// constructor skips both steps and leaves them as the base class sets them.
			base.Language = globalDorvitec.LanguageID;
			base.LoadCaptionsProperty("38138".R());
			InitializeComponent();
			currentCustomerID = customerID;
			currentUserID = userID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FindOption(string customerID, string userID)
		{
			InitializeComponent();
			currentCustomerID = customerID;
			currentUserID = userID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FindOption_Load(object sender, EventArgs e)
		{
			// CreateSubKey opens the subkey if it exists and creates it otherwise. On a first run
			// every GetValue below therefore returns its own default.
			Microsoft.Win32.RegistryKey exist = Microsoft.Win32.Registry.LocalMachine;
			exist = exist.CreateSubKey("32172".R());
			bool result = true;
			// A missing value gives the default true, which parses as True. Stored text that fails
			// to parse gives false, because TryParse writes false on failure.
			bool.TryParse(exist.GetValue("38162".R(), true).ToString(), out result);
			chkLocalOption1.Checked = result ;

			result = false;
			// The server returns the option as text, and it is parsed the same way. Text other
			// than True or False in any case leaves the box unchecked.
			bool.TryParse(webService.GetOptions("38192".R()), out result);
			chkServerOption1.Checked = result;

			result = false;
			bool.TryParse(exist.GetValue("38248".R(), false).ToString(), out result);
			chkLocalOption2.Checked = result;

			result = false;
			bool.TryParse(exist.GetValue("38282".R(), false).ToString(), out result);
			chkLocalOption3.Checked = result;

			int result1;
			// TryParse yields 0 for text that is not a number, so that case falls to rdoMode1 as
			// well. Examples: stored 2 gives rdoMode2, a missing value gives 1 and so rdoMode1,
			// and "x" gives 0 and so rdoMode1.
			int.TryParse(exist.GetValue("38316".R(), 1).ToString(), out result1);
			switch (result1)
			{
				case 2: rdoMode2.Checked = true; break;
				case 3: rdoMode3.Checked = true; break;
				default: rdoMode1.Checked = true; break;
			}
			
			// A missing value shows the default -1 as text.
			txtNumber.Text = GenericObject.ConvertToString(exist.GetValue("38362".R(), -1));
			txtLocalText1.Text = GenericObject.ConvertToString(exist.GetValue("30524".R(), ""));
			beFilePath1.Text = GenericObject.ConvertToString(exist.GetValue("38400".R(), ""));
			string DescUX = exist.GetValue("30504".R(), "1256".R()).ToString();
			// FindItemIndex matches the stored code against the text before ':' in each item.
			// Without a match it returns -1.
			cboLocalList1.SelectedIndex = FindItemIndex(cboLocalList1, DescUX);
			txtLocalText2.Text = GenericObject.ConvertToString(exist.GetValue("38426".R(), ""));

			string Value = exist.GetValue("38458".R(), "1256".R()).ToString();
			cboLocalList2.SelectedIndex = FindItemIndex(cboLocalList2,Value);

			string Value1 = exist.GetValue("38500".R(), "1256".R()).ToString();
			cboLocalList3.SelectedIndex = FindItemIndex(cboLocalList3,Value1) ;
			txtLocalText3.Text = GenericObject.ConvertToString(exist.GetValue("38532".R(), ""));

			chkUseFilePath2.Checked = GenericObject.ConvertToBoolean(exist.GetValue("38554".R(), false));

			beFilePath2.Text = GenericObject.ConvertToString(exist.GetValue("38598".R(), ""));

			// These five boxes use the string pair from IsTrueFlag and ToFlag rather than True or
			// False. btnSaveOptions_Click writes them with ToFlag, so they round-trip.
			chkLocalOption4.Checked = IsTrueFlag(exist.GetValue("38658".R(), "1256".R()).ToString());
			chkLocalOption5.Checked = IsTrueFlag(exist.GetValue("31610".R(), "1256".R()).ToString());
			chkLocalOption6.Checked = IsTrueFlag(exist.GetValue("38718".R(), "1256".R()).ToString());
			chkLocalOption7.Checked = IsTrueFlag(exist.GetValue("38780".R(), "1256".R()).ToString());
			chkLocalOption8.Checked = IsTrueFlag(exist.GetValue("36908".R(), "1256".R()).ToString());

			result = false;
			bool.TryParse(webService.GetOptions("30254".R()), out result);
			chkServerOption2.Checked = result;

			result = false;
			bool.TryParse(webService.GetOptions("38822".R()), out result);
			chkServerOption3.Checked = result;

			// Setting chkServerOption4 fires its CheckedChanged handler only if the value changes.
			// The direct call further down covers the case where it does not change.
			chkServerOption4.Checked = IsTrueFlag(webService.GetOptions("38850".R()));
			chkServerOption6.Checked = IsTrueFlag(webService.GetOptions("38876".R()));
			chkServerOption5.Checked = IsTrueFlag(webService.GetOptions("38906".R()));

			txtServerText3.Text = webService.GetOptions("38950".R());
			txtServerText1.Text = webService.GetOptions("38988".R());
            // cboComboOption has no items until LoadComboOptions fills it, so that call must come
            // before the FindItemIndex lookup.
            LoadComboOptions();
			string Value2 = exist.GetValue("32214".R(), "1256".R()).ToString();
			cboComboOption.SelectedIndex = FindItemIndex(cboComboOption, Value2);

			LoadMachineList();

			string machineName = genericBusiness.GetValue("39030".R(), currentCustomerID, "").ToString();
			// Replaces the first-item selection made by LoadMachineList with the stored name.
			// IndexOf needs an exact, case-sensitive match of the whole item, and returns -1
			// otherwise.
			cboMachine.SelectedIndex = cboMachine.Properties.Items.IndexOf(machineName);
			txtServerText2.Text = webService.GetOptions("39062".R());
			// The server stores the colour as a signed ARGB integer in text form. For example,
			// "-16777216" is 0xFF000000, which is opaque black.
			colorEdit.Color = Color.FromArgb(GenericObject.ConvertToInt(webService.GetOptions("39100".R())));
			fontEdit.EditValue = webService.GetOptions("39150".R());
			// LoadCaptions appends the report entries to cboReport without clearing the list, so
			// it runs once per Load.
			LoadCaptions();
			// Both handlers are called directly so that enabled states match the values just
			// loaded, since CheckedChanged does not fire when a value is unchanged.
			chkServerOption4_CheckedChanged(null, null);
			chkUseFilePath2_CheckedChanged(null, null);
			LoadFileList();

			// Only visibility changes here. The two values are still loaded above and still saved
			// by btnSaveOptions_Click.
			if (!GenericObject.IsHasTimestampColumn)
			{
				chkServerOption3.Visible = false;
				chkServerOption2.Visible = false;
			}
		}

		/// <summary>
		/// A positive ReturnID replaces the items, selects the first one and focuses the box. Zero
		/// empties the list. A negative value shows the server message and leaves the list as it
		/// was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadMachineList()
		{
			string[] machines = webService.GetCustomerMachineList(currentCustomerID);
			if (webService.ReturnID > 0)
			{
				cboMachine.Properties.Items.Clear();
				cboMachine.Text = "";
				if (machines!=null)
				{
					cboMachine.Properties.Items.AddRange(machines);
					if (machines.Length > 0)
						cboMachine.SelectedIndex = 0;
				}

				cboMachine.Focus();
			}
			else if (webService.ReturnID == 0)
			{
				cboMachine.Properties.Items.Clear();
				cboMachine.Text = "";
			}
			else
			{
				MessageBox.Show(webService.ReturnMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// The list comes from the server when the checked object exists there; otherwise a
		/// built-in table of six rows with the same two columns is used. In both cases one matching
		/// row is relabelled and one more row is appended. Each row then becomes an item of the
		/// form code, separator, label. When the server call fails, the method returns before any
		/// item is added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadComboOptions()
		{
			DataSet exist;
			if (webService.IsExistObject("39198".R(), "39234".R()))
			{
				exist=webService.GetOptionsComboList("32214".R());
				if (webService.ReturnID < 0)
				{
					MessageBox.Show(webService.ReturnMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			else
			{
				exist = new DataSet();
				DataTable tmpDataTable1 = new DataTable();
				exist.Tables.Add(tmpDataTable1);

				tmpDataTable1.Columns.Add("39260".R(), typeof(string));
				tmpDataTable1.Columns.Add("39282".R(), typeof(string));

				DataRow tmpDataRow1 = tmpDataTable1.NewRow();
				tmpDataTable1.Rows.Add(tmpDataRow1);

				tmpDataRow1["39260".R()] = "1256".R();
				tmpDataRow1["39282".R()] = "39308".R();

				tmpDataRow1 = tmpDataTable1.NewRow();
				tmpDataTable1.Rows.Add(tmpDataRow1);

				tmpDataRow1["39260".R()] = "2940".R();
				tmpDataRow1["39282".R()] = "39330".R();

				tmpDataRow1 = tmpDataTable1.NewRow();
				tmpDataTable1.Rows.Add(tmpDataRow1);

				tmpDataRow1["39260".R()] = "13604".R();
				tmpDataRow1["39282".R()] = "39342".R();

				tmpDataRow1 = tmpDataTable1.NewRow();
				tmpDataTable1.Rows.Add(tmpDataRow1);

				tmpDataRow1["39260".R()] = "13610".R();
				tmpDataRow1["39282".R()] = "39358".R();

				tmpDataRow1 = tmpDataTable1.NewRow();
				tmpDataTable1.Rows.Add(tmpDataRow1);

				tmpDataRow1["39260".R()] = "13616".R();
				tmpDataRow1["39282".R()] = "39376".R();

				tmpDataRow1 = tmpDataTable1.NewRow();
				tmpDataTable1.Rows.Add(tmpDataRow1);

				tmpDataRow1["39260".R()] = "13622".R();
				tmpDataRow1["39282".R()] = "39394".R();
			}
			// The filter expression picks rows to relabel. Only the first match changes, and with
			// no match nothing does.
			DataRow[] tmpDataRow2=exist.Tables[0].Select("39420".R());
			if (tmpDataRow2.Length > 0)
			{
				tmpDataRow2[0]["39282".R()] = "39454".R();
			}
			DataRow tmpDataRow4 = exist.Tables[0].NewRow();
			exist.Tables[0].Rows.Add(tmpDataRow4);
			tmpDataRow4["39260".R()] = "13628".R();
			tmpDataRow4["39282".R()] = "39476".R();
			foreach (DataRow tmpDataRow3 in exist.Tables[0].Rows)
			{
				// Items are added without clearing the list first. FindItemIndex and
				// btnSaveOptions_Click both treat the text before the first ':' as the code.
				cboComboOption.Properties.Items.Add(tmpDataRow3["39260".R()].ToString()+"37168".R()+tmpDataRow3["39282".R()].ToString());
			}
		}
		/// <summary>
		/// Scans every item without stopping early, so the last match wins. The item part is
		/// trimmed and compared case-insensitively, but the target is used as given. For example,
		/// items "1:A" and "2:B" with target "2" return 1. An item without ':' is compared as a
		/// whole, and no match returns -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int FindItemIndex(ComboBoxEdit exist, string tmpDataTable1)
		{
			int index = -1;
			string[] tmpDataTable2 ;
			for (int tmpDataRow2 = 0; tmpDataRow2 < exist.Properties.Items.Count; tmpDataRow2++)
			{
				string tmpDataRow1 = exist.Properties.Items[tmpDataRow2].ToString();
				tmpDataTable2 = tmpDataRow1.Split(':');  
				if (tmpDataTable2[0].Trim().Equals(tmpDataTable1, StringComparison.OrdinalIgnoreCase))
					index = tmpDataRow2;
			}
			return index;
		}
		/// <summary>
		/// Besides setting captions, this adds 14 entries to cboReport.
		/// cboReport_SelectedIndexChanged compares the selected text with captions, so an entry and
		/// its branch must use the same caption key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadCaptions()
		{
			Text = GetCaption("39486".R());
			tabPagePrint.Text = GetCaption("13784".R());
			btnDesign.Text = GetCaption("11954".R());
			lblReport.Text = GetCaption("6416".R());
			cboReport.Properties.Items.Add(GetCaption("39502".R()));
			cboReport.Properties.Items.Add(GetCaption("39528".R()));
			cboReport.Properties.Items.Add(GetCaption("39540".R()));
			cboReport.Properties.Items.Add(GetCaption("39552".R()));
			cboReport.Properties.Items.Add(GetCaption("39566".R()));
			cboReport.Properties.Items.Add(GetCaption("39588".R()));
			cboReport.Properties.Items.Add(GetCaption("39610".R()));
			cboReport.Properties.Items.Add(GetCaption("39644".R()));
			cboReport.Properties.Items.Add(GetCaption("20070".R()));
			cboReport.Properties.Items.Add(GetCaption("39670".R()));
			cboReport.Properties.Items.Add(GetCaption("39698".R()));
			cboReport.Properties.Items.Add(GetCaption("39726".R()));
			cboReport.Properties.Items.Add(GetCaption("39766".R()));
			cboReport.Properties.Items.Add(GetCaption("39792".R()));
			grpLocalOptions.Text = GetCaption("39840".R());
			chkLocalOption1.Text = GetCaption("38162".R());
			lblServerText1.Text = GetCaption("39858".R());
			lblServerText2.Text = GetCaption("39062".R());
			lblServerText3.Text = GetCaption("38950".R());
			chkServerOption4.Text = GetCaption("38850".R());
			chkServerOption6.Text = GetCaption("38876".R());
			chkServerOption5.Text = GetCaption("38906".R());
			chkServerOption1.Text = GetCaption("39884".R());
			rdoMode1.Text = GetCaption("39934".R());
			rdoMode2.Text = GetCaption("39956".R());
			rdoMode3.Text = GetCaption("39978".R());
			chkLocalOption2.Text = GetCaption("40000".R());
			chkServerOption2.Text = GetCaption("40034".R());
			chkServerOption3.Text = GetCaption("40066".R());
			chkLocalOption3.Text = GetCaption("40100".R());
			lblComboOption.Text = GetCaption("40140".R());
			lblLocalText1.Text = GetCaption("30524".R());
			lblLocalList1.Text = GetCaption("30504".R());
			lblFilePath1.Text = GetCaption("40196".R());
			chkUseFilePath2.Text = GetCaption("40214".R());
			lblMachine.Text = GetCaption("40266".R());
			lblLocalList2.Text = GetCaption("38458".R());
			lblNumber.Text = GetCaption("38362".R());
			lblNumberUnit.Text = GetCaption("40284".R());
			lblLocalList3.Text = GetCaption("38500".R());
			chkLocalOption7.Text = GetCaption("38780".R());
			chkLocalOption4.Text = GetCaption("38658".R());
			chkLocalOption6.Text = GetCaption("38718".R());
			chkLocalOption5.Text = GetCaption("31610".R());
			lblLocalText3.Text = GetCaption("38532".R());
			// This button text comes from LanguageManager rather than GetCaption, with the same
			// lookup used for the messages in btnSaveOptions_Click.
			btnSaveOptions.Text = Common.LanguageManager.GetLanguage("1262".R(), "13760".R());
			grpServerOptions.Text = GetCaption("40300".R());
			btnSaveFiles.Text = GetCaption("13760".R());
			tabPagePrint.Text = GetCaption("13784".R());
			tabPageOptions.Text = GetCaption("9142".R());
			tabPageFiles.Text = GetCaption("40328".R());
		}

		/// <summary>
		/// Compares the displayed text, in order, with captions or fixed strings, and sets
		/// reportKey and often printType. The first match wins. Branches that return keep the
		/// printType they set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cboReport_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cboReport.Text == GetCaption("40356".R()))
				this.reportKey = "40370".R();
			else if (cboReport.Text == GetCaption("40390".R()))
				this.reportKey = "40404".R();
			else if (cboReport.Text == GetCaption("40430".R()))
				this.reportKey = "40444".R();
			else if (cboReport.Text == GetCaption("40464".R()))
				this.reportKey = "40478".R();
			else if (cboReport.Text == GetCaption("40498".R()))
				this.reportKey = "40512".R();
			else if (cboReport.Text == GetCaption("40530".R()))
				this.reportKey = "17822".R();
			else if (cboReport.Text == GetCaption("39552".R()))
			{
				this.reportKey = "40544".R();
				printType = "40566".R();
				return;
			}
			else if (cboReport.Text == GetCaption("40594".R()))
				this.reportKey = "40608".R();
			else if (cboReport.Text == GetCaption("39566".R()))
			{
				this.reportKey = "39566".R();
				printType = "";
				return;
			}
			else if (cboReport.Text == GetCaption("39588".R()))
			{
				this.reportKey = "39588".R();
				printType = "";
				return;
			}
			else if (cboReport.Text == GetCaption("39610".R()))
			{
				this.reportKey = "39610".R();
				printType = "";
				return;
			}
			else if (cboReport.Text == "23448".R())
			{
				this.reportKey = "39644".R();
				printType = "";
			}
			else if (cboReport.Text == "20390".R())
			{
				this.reportKey = "20070".R();
				printType = "";
			}
			else if (cboReport.Text == "40628".R())
			{
				this.reportKey = "40646".R();
				printType = "";
			}
			else if (cboReport.Text == "40674".R())
			{
				this.reportKey = "40686".R();
				printType = "";
			}
			else if(cboReport.Text=="40706".R())
			{
				this.reportKey = "40724".R();
				printType = "";
			}
			else if (cboReport.Text == "40744".R())
			{
				this.reportKey = "40762".R();
				printType = "";
			}
			else if (cboReport.Text == "40790".R())
			{
				this.reportKey = "40816".R();
				printType = "40566".R();
				return;
			}
			else if (cboReport.Text == "40860".R())
			{
				this.reportKey = "40886".R();
				printType = "40566".R();
				return;
			}
			else if (cboReport.Text == "40936".R())
			{
				this.reportKey = "40962".R();
				printType = "40566".R();
				return;
			}
			else if (cboReport.Text == "41006".R())
			{
				this.reportKey = "41032".R();
				printType = "40566".R();
				return;
			}
			else if (cboReport.Text == "35582".R())
			{
				this.reportKey = "124".R();
				printType = "";
				return;
			}
			else if (cboReport.Text == GetCaption("39792".R()))
			{
				this.reportKey = "39792".R();
				printType ="";
				return;
			}
			else if (cboReport.Text == GetCaption("41076".R()))
			{
				this.reportKey = "41076".R();
				printType = "";
				return;
			}
			else if (cboReport.Text == GetCaption("39528".R()))
			{
				this.reportKey =  "41102".R();
				printType = "";
				return;
			}
			else if (cboReport.Text == GetCaption("39540".R()))
			{
                this.reportKey = "41138".R();
				printType = "";
				return;
			}
			// Reached by every branch without a return and when nothing matches. In the no-match
			// case reportKey keeps its previous value.
			printType = "38106".R();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnDesign_Click(object sender, EventArgs e)
		{
			// Empty text means no report has been chosen, so a message is shown and nothing is
			// logged.
			if (cboReport.Text == "")
			{
				MessageBox.Show(GetCaption("12638".R()), GetCaption("41174".R()), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			try
			{
				string str = this.reportKey;
				if (str != null)
				{
					if (reportIndexes == null)
					{
						// Dictionary.Add throws on a duplicate key. If that happens, the catch
						// below reports it and reportIndexes stays null for the next click.
						Dictionary<string, int> indexes = new Dictionary<string, int>(26);
						indexes.Add("40370".R(), 0);
						indexes.Add("40404".R(), 1);
						indexes.Add("40444".R(), 2);
						indexes.Add("40478".R(), 3);
						indexes.Add("40512".R(), 4);
						indexes.Add("40544".R(), 5);
						indexes.Add("17822".R(), 6);
						indexes.Add("40608".R(), 7);
						indexes.Add("39566".R(), 8);
						indexes.Add("39588".R(), 9);
						indexes.Add("39610".R(), 10);
						indexes.Add("39644".R(), 11);
						indexes.Add("20070".R(), 12);
						indexes.Add("40646".R(), 13);
						indexes.Add("40686".R(), 14);
						indexes.Add("40762".R(), 15);
						indexes.Add("40724".R(), 16);
						indexes.Add("40816".R(), 17);
						indexes.Add("40886".R(), 18);
						indexes.Add("40962".R(), 19);
						indexes.Add("41032".R(), 20);
						indexes.Add("124".R(), 21);
						indexes.Add("39792".R(), 22);
						indexes.Add("41076".R(), 23);
						indexes.Add("41102".R(), 24);
						indexes.Add("41138".R(), 25);
						reportIndexes = indexes;
					}
					int reportIndex;
					if (reportIndexes.TryGetValue(str, out reportIndex))
					{
						// Cases 0 to 7 pass a Print.Module value, the others pass a string. Cases
						// 14 to 20 pass the printType chosen in cboReport_SelectedIndexChanged,
						// and the other string cases pass an empty print type.
						switch (reportIndex)
						{
							case 0:
								Print.ModulePrint.ShowDesign(Print.Module.CZListTable, this.printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 1:
								Print.ModulePrint.ShowDesign(Print.Module.Guest, this.printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 2:
								Print.ModulePrint.ShowDesign(Print.Module.TurnCard, this.printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 3:
								Print.ModulePrint.ShowDesign(Print.Module.Account, this.printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 4:
								Print.ModulePrint.ShowDesign(Print.Module.DailyBalanceCheckCase, this.printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 5:
								Print.ModulePrint.ShowDesign(Print.Module.DailyBalanceCheckList, this.printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 6:
								Print.ModulePrint.ShowDesign(Print.Module.DailyBalanceCheck, this.printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 7:
								Print.ModulePrint.ShowDesign(Print.Module.ShoppingList, this.printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 8:
								Print.ModulePrint.ShowDesign("39566".R(), "", GetCaption("41186".R()) + cboReport.Text);
								break;
							case 9:
								// Case 9 asks the server for a setting on each click, and it
								// chooses between two templates from that value.
								if (webService.GetOptions("41202".R()).Trim() == "2940".R())
								{
									Print.ModulePrint.ShowDesign("41250".R(), "", GetCaption("41186".R()) + cboReport.Text);
								}
								else
								{
									Print.ModulePrint.ShowDesign("39588".R(), "", GetCaption("41186".R()) + cboReport.Text);
								}
								break;
							case 10:
								Print.ModulePrint.ShowDesign("39610".R(), "", GetCaption("41186".R()) + cboReport.Text);
								break;
							case 11:
								Print.ModulePrint.ShowDesign("23224".R(), "", GetCaption("41186".R()) + cboReport.Text);
								break;
							case 12:
								Print.ModulePrint.ShowDesign("20106".R(), "", GetCaption("41186".R()) + cboReport.Text);
								break;
							case 13:
								Print.ModulePrint.ShowDesign("40646".R(), "", GetCaption("41186".R()) + cboReport.Text);
								break;
							case 14:
								Print.ModulePrint.ShowDesign("40686".R(), printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 15:
								Print.ModulePrint.ShowDesign("40762".R(), printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 16:
								Print.ModulePrint.ShowDesign("40724".R(), printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 17:
								Print.ModulePrint.ShowDesign("40370".R(), printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 18:
								Print.ModulePrint.ShowDesign("40404".R(), printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 19:
								Print.ModulePrint.ShowDesign("40478".R(), printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 20:
								Print.ModulePrint.ShowDesign("40444".R(), printType, GetCaption("41186".R()) + cboReport.Text);
								break;
							case 21:
								Print.ModulePrint.ShowDesign("124".R(), "", GetCaption("41186".R()) + cboReport.Text);
								break;
							case 22:
								Print.ModulePrint.ShowDesign("39792".R(), "", GetCaption("41186".R()) + cboReport.Text);
								break;
							case 23:
								Print.ModulePrint.ShowDesign("41076".R(), "", GetCaption("41186".R()) + cboReport.Text);
								break;
							case 24:
								{
									// Cases 24 and 25 open a report file under the startup path
									// through SizeManager. They use the DataSet that SelectByID
									// returns for an empty ID.
									string path = Application.StartupPath + "41276".R();
									DataSet dataSet = Torvoza.Vip.Agent.RechargeTurnCard.SelectByID("");
									SizeManager.DesignReport(path, dataSet);
									break;
								}
							case 25:
								{
									string path2 = Application.StartupPath + "41374".R();
									DataSet dataSet2 = Torvoza.Vip.Agent.IntegralTurnCard.SelectByID("");
									SizeManager.DesignReport(path2, dataSet2);
									break;
								}
						}
					}
				}
				// Written whenever no exception occurs, including when reportKey matched no case.
				GenericBusiness.Utility.WriteSysLog(currentUserID, "41472".R(), "41480".R(), "", cboReport.Text);

			}
			catch (Exception exception)
			{
				ExceptionManager.ShowMessage(GetCaption("41492".R()), GetCaption("41174".R()), exception.ToString());
			}
		}

		/// <summary>
		/// Writes local options to the registry and server options through both webService and
		/// optionsBusiness, then logs and confirms. The writes run in order with no catch, so a
		/// failure part way leaves earlier writes in place and skips the rest.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnSaveOptions_Click(object sender, EventArgs e)
		{
			object mode = null;
			LocalBusiness.OptionsBusiness optionsBusiness = new LocalBusiness.OptionsBusiness();
			Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine;
			registryKey = registryKey.CreateSubKey("32172".R());
			// SetValue stores a bool as its text, True or False, which is what bool.TryParse in
			// Load expects.
			registryKey.SetValue("38162".R(), chkLocalOption1.Checked);

			// Load always checks one of the three buttons, so mode gets a boxed int. SetValue
			// stores it as a DWORD, which Load reads back through ToString and int.TryParse.
			if (rdoMode1.Checked == true) {mode =1; }
			else if (rdoMode2.Checked==true){mode =2;}
			else if (rdoMode3.Checked==true ) {mode =3;}
			registryKey.SetValue("38316".R(), mode);

			webService.SaveOptions("39100".R(), colorEdit.Color.ToArgb().ToString());
			webService.SaveOptions("39150".R(), fontEdit.EditValue.ToString());
			optionsBusiness.WriteOptions("39100".R(), GenericObject.ConvertToString(colorEdit.Color.ToArgb().ToString()));
			optionsBusiness.WriteOptions("39150".R(), fontEdit.EditValue.ToString());


			webService.SaveOptions("38192".R(), chkServerOption1.Checked.ToString());
			optionsBusiness.WriteOptions("38192".R(), chkServerOption1.Checked.ToString());
			registryKey.SetValue("38248".R(), chkLocalOption2.Checked);
			registryKey.SetValue("38282".R(), chkLocalOption3.Checked);

			string[] parts;
			// Split always returns at least one element, so the first part is always written. For
			// example, the text "2: label" stores "2", and text without ':' is stored whole,
			// trimmed.
			parts = cboComboOption.Text.Split(':');  
			if (parts.Length > 0)
			{
				registryKey.SetValue("32214".R(), parts[0].Trim());
			}

			// Saved as the raw text; Load shows it unchanged.
			registryKey.SetValue("38362".R(), txtNumber.Text);
			parts = cboLocalList1.Text.Split(':');   
			if (parts.Length > 0)
			{
				registryKey.SetValue("30504".R(), parts[0].Trim());
			}

			registryKey.SetValue("38400".R(), beFilePath1.Text);
			registryKey.SetValue("30524".R(), txtLocalText1.Text);	
			registryKey.SetValue("38426".R(), txtLocalText2.Text);
			registryKey.SetValue("38532".R(), txtLocalText3.Text);
			registryKey.SetValue("38554".R(), chkUseFilePath2.Checked);
			registryKey.SetValue("38598".R(), beFilePath2.Text);

			// These two use GenericObject.SplitID instead of Split(':'). The trimmed result is
			// read back through FindItemIndex in Load.
			registryKey.SetValue("38458".R(), GenericObject.SplitID(cboLocalList2.Text, "41514".R()).Trim());
			registryKey.SetValue("38500".R(), GenericObject.SplitID(cboLocalList3.Text, "41514".R()).Trim());

			registryKey.SetValue("38658".R(), ToFlag(chkLocalOption4.Checked));
			registryKey.SetValue("31610".R(), ToFlag(chkLocalOption5.Checked));
			registryKey.SetValue("38718".R(), ToFlag(chkLocalOption6.Checked));
			registryKey.SetValue("38780".R(), ToFlag(chkLocalOption7.Checked));
			registryKey.SetValue("36908".R(), ToFlag(chkLocalOption8.Checked));

			webService.SaveOptions("30254".R(), chkServerOption2.Checked.ToString());
			optionsBusiness.WriteOptions("30254".R(), chkServerOption2.Checked.ToString());
			webService.SaveOptions("38822".R(), chkServerOption3.Checked.ToString());
			optionsBusiness.WriteOptions("38822".R(), chkServerOption3.Checked.ToString());
			webService.SaveOptions("38850".R(), ToFlag(chkServerOption4.Checked));
			optionsBusiness.WriteOptions("38850".R(), ToFlag(chkServerOption4.Checked));
			webService.SaveOptions("38876".R(), ToFlag(chkServerOption6.Checked));
			optionsBusiness.WriteOptions("38876".R(), ToFlag(chkServerOption6.Checked));
			webService.SaveOptions("38906".R(), ToFlag(chkServerOption5.Checked));
			optionsBusiness.WriteOptions("38906".R(), ToFlag(chkServerOption5.Checked));
			webService.SaveOptions("38950".R(), txtServerText3.Text);
			optionsBusiness.WriteOptions("38950".R(), txtServerText3.Text);
			webService.SaveOptions("38988".R(), txtServerText1.Text);
			optionsBusiness.WriteOptions("38988".R(), txtServerText1.Text);


			webService.SaveOptions("39062".R(), txtServerText2.Text);
			optionsBusiness.WriteOptions("39062".R(), txtServerText2.Text);
			// Stored per customer, matching the genericBusiness.GetValue read in Load.
			genericBusiness.WriteGeneric("39030".R(), currentCustomerID, cboMachine.Text.Trim());
			GenericBusiness.Utility.WriteSysLog(currentUserID, "41472".R(), "41520".R(), "", "");
			MessageBox.Show(Common.LanguageManager.GetLanguage("1262".R(), "41532".R()), Common.LanguageManager.GetLanguage("1262".R(), "41550".R()), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsTrueFlag(string obj)
		{
			// Only the trimmed text equal to the flag that ToFlag writes for true counts as true;
			// anything else is false.
			if (obj.Trim() == "2940".R()) { return true; } else { return false; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ToFlag(bool obj)
		{
			// Counterpart of IsTrueFlag. The two strings must match what IsTrueFlag and the Load
			// defaults expect.
			if (obj) { return "2940".R(); } else { return "1256".R(); }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FindOption_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Esc closes the dialog without saving.
			if (e.KeyChar == (char)Keys.Escape)
				Close();
		}

		/// <summary>
		/// chkServerOption5 depends on chkServerOption4. Unchecking 4 disables and clears 5.
		/// Checking 4 again only re-enables 5 and leaves it unchecked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkServerOption4_CheckedChanged(object sender, EventArgs e)
		{
			if (!chkServerOption4.Checked)
			{
				chkServerOption5.Enabled = false;
				chkServerOption5.Checked = false;
			}
			else
			{
				chkServerOption5.Enabled = true;
			}
		}

		/// <summary>
		/// Loads the first table of the XML file if it exists. Otherwise it creates an empty table
		/// with the same two string columns, so the column lookups below still find them. A file
		/// without those columns would make those lookups fail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadFileList()
		{
			DataSet exist = new DataSet();
			DataTable tmpDataTable1 = new DataTable();
			string tmpDataRow1 = System.Windows.Forms.Application.StartupPath + "41566".R();
			if (System.IO.File.Exists(tmpDataRow1))
			{
				exist.ReadXml(tmpDataRow1);
				tmpDataTable1 = exist.Tables[0];
			}
			else
			{
				tmpDataTable1.Columns.Add("41604".R(), typeof(string));
				tmpDataTable1.Columns.Add("41618".R(), typeof(string));
			}
			gridFiles.DataSource = tmpDataTable1;
			gridViewFiles.Columns["41604".R()].Caption = GetCaption("17464".R());
			gridViewFiles.Columns["41618".R()].Caption = GetCaption("41646".R());

			// The path column gets a button editor whose click opens a file picker for the focused
			// row.
			RepositoryItemButtonEdit tmpDataTable2 = new RepositoryItemButtonEdit();
			tmpDataTable2.ButtonClick += repositoryFilePath_ButtonClick;
			gridViewFiles.Columns["41618".R()].ColumnEdit = tmpDataTable2;
			gridViewFiles.BestFitColumns();
			// Leaves a blank row ready for entry. DeleteEmptyRow removes it again when the list is
			// saved.
			gridViewFiles.AddNewRow();
		}

		/// <summary>
		/// Fills both cells of the focused row: the name column gets only the file name, and the
		/// path column gets the full path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void repositoryFilePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.DefaultExt = "41666".R();
			openFileDialog1.Filter = "41676".R();
			if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				FileInfo fileInfo = new FileInfo(openFileDialog1.FileName);
				gridViewFiles.SetRowCellValue(gridViewFiles.FocusedRowHandle, "41604".R(), fileInfo.Name);
				gridViewFiles.SetRowCellValue(gridViewFiles.FocusedRowHandle, "41618".R(), openFileDialog1.FileName);
			}
		}

		/// <summary>
		/// Saves the grid's table as XML under the startup path. Empty rows are removed first, from
		/// the bound table itself, so they also disappear from the grid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnSaveFiles_Click(object sender, EventArgs e)
		{
			try
			{
				DataSet dataSet = new DataSet();
				DataTable dataTable = (DataTable)gridFiles.DataSource;
				DeleteEmptyRow(dataTable);
				// A copy is added because a DataTable can belong to only one DataSet, and a table
				// loaded by ReadXml already belongs to the DataSet in LoadFileList.
				dataSet.Tables.Add(dataTable.Copy());

				string filePath = System.Windows.Forms.Application.StartupPath + "41566".R();
				// WriteSchema stores the column definitions, so ReadXml in LoadFileList restores
				// the same columns.
				dataSet.WriteXml(filePath, XmlWriteMode.WriteSchema);
				MessageBox.Show(Common.LanguageManager.GetLanguage("1262".R(), "41532".R()), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				ExceptionManager.ShowMessage(ex.Message, Text, ex.ToString());
			}
		}

		/// <summary>
		/// Keeps a row only if both the trimmed name and the trimmed path are non-empty. For
		/// example, a row with a path but no name is removed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DeleteEmptyRow(DataTable tmpDataTable1)
		{
			// Walks backwards because Remove shifts the indices of later rows.
			for (int i = tmpDataTable1.Rows.Count-1; i >= 0; i--)
			{
				DataRow row = tmpDataTable1.Rows[i];
				// Rows in Deleted state are skipped, because reading their fields throws.
				if (row.RowState != DataRowState.Deleted)
				{
					if (GenericObject.ConvertToString(row["41604".R()]).Trim() == "" || GenericObject.ConvertToString(row["41618".R()]).Trim() == "")
					{
						tmpDataTable1.Rows.Remove(row);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridViewFiles_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
		}

		/// <summary>
		/// Delete asks for confirmation, with No as the default button. Down on the last row, or in
		/// an empty grid, commits the open edit with PostEditor and then adds a new row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridViewFiles_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				if (MessageBox.Show("41748".R(), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) { return; }
				gridViewFiles.DeleteRow(gridViewFiles.FocusedRowHandle);
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.Down)
			{
				if (gridViewFiles.RowCount == 0 || gridViewFiles.FocusedRowHandle == gridViewFiles.RowCount - 1)
				{
					gridViewFiles.PostEditor();
					gridViewFiles.AddNewRow();   
				}    
			}
		}

		/// <summary>
		/// A non-empty path must name an existing file. An empty name is rejected only when the row
		/// already has a path, so a fully blank row passes and is later removed by DeleteEmptyRow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void gridViewFiles_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			if (gridViewFiles.FocusedColumn.FieldName == "41618".R())
			{
				if ((GenericObject.ConvertToString(e.Value).Trim() != "") && !File.Exists(GenericObject.ConvertToString(e.Value)))
				{
					e.ErrorText = "41776".R();
					e.Valid = false;
				}
			}
			if (gridViewFiles.FocusedColumn.FieldName == "41604".R())
			{
				if (GenericObject.ConvertToString(e.Value).Trim() == ""
					&& GenericObject.ConvertToString(gridViewFiles.GetFocusedRowCellValue("41618".R())).Trim() != "")
				{
					e.ErrorText = "41790".R();
					e.Valid = false;
				}
			}
		}

		/// <summary>
		/// Puts the chosen full path into beFilePath1; cancelling leaves the text unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void beFilePath1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.DefaultExt = "41666".R();
			openFileDialog1.Filter = "41676".R();
			if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				beFilePath1.Text = openFileDialog1.FileName;
			}

		}

		/// <summary>
		/// beFilePath2 can be edited only while chkUseFilePath2 is checked. Its text is saved
		/// either way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkUseFilePath2_CheckedChanged(object sender, EventArgs e)
		{
			if (chkUseFilePath2.Checked == false)
			{
				beFilePath2.Enabled = false;
			   
			}
			else
			{
				beFilePath2.Enabled = true;
			}
		}
		/// <summary>
		/// Same picker settings as beFilePath1, writing into beFilePath2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void beFilePath2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.DefaultExt = "41666".R();
			openFileDialog1.Filter = "41676".R();
			if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				beFilePath2.Text = openFileDialog1.FileName;
			}
		}

		/// <summary>
		/// Disposes the container created for designer components, then lets the base form dispose
		/// its controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the three tab pages and their controls and wires every event handler used above,
		/// including Load and KeyPress. pnlMode, tlpMode, cboLocalList3, lblLocalList3,
		/// txtServerText3, lblServerText3 and chkServerOption3 start hidden, but their values are
		/// still loaded and saved. txtNumber and txtServerText2 use a regex input mask.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			tabPagePrint = new DevExpress.XtraTab.XtraTabPage();
			btnDesign = new Windows.ButtonDorvitec();
			cboReport = new Windows.ComboBoxEditDorvitec();
			lblReport = new Windows.LabelDorvitec();
			tabControl = new Windows.TabControlDorvitec();
			tabPageOptions = new DevExpress.XtraTab.XtraTabPage();
			pnlLocalOptions = new System.Windows.Forms.Panel();
			grpLocalOptions = new Windows.GroupBoxDorvitec();
			chkLocalOption8 = new DevExpress.XtraEditors.CheckEdit();
			txtLocalText3 = new Windows.TextBoxDorvitec();
			lblLocalText3 = new Windows.LabelDorvitec();
			chkLocalOption7 = new DevExpress.XtraEditors.CheckEdit();
			beFilePath2 = new Windows.ButtonEditDorvitec();
			beFilePath1 = new Windows.ButtonEditDorvitec();
			txtLocalText2 = new Windows.TextBoxDorvitec();
			txtLocalText1 = new Windows.TextBoxDorvitec();
			txtNumber = new Windows.TextBoxDorvitec();
			chkLocalOption1 = new DevExpress.XtraEditors.CheckEdit();
			chkUseFilePath2 = new DevExpress.XtraEditors.CheckEdit();
			pnlMode = new Windows.PanelDorvitec();
			tlpMode = new System.Windows.Forms.TableLayoutPanel();
			rdoMode3 = new Windows.RadioButtonDorvitec();
			rdoMode1 = new Windows.RadioButtonDorvitec();
			rdoMode2 = new Windows.RadioButtonDorvitec();
			cboLocalList3 = new DevExpress.XtraEditors.ComboBoxEdit();
			cboLocalList2 = new DevExpress.XtraEditors.ComboBoxEdit();
			lblLocalList3 = new Windows.LabelDorvitec();
			cboLocalList1 = new DevExpress.XtraEditors.ComboBoxEdit();
			lblLocalList2 = new Windows.LabelDorvitec();
			lblFilePath1 = new Windows.LabelDorvitec();
			lblLocalList1 = new Windows.LabelDorvitec();
			cboMachine = new DevExpress.XtraEditors.ComboBoxEdit();
			lblMachine = new Windows.LabelDorvitec();
			chkLocalOption2 = new DevExpress.XtraEditors.CheckEdit();
			cboComboOption = new DevExpress.XtraEditors.ComboBoxEdit();
			chkLocalOption5 = new DevExpress.XtraEditors.CheckEdit();
			chkLocalOption6 = new DevExpress.XtraEditors.CheckEdit();
			chkLocalOption4 = new DevExpress.XtraEditors.CheckEdit();
			chkLocalOption3 = new DevExpress.XtraEditors.CheckEdit();
			lblNumber = new Windows.LabelDorvitec();
			lblLocalText2 = new Windows.LabelDorvitec();
			lblNumberUnit = new Windows.LabelDorvitec();
			lblLocalText1 = new Windows.LabelDorvitec();
			lblComboOption = new Windows.LabelDorvitec();
			grpServerOptions = new Windows.GroupBoxDorvitec();
			lblColor = new DevExpress.XtraEditors.LabelControl();
			lblFont = new DevExpress.XtraEditors.LabelControl();
			fontEdit = new DevExpress.XtraEditors.FontEdit();
			colorEdit = new DevExpress.XtraEditors.ColorEdit();
			tlpServerTexts = new System.Windows.Forms.TableLayoutPanel();
			lblServerText1 = new Windows.LabelDorvitec();
			txtServerText1 = new Windows.TextBoxDorvitec();
			txtServerText3 = new Windows.TextBoxDorvitec();
			lblServerText2 = new Windows.LabelDorvitec();
			lblServerText3 = new Windows.LabelDorvitec();
			txtServerText2 = new Windows.TextBoxDorvitec();
			chkServerOption1 = new DevExpress.XtraEditors.CheckEdit();
			chkServerOption2 = new DevExpress.XtraEditors.CheckEdit();
			chkServerOption3 = new DevExpress.XtraEditors.CheckEdit();
			chkServerOption4 = new DevExpress.XtraEditors.CheckEdit();
			chkServerOption5 = new DevExpress.XtraEditors.CheckEdit();
			chkServerOption6 = new DevExpress.XtraEditors.CheckEdit();
			btnSaveOptions = new DevExpress.XtraEditors.SimpleButton();
			tabPageFiles = new DevExpress.XtraTab.XtraTabPage();
			btnSaveFiles = new DevExpress.XtraEditors.SimpleButton();
			gridFiles = new Windows.DataGridViewDorvitec();
			gridViewFiles = new DevExpress.XtraGrid.Views.Grid.GridView();
			tabPagePrint.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(cboReport.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(tabControl)).BeginInit();
			tabControl.SuspendLayout();
			tabPageOptions.SuspendLayout();
			pnlLocalOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(grpLocalOptions)).BeginInit();
			grpLocalOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption8.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtLocalText3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(beFilePath2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(beFilePath1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtLocalText2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtLocalText1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkUseFilePath2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pnlMode)).BeginInit();
			pnlMode.SuspendLayout();
			tlpMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(cboLocalList3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cboLocalList2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cboLocalList1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cboMachine.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cboComboOption.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(grpServerOptions)).BeginInit();
			grpServerOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(fontEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(colorEdit.Properties)).BeginInit();
			tlpServerTexts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(txtServerText1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtServerText3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(txtServerText2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkServerOption1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkServerOption2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkServerOption3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkServerOption4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkServerOption5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(chkServerOption6.Properties)).BeginInit();
			tabPageFiles.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(gridFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gridViewFiles)).BeginInit();
			SuspendLayout();
			tabPagePrint.Controls.Add(btnDesign);
			tabPagePrint.Controls.Add(cboReport);
			tabPagePrint.Controls.Add(lblReport);
			tabPagePrint.Name = "8910".R();
			tabPagePrint.Size = new Size(835, 609);
			tabPagePrint.Text = "41806".R();
			btnDesign.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
			btnDesign.Appearance.Options.UseForeColor = true;
			btnDesign.ButtonName = "";
			btnDesign.Location = new Point(507, 8);
			btnDesign.Name = "11954".R();
			btnDesign.Size = new Size(87, 27);
			btnDesign.TabIndex = 2;
			btnDesign.Text = "41480".R();
			btnDesign.Click += new EventHandler(this.btnDesign_Click);
			cboReport.dictSel = true;
			cboReport.dictType = Regent.Generic.WsRegentGeneric.DictType.eNonDict;
			cboReport.IsInited = false;
			cboReport.Location = new Point(96, 9);
			cboReport.Name = "41826".R();
			cboReport.OnlyInitOneTime = true;
			cboReport.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			cboReport.Size = new Size(405, 20);
			cboReport.TabIndex = 1;
			cboReport.SelectedIndexChanged += new EventHandler(this.cboReport_SelectedIndexChanged);
			lblReport.AutoSize = true;
			lblReport.BackColor = Color.Transparent;
			lblReport.Location = new Point(10, 13);
			lblReport.Name = "41854".R();
			lblReport.Size = new Size(67, 14);
			lblReport.TabIndex = 0;
			lblReport.Text = "41878".R();
			tabControl.Dock = DockStyle.Fill;
			tabControl.Location = new Point(0, 0);
			tabControl.Margin = new Padding(1);
			tabControl.Name = "8872".R();
			tabControl.SelectedTabPage = tabPagePrint;
			tabControl.Size = new Size(841, 638);
			tabControl.TabIndex = 0;
			tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            tabPagePrint,
            tabPageOptions,
            tabPageFiles});
			tabPageOptions.Controls.Add(pnlLocalOptions);
			tabPageOptions.Controls.Add(grpServerOptions);
			tabPageOptions.Controls.Add(btnSaveOptions);
			tabPageOptions.Name = "9142".R();
			tabPageOptions.Size = new Size(835, 609);
			tabPageOptions.Text = "41892".R();
			pnlLocalOptions.AutoScroll = true;
			pnlLocalOptions.Controls.Add(grpLocalOptions);
			pnlLocalOptions.Location = new Point(9, 212);
			pnlLocalOptions.Name = "41912".R();
			pnlLocalOptions.Size = new Size(814, 341);
			pnlLocalOptions.TabIndex = 15;
			grpLocalOptions.Controls.Add(chkLocalOption8);
			grpLocalOptions.Controls.Add(txtLocalText3);
			grpLocalOptions.Controls.Add(lblLocalText3);
			grpLocalOptions.Controls.Add(chkLocalOption7);
			grpLocalOptions.Controls.Add(beFilePath2);
			grpLocalOptions.Controls.Add(beFilePath1);
			grpLocalOptions.Controls.Add(txtLocalText2);
			grpLocalOptions.Controls.Add(txtLocalText1);
			grpLocalOptions.Controls.Add(txtNumber);
			grpLocalOptions.Controls.Add(chkLocalOption1);
			grpLocalOptions.Controls.Add(chkUseFilePath2);
			grpLocalOptions.Controls.Add(pnlMode);
			grpLocalOptions.Controls.Add(cboLocalList3);
			grpLocalOptions.Controls.Add(cboLocalList2);
			grpLocalOptions.Controls.Add(lblLocalList3);
			grpLocalOptions.Controls.Add(cboLocalList1);
			grpLocalOptions.Controls.Add(lblLocalList2);
			grpLocalOptions.Controls.Add(lblFilePath1);
			grpLocalOptions.Controls.Add(lblLocalList1);
			grpLocalOptions.Controls.Add(cboMachine);
			grpLocalOptions.Controls.Add(lblMachine);
			grpLocalOptions.Controls.Add(chkLocalOption2);
			grpLocalOptions.Controls.Add(cboComboOption);
			grpLocalOptions.Controls.Add(chkLocalOption5);
			grpLocalOptions.Controls.Add(chkLocalOption6);
			grpLocalOptions.Controls.Add(chkLocalOption4);
			grpLocalOptions.Controls.Add(chkLocalOption3);
			grpLocalOptions.Controls.Add(lblNumber);
			grpLocalOptions.Controls.Add(lblLocalText2);
			grpLocalOptions.Controls.Add(lblNumberUnit);
			grpLocalOptions.Controls.Add(lblLocalText1);
			grpLocalOptions.Controls.Add(lblComboOption);
			grpLocalOptions.Location = new Point(3, 3);
			grpLocalOptions.Name = "39840".R();
			grpLocalOptions.Size = new Size(808, 338);
			grpLocalOptions.TabIndex = 13;
			grpLocalOptions.Text = "41928".R();
			chkLocalOption8.Location = new Point(427, 310);
			chkLocalOption8.Name = "41940".R();
			chkLocalOption8.Properties.Caption = "41980".R();
			chkLocalOption8.Size = new Size(276, 19);
			chkLocalOption8.TabIndex = 20;
			txtLocalText3.Location = new Point(168, 311);
			txtLocalText3.Name = "41998".R();
			txtLocalText3.Size = new Size(192, 20);
			txtLocalText3.TabIndex = 18;
			lblLocalText3.AutoSize = true;
			lblLocalText3.BackColor = Color.Transparent;
			lblLocalText3.Location = new Point(10, 315);
			lblLocalText3.Name = "42026".R();
			lblLocalText3.Size = new Size(103, 14);
			lblLocalText3.TabIndex = 17;
			lblLocalText3.Text = "42054".R();
			chkLocalOption7.Location = new Point(12, 253);
			chkLocalOption7.Name = "42074".R();
			chkLocalOption7.Properties.Caption = "42122".R();
			chkLocalOption7.Size = new Size(322, 19);
			chkLocalOption7.TabIndex = 16;
			beFilePath2.Location = new Point(556, 119);
			beFilePath2.Name = "42148".R();
			beFilePath2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			beFilePath2.Size = new Size(192, 20);
			beFilePath2.TabIndex = 15;
			beFilePath2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beFilePath2_ButtonClick);
			beFilePath1.Location = new Point(556, 86);
			beFilePath1.Name = "42214".R();
			beFilePath1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			beFilePath1.Size = new Size(192, 20);
			beFilePath1.TabIndex = 15;
			beFilePath1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beFilePath1_ButtonClick);
			txtLocalText2.Location = new Point(556, 182);
			txtLocalText2.Name = "42238".R();
			txtLocalText2.Size = new Size(192, 20);
			txtLocalText2.TabIndex = 14;
			txtLocalText1.Location = new Point(556, 28);
			txtLocalText1.Name = "42276".R();
			txtLocalText1.Size = new Size(192, 20);
			txtLocalText1.TabIndex = 14;
			txtNumber.Location = new Point(168, 182);
			txtNumber.Name = "42306".R();
			txtNumber.Properties.Mask.EditMask = "42350".R();
			txtNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			txtNumber.Size = new Size(192, 20);
			txtNumber.TabIndex = 13;
			chkLocalOption1.EditValue = true;
			chkLocalOption1.Location = new Point(10, 29);
			chkLocalOption1.Name = "42364".R();
			chkLocalOption1.Properties.Caption = "42400".R();
			chkLocalOption1.Size = new Size(161, 19);
			chkLocalOption1.TabIndex = 0;
			chkUseFilePath2.Location = new Point(427, 120);
			chkUseFilePath2.Name = "42416".R();
			chkUseFilePath2.Properties.Caption = "42474".R();
			chkUseFilePath2.Size = new Size(126, 19);
			chkUseFilePath2.TabIndex = 8;
			chkUseFilePath2.CheckedChanged += new EventHandler(this.chkUseFilePath2_CheckedChanged);
			pnlMode.Controls.Add(tlpMode);
			pnlMode.Location = new Point(14, 216);
			pnlMode.Margin = new Padding(1);
			pnlMode.Name = "12176".R();
			pnlMode.Size = new Size(348, 33);
			pnlMode.TabIndex = 4;
			pnlMode.Visible = false;
			tlpMode.ColumnCount = 3;
			tlpMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tlpMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tlpMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tlpMode.Controls.Add(rdoMode3, 2, 0);
			tlpMode.Controls.Add(rdoMode1, 0, 0);
			tlpMode.Controls.Add(rdoMode2, 1, 0);
			tlpMode.Location = new Point(0, 0);
			tlpMode.Name = "3740".R();
			tlpMode.RowCount = 1;
			tlpMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tlpMode.Size = new Size(346, 33);
			tlpMode.TabIndex = 19;
			tlpMode.Visible = false;
			rdoMode3.AutoSize = true;
			rdoMode3.Location = new Point(199, 3);
			rdoMode3.Name = "39978".R();
			rdoMode3.Size = new Size(92, 18);
			rdoMode3.TabIndex = 5;
			rdoMode3.TabStop = true;
			rdoMode3.Text = "42492".R();
			rdoMode3.UseVisualStyleBackColor = true;
			rdoMode1.AutoSize = true;
			rdoMode1.Location = new Point(3, 3);
			rdoMode1.Name = "39934".R();
			rdoMode1.Size = new Size(92, 18);
			rdoMode1.TabIndex = 3;
			rdoMode1.TabStop = true;
			rdoMode1.Text = "42508".R();
			rdoMode1.UseVisualStyleBackColor = true;
			rdoMode2.AutoSize = true;
			rdoMode2.Location = new Point(101, 3);
			rdoMode2.Name = "39956".R();
			rdoMode2.Size = new Size(92, 18);
			rdoMode2.TabIndex = 4;
			rdoMode2.TabStop = true;
			rdoMode2.Text = "42524".R();
			rdoMode2.UseVisualStyleBackColor = true;
			cboLocalList3.EnterMoveNextControl = true;
			cboLocalList3.Location = new Point(556, 212);
			cboLocalList3.Name = "42540".R();
			cboLocalList3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			cboLocalList3.Properties.Items.AddRange(new object[] {
            "42578".R(),
            "42594".R()});
			cboLocalList3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cboLocalList3.Size = new Size(192, 20);
			cboLocalList3.TabIndex = 12;
			cboLocalList3.Visible = false;
			cboLocalList2.EditValue = "42610".R();
			cboLocalList2.EnterMoveNextControl = true;
			cboLocalList2.Location = new Point(556, 150);
			cboLocalList2.Name = "42624".R();
			cboLocalList2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			cboLocalList2.Properties.Items.AddRange(new object[] {
            "42672".R(),
            "42698".R(),
            "42720".R(),
            "42744".R(),
            "42788".R()});
			cboLocalList2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cboLocalList2.Size = new Size(192, 20);
			cboLocalList2.TabIndex = 12;
			lblLocalList3.AutoSize = true;
			lblLocalList3.BackColor = Color.Transparent;
			lblLocalList3.Location = new Point(426, 216);
			lblLocalList3.Name = "42832".R();
			lblLocalList3.Size = new Size(78, 14);
			lblLocalList3.TabIndex = 11;
			lblLocalList3.Text = "42870".R();
			lblLocalList3.Visible = false;
			cboLocalList1.EditValue = "42610".R();
			cboLocalList1.EnterMoveNextControl = true;
			cboLocalList1.Location = new Point(556, 58);
			cboLocalList1.Name = "42888".R();
			cboLocalList1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			cboLocalList1.Properties.Items.AddRange(new object[] {
            "42610".R(),
            "42914".R(),
            "42964".R(),
            "43046".R(),
            "43096".R()});
			cboLocalList1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cboLocalList1.Size = new Size(192, 20);
			cboLocalList1.TabIndex = 12;
			lblLocalList2.AutoSize = true;
			lblLocalList2.BackColor = Color.Transparent;
			lblLocalList2.Location = new Point(426, 154);
			lblLocalList2.Name = "43142".R();
			lblLocalList2.Size = new Size(103, 14);
			lblLocalList2.TabIndex = 11;
			lblLocalList2.Text = "43190".R();
			lblFilePath1.AutoSize = true;
			lblFilePath1.BackColor = Color.Transparent;
			lblFilePath1.Location = new Point(426, 90);
			lblFilePath1.Name = "43210".R();
			lblFilePath1.Size = new Size(91, 14);
			lblFilePath1.TabIndex = 11;
			lblFilePath1.Text = "43234".R();
			lblLocalList1.AutoSize = true;
			lblLocalList1.BackColor = Color.Transparent;
			lblLocalList1.Location = new Point(426, 62);
			lblLocalList1.Name = "43252".R();
			lblLocalList1.Size = new Size(79, 14);
			lblLocalList1.TabIndex = 11;
			lblLocalList1.Text = "43278".R();
			cboMachine.EnterMoveNextControl = true;
			cboMachine.Location = new Point(168, 150);
			cboMachine.Name = "43294".R();
			cboMachine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			cboMachine.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cboMachine.Size = new Size(192, 20);
			cboMachine.TabIndex = 12;
			lblMachine.AutoSize = true;
			lblMachine.BackColor = Color.Transparent;
			lblMachine.Location = new Point(10, 154);
			lblMachine.Name = "43318".R();
			lblMachine.Size = new Size(91, 14);
			lblMachine.TabIndex = 11;
			lblMachine.Text = "43342".R();
			chkLocalOption2.Location = new Point(10, 58);
			chkLocalOption2.Name = "40000".R();
			chkLocalOption2.Properties.Caption = "43360".R();
			chkLocalOption2.Size = new Size(464, 19);
			chkLocalOption2.TabIndex = 5;
			cboComboOption.EnterMoveNextControl = true;
			cboComboOption.Location = new Point(168, 119);
			cboComboOption.Name = "43412".R();
			cboComboOption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			cboComboOption.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			cboComboOption.Size = new Size(192, 20);
			cboComboOption.TabIndex = 10;
			chkLocalOption5.Location = new Point(427, 282);
			chkLocalOption5.Name = "43456".R();
			chkLocalOption5.Properties.Caption = "43496".R();
			chkLocalOption5.Size = new Size(322, 19);
			chkLocalOption5.TabIndex = 8;
			chkLocalOption6.Location = new Point(427, 253);
			chkLocalOption6.Name = "43516".R();
			chkLocalOption6.Properties.Caption = "43584".R();
			chkLocalOption6.Size = new Size(322, 19);
			chkLocalOption6.TabIndex = 8;
			chkLocalOption4.Location = new Point(10, 282);
			chkLocalOption4.Name = "43610".R();
			chkLocalOption4.Properties.Caption = "43676".R();
			chkLocalOption4.Size = new Size(350, 19);
			chkLocalOption4.TabIndex = 8;
			chkLocalOption3.Location = new Point(12, 86);
			chkLocalOption3.Name = "40100".R();
			chkLocalOption3.Properties.Caption = "43718".R();
			chkLocalOption3.Size = new Size(350, 19);
			chkLocalOption3.TabIndex = 8;
			lblNumber.AutoSize = true;
			lblNumber.BackColor = Color.Transparent;
			lblNumber.Location = new Point(10, 185);
			lblNumber.Name = "43754".R();
			lblNumber.Size = new Size(141, 14);
			lblNumber.TabIndex = 9;
			lblNumber.Text = "43798".R();
			lblLocalText2.AutoSize = true;
			lblLocalText2.BackColor = Color.Transparent;
			lblLocalText2.Location = new Point(426, 185);
			lblLocalText2.Name = "9622".R();
			lblLocalText2.Size = new Size(78, 14);
			lblLocalText2.TabIndex = 9;
			lblLocalText2.Text = "43826".R();
			lblNumberUnit.AutoSize = true;
			lblNumberUnit.BackColor = Color.Transparent;
			lblNumberUnit.Location = new Point(367, 185);
			lblNumberUnit.Name = "43844".R();
			lblNumberUnit.Size = new Size(19, 14);
			lblNumberUnit.TabIndex = 9;
			lblNumberUnit.Text = "43866".R();
			lblLocalText1.AutoSize = true;
			lblLocalText1.BackColor = Color.Transparent;
			lblLocalText1.Location = new Point(426, 31);
			lblLocalText1.Name = "43872".R();
			lblLocalText1.Size = new Size(79, 14);
			lblLocalText1.TabIndex = 9;
			lblLocalText1.Text = "43902".R();
			lblComboOption.AutoSize = true;
			lblComboOption.BackColor = Color.Transparent;
			lblComboOption.Location = new Point(10, 122);
			lblComboOption.Name = "40140".R();
			lblComboOption.Size = new Size(67, 14);
			lblComboOption.TabIndex = 9;
			lblComboOption.Text = "43918".R();
			grpServerOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			grpServerOptions.Controls.Add(lblColor);
			grpServerOptions.Controls.Add(lblFont);
			grpServerOptions.Controls.Add(fontEdit);
			grpServerOptions.Controls.Add(colorEdit);
			grpServerOptions.Controls.Add(tlpServerTexts);
			grpServerOptions.Controls.Add(chkServerOption1);
			grpServerOptions.Controls.Add(chkServerOption2);
			grpServerOptions.Controls.Add(chkServerOption3);
			grpServerOptions.Controls.Add(chkServerOption4);
			grpServerOptions.Controls.Add(chkServerOption5);
			grpServerOptions.Controls.Add(chkServerOption6);
			grpServerOptions.Location = new Point(5, 1);
			grpServerOptions.Name = "43932".R();
			grpServerOptions.Size = new Size(819, 205);
			grpServerOptions.TabIndex = 14;
			grpServerOptions.Text = "43952".R();
			lblColor.Location = new Point(433, 165);
			lblColor.Name = "43966".R();
			lblColor.Size = new Size(131, 14);
			lblColor.TabIndex = 19;
			lblColor.Text = "43996".R();
			lblFont.Location = new Point(432, 134);
			lblFont.Name = "44024".R();
			lblFont.Size = new Size(131, 14);
			lblFont.TabIndex = 18;
			lblFont.Text = "44054".R();
			fontEdit.Location = new Point(571, 131);
			fontEdit.Name = "44082".R();
			fontEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			fontEdit.Size = new Size(174, 20);
			fontEdit.TabIndex = 17;
			colorEdit.EditValue = System.Drawing.Color.Empty;
			colorEdit.Location = new Point(571, 161);
			colorEdit.Name = "44104".R();
			colorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			colorEdit.Size = new Size(174, 20);
			colorEdit.TabIndex = 16;
			tlpServerTexts.ColumnCount = 2;
			tlpServerTexts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tlpServerTexts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tlpServerTexts.Controls.Add(lblServerText1, 0, 0);
			tlpServerTexts.Controls.Add(txtServerText1, 1, 0);
			tlpServerTexts.Controls.Add(txtServerText3, 1, 2);
			tlpServerTexts.Controls.Add(lblServerText2, 0, 1);
			tlpServerTexts.Controls.Add(lblServerText3, 0, 2);
			tlpServerTexts.Controls.Add(txtServerText2, 1, 1);
			tlpServerTexts.Location = new Point(429, 31);
			tlpServerTexts.Name = "18722".R();
			tlpServerTexts.RowCount = 3;
			tlpServerTexts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44F));
			tlpServerTexts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 56F));
			tlpServerTexts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			tlpServerTexts.Size = new Size(316, 87);
			tlpServerTexts.TabIndex = 15;
			lblServerText1.AutoSize = true;
			lblServerText1.BackColor = Color.Transparent;
			lblServerText1.Dock = DockStyle.Fill;
			lblServerText1.Location = new Point(3, 0);
			lblServerText1.Name = "44128".R();
			lblServerText1.Size = new Size(136, 25);
			lblServerText1.TabIndex = 9;
			lblServerText1.Text = "44160".R();
			lblServerText1.TextAlign = ContentAlignment.MiddleRight;
			txtServerText1.Dock = DockStyle.Fill;
			txtServerText1.Location = new Point(145, 3);
			txtServerText1.Name = "44180".R();
			txtServerText1.Size = new Size(168, 20);
			txtServerText1.TabIndex = 14;
			txtServerText3.Dock = DockStyle.Fill;
			txtServerText3.Location = new Point(145, 61);
			txtServerText3.Name = "44212".R();
			txtServerText3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			txtServerText3.Size = new Size(168, 20);
			txtServerText3.TabIndex = 13;
			txtServerText3.Visible = false;
			lblServerText2.AutoSize = true;
			lblServerText2.BackColor = Color.Transparent;
			lblServerText2.Dock = DockStyle.Fill;
			lblServerText2.Location = new Point(3, 25);
			lblServerText2.Name = "44256".R();
			lblServerText2.Size = new Size(136, 33);
			lblServerText2.TabIndex = 9;
			lblServerText2.Text = "44300".R();
			lblServerText2.TextAlign = ContentAlignment.MiddleRight;
			lblServerText3.AutoSize = true;
			lblServerText3.BackColor = Color.Transparent;
			lblServerText3.Dock = DockStyle.Fill;
			lblServerText3.Location = new Point(3, 58);
			lblServerText3.Name = "44330".R();
			lblServerText3.Size = new Size(136, 29);
			lblServerText3.TabIndex = 9;
			lblServerText3.Text = "44374".R();
			lblServerText3.TextAlign = ContentAlignment.MiddleRight;
			lblServerText3.Visible = false;
			txtServerText2.Dock = DockStyle.Fill;
			txtServerText2.Location = new Point(145, 28);
			txtServerText2.Name = "44396".R();
			txtServerText2.Properties.Mask.EditMask = "42350".R();
			txtServerText2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			txtServerText2.Size = new Size(168, 20);
			txtServerText2.TabIndex = 13;
			chkServerOption1.Location = new Point(10, 31);
			chkServerOption1.Name = "39884".R();
			chkServerOption1.Properties.Caption = "44440".R();
			chkServerOption1.Size = new Size(161, 19);
			chkServerOption1.TabIndex = 2;
			chkServerOption2.Location = new Point(10, 61);
			chkServerOption2.Name = "40034".R();
			chkServerOption2.Properties.Caption = "44466".R();
			chkServerOption2.Size = new Size(164, 19);
			chkServerOption2.TabIndex = 6;
			chkServerOption3.Location = new Point(10, 90);
			chkServerOption3.Name = "40066".R();
			chkServerOption3.Properties.Caption = "44490".R();
			chkServerOption3.Size = new Size(344, 19);
			chkServerOption3.TabIndex = 7;
			chkServerOption3.Visible = false;
			chkServerOption4.Location = new Point(10, 119);
			chkServerOption4.Name = "44510".R();
			chkServerOption4.Properties.Caption = "44542".R();
			chkServerOption4.Size = new Size(464, 19);
			chkServerOption4.TabIndex = 8;
			chkServerOption4.CheckedChanged += new EventHandler(this.chkServerOption4_CheckedChanged);
			chkServerOption5.Location = new Point(10, 177);
			chkServerOption5.Name = "44556".R();
			chkServerOption5.Properties.Caption = "44606".R();
			chkServerOption5.Size = new Size(464, 19);
			chkServerOption5.TabIndex = 8;
			chkServerOption6.Location = new Point(10, 148);
			chkServerOption6.Name = "44634".R();
			chkServerOption6.Properties.Caption = "44670".R();
			chkServerOption6.Size = new Size(464, 19);
			chkServerOption6.TabIndex = 8;
			btnSaveOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnSaveOptions.Location = new Point(736, 562);
			btnSaveOptions.Name = "18822".R();
			btnSaveOptions.Size = new Size(87, 36);
			btnSaveOptions.TabIndex = 1;
			btnSaveOptions.Text = "44704".R();
			btnSaveOptions.Click += new EventHandler(this.btnSaveOptions_Click);
			tabPageFiles.Controls.Add(btnSaveFiles);
			tabPageFiles.Controls.Add(gridFiles);
			tabPageFiles.Name = "40328".R();
			tabPageFiles.Size = new Size(835, 609);
			tabPageFiles.Text = "44720".R();
			btnSaveFiles.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnSaveFiles.Location = new Point(679, 514);
			btnSaveFiles.Name = "44736".R();
			btnSaveFiles.Size = new Size(87, 40);
			btnSaveFiles.TabIndex = 2;
			btnSaveFiles.Text = "44704".R();
			btnSaveFiles.Click += new EventHandler(this.btnSaveFiles_Click);
			gridFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			gridFiles.Location = new Point(0, 0);
			gridFiles.MainView = gridViewFiles;
			gridFiles.Name = "44770".R();
			gridFiles.Size = new Size(773, 507);
			gridFiles.TabIndex = 0;
			gridFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridViewFiles});
			gridViewFiles.GridControl = gridFiles;
			gridViewFiles.Name = "44794".R();
			gridViewFiles.OptionsView.ColumnAutoWidth = false;
			gridViewFiles.OptionsView.ShowGroupPanel = false;
			gridViewFiles.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewFiles_CellValueChanged);
			gridViewFiles.KeyDown += new KeyEventHandler(this.gridViewFiles_KeyDown);
			gridViewFiles.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewFiles_ValidatingEditor);
			AutoScaleDimensions = new SizeF(7F, 14F);
			ClientSize = new Size(841, 638);
			Controls.Add(tabControl);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "38138".R();
			Text = "41472".R();
			Load += new EventHandler(this.FindOption_Load);
			KeyPress += new KeyPressEventHandler(this.FindOption_KeyPress);
			tabPagePrint.ResumeLayout(false);
			tabPagePrint.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(cboReport.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(tabControl)).EndInit();
			tabControl.ResumeLayout(false);
			tabPageOptions.ResumeLayout(false);
			pnlLocalOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(grpLocalOptions)).EndInit();
			grpLocalOptions.ResumeLayout(false);
			grpLocalOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption8.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtLocalText3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(beFilePath2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(beFilePath1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtLocalText2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtLocalText1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkUseFilePath2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pnlMode)).EndInit();
			pnlMode.ResumeLayout(false);
			tlpMode.ResumeLayout(false);
			tlpMode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(cboLocalList3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cboLocalList2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cboLocalList1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cboMachine.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cboComboOption.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkLocalOption3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(grpServerOptions)).EndInit();
			grpServerOptions.ResumeLayout(false);
			grpServerOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(fontEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(colorEdit.Properties)).EndInit();
			tlpServerTexts.ResumeLayout(false);
			tlpServerTexts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(txtServerText1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtServerText3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(txtServerText2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkServerOption1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkServerOption2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkServerOption3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkServerOption4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkServerOption5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(chkServerOption6.Properties)).EndInit();
			tabPageFiles.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(gridFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gridViewFiles)).EndInit();
			ResumeLayout(false);

		}
	}
}
