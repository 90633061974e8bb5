// Stand-in for csExWB's IfacesEnumsStructsClasses (the MSHTML interfaces and browser enums it exposes), with
// only the members the project uses. The interfaces are implemented by the element wrappers of the
// browser stand-in's document (NetShopEngine.MyHtmlElement hands them out as DomElement).
namespace IfacesEnumsStructsClasses
{
    public enum tagREADYSTATE
    {
        READYSTATE_UNINITIALIZED = 0,
        READYSTATE_LOADING = 1,
        READYSTATE_LOADED = 2,
        READYSTATE_INTERACTIVE = 3,
        READYSTATE_COMPLETE = 4
    }

    public enum TextSizeWB
    {
        Smallest = 0,
        Smaller = 1,
        Medium = 2,
        Larger = 3,
        Largest = 4
    }

    /// <summary>
    /// What a double click does (the designers write both spellings of the default).
    /// </summary>
    public enum DOCHOSTUIDBLCLK
    {
        DEFAULT = 0,
        Default = 0,
        SHOWPROPERTIES = 1,
        SHOWCODE = 2
    }

    public interface IHTMLElement
    {
        string tagName { get; }
        string id { get; set; }
        string className { get; set; }
        string innerText { get; set; }
        string innerHTML { get; set; }
        string outerHTML { get; set; }
        object children { get; }
        IHTMLElement parentElement { get; }
        object getAttribute(string strAttributeName, int lFlags);
        void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
        void click();
    }

    public interface IHTMLElement2
    {
        IHTMLCurrentStyle currentStyle { get; }
    }

    public interface IHTMLElement3
    {
        bool disabled { get; set; }
    }

    public interface IHTMLCurrentStyle
    {
        string display { get; }
        string visibility { get; }
    }

    public interface IHTMLElementCollection
    {
        int length { get; }
        object item(object name, object index);
    }

    public interface IHTMLDocument2
    {
        string title { get; set; }
        string url { get; set; }
        IHTMLElement body { get; }
        bool queryCommandEnabled(string cmdID);
        bool execCommand(string cmdID, bool showUI, object value);
    }
}
