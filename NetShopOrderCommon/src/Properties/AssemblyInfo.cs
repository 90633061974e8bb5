using System.Runtime.CompilerServices;

// NetShopClient 的 QQ 快递单打印用本部分的内部类(TextHelper、DlyNoHelper、ListComparer)
[assembly: InternalsVisibleTo("NetShopClient")]
