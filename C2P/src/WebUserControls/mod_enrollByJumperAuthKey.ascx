<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="mod_enrollByJumperAuthKey.ascx.cs" Inherits="C2P.WebUserControls.mod_enrollByJumperAuthKey" %>
