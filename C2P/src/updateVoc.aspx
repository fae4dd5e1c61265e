<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="updateVoc.aspx.cs" Inherits="C2P.UpdateVoc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>C2P</title></head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
