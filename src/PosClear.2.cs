/*
 * A Yes/No confirmation dialog whose captions can be localized. The language-ID constructor
 * fetches key/value pairs from a web service and copies each value onto the control whose designer
 * Name matches its key. Yes sets OK and No sets No, and each then closes the form.
 */
using System;
using System.Windows.Forms;


namespace Dorvitec.PosOne
{
    using Generic = Regent.Generic;

    public partial class PosClear : Windows.FormDialogRegent
    {
        private Generic.WsRegentGeneric.Property[] lan;
        private Generic.WebServiceRegentGeneric webservice;
        private string LA;

        /// 初始化PosClear类的新实例
        public PosClear()
        {
            LA = "";
            InitializeComponent();
        }
        /// 初始化PosClear类的新实例
        public PosClear(string LanguageID)
        {
            // With the parameterless constructor, no service is created and Set_Tip never runs, so
            // the designer captions stay.
            LA = "";
            InitializeComponent();
            LA = LanguageID;
            // Set_Tip dereferences webservice, so it must be created first.
            webservice = new Generic.WebServiceRegentGeneric();
            Set_Tip();
            
        }
        private void Ok__Click(object sender, EventArgs e)//确认
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void Cancel__Click(object sender, EventArgs e)//取消
        {
            // No rather than Cancel, so a caller that tests only for OK treats this as a decline.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        private void Set_Tip()
        {
            lan = webservice.GetLocaleString("_PosClear", LA);
            foreach(Generic.WsRegentGeneric.Property list in lan)
            {
                // Keys match designer Names, for example "vBk7kMVHDe" is btnYes. Unmatched keys
                // are ignored, and a repeated key leaves the last value.
                if(list.key.ToString()=="_PosClear")this.Text=list.value.ToString ();
                if (list.key.ToString() == "vBk7kMVHDe") this.btnYes.Text = list.value.ToString();
                if (list.key.ToString() == "NXo7VaiXU9") this.btnNo.Text = list.value.ToString();
                if (list.key.ToString() == "rcC7qZrJ9K") this.radioNo.Text = list.value.ToString();
                if (list.key.ToString() == "YGM7oQFfWl") this.radioYes.Text = list.value.ToString();
            }
        }
        //窗口初始化
        private void Set_Load(object sender, EventArgs e)
        {
            // Runs on Load, after the constructor, passing the form Name "_PosClear".
            this.LoadCaptionsProperty(this.Name);
        }
        //快捷键
        private void Set_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Closing on Escape leaves DialogResult unset rather than No.
            if ((char)Keys.Escape == e.KeyChar)
            {
                this.Close();
            }
        }

    }
}
