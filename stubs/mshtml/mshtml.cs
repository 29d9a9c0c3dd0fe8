// Stand-in for the COM interop assembly of the HTML document object model (mshtml). There is no
// COM and no browser engine here: WebBrowser.Document stays null under Mono, so the samples'
// null checks skip these types. Only the interfaces and members BaseForm and the ICalendarFormat sample call.
namespace mshtml
{
	public interface IHTMLStyle
	{
		string fontFamily { get; set; }
		string fontSize { get; set; }
		string margin { get; set; }
		string padding { get; set; }
		string backgroundColor { get; set; }
		string cursor { get; set; }
	}

	public interface IHTMLElement
	{
		IHTMLStyle style { get; }
	}

	public interface HTMLDocument
	{
		IHTMLElement body { get; }
	}

	public interface HTMLAnchorElement
	{
		string href { get; }
	}

	public abstract class HTMLAnchorElementClass : HTMLAnchorElement
	{
		public abstract string href { get; }
	}
}
