/*
 * Wraps a SuperDog licence-validation service for the point-of-sale client behind a lazily created
 * shared instance. Instance builds the wrapper and connects it to the service URL read from the
 * SuperDogServiceURL app setting. Login first checks the user's application status, showing an
 * application form if none exists, then logs in and keeps the returned login data. Check and
 * Logout reuse that stored login data, so InstanceService must succeed and Login must run before
 * either. Every step appends a diagnostic line to a text file beside the executable.
 */
#pragma warning disable 1591
namespace Torvoza.Pos
{
    using Torvoza.Authorization.Interface;
    using Torvoza.Authorization.Wrap;
    using Torvoza.Common;
    using System;
    using System.Configuration;
    using System.IO;
    using System.Windows.Forms;
    
    public class CheckDogServerWrap
    {
        /// <summary>
        /// Assigned only null in this class; the SuperDog path in superDog and loginInfo3 is the
        /// one every public method uses.
        /// </summary>
        private Validate validate = null;
        private LoginInfo loginInfo = null;
        private SuperDog.Wrap.Validate superDog = null;
        /// <summary>
        /// Filled by Login and passed unchanged to Check and Logout, so it stays null until Login
        /// reaches the service call.
        /// </summary>
        private SuperDog.Common.LoginInfo loginInfo3 = null;
        public enum AuthStatus
        {
            /// <summary>
            /// SuperÌáÊ¾×¢Ïú
            /// </summary>
            KickNotice = -6,
            /// <summary>
            /// SuperÇ¿ÖÆ×¢Ïú
            /// </summary>
            Killed = -5,
            /// <summary>
            /// µÇÂ¼Ê§°Ü
            /// </summary>
            Failed = -1,
            /// <summary>
            /// µÇÂ¼³É¹¦
            /// </summary>
            Succeed = 0
        }

        private static CheckDogServerWrap instance = null;
        private string customerID;
        private string customerAbbrev;

        public string CustomerID
        {
            get
            {
                return this.customerID;
            }
            set
            {
                this.customerID = value;
            }
        }

        public string CustomerAbbrev
        {
            get
            {
                return this.customerAbbrev;
            }
            set
            {
                this.customerAbbrev = value;
            }
        }

        /// <summary>
        /// Fixed at true, so callers branching on it always take the SuperDog path.
        /// </summary>
        public bool IsSuperDog
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Replaces any earlier SuperDog connection with a new one. A missing app setting passes
        /// null as the URL, and the result then depends on the service wrapper's own
        /// InstanceService.
        /// </summary>
        public bool InstanceService()
        {
            bool flag = false;
            this.superDog = new SuperDog.Wrap.Validate();
            this.superDog.ServiceURL = ConfigurationManager.AppSettings["SuperDogServiceURL"];
            flag = this.superDog.InstanceService();
            return flag;
        }

        /// <summary>
        /// Stamps the customer fields and the applying user onto a client record built by the
        /// validate object, with the feature cast to its integer id.
        /// </summary>
        private ClientInfo ApplyForValidate(string applyNo, string applyName, Torvoza.Authorization.Interface.FeatureEnum featureEnum)
        {
            ClientInfo info = this.validate.BuildClientInfo();
            info.FeatureID = (int) featureEnum;
            info.ItemID = this.CustomerID;
            info.ItemName = this.CustomerAbbrev;
            info.ApplyUserNo = applyNo;
            info.ApplyUserName = applyName;
            return info;
        }

        /// <summary>
        /// SuperDog counterpart of the overload above. CustomerID and CustomerAbbrev should be set
        /// beforehand, or ItemID and ItemName are sent as null.
        /// </summary>
        private SuperDog.Common.ClientInfo ApplyForValidate(string applyNo, string applyName, SuperDog.Common.FeatureEnum featureEnum)
        {
            SuperDog.Common.ClientInfo info = this.superDog.BuildClientInfo();
            info.FeatureID = (int) featureEnum;
            info.ItemID = this.CustomerID;
            info.ItemName = this.CustomerAbbrev;
            info.ApplyUserNo = applyNo;
            info.ApplyUserName = applyName;
            return info;
        }

