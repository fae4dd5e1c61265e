<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_S_Costs.ascx.cs" Inherits="C2P.WebUserControls.mod_S_Costs" %>
<%@ Register Src="~/WebUserControls/mod_Q_Costs.ascx" TagPrefix="uc" TagName="mod_Q_Costs" %>
<uc:mod_Q_Costs ID="mod_Q_Costs1" runat="server" />
