namespace Galeria2 {
    
    
    public partial class Galeria {
        
        /// <summary>
        /// Control form1.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// Control ScriptManager1.
        /// </summary>
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        
        /// <summary>
        /// Control txtUrlVideo.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtUrlVideo;
        
        /// <summary>
        /// Control btnnadir.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnnadir;
        
        /// <summary>
        /// Control img1.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img1;
        
        /// <summary>
        /// Control iframe1.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlIframe iframe1;
        
        /// <summary>
        /// Control btn_1.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_1;
        
        /// <summary>
        /// Control lbl_Video_id_1.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_id_1;
        
        /// <summary>
        /// Control lbl_Video_Title_1.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Title_1;
        
        /// <summary>
        /// Control lbl_Video_Desc_1.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Desc_1;
        
        /// <summary>
        /// Control img2.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img2;
        
        /// <summary>
        /// Control iframe2.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlIframe iframe2;
        
        /// <summary>
        /// Control btn_2.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_2;
        
        /// <summary>
        /// Control lbl_Video_id_2.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_id_2;
        
        /// <summary>
        /// Control lbl_Video_Title_2.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Title_2;
        
        /// <summary>
        /// Control lbl_Video_Desc_2.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Desc_2;
        
        /// <summary>
        /// Control img3.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img3;
        
        /// <summary>
        /// Control iframe3.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlIframe iframe3;
        
        /// <summary>
        /// Control btn_3.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_3;
        
        /// <summary>
        /// Control lbl_Video_id_3.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_id_3;
        
        /// <summary>
        /// Control lbl_Video_Title_3.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Title_3;
        
        /// <summary>
        /// Control lbl_Video_Desc_3.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Desc_3;
        
        /// <summary>
        /// Control img4.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img4;
        
        /// <summary>
        /// Control iframe4.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlIframe iframe4;
        
        /// <summary>
        /// Control btn_4.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_4;
        
        /// <summary>
        /// Control lbl_Video_id_4.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_id_4;
        
        /// <summary>
        /// Control lbl_Video_Title_4.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Title_4;
        
        /// <summary>
        /// Control lbl_Video_Desc_4.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Desc_4;
        
        /// <summary>
        /// Control img5.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img5;
        
        /// <summary>
        /// Control iframe5.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlIframe iframe5;
        
        /// <summary>
        /// Control btn_5.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_5;
        
        /// <summary>
        /// Control lbl_Video_id_5.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_id_5;
        
        /// <summary>
        /// Control lbl_Video_Title_5.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Title_5;
        
        /// <summary>
        /// Control lbl_Video_Desc_5.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Desc_5;
        
        /// <summary>
        /// Control img6.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage img6;
        
        /// <summary>
        /// Control iframe6.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlIframe iframe6;
        
        /// <summary>
        /// Control btn_6.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_6;
        
        /// <summary>
        /// Control lbl_Video_id_6.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_id_6;
        
        /// <summary>
        /// Control lbl_Video_Title_6.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Title_6;
        
        /// <summary>
        /// Control lbl_Video_Desc_6.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Desc_6;
        
        /// <summary>
        /// Control btnShowUploadMenssage.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnShowUploadMenssage;
        
        /// <summary>
        /// Control mdlPopUpID_ShowUploadInfo.
        /// </summary>
        protected global::AjaxControlToolkit.ModalPopupExtender mdlPopUpID_ShowUploadInfo;
        
        /// <summary>
        /// Control pnpPopup_ShowUploadInfo.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnpPopup_ShowUploadInfo;
        
        /// <summary>
        /// Control lbl_Video_Title_Modal.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_Title_Modal;
        
        /// <summary>
        /// Control iframeModal.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlIframe iframeModal;
        
        /// <summary>
        /// Control lbl_Video_desc_Modal.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbl_Video_desc_Modal;
        
        /// <summary>
        /// Control btncloseActividado.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btncloseActividado;
    }
}
