namespace Dorvitec.PosOne.Properties
{


    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources
    {


        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Regent.PosOne.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        public static System.Drawing.Bitmap _01
        {
            get
            {
                object _01 = Resources.ResourceManager.GetObject("01", resourceCulture);
                return ((System.Drawing.Bitmap)(_01));
            }
        }
        
        public static System.Drawing.Bitmap _011
        {
            get
            {
                object _011 = Resources.ResourceManager.GetObject("011", resourceCulture);
                return ((System.Drawing.Bitmap)(_011));
            }
        }
        
        public static System.Drawing.Bitmap _012
        {
            get
            {
                object _012 = Resources.ResourceManager.GetObject("012", resourceCulture);
                return ((System.Drawing.Bitmap)(_012));
            }
        }
        
        public static System.Drawing.Bitmap _013
        {
            get
            {
                object _013 = Resources.ResourceManager.GetObject("013", resourceCulture);
                return ((System.Drawing.Bitmap)(_013));
            }
        }
        
        public static System.Drawing.Bitmap _02
        {
            get
            {
                object _02 = Resources.ResourceManager.GetObject("02", resourceCulture);
                return ((System.Drawing.Bitmap)(_02));
            }
        }
        
        public static System.Drawing.Bitmap _021
        {
            get
            {
                object _021 = Resources.ResourceManager.GetObject("021", resourceCulture);
                return ((System.Drawing.Bitmap)(_021));
            }
        }
        
        public static System.Drawing.Bitmap _03
        {
            get
            {
                object _03 = Resources.ResourceManager.GetObject("03", resourceCulture);
                return ((System.Drawing.Bitmap)(_03));
            }
        }
        
        public static System.Drawing.Bitmap _04
        {
            get
            {
                object _04 = Resources.ResourceManager.GetObject("04", resourceCulture);
                return ((System.Drawing.Bitmap)(_04));
            }
        }
        
        public static System.Drawing.Bitmap _041
        {
            get
            {
                object _041 = Resources.ResourceManager.GetObject("041", resourceCulture);
                return ((System.Drawing.Bitmap)(_041));
            }
        }
        
        public static System.Drawing.Bitmap _042
        {
            get
            {
                object _042 = Resources.ResourceManager.GetObject("042", resourceCulture);
                return ((System.Drawing.Bitmap)(_042));
            }
        }
        
        public static System.Drawing.Bitmap _05
        {
            get
            {
                object _05 = Resources.ResourceManager.GetObject("05", resourceCulture);
                return ((System.Drawing.Bitmap)(_05));
            }
        }
        
        public static System.Drawing.Bitmap _06
        {
            get
            {
                object _06 = Resources.ResourceManager.GetObject("06", resourceCulture);
                return ((System.Drawing.Bitmap)(_06));
            }
        }
        
        public static System.Drawing.Bitmap _07
        {
            get
            {
                object _07 = Resources.ResourceManager.GetObject("07", resourceCulture);
                return ((System.Drawing.Bitmap)(_07));
            }
        }
        
        public static System.Drawing.Bitmap _071
        {
            get
            {
                object _071 = Resources.ResourceManager.GetObject("071", resourceCulture);
                return ((System.Drawing.Bitmap)(_071));
            }
        }
        
        public static System.Drawing.Bitmap _072
        {
            get
            {
                object _072 = Resources.ResourceManager.GetObject("072", resourceCulture);
                return ((System.Drawing.Bitmap)(_072));
            }
        }
        
        public static System.Drawing.Bitmap _08
        {
            get
            {
                object _08 = Resources.ResourceManager.GetObject("08", resourceCulture);
                return ((System.Drawing.Bitmap)(_08));
            }
        }
        
        public static System.Drawing.Bitmap _09
        {
            get
            {
                object _09 = Resources.ResourceManager.GetObject("09", resourceCulture);
                return ((System.Drawing.Bitmap)(_09));
            }
        }
        
        public static System.Drawing.Bitmap _091
        {
            get
            {
                object _091 = Resources.ResourceManager.GetObject("091", resourceCulture);
                return ((System.Drawing.Bitmap)(_091));
            }
        }
        
        public static System.Drawing.Bitmap _10
        {
            get
            {
                object _10 = Resources.ResourceManager.GetObject("10", resourceCulture);
                return ((System.Drawing.Bitmap)(_10));
            }
        }
        
        public static System.Drawing.Bitmap _12
        {
            get
            {
                object _12 = Resources.ResourceManager.GetObject("12", resourceCulture);
                return ((System.Drawing.Bitmap)(_12));
            }
        }
        
        public static System.Drawing.Bitmap _13
        {
            get
            {
                object _13 = Resources.ResourceManager.GetObject("13", resourceCulture);
                return ((System.Drawing.Bitmap)(_13));
            }
        }
        
        public static System.Drawing.Bitmap _15
        {
            get
            {
                object _15 = Resources.ResourceManager.GetObject("15", resourceCulture);
                return ((System.Drawing.Bitmap)(_15));
            }
        }
        
        public static System.Drawing.Bitmap _16
        {
            get
            {
                object _16 = Resources.ResourceManager.GetObject("16", resourceCulture);
                return ((System.Drawing.Bitmap)(_16));
            }
        }
        
        public static System.Drawing.Bitmap _161
        {
            get
            {
                object _161 = Resources.ResourceManager.GetObject("161", resourceCulture);
                return ((System.Drawing.Bitmap)(_161));
            }
        }
        
        public static System.Drawing.Bitmap _17
        {
            get
            {
                object _17 = Resources.ResourceManager.GetObject("17", resourceCulture);
                return ((System.Drawing.Bitmap)(_17));
            }
        }
        
        public static System.Drawing.Bitmap _171
        {
            get
            {
                object _171 = Resources.ResourceManager.GetObject("171", resourceCulture);
                return ((System.Drawing.Bitmap)(_171));
            }
        }
        
        public static System.Drawing.Bitmap _18
        {
            get
            {
                object _18 = Resources.ResourceManager.GetObject("18", resourceCulture);
                return ((System.Drawing.Bitmap)(_18));
            }
        }
        
        public static System.Drawing.Bitmap _181
        {
            get
            {
                object _181 = Resources.ResourceManager.GetObject("181", resourceCulture);
                return ((System.Drawing.Bitmap)(_181));
            }
        }
        
        public static System.Drawing.Bitmap _19
        {
            get
            {
                object _19 = Resources.ResourceManager.GetObject("19", resourceCulture);
                return ((System.Drawing.Bitmap)(_19));
            }
        }
        
        public static System.Drawing.Bitmap _20
        {
            get
            {
                object _20 = Resources.ResourceManager.GetObject("20", resourceCulture);
                return ((System.Drawing.Bitmap)(_20));
            }
        }
        
        public static System.Drawing.Bitmap _21
        {
            get
            {
                object _21 = Resources.ResourceManager.GetObject("21", resourceCulture);
                return ((System.Drawing.Bitmap)(_21));
            }
        }
        
        public static System.Drawing.Bitmap _22
        {
            get
            {
                object _22 = Resources.ResourceManager.GetObject("22", resourceCulture);
                return ((System.Drawing.Bitmap)(_22));
            }
        }
        
        public static System.Drawing.Bitmap _221
        {
            get
            {
                object _221 = Resources.ResourceManager.GetObject("221", resourceCulture);
                return ((System.Drawing.Bitmap)(_221));
            }
        }
        
        public static System.Drawing.Bitmap _23
        {
            get
            {
                object _23 = Resources.ResourceManager.GetObject("23", resourceCulture);
                return ((System.Drawing.Bitmap)(_23));
            }
        }
        
        public static System.Drawing.Bitmap _25
        {
            get
            {
                object _25 = Resources.ResourceManager.GetObject("25", resourceCulture);
                return ((System.Drawing.Bitmap)(_25));
            }
        }
        
        public static System.Drawing.Bitmap _26
        {
            get
            {
                object _26 = Resources.ResourceManager.GetObject("26", resourceCulture);
                return ((System.Drawing.Bitmap)(_26));
            }
        }
        
        public static System.Drawing.Bitmap _27
        {
            get
            {
                object _27 = Resources.ResourceManager.GetObject("27", resourceCulture);
                return ((System.Drawing.Bitmap)(_27));
            }
        }
        
        public static System.Drawing.Bitmap _28
        {
            get
            {
                object _28 = Resources.ResourceManager.GetObject("28", resourceCulture);
                return ((System.Drawing.Bitmap)(_28));
            }
        }
        
        public static System.Drawing.Bitmap _30
        {
            get
            {
                object _30 = Resources.ResourceManager.GetObject("30", resourceCulture);
                return ((System.Drawing.Bitmap)(_30));
            }
        }
        
        public static System.Drawing.Bitmap Alipay1
        {
            get
            {
                object _Alipay1 = Resources.ResourceManager.GetObject("Alipay1", resourceCulture);
                return ((System.Drawing.Bitmap)(_Alipay1));
            }
        }
        
        public static System.Drawing.Bitmap Alipay2
        {
            get
            {
                object _Alipay2 = Resources.ResourceManager.GetObject("Alipay2", resourceCulture);
                return ((System.Drawing.Bitmap)(_Alipay2));
            }
        }
        
        public static System.Drawing.Bitmap Alipay3
        {
            get
            {
                object _Alipay3 = Resources.ResourceManager.GetObject("Alipay3", resourceCulture);
                return ((System.Drawing.Bitmap)(_Alipay3));
            }
        }
        
        public static System.Drawing.Bitmap chax
        {
            get
            {
                object _chax = Resources.ResourceManager.GetObject("chax", resourceCulture);
                return ((System.Drawing.Bitmap)(_chax));
            }
        }
        
        public static System.Drawing.Bitmap exit
        {
            get
            {
                object _exit = Resources.ResourceManager.GetObject("exit", resourceCulture);
                return ((System.Drawing.Bitmap)(_exit));
            }
        }
        
        public static System.Drawing.Bitmap kucunchax
        {
            get
            {
                object _kucunchax = Resources.ResourceManager.GetObject("kucunchax", resourceCulture);
                return ((System.Drawing.Bitmap)(_kucunchax));
            }
        }
        
        public static System.Drawing.Bitmap land
        {
            get
            {
                object _land = Resources.ResourceManager.GetObject("land", resourceCulture);
                return ((System.Drawing.Bitmap)(_land));
            }
        }
        
        public static System.Drawing.Bitmap pos_bg
        {
            get
            {
                object _pos_bg = Resources.ResourceManager.GetObject("pos_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(_pos_bg));
            }
        }
        
        public static System.Drawing.Bitmap print
        {
            get
            {
                object _print = Resources.ResourceManager.GetObject("print", resourceCulture);
                return ((System.Drawing.Bitmap)(_print));
            }
        }
        
        public static System.Drawing.Bitmap qr
        {
            get
            {
                object _qr = Resources.ResourceManager.GetObject("qr", resourceCulture);
                return ((System.Drawing.Bitmap)(_qr));
            }
        }
        
        public static System.Drawing.Bitmap qx
        {
            get
            {
                object _qx = Resources.ResourceManager.GetObject("qx", resourceCulture);
                return ((System.Drawing.Bitmap)(_qx));
            }
        }
        
        public static System.Drawing.Bitmap qx1
        {
            get
            {
                object _qx1 = Resources.ResourceManager.GetObject("qx1", resourceCulture);
                return ((System.Drawing.Bitmap)(_qx1));
            }
        }
        
        public static System.Drawing.Bitmap WeiXin1
        {
            get
            {
                object _WeiXin1 = Resources.ResourceManager.GetObject("WeiXin1", resourceCulture);
                return ((System.Drawing.Bitmap)(_WeiXin1));
            }
        }
        
        public static System.Drawing.Bitmap WeiXin2
        {
            get
            {
                object _WeiXin2 = Resources.ResourceManager.GetObject("WeiXin2", resourceCulture);
                return ((System.Drawing.Bitmap)(_WeiXin2));
            }
        }
        
        public static System.Drawing.Bitmap WeiXin3
        {
            get
            {
                object _WeiXin3 = Resources.ResourceManager.GetObject("WeiXin3", resourceCulture);
                return ((System.Drawing.Bitmap)(_WeiXin3));
            }
        }
        
        public static System.Drawing.Bitmap WeiXin4
        {
            get
            {
                object _WeiXin4 = Resources.ResourceManager.GetObject("WeiXin4", resourceCulture);
                return ((System.Drawing.Bitmap)(_WeiXin4));
            }
        }
            
        public static System.Drawing.Bitmap SampleAlipay
        {
            get
            {
                object _SampleAlipay = Resources.ResourceManager.GetObject("SampleAlipay", resourceCulture);
                return ((System.Drawing.Bitmap)(_SampleAlipay));
            }
        }
        
        public static System.Drawing.Bitmap SampleAlipayPhone
        {
            get
            {
                object _SampleAlipayPhone = Resources.ResourceManager.GetObject("SampleAlipayPhone", resourceCulture);
                return ((System.Drawing.Bitmap)(_SampleAlipayPhone));
            }
        }
        
        public static System.Drawing.Bitmap SampleWeiXin
        {
            get
            {
                object _SampleWeiXin = Resources.ResourceManager.GetObject("SampleWeiXin", resourceCulture);
                return ((System.Drawing.Bitmap)(_SampleWeiXin));
            }
        }
        
        public static System.Drawing.Bitmap SampleWeiXinPhone
        {
            get
            {
                object _SampleWeiXinPhone = Resources.ResourceManager.GetObject("SampleWeiXinPhone", resourceCulture);
                return ((System.Drawing.Bitmap)(_SampleWeiXinPhone));
            }
        }
        
        public static System.Drawing.Bitmap SampleBoc18
        {
            get
            {
                object _SampleBoc18 = Resources.ResourceManager.GetObject("SampleBoc18", resourceCulture);
                return ((System.Drawing.Bitmap)(_SampleBoc18));
            }
        }
        
        public static System.Drawing.Bitmap Sample135
        {
            get
            {
                object _Sample135 = Resources.ResourceManager.GetObject("Sample135", resourceCulture);
                return ((System.Drawing.Bitmap)(_Sample135));
            }
        }
        
        public static System.Drawing.Bitmap SampleWeiXin180
        {
            get
            {
                object _SampleWeiXin180 = Resources.ResourceManager.GetObject("SampleWeiXin180", resourceCulture);
                return ((System.Drawing.Bitmap)(_SampleWeiXin180));
            }
        }
        
        public static System.Drawing.Icon DorvitecLogoIcon
        {
            get
            {
                object _DorvitecLogoIcon = Resources.ResourceManager.GetObject("DorvitecLogoIcon", resourceCulture);
                return ((System.Drawing.Icon)(_DorvitecLogoIcon));
            }
        }
    }
}
