<%@ Page Title="Inicio" Language="C#" MasterPageFile="~/Site_Alumnos.Master" AutoEventWireup="true" CodeBehind="Alumnos.aspx.cs" Inherits="Sistema_web.AlumnosySocios.Dashboard" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 class="text-primary">Bienvenido</h1>
    <p><a href="<%= ResolveUrl("~/AlumnosySocios/Facturacion.aspx") %>">Consulta y paga lo que debes</a></p>
</asp:Content>
