<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_fileUploader.ascx.cs" Inherits="C2P.WebUserControls.mod_fileUploader" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
    <Triggers>
        <asp:PostBackTrigger ControlID="btnUpload" />
    </Triggers>
    <ContentTemplate>
        <div class="form-inline">
            <asp:FileUpload ID="FileUploadControl" runat="server" CssClass="form-control" />
            <asp:Button ID="btnUpload" runat="server" Text="Upload" CssClass="btn btn-primary" OnClick="btnUpload_Click" />
        </div>
        <asp:Label ID="StatusLabel" runat="server" CssClass="text-muted" />
    </ContentTemplate>
</asp:UpdatePanel>
