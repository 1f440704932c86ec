// 替身：商场单据窗体以 using 引入、却不用其中任何类型的命名空间。每个命名空间放一个内部标记类型，使其存在。
namespace StandardModule { internal class NamespaceMarker { } }
namespace RegentPrint { internal class NamespaceMarker { } }
