// Stand-in for AjaxControlToolkit's ModalPopupExtender, which no registry here serves: only the
// members that Galeria uses. The popup panel shows in the response to a request in which Show()
// ran, and is hidden otherwise; no client-side script.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : Control
    {
        private bool _shown;

        public string TargetControlID { get; set; }
        public string PopupControlID { get; set; }

        public void Show() { _shown = true; }
        public void Hide() { _shown = false; }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            var popup = (WebControl)NamingContainer.FindControl(PopupControlID);
            popup.Style["display"] = _shown ? "block" : "none";
        }
    }
}
