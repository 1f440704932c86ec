// 本程序的文件以 using 引入、却还没有任何类型的命名空间；各放一个内部标记类型，使其存在。
namespace Dorvitec.PosOne.Workers { internal class NamespaceMarker { } }
namespace QuabeNia { internal class NamespaceMarker { } }
