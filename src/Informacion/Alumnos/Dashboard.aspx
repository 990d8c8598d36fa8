<%@ Page Title="" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Dashboard.aspx.cs" Inherits="Sistema_web.Informacion.Alumnos.Dashboard" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Tablero de alumnos</h1>
    <asp:LinkButton ID="btnReporte" runat="server" Visible="false" />
</asp:Content>
