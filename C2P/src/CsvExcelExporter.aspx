<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CsvExcelExporter.aspx.cs" Inherits="C2P.CsvExcelExporter" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>CSV</title></head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