        /// <summary>
        /// If the service has no application on record, the form's result replaces the status.
        /// Either way, the status is logged and returned.
        /// </summary>
        private Torvoza.Authorization.Interface.ApplyStatus ApplyForValidateLock(string applyNo, string applyName, Torvoza.Authorization.Interface.FeatureEnum featureEnum)
        {
            ClientInfo clientInfo = this.ApplyForValidate(applyNo, applyName, featureEnum);
            ApplyStatus applyStatus = this.validate.GetApplyStatus(clientInfo);
            if (applyStatus == ApplyStatus.ApplyStatusNotExists)
            {
                applyStatus = this.validate.ShowApplyForm(clientInfo);
            }
            WriteTextLog("Fgs.Validate.ApplyForValidateLock():" + applyStatus.ToString());
            return applyStatus;
        }

        private SuperDog.Common.ApplyStatus ApplyForValidateLock2(string applyNo, string applyName, SuperDog.Common.FeatureEnum featureEnum)
        {
            SuperDog.Common.ClientInfo clientInfo = this.ApplyForValidate(applyNo, applyName, featureEnum);
            SuperDog.Common.ApplyStatus status = this.superDog.GetApplyStatus(clientInfo);
            if (status == SuperDog.Common.ApplyStatus.ApplyStatusNotExists)
            {
                status = this.superDog.ShowApplyForm(clientInfo);
            }
            WriteTextLog("Fgs.Validate.ApplyForValidateLock():" + status.ToString());
            return status;
        }

