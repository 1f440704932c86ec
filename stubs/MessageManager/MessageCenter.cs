// 替身：框架的消息中心：单据的留言与回复，存在替身库 BillMessage。窗口列出该单据的留言，输入一条回复后保存。
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using StandIn;

namespace MessageManager
{
    public partial class MessageCenter
    {
        private readonly string userID;
        private readonly string userName;

        public MessageCenter(string userID, int messageType, string userName)
        {
            this.userID = userID;
            this.userName = userName;
        }

        /// <summary>
        /// 单据留言窗口（模态）：上方为已有留言，下方输入回复，确定后保存。
        /// </summary>
        public void OpenBillMessageForm(string billID, string page, string billType, string caption)
        {
            using (Form form = new Form())
            {
                form.Text = caption + " " + billID;
                form.ClientSize = new Size(480, 320);
                form.StartPosition = FormStartPosition.CenterParent;
                DataGridView list = new DataGridView { Name = "gridMessages", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
                list.DataSource = Messages(billID, billType);
                TextBox reply = new TextBox { Name = "textReply", Dock = DockStyle.Bottom, Multiline = true, Height = 60 };
                Button ok = new Button { Name = "buttonOK", Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(list);
                form.Controls.Add(reply);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.Save(billID, page, billType, reply.Text);
                }
            }
        }

        public DataTable Messages(string billID, string billType)
        {
            return Store.Query("select UserName, SendTime, Message from BillMessage where BillID=@p0 and BillType=@p1 order by SendTime", billID, billType);
        }

        public void Save(string billID, string page, string billType, string message)
        {
            if (message.Trim() == "")
            {
                return;
            }
            Store.Execute("insert into BillMessage (BillID, Page, BillType, UserID, UserName, SendTime, Message) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6)",
                billID, page, billType, this.userID, this.userName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), message);
        }
    }
}
