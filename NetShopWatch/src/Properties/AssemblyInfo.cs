using System.Runtime.CompilerServices;

// 测试（tests/NetShop.Tests）直接使用监控服务的内部控制器
[assembly: InternalsVisibleTo("NetShop.Tests")]