        public bool Login(object featureEnum, object versionEnum, object extVersionEnum, string userNo, string userName)
        {
            SuperDog.Common.ApplyStatus status = this.ApplyForValidateLock2(userNo, userName, (SuperDog.Common.FeatureEnum) featureEnum);
            // Still having no application after the form returns false without a message; any
            // other non-success status shows a service-failure message instead.
            if (status == SuperDog.Common.ApplyStatus.ApplyStatusNotExists)
            {
                return false;
            }
            if (status != SuperDog.Common.ApplyStatus.ApplyStatusSucess)
            {
                MessageBox.Show(SuperDog.Common.ResourceHelper.GetResourceString("INFO_INSTANCE_SERVICE_FAILED"), "¹ã²ÆÊÖÎÀÒ»Ì廯Ìáʾ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            this.loginInfo3 = this.superDog.BuildLoginInfo();
            // A fresh GUID per login gives each session its own ProcessID in the service call and
            // in the log.
            this.loginInfo3.ProcessID = Guid.NewGuid().ToString();
            this.loginInfo3.FeatureID = (int) featureEnum;
            // The agent feature logs in without a version, so versionEnum is only unboxed for
            // other features.
            if ((SuperDog.Common.FeatureEnum) featureEnum != SuperDog.Common.FeatureEnum.FEATURE_AGENT)
            {
                this.loginInfo3.VersionID = (int) versionEnum;
            }
            this.loginInfo3.UserNo = userNo;
            this.loginInfo3.UserName = userName;
            int checkSuperDogLogin = this.superDog.Login(ref this.loginInfo3);
            WriteTextLog("CheckDogServerWrap.Login() => GetResult: " + checkSuperDogLogin.ToString());
            WriteTextLog("               ProcessID:       " + this.loginInfo3.ProcessID + "\r\n               FeatureID:       " + this.loginInfo3.FeatureID.ToString() + "\r\n               VersionID:       " + this.loginInfo3.VersionID.ToString() + "\r\n               PcID:            " + this.loginInfo3.PcID + "\r\n               UserNo:          " + this.loginInfo3.UserNo + "\r\n               UserName:        " + this.loginInfo3.UserName);
            // Any nonzero result counts as failure, and its description from the resource helper
            // is shown to the user.
            if (checkSuperDogLogin != 0)
            {
                MessageBox.Show(SuperDog.Common.ResourceHelper.GetStatusDescription(checkSuperDogLogin), "¹ã²ÆÊÖÎÀÒ»Ì廯Ìáʾ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Only after a successful login is the service-assigned PcID published to
            // GlobalObject.
            GlobalObject.PcID = this.loginInfo3.PcID;
            return true;
        }

        /// <summary>
        /// Maps the raw service result onto the local AuthStatus. Success becomes Succeed, killed
        /// becomes Killed, and kick notice becomes KickNotice. Any other value stays Failed; for
        /// example, an unlisted code yields Failed (-1), with msg still set to that code's
        /// description.
        /// </summary>
        public AuthStatus Check(ref string msg)
        {
            int num = 0;
            AuthStatus status = AuthStatus.Failed;
            num = this.superDog.Check(this.loginInfo3);
            SuperDog.Common.AuthStatus status2 = (SuperDog.Common.AuthStatus) num;
            switch (status2)
            {
                case SuperDog.Common.AuthStatus.AuthStatusSucess:
                    status = AuthStatus.Succeed;
                    break;
                case SuperDog.Common.AuthStatus.AuthStatusKilled:
                    status = AuthStatus.Killed;
                    break;
                default:
                    if (status2 == SuperDog.Common.AuthStatus.AuthStatusKickNotice)
                    {
                        status = AuthStatus.KickNotice;
                    }
                    break;
            }
            msg = this.GetStatusDescription(num);
            WriteTextLog("Fgs.Validate.SuperDog.Check() => GetResult: " + num.ToString());
            return status;
        }

        public void Logout()
        {
            int num = 0;
            num = this.superDog.Logout(this.loginInfo3);
            WriteTextLog("Fgs.Validate.SuperDog.Logout() => GetResult: " + num.ToString());
        }

        /// <summary>
        /// Returns the string the service call leaves in str, starting from empty. The call's
        /// integer result is not passed back.
        /// </summary>
        public string GetExtVersionString()
        {
            string str = "";
            int num = 0;
            num = this.superDog.GetExtVersionString(ref str);
            return str;
        }

        /// <summary>
        /// Appends the text between DogLog[ markers with the current local time, surrounded by
        /// blank lines. The empty catch means an unwritable log file never interrupts licensing
        /// calls.
        /// </summary>
        public static void WriteTextLog(string writeText)
        {
            try
            {
                string path = Application.StartupPath + @"\CustomerDogTest.Txt";
                StreamWriter writer = File.AppendText(path);
                writer.WriteLine();
                writer.WriteLine("DogLog[" + writeText + "]    " + DateTime.Now.ToString() + "DogLog[");
                writer.WriteLine();
                writer.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// While the field is null, each read builds a new wrapper and tries to connect. A failed
        /// connection leaves the field null and returns null, so the next read retries. The setter
        /// lets callers replace or clear the shared instance.
        /// </summary>
        public static CheckDogServerWrap Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CheckDogServerWrap();
                    if (!instance.InstanceService())
                    {
                        instance = null;
                    }
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public string GetResourceString(string value)
        {
            string str = "";
            str = this.superDog.GetResourceString(value);
            return str;
        }

        public string GetStatusDescription(int id)
        {
            string str = "";
            str = this.superDog.GetStatusDescription(id);
            return str;
        }

        /// <summary>
        /// Passes through the service's check interval, presumably used by callers to schedule
        /// calls to Check.
        /// </summary>
        public int GetCheckInterval()
        {
            int num = 0;
            num = this.superDog.GetCheckInterval();
            return num;
        }

        /// <summary>
        /// Sets only the validation fields and opens no service connection, so a directly
        /// constructed object needs InstanceService before any call that uses superDog.
        /// </summary>
        public CheckDogServerWrap()
        {
            this.validate = null;
            this.loginInfo = null;
            this.loginInfo3 = null;
        }

    }
}
