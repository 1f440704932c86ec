/*
 * Shows a customer's sales target, remaining balance, discount amount and completion rate in a
 * fixed dialog. The two-argument constructor builds the controls, stores the customer and language
 * IDs, swaps the default captions for localized text fetched from a web service, then queries the
 * completion figures for the server's current date and writes them into the value labels. The
 * labels form four caption/value pairs in a one-row, eight-column table. Either button, or the
 * Escape key, only closes the form.
 */
namespace Dorvitec.PosOne
{
	using Generic;
	using WsDorvitecGeneric = Dorvitec.Generic.WsDorvitecGeneric;
	using Dorvitec.Windows;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	public class PosGoalLeads : FormDialogDorvitec
	{
		#region Fields

		/// <summary>
		/// Module web-service client created by both constructors; init_date uses it for the
		/// completion-rate query and reads its ReturnID status afterwards.
		/// </summary>
		private WebServiceDorvitecModule moDorvitecModule;

		public string sRetruID;

		#endregion Fields

		/// <summary>
		/// Customer whose target figures are queried; it stays empty unless the two-argument
		/// constructor supplies one.
		/// </summary>
		private string sCustomerId;

		/// <summary>
		/// Key/value pairs returned by the last Init call, kept on the form after the caption loop.
		/// </summary>
		private WsDorvitecGeneric.Property[] proper;

		/// <summary>
		/// Client for localized strings; only the two-argument constructor creates it, so it stays
		/// null after the parameterless one.
		/// </summary>
		private WebServiceDorvitecGeneric moWsDorvitecGeneric;
        /// <summary>
        /// Language passed to GetLocaleString; it stays empty after the parameterless constructor.
        /// </summary>
        private string LanguageId;


		#region Methods

		/// <summary>
		/// Builds only the controls with their default captions and makes no service call, so the
		/// value labels stay blank and the captions untranslated.
		/// </summary>
		public PosGoalLeads()
			: base()
		{
			moDorvitecModule = new WebServiceDorvitecModule();
			sRetruID = "";
            sCustomerId = "";
            LanguageId = "";
            components = null;
			CreateData();
		}

        /// <summary>
        /// Order matters here. CreateData must run before Init and init_date because both write to
        /// labels it creates. The IDs and the generic client must be set before Init and init_date,
        /// otherwise Init would call through a null client and the query would use empty IDs.
        /// </summary>
        public PosGoalLeads(string customerId, string LanguageID)
            : base()
        {
            moDorvitecModule = new WebServiceDorvitecModule();
            sRetruID = "";
            sCustomerId = "";
            LanguageId = "";
            components = null;
            CreateData();
            sCustomerId = customerId;
            LanguageId = LanguageID;
            moWsDorvitecGeneric = new WebServiceDorvitecGeneric();
            Init();
            init_date();
        }

        private void init_date()
        {
            // Today's date comes from the server rather than the local clock, so the completion
            // query uses the server's notion of the current day.
            DateTime dt = new DorvitecServer().GetServerDateTime();
            Dorvitec.Generic.WsDorvitecModule.PosCompleteRate posC = moDorvitecModule.GetPosCompleteRate(sCustomerId, dt);
            // ReturnID is read from the module after the call, and only a positive value fills the
            // labels; otherwise they keep their designer text, which is empty except for label13's
            // "%".
            if (moDorvitecModule.ReturnID > 0)
            {
                label5.Text = posC.SaleTargetAmount.ToString();
                label7.Text = posC.BalanceAmount.ToString();
                label8.Text = posC.DiscountAmount.ToString();
                // The rate is a fraction scaled by 100 with a percent sign appended, so 0.5
                // appears as fifty percent.
                label13.Text = (posC.CompleteRate * 100).ToString() + "%";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		void OkButtonClick(object sender, EventArgs e)
		{
			// Closes the form without setting a DialogResult in this handler; button1 has none
			// assigned in CreateData.
			this.Close();
		}

		void Init()
		{

            // Keys are compared with the Name strings given in CreateData, not the field names, so
            // key "label2" sets label1's text, "label3" sets label2's, and so on. Unmatched keys
            // are ignored, a repeated key leaves the last value, and a null array makes the
            // foreach throw.
            proper = moWsDorvitecGeneric.GetLocaleString("PosGoalLeads",LanguageId);
            foreach (WsDorvitecGeneric.Property p in proper)
            {
                // Key "PosGoalLeads" retitles the form and "simpleButton1" relabels the OK button.
                if (p.key.ToString() == "PosGoalLeads")
                    this.Text = p.value.ToString();
                if (p.key.ToString() == "simpleButton1")
                    button1.Text = p.value.ToString();
                if (p.key.ToString() == "label2")
                    label1.Text = p.value.ToString();
                if (p.key.ToString() == "label3")
                    label2.Text = p.value.ToString();
                if (p.key.ToString() == "label4")
                    label3.Text = p.value.ToString();
                if (p.key.ToString() == "label5")
                    label4.Text = p.value.ToString();
            }
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		void Revearsal_Load(object sender, EventArgs e)
		{
			// Runs on Load, after the constructor has finished, and passes the form name
			// "PosGoalLeads".
			this.LoadCaptionsProperty(this.Name);
		}

		/// <summary>
		/// Bound to buttonDorvitec2, which is the form's CancelButton, so pressing Escape also ends
		/// here and closes the form.
		/// </summary>
		void CencelButtonClick(object sender, EventArgs e)
		{
			this.Close();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Both constructors set components to null and CreateData never assigns it, so only
			// the base disposal runs unless something else sets it.
			if (disposing && ( components != null ))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateData()
		{
		    this.label1 = new LabelDorvitec();
		    this.label2 = new LabelDorvitec();
		    this.label3 = new LabelDorvitec();
		    this.label4 = new LabelDorvitec();
		    this.label5 = new LabelDorvitec();
		    this.button1 = new ButtonDorvitec();
		    this.label7 = new LabelDorvitec();
		    this.label8 = new LabelDorvitec();
		    this.label13 = new LabelDorvitec();
		    this.buttonDorvitec2 = new ButtonDorvitec();
		    this.tableLayoutPanelDorvitec1 = new System.Windows.Forms.TableLayoutPanel();
		    // Layout is suspended on the panel and the form while the controls are configured, and
		    // resumed at the end of this method.
		    this.tableLayoutPanelDorvitec1.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // label1
		    // 
		    this.label1.AutoSize = true;
		    this.label1.BackColor = System.Drawing.Color.Transparent;
		    this.label1.Location = new System.Drawing.Point(3, 0);
		    // The Name is one higher than the field name; Init relies on this Name when it matches
		    // locale keys.
		    this.label1.Name = "label2";
		    this.label1.Size = new System.Drawing.Size(79, 14);
		    this.label1.TabIndex = 0;
		    // Default caption that Init replaces whenever the locale data has a "label2" key.
		    this.label1.Text = "目标金额 ：";
		    // 
		    // label2
		    // 
		    this.label2.AutoSize = true;
		    this.label2.BackColor = System.Drawing.Color.Transparent;
		    this.label2.Location = new System.Drawing.Point(94, 0);
		    this.label2.Name = "label3";
		    this.label2.Size = new System.Drawing.Size(79, 14);
		    this.label2.TabIndex = 1;
		    this.label2.Text = "任务差额 ：";
		    // 
		    // label3
		    // 
		    this.label3.AutoSize = true;
		    this.label3.BackColor = System.Drawing.Color.Transparent;
		    this.label3.Location = new System.Drawing.Point(185, 0);
		    this.label3.Name = "label4";
		    this.label3.Size = new System.Drawing.Size(55, 14);
		    this.label3.TabIndex = 2;
		    this.label3.Text = "折扣额 ：";
		    // 
		    // label4
		    // 
		    this.label4.AutoSize = true;
		    this.label4.BackColor = System.Drawing.Color.Transparent;
		    this.label4.Location = new System.Drawing.Point(252, 0);
		    this.label4.Name = "label5";
		    this.label4.Size = new System.Drawing.Size(67, 14);
		    this.label4.TabIndex = 3;
		    this.label4.Text = "完成比例 ：";
		    // 
		    // label5
		    // 
		    this.label5.AutoSize = true;
		    this.label5.BackColor = System.Drawing.Color.Transparent;
		    this.label5.Location = new System.Drawing.Point(88, 0);
		    this.label5.Name = "label6";
		    // With AutoSize on and zero width, this label only takes space once init_date writes
		    // the target amount into it.
		    this.label5.Size = new System.Drawing.Size(0, 14);
		    this.label5.TabIndex = 4;
		    // 
		    // button1
		    // 
		    this.button1.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
		    this.button1.Appearance.Options.UseForeColor = true;
		    this.button1.ButtonName = "";
		    this.button1.Image = global::Dorvitec.PosOne.Properties.Resources.qr;
		    this.button1.Location = new System.Drawing.Point(330, 87);
		    this.button1.Name = "simpleButton1";
		    this.button1.Size = new System.Drawing.Size(100, 32);
		    this.button1.TabIndex = 5;
		    this.button1.Text = "确定";
		    this.button1.Click += new System.EventHandler(this.OkButtonClick);
		    // 
		    // label7
		    // 
		    this.label7.AutoSize = true;
		    this.label7.BackColor = System.Drawing.Color.Transparent;
		    this.label7.Location = new System.Drawing.Point(179, 0);
		    this.label7.Name = "label7";
		    this.label7.Size = new System.Drawing.Size(0, 14);
		    this.label7.TabIndex = 6;
		    // 
		    // label8
		    // 
		    this.label8.AutoSize = true;
		    this.label8.BackColor = System.Drawing.Color.Transparent;
		    this.label8.Location = new System.Drawing.Point(246, 0);
		    this.label8.Name = "label8";
		    this.label8.Size = new System.Drawing.Size(0, 14);
		    this.label8.TabIndex = 7;
		    // 
		    // label13
		    // 
		    this.label13.AutoSize = true;
		    this.label13.BackColor = System.Drawing.Color.Transparent;
		    this.label13.Location = new System.Drawing.Point(325, 0);
		    this.label13.Name = "label13";
		    this.label13.Size = new System.Drawing.Size(15, 14);
		    this.label13.TabIndex = 8;
		    this.label13.Text = "%";
		    // 
		    // buttonDorvitec2
		    // 
		    this.buttonDorvitec2.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
		    this.buttonDorvitec2.Appearance.Options.UseForeColor = true;
		    this.buttonDorvitec2.ButtonName = "";
		    // The Cancel DialogResult applies when this button is clicked; the handler below also
		    // closes the form explicitly.
		    this.buttonDorvitec2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    this.buttonDorvitec2.Location = new System.Drawing.Point(13, 95);
		    this.buttonDorvitec2.Name = "buttonDorvitec2";
		    // Zero height keeps the button out of sight while it still serves as the CancelButton.
		    this.buttonDorvitec2.Size = new System.Drawing.Size(75, 0);
		    this.buttonDorvitec2.TabIndex = 9;
		    this.buttonDorvitec2.Click += new System.EventHandler(this.CencelButtonClick);
		    // 
		    // tableLayoutPanelDorvitec1
		    // 
		    this.tableLayoutPanelDorvitec1.ColumnCount = 8;
		    this.tableLayoutPanelDorvitec1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		    this.tableLayoutPanelDorvitec1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		    this.tableLayoutPanelDorvitec1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		    this.tableLayoutPanelDorvitec1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		    this.tableLayoutPanelDorvitec1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		    this.tableLayoutPanelDorvitec1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		    this.tableLayoutPanelDorvitec1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		    this.tableLayoutPanelDorvitec1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		    this.tableLayoutPanelDorvitec1.Controls.Add(this.label1, 0, 0);
		    this.tableLayoutPanelDorvitec1.Controls.Add(this.label5, 1, 0);
		    this.tableLayoutPanelDorvitec1.Controls.Add(this.label13, 7, 0);
		    this.tableLayoutPanelDorvitec1.Controls.Add(this.label2, 2, 0);
		    this.tableLayoutPanelDorvitec1.Controls.Add(this.label8, 5, 0);
		    this.tableLayoutPanelDorvitec1.Controls.Add(this.label4, 6, 0);
		    this.tableLayoutPanelDorvitec1.Controls.Add(this.label7, 3, 0);
		    this.tableLayoutPanelDorvitec1.Controls.Add(this.label3, 4, 0);
		    this.tableLayoutPanelDorvitec1.Location = new System.Drawing.Point(10, 36);
		    this.tableLayoutPanelDorvitec1.Name = "tableLayoutPanelDorvitec1";
		    this.tableLayoutPanelDorvitec1.RowCount = 1;
		    this.tableLayoutPanelDorvitec1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		    this.tableLayoutPanelDorvitec1.Size = new System.Drawing.Size(708, 25);
		    this.tableLayoutPanelDorvitec1.TabIndex = 10;
		    // 
		    // PosGoalLeads
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		    // Makes the Escape key click buttonDorvitec2.
		    this.CancelButton = this.buttonDorvitec2;
		    this.ClientSize = new System.Drawing.Size(728, 131);
		    this.Controls.Add(this.tableLayoutPanelDorvitec1);
		    this.Controls.Add(this.buttonDorvitec2);
		    this.Controls.Add(this.button1);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		    this.LookAndFeel.UseDefaultLookAndFeel = false;
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "PosGoalLeads";
		    this.Text = "PosGoalLeads";
		    // Hooks the Load event that applies captions by form name.
		    this.Load += new System.EventHandler(this.Revearsal_Load);
		    // The panel resumes without an immediate layout, then PerformLayout arranges its eight
		    // cells once before the form itself resumes.
		    this.tableLayoutPanelDorvitec1.ResumeLayout(false);
		    this.tableLayoutPanelDorvitec1.PerformLayout();
		    this.ResumeLayout(false);
		}
		#endregion

		#endregion Methods

		private LabelDorvitec label1;
		private LabelDorvitec label2;
		private LabelDorvitec label3;
		private LabelDorvitec label4;
		private LabelDorvitec label5;
		private ButtonDorvitec button1;
		private IContainer components;
		private LabelDorvitec label7;
		private LabelDorvitec label8;
		private LabelDorvitec label13;
		private ButtonDorvitec buttonDorvitec2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDorvitec1;
	}
}
