// Stand-in for System.Web.UI.HtmlControls.HtmlIframe, which Mono's System.Web lacks. It is
// compiled into Galeria2.dll and named in Galeria.aspx through a tag prefix.
namespace System.Web.UI.HtmlControls
{
    public class HtmlIframe : HtmlContainerControl
    {
        public HtmlIframe() : base("iframe") { }
    }
}
