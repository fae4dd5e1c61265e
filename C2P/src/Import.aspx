<%@ Page Title="Import" Language="C#" MasterPageFile="~/Bootstrap.Master" AutoEventWireup="true" CodeBehind="Import.aspx.cs" Inherits="C2P.Import" %>

<%@ Register Src="~/ViewSwitcher.ascx" TagPrefix="ViewSwitcher" TagName="ViewSwitcher" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="Main" runat="server">
    <div class="container">
        <div class="row">
            <div >
                <!--SideBar-->
                <div id="divSideBar" class="col-md-3 col-sm-4 sidebar rcornMostRight" style="min-height: 300px" tabindex="10">
                    <!-- navigazione...-->
                    <ul class="nav nav-sidebar">
                        <li class="active"><a href="Default.aspx?v=analisi">Analisys<span class="sr-only">test</span></a></li>
                        <li class="active"><a href="Analisi.aspx">Costs</a></li>
                        <li class="active"><a href="Settings.aspx">Settings</a></li>
                    </ul>
                </div>
                <!--/SideBar-->
                <!--content Fa Avanzamento passi-->
                <div id="divMainCol" class="col-md-9 col-sm-12 col-md-offset-3 col-sm-offset-0 rcornMostLeft" tabindex="20">
                    <div id="divNoteImport" class="panel panel-primary" runat="server">
                        <div class="panel-heading">
                            <h1>5196 Pdm Import</h1>
                        </div>
                        <!--body panel-->
                        <div class="panel-body">
                            <div class="well">
                                Procedura che effettua il trasferimento dei dati della 5196 presenti in Pdm.
                            </div>
                            <!--3 Steps-->
                            <div id="divAllSteps" runat="server">
                                <div class="">
                                    <asp:LinkButton ID="lbtAllSteps" runat="server" CssClass="btn btn-lg btn-warning" Text="Import 5196 From Pdm" OnClick="lbtAllSteps_Click" />
                                </div>
                            </div>
                            <!--3 Steps-->
                            <div id="divThreeSteps" runat="server">
                                <section id="directions">
                                    <div class="col-lg-12">
                                        <div class="well">
                                            <p class="lead">Impostazioni Advanced per import manuale in tre step.</p>
                                        </div>
                                        <ul class="directionsList">
                                            <li><i class="fa fa-list-ol"></i>
                                                <h3>Acquisizione file</h3>
                                                <p>Effettua la copia file dei dati di origine sulle cartelle di lavoro ed archivio.<br />
                                                    Utilizza stored procedure: </p>
                                                <p>
                                                    <asp:LinkButton ID="lbtImport" CssClass="btn btn-primary" runat="server" OnClick="lbtImport_Click">Import file in foldering</asp:LinkButton></p>
                                            </li>
                                            <li><i class="fa fa-list-ol"></i>
                                                <h3>Conversione schemi</h3>
                                                <p>Effettua la trasformazione delle strutture derivanti dai sistemi di input in schemi interni sui quali calcolare le statistiche (03_CD_CostsPDMCSV, 05_CD_TempLabCosts).<br />
                                                    Utilizza stored procedure: 02_CD_Production.usp_CreateActualCostCSV</p>
                                                <p>
                                                    <asp:LinkButton ID="lbtConvert" CssClass="btn btn-primary" runat="server" OnClick="lbtConvert_Click">Uniforma schemi di import</asp:LinkButton></p>
                                            </li>
                                            <li><i class="fa fa-list-ol"></i>
                                                <h3>Clean &amp; Merge dati </h3>
                                                <p>Effettua la rimozione dei duplicati sulle chiavi che la vecchia import permetteva, e la 'calma' su precisione dei costi (flAutoPDM per CAT).<br />
                                                    Utilizza stored procedures: </p>
                                                <p>
                                                    <asp:LinkButton ID="lbtMerge" CssClass="btn btn-primary" runat="server" OnClick="lbtMerge_Click">Uniforma e fonde dati di import</asp:LinkButton></p>
                                            </li>
                                        </ul>
                                    </div>
                                </section>
                            </div>
                            <!--log in danta grid-->
                            <!-- carico la tabella dei vari run di import-->
                            <div id="divAllLogs" class="">
                                <hr />
                                <h1><%=traduci("Elenco elaborazioni di import:")%></h1>
                                <%-- row dettaglio...--%>
                                <asp:GridView ID="grViewTicket" runat="server" DataKeyNames="NumTicket" DataSourceID="odsTicket" AllowPaging="True" OnSelectedIndexChanged="grViewTicket_SelectedIndexChanged" BackColor="White" BorderColor="#CCCCCC" BorderStyle="None" BorderWidth="1px" CellPadding="3" GridLines="Horizontal" AllowSorting="true" CssClass="table">
                                    <Columns>
                                        <asp:CommandField ShowSelectButton="true" ButtonType="Link" SelectText="&lt;i class=&quot;fa fa-search&quot;&gt;&lt;/i&gt;" />
                                        <asp:TemplateField HeaderText="event">
                                            <ItemTemplate>
                                                <i class="<%# currIcon(Eval("DtElab"), Eval("DtFineElab"), Eval("FlgElab"), Eval("FlgOk"))%>"></i>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:BoundField DataField="NumTicket" HeaderText="Ticket" SortExpression="NumTicket" ItemStyle-HorizontalAlign="Center" ItemStyle-CssClass="tdVeryNarrow numbers" ReadOnly="True" ControlStyle-CssClass="fixCtrlWidth10" />
                                        <asp:BoundField DataField="DtRich" HeaderText="ReqDate" SortExpression="DtRich" ItemStyle-HorizontalAlign="Center" ItemStyle-CssClass="tdVeryNarrow numbers" DataFormatString="{0:dd/MM/yyyy hh:mm:ss}" />
                                        <asp:BoundField DataField="DtElab" HeaderText="OpenData" SortExpression="DtElab" ItemStyle-CssClass="numbers" DataFormatString="{0:dd/MM/yyyy hh:mm:ss}" ItemStyle-HorizontalAlign="Center" />
                                        <asp:BoundField DataField="DtFineElab" HeaderText="EndData" SortExpression="DtFineElab" ItemStyle-CssClass="numbers" DataFormatString="{0:dd/MM/yyyy hh:mm:ss}" ItemStyle-HorizontalAlign="Center" />
                                        <asp:CheckBoxField DataField="FlgElab" HeaderText="EndElab" SortExpression="FlgElab" ItemStyle-HorizontalAlign="Center" ItemStyle-CssClass="imgList" />
                                        <asp:CheckBoxField DataField="FlgOk" HeaderText="Outcome" SortExpression="FlgOk" ItemStyle-HorizontalAlign="Center" ItemStyle-CssClass="imgList" />
                                    </Columns>
                                    <SelectedRowStyle BackColor="#CE5D5A" Font-Bold="True" ForeColor="White" />
                                </asp:GridView>
                                <asp:ObjectDataSource ID="odsTicket" runat="server" DeleteMethod="Delete" EnablePaging="True" InsertMethod="Insert" MaximumRowsParameterName="maximumRows" OldValuesParameterFormatString="original_{0}" SelectCountMethod="contaTicket" SelectMethod="getImportTL" StartRowIndexParameterName="startRowIndex" TypeName="C2P_Data.DS_ImpChainTableAdapters.ImpTLTableAdapter" UpdateMethod="Update">
                                    <DeleteParameters>
                                        <asp:Parameter Name="Original_NumTicket" Type="Int32" />
                                    </DeleteParameters>
                                    <UpdateParameters>
                                        <asp:Parameter Name="Original_NumTicket" Type="Int32" />
                                        <asp:Parameter Name="nextCmd" Type="String" />
                                        <asp:Parameter Name="parametri" Type="String" />
                                        <asp:Parameter Name="FlgOk" Type="Boolean" />
                                        <asp:Parameter Name="FlgElab" Type="Boolean" />
                                        <asp:Parameter Name="DtElab" Type="DateTime" />
                                        <asp:Parameter Name="DtFineElab" Type="DateTime" />
                                        <asp:Parameter Name="DtRich" Type="DateTime" />
                                    </UpdateParameters>
                                </asp:ObjectDataSource>
                                <hr />
                                <%--dettaglio log...--%>
                                <asp:GridView ID="grViewLog" runat="server" ShowHeader="False" BackColor="White" BorderColor="#CCCCCC" BorderStyle="None" BorderWidth="1px" CellPadding="3" GridLines="None" CssClass="table" Caption="caption" AllowPaging="True" DataKeyNames="NumTicket,PrevRefNumTck" DataSourceID="odsLog">
                                    <Columns>
                                        <asp:TemplateField HeaderText="outcome">
                                            <ItemTemplate>
                                                <i class="<%# cssByCheck(Eval("FlgOk"), Eval("FlgError"))%> fa fa-60x"></i>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                        <asp:BoundField DataField="DataReg" HeaderText="DataReg" SortExpression="DataReg" ItemStyle-HorizontalAlign="Center" DataFormatString="{0:dd/MM/yyyy hh:mm:ss}" />
                                        <asp:TemplateField HeaderText="Infos">
                                            <ItemTemplate>
                                                <div class='<%# cssByCheck(Eval("FlgOk"), Eval("FlgError"))%>'>
                                                    <span><small><i class="fa fa-check"></i>
                                                        <asp:Literal ID="Literal1" runat="server" Text='<%# Bind("DataReg") %>' /></small> </span><span><small><i class="fa fa-check"></i>
                                                            <%# Eval("TextData") %></small> </span>
                                                </div>
                                            </ItemTemplate>
                                        </asp:TemplateField>
                                    </Columns>
                                </asp:GridView>
                                <asp:ObjectDataSource ID="odsLog" runat="server" DeleteMethod="DeleteQuery" InsertMethod="InsertQuery" OldValuesParameterFormatString="original_{0}" SelectMethod="getByTicket" TypeName="C2P_Data.DS_ImpChainTableAdapters.ImpLOGTableAdapter" UpdateMethod="UpdateQuery">
                                    <DeleteParameters>
                                        <asp:Parameter Name="Original_NumLog" Type="Int32" />
                                    </DeleteParameters>
                                    <SelectParameters>
                                        <asp:ControlParameter ControlID="grViewTicket" Name="Ticket" PropertyName="SelectedValue" Type="Int32" />
                                    </SelectParameters>
                                    <UpdateParameters>
                                        <asp:Parameter Name="Original_NumLog" Type="Int32" />
                                        <asp:Parameter Name="Ticket" Type="Int32" />
                                        <asp:Parameter Name="DataReg" Type="DateTime" />
                                        <asp:Parameter Name="PrevRefNumTck" Type="Int32" />
                                        <asp:Parameter Name="TextData" Type="String" />
                                        <asp:Parameter Name="FlgOk" Type="Boolean" />
                                        <asp:Parameter Name="FlgError" Type="Boolean" />
                                    </UpdateParameters>
                                </asp:ObjectDataSource>
                            </div>
                            <!--/row-->
                        </div>
                    </div>
                </div>
                <!--/ContentCol-->
            </div>
        </div>
        <!-- /JUMBOTRON. -->
    </div>
</asp:Content>
