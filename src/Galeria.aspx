<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Galeria.aspx.cs" Inherits="Galeria2.Galeria" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>
<%@ Register Assembly="Galeria2" Namespace="System.Web.UI.HtmlControls" TagPrefix="html" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Galeria</title>
    <style>
        .card { display: inline-block; vertical-align: top; width: 320px; margin: 8px; }
        .card img { width: 320px; height: 180px; }
        .modal { position: fixed; top: 5%; left: 20%; width: 60%; padding: 16px; background: #fff; border: 1px solid #444; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:TextBox ID="txtUrlVideo" runat="server" Width="400px" />
        <asp:Button ID="btnnadir" runat="server" Text="Añadir" OnClick="btnnadir_Click" />
        <div>
            <div class="card">
                <img id="img1" runat="server" alt="" />
                <html:HtmlIframe ID="iframe1" runat="server" Visible="false" />
                <asp:Label ID="lbl_Video_id_1" runat="server" Visible="false" />
                <h3><asp:Label ID="lbl_Video_Title_1" runat="server" /></h3>
                <p><asp:Label ID="lbl_Video_Desc_1" runat="server" /></p>
                <asp:Button ID="btn_1" runat="server" Text="Ver" OnClick="btn_1_Click" />
            </div>
            <div class="card">
                <img id="img2" runat="server" alt="" />
                <html:HtmlIframe ID="iframe2" runat="server" Visible="false" />
                <asp:Label ID="lbl_Video_id_2" runat="server" Visible="false" />
                <h3><asp:Label ID="lbl_Video_Title_2" runat="server" /></h3>
                <p><asp:Label ID="lbl_Video_Desc_2" runat="server" /></p>
                <asp:Button ID="btn_2" runat="server" Text="Ver" OnClick="btn_2_Click" />
            </div>
            <div class="card">
                <img id="img3" runat="server" alt="" />
                <html:HtmlIframe ID="iframe3" runat="server" Visible="false" />
                <asp:Label ID="lbl_Video_id_3" runat="server" Visible="false" />
                <h3><asp:Label ID="lbl_Video_Title_3" runat="server" /></h3>
                <p><asp:Label ID="lbl_Video_Desc_3" runat="server" /></p>
                <asp:Button ID="btn_3" runat="server" Text="Ver" OnClick="btn_3_Click" />
            </div>
            <div class="card">
                <img id="img4" runat="server" alt="" />
                <html:HtmlIframe ID="iframe4" runat="server" Visible="false" />
                <asp:Label ID="lbl_Video_id_4" runat="server" Visible="false" />
                <h3><asp:Label ID="lbl_Video_Title_4" runat="server" /></h3>
                <p><asp:Label ID="lbl_Video_Desc_4" runat="server" /></p>
                <asp:Button ID="btn_4" runat="server" Text="Ver" OnClick="btn_4_Click" />
            </div>
            <div class="card">
                <img id="img5" runat="server" alt="" />
                <html:HtmlIframe ID="iframe5" runat="server" Visible="false" />
                <asp:Label ID="lbl_Video_id_5" runat="server" Visible="false" />
                <h3><asp:Label ID="lbl_Video_Title_5" runat="server" /></h3>
                <p><asp:Label ID="lbl_Video_Desc_5" runat="server" /></p>
                <asp:Button ID="btn_5" runat="server" Text="Ver" OnClick="btn_5_Click" />
            </div>
            <div class="card">
                <img id="img6" runat="server" alt="" />
                <html:HtmlIframe ID="iframe6" runat="server" Visible="false" />
                <asp:Label ID="lbl_Video_id_6" runat="server" Visible="false" />
                <h3><asp:Label ID="lbl_Video_Title_6" runat="server" /></h3>
                <p><asp:Label ID="lbl_Video_Desc_6" runat="server" /></p>
                <asp:Button ID="btn_6" runat="server" Text="Ver" OnClick="btn_6_Click" />
            </div>
        </div>
        <asp:Button ID="btnShowUploadMenssage" runat="server" style="display: none" />
        <ajaxToolkit:ModalPopupExtender ID="mdlPopUpID_ShowUploadInfo" runat="server" TargetControlID="btnShowUploadMenssage" PopupControlID="pnpPopup_ShowUploadInfo" />
        <asp:Panel ID="pnpPopup_ShowUploadInfo" runat="server" CssClass="modal">
            <h2><asp:Label ID="lbl_Video_Title_Modal" runat="server" /></h2>
            <html:HtmlIframe ID="iframeModal" runat="server" width="560" height="315" frameborder="0" allowfullscreen="allowfullscreen" />
            <p><asp:Label ID="lbl_Video_desc_Modal" runat="server" /></p>
            <asp:Button ID="btncloseActividado" runat="server" Text="Cerrar" OnClick="btncloseActividado_Click" />
        </asp:Panel>
    </form>
</body>
</html>
