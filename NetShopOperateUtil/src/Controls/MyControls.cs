/*
 * Gives each listed WinForms control, dialog and component, and also PrintDocument, a
 * project-level subclass. The subclasses do not depend on one another. Only MyBrowser, which
 * derives from WebBrowser, breaks the pattern of "My" plus the base name.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace NetShop.Controls
{
    // 项目统一使用的控件：各自就是同名词干的 WinForms 控件，没有另加的成员。
    public class MyButton : Button { }

    public class MyCheckBox : CheckBox { }

    public class MyPanel : Panel { }

    public class MyComboBox : ComboBox { }

    public class MyRadioButton : RadioButton { }

    public class MyLinkLabel : LinkLabel { }

    public class MyGroupBox : GroupBox { }

    public class MyPictureBox : PictureBox { }

    public class MyDateTimePicker : DateTimePicker { }

    public class MyToolTip : ToolTip { }

    public class MySplitContainer : SplitContainer { }

    public class MyDataGridView : DataGridView { }

    public class MyContextMenuStrip : ContextMenuStrip { }

    /// <summary>
    /// Timer resolves to System.Windows.Forms.Timer, because no other Timer exists in the imported
    /// namespaces, so its Tick runs on the UI thread.
    /// </summary>
    public class MyTimer : Timer { }

    public class MyTabControl : TabControl { }

    public class MyToolStrip : ToolStrip { }

    /// <summary>
    /// PrintDocument comes from System.Drawing.Printing and is a component, not a control.
    /// </summary>
    public class MyPrintDocument : PrintDocument { }

    public class MyProgressBar : ProgressBar { }

    public class MyFlowLayoutPanel : FlowLayoutPanel { }

    public class MyRichTextBox : RichTextBox { }

    public class MyNumericUpDown : NumericUpDown { }

    public class MyTreeView : TreeView { }

    public class MyListView : ListView { }

    public class MyPrintPreviewControl : PrintPreviewControl { }

    public class MyListBox : ListBox { }

    public class MyColorDialog : ColorDialog { }

    public class MyTableLayoutPanel : TableLayoutPanel { }

    /// <summary>
    /// Derives from System.ComponentModel.BackgroundWorker, a non-visual component like MyToolTip
    /// and MyColorDialog.
    /// </summary>
    public class MyBackgroundWorker : BackgroundWorker { }

    public class MyBrowser : WebBrowser { }
}
