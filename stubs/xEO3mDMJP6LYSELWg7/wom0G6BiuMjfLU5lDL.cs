// 替身：混淆器隐藏字符串的取值调用。不解码任何内容，只按编号返回标记 "#编号"。
namespace xEO3mDMJP6LYSELWg7
{
    public static class wom0G6BiuMjfLU5lDL
    {
        public static string mVPlRt9QCb(int id)
        {
            return "#" + id;
        }
    }
}

// 同一调用带程序集名前缀的写法（PosOneLibrary.xEO3mDMJP6LYSELWg7…）：同样只返回标记。
namespace PosOneLibrary.xEO3mDMJP6LYSELWg7
{
    public static class wom0G6BiuMjfLU5lDL
    {
        public static string mVPlRt9QCb(int id)
        {
            return global::xEO3mDMJP6LYSELWg7.wom0G6BiuMjfLU5lDL.mVPlRt9QCb(id);
        }
    }
}
