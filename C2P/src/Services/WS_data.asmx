<%@ WebService Language="C#" CodeBehind="WS_data.asmx.cs" Class="C2P.Services.WS_data" %>
