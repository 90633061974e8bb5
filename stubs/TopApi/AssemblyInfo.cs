// Stand-in for Taobao's open-platform client library Top.Api: assembly attributes.
// The tests may set the app market's billing answer (TopStore.SetSubscription); nothing else can.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("NetShop.Tests")]
