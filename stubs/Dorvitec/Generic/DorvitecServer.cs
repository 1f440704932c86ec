// 替身：服务器时间类的另一个名字；成员都在 Regent.Generic.RegentServer。
namespace Dorvitec.Generic
{
    public partial class DorvitecServer : Regent.Generic.RegentServer
    {
    }
}
