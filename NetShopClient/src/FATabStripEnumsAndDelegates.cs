using NetShop.Client;
using  System.Windows.Forms;
namespace NetShop.Client
{
	/// <summary>
	/// Specifies a list of events.
	/// </summary>
	public enum FATabStripItemChangeTypes
	{
		/// <summary>
		/// Item has been added.
		/// </summary>
		Added,

		/// <summary>
		/// Item has been removed.
		/// </summary>
		Removed,

		/// <summary>
		/// Item has been changed.
		/// </summary>
		Changed,

		/// <summary>
		/// Item selection has been changed.
		/// </summary>
		SelectionChanged,
	}

	/// <summary>
	/// Cancelable event containing previous tab and new tab.
	/// </summary>
	public delegate void TabStripItemChangedHandler(TabStripItemChangedEventArgs e);

	/// <summary>
	/// Cancelable event containing tab being closed and reason of the event.
	/// </summary>
	public delegate void TabStripItemClosingHandler(TabStripItemClosingEventArgs e);

	#region 枚举

	/// <summary>
	/// Specifies a way of item deletion.
	/// </summary>
	internal enum DeleteMode
	{
		/// <summary>
		/// Remove item from local storage.
		/// </summary>
		LocalSys,
		/// <summary>
		/// Deletion on the remote shop, as opposed to LocalSys.
		/// </summary>
		Internet,
		// 只删除本地（不删网店上的）：各删除提示的调用者的叫法
		NoUpload = LocalSys,
		NoInternet = LocalSys,
		OnlyNative = LocalSys,
	}

	/// <summary>
	/// Specifies a state of an item.
	/// </summary>
	public enum ItemState
	{
		/// <summary>
		/// Tracks an item's pending persistence: already stored, marked for deletion, or newly
		/// added.
		/// </summary>
		Exist,
		Delete,
		AddNew,
	}
	#endregion

	/// <summary>
	/// Passes the collection itself along with the change details, so one handler can serve several
	/// collections.
	/// </summary>
	public delegate void FATabStripItemCollectionChangeEventHandler(FATabStripItemCollection collection, FATabStripItemCollectionChangeEventArgs e);

	/// <summary>
	/// Tells tabs that host built-in functions apart from tabs that show a web page.
	/// </summary>
	public enum FATabStripItemTypeEnum
	{
		SysFunction,
		WebPage,
	}

	/// <summary>
	/// Raised when the add-tab button is used.
	/// </summary>
	public delegate void AddNewTabEventHandler();

	/// <summary>
	/// The flag gives the full-screen state the handler should apply.
	/// </summary>
	public delegate void FullScreenEventHandler(bool isFullScreen);
}
