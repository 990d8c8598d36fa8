using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

public partial class EstadoCuentaAlumno
{
    private DevExpress.XtraReports.UI.DetailBand Detail;
    private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
    private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
    private DevExpress.XtraReports.UI.XRPanel xrPanel1;
    private DevExpress.XtraReports.UI.XRPictureBox imgLogotipo;
    private DevExpress.XtraReports.UI.XRLabel lblCorreoClub;
    private DevExpress.XtraReports.UI.XRLabel lblTelefonoClub;
    private DevExpress.XtraReports.UI.XRShape xrShape2;
    private DevExpress.XtraReports.UI.XRLabel xrLabel4;
    private DevExpress.XtraReports.UI.XRLabel lblNombreAlumno;
    private DevExpress.XtraReports.UI.XRLabel lblTelefonoAlumno;
    private DevExpress.XtraReports.UI.XRLabel lblCorreoAlumno;
    private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;
    private DevExpress.XtraReports.UI.XRPanel xrPanel2;
    private DevExpress.XtraReports.UI.XRLabel lblDireccionClub;
    private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
    private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
    private DevExpress.XtraReports.UI.XRTable xrTable1;
    private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
    private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
    private DevExpress.XtraReports.UI.XRTable xrTable2;
    private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
    private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
    private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
    private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox4;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
    private DevExpress.XtraReports.UI.XRTable xrTable3;
    private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
    private DevExpress.DataAccess.Sql.SqlDataSource sqlDataSource1;
    private DevExpress.XtraReports.Parameters.Parameter OIDClub;
    private DevExpress.XtraReports.Parameters.Parameter OIDAlumno;
    private DevExpress.XtraReports.Parameters.Parameter FechaDesde;
    private DevExpress.XtraReports.Parameters.Parameter FechaHasta;
    private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
    private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox2;
    private DevExpress.XtraReports.UI.XRLabel xrLabel1;
    private DevExpress.XtraReports.UI.XRShape xrShape1;
    private DevExpress.XtraReports.UI.XRLabel lblNombreClub;
    private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
    private DevExpress.XtraReports.UI.XRTableCell lblSaldoInicial;
    private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
    private DevExpress.XtraReports.UI.XRTableCell lblTotalSuma;
    private DevExpress.XtraReports.UI.XRLabel lblPeriodo;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
    private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EstadoCuentaAlumno));
        DevExpress.XtraPrinting.Shape.ShapeRectangle shapeRectangle1 = new DevExpress.XtraPrinting.Shape.ShapeRectangle();
        DevExpress.XtraPrinting.Shape.ShapeRectangle shapeRectangle2 = new DevExpress.XtraPrinting.Shape.ShapeRectangle();
        DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
        DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
        DevExpress.DataAccess.Sql.CustomSqlQuery customSqlQuery1 = new DevExpress.DataAccess.Sql.CustomSqlQuery();
        DevExpress.DataAccess.Sql.QueryParameter queryParameter1 = new DevExpress.DataAccess.Sql.QueryParameter();
        DevExpress.DataAccess.Sql.QueryParameter queryParameter2 = new DevExpress.DataAccess.Sql.QueryParameter();
        DevExpress.DataAccess.Sql.QueryParameter queryParameter3 = new DevExpress.DataAccess.Sql.QueryParameter();
        DevExpress.DataAccess.Sql.QueryParameter queryParameter4 = new DevExpress.DataAccess.Sql.QueryParameter();
        DevExpress.DataAccess.Sql.SelectQuery selectQuery1 = new DevExpress.DataAccess.Sql.SelectQuery();
        DevExpress.DataAccess.Sql.Column column1 = new DevExpress.DataAccess.Sql.Column();
        DevExpress.DataAccess.Sql.CustomExpression customExpression1 = new DevExpress.DataAccess.Sql.CustomExpression();
        DevExpress.DataAccess.Sql.Column column2 = new DevExpress.DataAccess.Sql.Column();
        DevExpress.DataAccess.Sql.ColumnExpression columnExpression1 = new DevExpress.DataAccess.Sql.ColumnExpression();
        DevExpress.DataAccess.Sql.Table table1 = new DevExpress.DataAccess.Sql.Table();
        DevExpress.DataAccess.Sql.QueryParameter queryParameter5 = new DevExpress.DataAccess.Sql.QueryParameter();
        Detail = new DevExpress.XtraReports.UI.DetailBand();
        xrTable3 = new DevExpress.XtraReports.UI.XRTable();
        xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
        xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
        TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
        BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
        xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
        xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
        imgLogotipo = new DevExpress.XtraReports.UI.XRPictureBox();
        lblCorreoClub = new DevExpress.XtraReports.UI.XRLabel();
        lblTelefonoClub = new DevExpress.XtraReports.UI.XRLabel();
        xrShape2 = new DevExpress.XtraReports.UI.XRShape();
        xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
        lblNombreAlumno = new DevExpress.XtraReports.UI.XRLabel();
        lblTelefonoAlumno = new DevExpress.XtraReports.UI.XRLabel();
        lblCorreoAlumno = new DevExpress.XtraReports.UI.XRLabel();
        xrPictureBox3 = new DevExpress.XtraReports.UI.XRPictureBox();
        xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
        lblDireccionClub = new DevExpress.XtraReports.UI.XRLabel();
        ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
        lblNombreClub = new DevExpress.XtraReports.UI.XRLabel();
        xrPictureBox2 = new DevExpress.XtraReports.UI.XRPictureBox();
        xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
        xrShape1 = new DevExpress.XtraReports.UI.XRShape();
        lblPeriodo = new DevExpress.XtraReports.UI.XRLabel();
        ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
        xrPictureBox4 = new DevExpress.XtraReports.UI.XRPictureBox();
        xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
        xrTable2 = new DevExpress.XtraReports.UI.XRTable();
        xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
        xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
        lblSaldoInicial = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
        xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
        xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
        xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
        lblTotalSuma = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
        xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
        xrTable1 = new DevExpress.XtraReports.UI.XRTable();
        GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
        sqlDataSource1 = new DevExpress.DataAccess.Sql.SqlDataSource(components);
        OIDClub = new DevExpress.XtraReports.Parameters.Parameter();
        OIDAlumno = new DevExpress.XtraReports.Parameters.Parameter();
        FechaDesde = new DevExpress.XtraReports.Parameters.Parameter();
        FechaHasta = new DevExpress.XtraReports.Parameters.Parameter();
        GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
        ((System.ComponentModel.ISupportInitialize)(xrTable3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(xrTable2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        // 
        // Detail
        // 
        Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable3 });
        Detail.Dpi = 96F;
        Detail.HeightF = 24F;
        Detail.Name = "Detail";
        Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
        Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        // 
        // xrTable3
        // 
        xrTable3.BackColor = System.Drawing.Color.WhiteSmoke;
        xrTable3.BorderColor = System.Drawing.Color.Silver;
        xrTable3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
        xrTable3.Dpi = 96F;
        xrTable3.Font = new System.Drawing.Font("Arial Unicode MS", 10F);
        xrTable3.ForeColor = System.Drawing.Color.DimGray;
        xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
        xrTable3.Name = "xrTable3";
        xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow2 });
        xrTable3.SizeF = new System.Drawing.SizeF(815F, 24F);
        xrTable3.StylePriority.UseBackColor = false;
        xrTable3.StylePriority.UseBorderColor = false;
        xrTable3.StylePriority.UseBorders = false;
        xrTable3.StylePriority.UseFont = false;
        xrTable3.StylePriority.UseForeColor = false;
        xrTable3.StylePriority.UseTextAlignment = false;
        xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        // 
        // xrTableRow2
        // 
        xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell7, xrTableCell8, xrTableCell9, xrTableCell11, xrTableCell12, xrTableCell10 });
        xrTableRow2.Dpi = 96F;
        xrTableRow2.Name = "xrTableRow2";
        xrTableRow2.Weight = 1D;
        // 
        // xrTableCell7
        // 
        xrTableCell7.Dpi = 96F;
        xrTableCell7.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Folio]") });
        xrTableCell7.Multiline = true;
        xrTableCell7.Name = "xrTableCell7";
        xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell7.Text = "xrTableCell7";
        xrTableCell7.Weight = 0.9053982390855061D;
        // 
        // xrTableCell8
        // 
        xrTableCell8.Dpi = 96F;
        xrTableCell8.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Concepto]") });
        xrTableCell8.Multiline = true;
        xrTableCell8.Name = "xrTableCell8";
        xrTableCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell8.Text = "xrTableCell8";
        xrTableCell8.Weight = 2.1119981060397883D;
        // 
        // xrTableCell9
        // 
        xrTableCell9.Dpi = 96F;
        xrTableCell9.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Fecha]") });
        xrTableCell9.Multiline = true;
        xrTableCell9.Name = "xrTableCell9";
        xrTableCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell9.StylePriority.UsePadding = false;
        xrTableCell9.Text = "xrTableCell9";
        xrTableCell9.TextFormatString = "{0:dd/MM/yyyy}";
        xrTableCell9.Weight = 0.7994281001028759D;
        // 
        // xrTableCell11
        // 
        xrTableCell11.Dpi = 96F;
        xrTableCell11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Referencia]") });
        xrTableCell11.Multiline = true;
        xrTableCell11.Name = "xrTableCell11";
        xrTableCell11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell11.StylePriority.UsePadding = false;
        xrTableCell11.Text = "xrTableCell11";
        xrTableCell11.Weight = 1.6899371305010829D;
        // 
        // xrTableCell12
        // 
        xrTableCell12.Dpi = 96F;
        xrTableCell12.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Cargos]") });
        xrTableCell12.Multiline = true;
        xrTableCell12.Name = "xrTableCell12";
        xrTableCell12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell12.StylePriority.UsePadding = false;
        xrTableCell12.Text = "xrTableCell12";
        xrTableCell12.TextFormatString = "{0:c}";
        xrTableCell12.Weight = 0.8485123467250109D;
        xrTableCell12.BeforePrint += new System.Drawing.Printing.PrintEventHandler(xrTableCell12_BeforePrint);
        // 
        // xrTableCell10
        // 
        xrTableCell10.Dpi = 96F;
        xrTableCell10.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Abonos]") });
        xrTableCell10.Multiline = true;
        xrTableCell10.Name = "xrTableCell10";
        xrTableCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell10.StylePriority.UsePadding = false;
        xrTableCell10.Text = "xrTableCell10";
        xrTableCell10.TextFormatString = "{0:c}";
        xrTableCell10.Weight = 0.8485482646378187D;
        xrTableCell10.BeforePrint += new System.Drawing.Printing.PrintEventHandler(xrTableCell10_BeforePrint);
        // 
        // TopMargin
        // 
        TopMargin.Dpi = 96F;
        TopMargin.HeightF = 0F;
        TopMargin.Name = "TopMargin";
        TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
        TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        // 
        // BottomMargin
        // 
        BottomMargin.Dpi = 96F;
        BottomMargin.HeightF = 35F;
        BottomMargin.Name = "BottomMargin";
        BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
        BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        // 
        // xrControlStyle1
        // 
        xrControlStyle1.Name = "xrControlStyle1";
        xrControlStyle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
        // 
        // xrPanel1
        // 
        xrPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(170)))), ((int)(((byte)(0)))));
        xrPanel1.Dpi = 96F;
        xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
        xrPanel1.Name = "xrPanel1";
        xrPanel1.SizeF = new System.Drawing.SizeF(815F, 20F);
        xrPanel1.StylePriority.UseBackColor = false;
        // 
        // imgLogotipo
        // 
        imgLogotipo.Dpi = 96F;
        imgLogotipo.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Image", "[ClubClubs].[LogoTipo]") });
        imgLogotipo.Image = ((System.Drawing.Image)(resources.GetObject("imgLogotipo.Image")));
        imgLogotipo.LocationFloat = new DevExpress.Utils.PointFloat(35.28568F, 39.71426F);
        imgLogotipo.Name = "imgLogotipo";
        imgLogotipo.SizeF = new System.Drawing.SizeF(190.7858F, 64.3036F);
        imgLogotipo.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
        imgLogotipo.BeforePrint += new System.Drawing.Printing.PrintEventHandler(imgLogotipo_BeforePrint);
        // 
        // lblCorreoClub
        // 
        lblCorreoClub.Dpi = 96F;
        lblCorreoClub.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblCorreoClub.ForeColor = System.Drawing.Color.DimGray;
        lblCorreoClub.LocationFloat = new DevExpress.Utils.PointFloat(496.9149F, 120.6508F);
        lblCorreoClub.Multiline = true;
        lblCorreoClub.Name = "lblCorreoClub";
        lblCorreoClub.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        lblCorreoClub.SizeF = new System.Drawing.SizeF(301.8057F, 22.08F);
        lblCorreoClub.StylePriority.UseFont = false;
        lblCorreoClub.StylePriority.UseForeColor = false;
        lblCorreoClub.StylePriority.UseTextAlignment = false;
        lblCorreoClub.Text = "Correo: contacto@club.example";
        lblCorreoClub.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
        // 
        // lblTelefonoClub
        // 
        lblTelefonoClub.Dpi = 96F;
        lblTelefonoClub.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblTelefonoClub.ForeColor = System.Drawing.Color.DimGray;
        lblTelefonoClub.LocationFloat = new DevExpress.Utils.PointFloat(496.9149F, 142.7308F);
        lblTelefonoClub.Multiline = true;
        lblTelefonoClub.Name = "lblTelefonoClub";
        lblTelefonoClub.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        lblTelefonoClub.SizeF = new System.Drawing.SizeF(301.8057F, 22.08F);
        lblTelefonoClub.StylePriority.UseFont = false;
        lblTelefonoClub.StylePriority.UseForeColor = false;
        lblTelefonoClub.StylePriority.UseTextAlignment = false;
        lblTelefonoClub.Text = "Teléfono: (555) 010 2000";
        lblTelefonoClub.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
        // 
        // xrShape2
        // 
        xrShape2.BorderColor = System.Drawing.Color.Transparent;
        xrShape2.Dpi = 96F;
        xrShape2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrShape2.ForeColor = System.Drawing.Color.Transparent;
        xrShape2.LocationFloat = new DevExpress.Utils.PointFloat(38.92206F, 114.6411F);
        xrShape2.Name = "xrShape2";
        shapeRectangle1.Fillet = 30;
        xrShape2.Shape = shapeRectangle1;
        xrShape2.SizeF = new System.Drawing.SizeF(229.7698F, 40.82331F);
        xrShape2.StylePriority.UseBorderColor = false;
        xrShape2.StylePriority.UseForeColor = false;
        // 
        // xrLabel4
        // 
        xrLabel4.Dpi = 96F;
        xrLabel4.Font = new System.Drawing.Font("Arial Rounded MT Bold", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrLabel4.ForeColor = System.Drawing.Color.White;
        xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(82.37939F, 114.6411F);
        xrLabel4.Multiline = true;
        xrLabel4.Name = "xrLabel4";
        xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrLabel4.SizeF = new System.Drawing.SizeF(144.6534F, 40.8233F);
        xrLabel4.StylePriority.UseFont = false;
        xrLabel4.StylePriority.UseForeColor = false;
        xrLabel4.StylePriority.UseTextAlignment = false;
        xrLabel4.Text = "Datos Personales";
        xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        // 
        // lblNombreAlumno
        // 
        lblNombreAlumno.BackColor = System.Drawing.Color.Transparent;
        lblNombreAlumno.CanGrow = false;
        lblNombreAlumno.CanShrink = true;
        lblNombreAlumno.Dpi = 96F;
        lblNombreAlumno.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblNombreAlumno.ForeColor = System.Drawing.Color.DimGray;
        lblNombreAlumno.LocationFloat = new DevExpress.Utils.PointFloat(38.92207F, 165.5975F);
        lblNombreAlumno.Multiline = true;
        lblNombreAlumno.Name = "lblNombreAlumno";
        lblNombreAlumno.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        lblNombreAlumno.SizeF = new System.Drawing.SizeF(272.77F, 18F);
        lblNombreAlumno.StylePriority.UseBackColor = false;
        lblNombreAlumno.StylePriority.UseFont = false;
        lblNombreAlumno.StylePriority.UseForeColor = false;
        lblNombreAlumno.StylePriority.UseTextAlignment = false;
        lblNombreAlumno.Text = "Nombre Apellido Ejemplo";
        lblNombreAlumno.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
        // 
        // lblTelefonoAlumno
        // 
        lblTelefonoAlumno.BackColor = System.Drawing.Color.Transparent;
        lblTelefonoAlumno.CanShrink = true;
        lblTelefonoAlumno.Dpi = 96F;
        lblTelefonoAlumno.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblTelefonoAlumno.ForeColor = System.Drawing.Color.DimGray;
        lblTelefonoAlumno.LocationFloat = new DevExpress.Utils.PointFloat(38.92206F, 201.5975F);
        lblTelefonoAlumno.Multiline = true;
        lblTelefonoAlumno.Name = "lblTelefonoAlumno";
        lblTelefonoAlumno.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        lblTelefonoAlumno.SizeF = new System.Drawing.SizeF(128.59F, 18F);
        lblTelefonoAlumno.StylePriority.UseBackColor = false;
        lblTelefonoAlumno.StylePriority.UseFont = false;
        lblTelefonoAlumno.StylePriority.UseForeColor = false;
        lblTelefonoAlumno.StylePriority.UseTextAlignment = false;
        lblTelefonoAlumno.Text = " (555) 010 3000";
        lblTelefonoAlumno.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
        // 
        // lblCorreoAlumno
        // 
        lblCorreoAlumno.BackColor = System.Drawing.Color.Transparent;
        lblCorreoAlumno.CanShrink = true;
        lblCorreoAlumno.Dpi = 96F;
        lblCorreoAlumno.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblCorreoAlumno.ForeColor = System.Drawing.Color.DimGray;
        lblCorreoAlumno.LocationFloat = new DevExpress.Utils.PointFloat(38.92206F, 183.5975F);
        lblCorreoAlumno.Multiline = true;
        lblCorreoAlumno.Name = "lblCorreoAlumno";
        lblCorreoAlumno.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        lblCorreoAlumno.SizeF = new System.Drawing.SizeF(229.77F, 18F);
        lblCorreoAlumno.StylePriority.UseBackColor = false;
        lblCorreoAlumno.StylePriority.UseFont = false;
        lblCorreoAlumno.StylePriority.UseForeColor = false;
        lblCorreoAlumno.StylePriority.UseTextAlignment = false;
        lblCorreoAlumno.Text = "correo@ejemplo.com";
        lblCorreoAlumno.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
        // 
        // xrPictureBox3
        // 
        xrPictureBox3.Dpi = 96F;
        xrPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox3.Image")));
        xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(50.84602F, 120.6508F);
        xrPictureBox3.Name = "xrPictureBox3";
        xrPictureBox3.SizeF = new System.Drawing.SizeF(31.53336F, 28.80401F);
        xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
        // 
        // xrPanel2
        // 
        xrPanel2.BackColor = System.Drawing.Color.WhiteSmoke;
        xrPanel2.Dpi = 96F;
        xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 244.6555F);
        xrPanel2.Name = "xrPanel2";
        xrPanel2.SizeF = new System.Drawing.SizeF(815F, 21.37933F);
        xrPanel2.StylePriority.UseBackColor = false;
        // 
        // lblDireccionClub
        // 
        lblDireccionClub.CanShrink = true;
        lblDireccionClub.Dpi = 96F;
        lblDireccionClub.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblDireccionClub.ForeColor = System.Drawing.Color.DimGray;
        lblDireccionClub.LocationFloat = new DevExpress.Utils.PointFloat(496.915F, 164.8108F);
        lblDireccionClub.Multiline = true;
        lblDireccionClub.Name = "lblDireccionClub";
        lblDireccionClub.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        lblDireccionClub.SizeF = new System.Drawing.SizeF(301.8057F, 22.08002F);
        lblDireccionClub.StylePriority.UseFont = false;
        lblDireccionClub.StylePriority.UseForeColor = false;
        lblDireccionClub.StylePriority.UseTextAlignment = false;
        lblDireccionClub.Text = "Ubicación: hgdshgfhdsgfgffgsgdfsd";
        lblDireccionClub.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
        // 
        // ReportHeader
        // 
        ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            lblNombreClub,
            lblDireccionClub,
            xrPanel2,
            xrPictureBox3,
            lblCorreoAlumno,
            lblTelefonoAlumno,
            lblNombreAlumno,
            xrLabel4,
            xrShape2,
            lblTelefonoClub,
            lblCorreoClub,
            xrPictureBox2,
            xrLabel1,
            imgLogotipo,
            xrPanel1,
            xrShape1,
            lblPeriodo});
        ReportHeader.Dpi = 96F;
        ReportHeader.HeightF = 266.0348F;
        ReportHeader.Name = "ReportHeader";
        // 
        // lblNombreClub
        // 
        lblNombreClub.Dpi = 96F;
        lblNombreClub.Font = new System.Drawing.Font("Arial Unicode MS", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        lblNombreClub.ForeColor = System.Drawing.Color.DimGray;
        lblNombreClub.LocationFloat = new DevExpress.Utils.PointFloat(496.915F, 94.65082F);
        lblNombreClub.Multiline = true;
        lblNombreClub.Name = "lblNombreClub";
        lblNombreClub.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        lblNombreClub.SizeF = new System.Drawing.SizeF(301.8057F, 26F);
        lblNombreClub.StylePriority.UseFont = false;
        lblNombreClub.StylePriority.UseForeColor = false;
        lblNombreClub.StylePriority.UseTextAlignment = false;
        lblNombreClub.Text = "Nombre del club";
        lblNombreClub.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
        // 
        // xrPictureBox2
        // 
        xrPictureBox2.Dpi = 96F;
        xrPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox2.Image")));
        xrPictureBox2.LocationFloat = new DevExpress.Utils.PointFloat(527.5114F, 46.01187F);
        xrPictureBox2.Name = "xrPictureBox2";
        xrPictureBox2.SizeF = new System.Drawing.SizeF(29.55356F, 30.31931F);
        xrPictureBox2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
        // 
        // xrLabel1
        // 
        xrLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrLabel1.BorderColor = System.Drawing.Color.White;
        xrLabel1.Dpi = 96F;
        xrLabel1.Font = new System.Drawing.Font("Arial Rounded MT Bold", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrLabel1.ForeColor = System.Drawing.Color.White;
        xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(569.9832F, 46.01187F);
        xrLabel1.Multiline = true;
        xrLabel1.Name = "xrLabel1";
        xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrLabel1.SizeF = new System.Drawing.SizeF(204.192F, 34.48056F);
        xrLabel1.StylePriority.UseBackColor = false;
        xrLabel1.StylePriority.UseBorderColor = false;
        xrLabel1.StylePriority.UseFont = false;
        xrLabel1.StylePriority.UseForeColor = false;
        xrLabel1.StylePriority.UseTextAlignment = false;
        xrLabel1.Text = "Estado de Cuenta";
        xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        // 
        // xrShape1
        // 
        xrShape1.BackColor = System.Drawing.Color.Transparent;
        xrShape1.BorderColor = System.Drawing.Color.Transparent;
        xrShape1.Dpi = 96F;
        xrShape1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrShape1.ForeColor = System.Drawing.Color.Transparent;
        xrShape1.LocationFloat = new DevExpress.Utils.PointFloat(496.915F, 39.71426F);
        xrShape1.Name = "xrShape1";
        shapeRectangle2.Fillet = 30;
        xrShape1.Shape = shapeRectangle2;
        xrShape1.SizeF = new System.Drawing.SizeF(301.8057F, 44.57147F);
        xrShape1.StylePriority.UseBackColor = false;
        xrShape1.StylePriority.UseBorderColor = false;
        xrShape1.StylePriority.UseForeColor = false;
        // 
        // lblPeriodo
        // 
        lblPeriodo.CanShrink = true;
        lblPeriodo.Dpi = 96F;
        lblPeriodo.Font = new System.Drawing.Font("Arial Unicode MS", 12.25F);
        lblPeriodo.ForeColor = System.Drawing.Color.DimGray;
        lblPeriodo.LocationFloat = new DevExpress.Utils.PointFloat(496.915F, 211.7983F);
        lblPeriodo.Multiline = true;
        lblPeriodo.Name = "lblPeriodo";
        lblPeriodo.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        lblPeriodo.SizeF = new System.Drawing.SizeF(301.8057F, 22.08002F);
        lblPeriodo.StylePriority.UseFont = false;
        lblPeriodo.StylePriority.UseForeColor = false;
        lblPeriodo.StylePriority.UseTextAlignment = false;
        lblPeriodo.Text = "Periodo del 01/04/2022 al 06/04/2022";
        lblPeriodo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
        // 
        // ReportFooter
        // 
        ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPictureBox4, xrPageInfo1 });
        ReportFooter.Dpi = 96F;
        ReportFooter.HeightF = 130.7273F;
        ReportFooter.Name = "ReportFooter";
        ReportFooter.PrintAtBottom = true;
        // 
        // xrPictureBox4
        // 
        xrPictureBox4.Dpi = 96F;
        xrPictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("xrPictureBox4.Image")));
        xrPictureBox4.LocationFloat = new DevExpress.Utils.PointFloat(35.28568F, 70.01196F);
        xrPictureBox4.Name = "xrPictureBox4";
        xrPictureBox4.SizeF = new System.Drawing.SizeF(163.7269F, 53.71536F);
        xrPictureBox4.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
        // 
        // xrPageInfo1
        // 
        xrPageInfo1.Dpi = 96F;
        xrPageInfo1.Font = new System.Drawing.Font("Arial Unicode MS", 9.75F, System.Drawing.FontStyle.Bold);
        xrPageInfo1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrPageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(719F, 101.6473F);
        xrPageInfo1.Name = "xrPageInfo1";
        xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrPageInfo1.SizeF = new System.Drawing.SizeF(96F, 22.08F);
        xrPageInfo1.StylePriority.UseFont = false;
        xrPageInfo1.StylePriority.UseForeColor = false;
        xrPageInfo1.StylePriority.UseTextAlignment = false;
        xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        // 
        // xrTable2
        // 
        xrTable2.Dpi = 96F;
        xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(514.9994F, 32.8232F);
        xrTable2.Name = "xrTable2";
        xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow6, xrTableRow4, xrTableRow5, xrTableRow3 });
        xrTable2.SizeF = new System.Drawing.SizeF(300.0006F, 141.1768F);
        // 
        // xrTableRow6
        // 
        xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell15, lblSaldoInicial });
        xrTableRow6.Dpi = 96F;
        xrTableRow6.Name = "xrTableRow6";
        xrTableRow6.Weight = 1D;
        // 
        // xrTableCell15
        // 
        xrTableCell15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrTableCell15.BorderColor = System.Drawing.Color.Lavender;
        xrTableCell15.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) | DevExpress.XtraPrinting.BorderSide.Right)));
        xrTableCell15.Dpi = 96F;
        xrTableCell15.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Bold);
        xrTableCell15.ForeColor = System.Drawing.Color.White;
        xrTableCell15.Multiline = true;
        xrTableCell15.Name = "xrTableCell15";
        xrTableCell15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell15.StylePriority.UseBackColor = false;
        xrTableCell15.StylePriority.UseBorderColor = false;
        xrTableCell15.StylePriority.UseBorders = false;
        xrTableCell15.StylePriority.UseFont = false;
        xrTableCell15.StylePriority.UseForeColor = false;
        xrTableCell15.StylePriority.UsePadding = false;
        xrTableCell15.StylePriority.UseTextAlignment = false;
        xrTableCell15.Text = "Saldo inicial:";
        xrTableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
        xrTableCell15.Weight = 1.574011190535332D;
        // 
        // lblSaldoInicial
        // 
        lblSaldoInicial.BackColor = System.Drawing.Color.WhiteSmoke;
        lblSaldoInicial.BorderColor = System.Drawing.Color.Silver;
        lblSaldoInicial.Borders = DevExpress.XtraPrinting.BorderSide.Top;
        lblSaldoInicial.Dpi = 96F;
        lblSaldoInicial.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F);
        lblSaldoInicial.ForeColor = System.Drawing.Color.DimGray;
        lblSaldoInicial.Multiline = true;
        lblSaldoInicial.Name = "lblSaldoInicial";
        lblSaldoInicial.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        lblSaldoInicial.StylePriority.UseBackColor = false;
        lblSaldoInicial.StylePriority.UseBorderColor = false;
        lblSaldoInicial.StylePriority.UseBorders = false;
        lblSaldoInicial.StylePriority.UseFont = false;
        lblSaldoInicial.StylePriority.UseForeColor = false;
        lblSaldoInicial.StylePriority.UsePadding = false;
        lblSaldoInicial.StylePriority.UseTextAlignment = false;
        lblSaldoInicial.Text = "lblSaldoInicial";
        lblSaldoInicial.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        lblSaldoInicial.Weight = 1.7376774580346501D;
        // 
        // xrTableRow4
        // 
        xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell16, xrTableCell18 });
        xrTableRow4.Dpi = 96F;
        xrTableRow4.Name = "xrTableRow4";
        xrTableRow4.Weight = 1D;
        // 
        // xrTableCell16
        // 
        xrTableCell16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrTableCell16.BorderColor = System.Drawing.Color.Lavender;
        xrTableCell16.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) | DevExpress.XtraPrinting.BorderSide.Right)));
        xrTableCell16.Dpi = 96F;
        xrTableCell16.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Bold);
        xrTableCell16.ForeColor = System.Drawing.Color.White;
        xrTableCell16.Multiline = true;
        xrTableCell16.Name = "xrTableCell16";
        xrTableCell16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell16.StylePriority.UseBackColor = false;
        xrTableCell16.StylePriority.UseBorderColor = false;
        xrTableCell16.StylePriority.UseBorders = false;
        xrTableCell16.StylePriority.UseFont = false;
        xrTableCell16.StylePriority.UseForeColor = false;
        xrTableCell16.StylePriority.UseTextAlignment = false;
        xrTableCell16.Text = "Cargos:";
        xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
        xrTableCell16.Weight = 1.574011190535332D;
        // 
        // xrTableCell18
        // 
        xrTableCell18.BackColor = System.Drawing.Color.WhiteSmoke;
        xrTableCell18.BorderColor = System.Drawing.Color.Silver;
        xrTableCell18.Borders = DevExpress.XtraPrinting.BorderSide.Top;
        xrTableCell18.Dpi = 96F;
        xrTableCell18.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumSum([Cargos])") });
        xrTableCell18.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F);
        xrTableCell18.ForeColor = System.Drawing.Color.DimGray;
        xrTableCell18.Multiline = true;
        xrTableCell18.Name = "xrTableCell18";
        xrTableCell18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell18.StylePriority.UseBackColor = false;
        xrTableCell18.StylePriority.UseBorderColor = false;
        xrTableCell18.StylePriority.UseBorders = false;
        xrTableCell18.StylePriority.UseFont = false;
        xrTableCell18.StylePriority.UseForeColor = false;
        xrTableCell18.StylePriority.UseTextAlignment = false;
        xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
        xrTableCell18.Summary = xrSummary1;
        xrTableCell18.Text = "xrTableCell18";
        xrTableCell18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        xrTableCell18.TextFormatString = "{0:c}";
        xrTableCell18.Weight = 1.7376774580346501D;
        // 
        // xrTableRow5
        // 
        xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell17, xrTableCell19 });
        xrTableRow5.Dpi = 96F;
        xrTableRow5.Name = "xrTableRow5";
        xrTableRow5.Weight = 1D;
        // 
        // xrTableCell17
        // 
        xrTableCell17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrTableCell17.BorderColor = System.Drawing.Color.Lavender;
        xrTableCell17.Borders = DevExpress.XtraPrinting.BorderSide.All;
        xrTableCell17.Dpi = 96F;
        xrTableCell17.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Bold);
        xrTableCell17.ForeColor = System.Drawing.Color.White;
        xrTableCell17.Multiline = true;
        xrTableCell17.Name = "xrTableCell17";
        xrTableCell17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell17.StylePriority.UseBackColor = false;
        xrTableCell17.StylePriority.UseBorderColor = false;
        xrTableCell17.StylePriority.UseBorders = false;
        xrTableCell17.StylePriority.UseFont = false;
        xrTableCell17.StylePriority.UseForeColor = false;
        xrTableCell17.StylePriority.UsePadding = false;
        xrTableCell17.StylePriority.UseTextAlignment = false;
        xrTableCell17.Text = "Abonos:";
        xrTableCell17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
        xrTableCell17.Weight = 1.574011190535332D;
        // 
        // xrTableCell19
        // 
        xrTableCell19.BackColor = System.Drawing.Color.WhiteSmoke;
        xrTableCell19.BorderColor = System.Drawing.Color.Silver;
        xrTableCell19.Borders = DevExpress.XtraPrinting.BorderSide.Top;
        xrTableCell19.Dpi = 96F;
        xrTableCell19.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumSum([Abonos])") });
        xrTableCell19.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F);
        xrTableCell19.ForeColor = System.Drawing.Color.DimGray;
        xrTableCell19.Multiline = true;
        xrTableCell19.Name = "xrTableCell19";
        xrTableCell19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell19.StylePriority.UseBackColor = false;
        xrTableCell19.StylePriority.UseBorderColor = false;
        xrTableCell19.StylePriority.UseBorders = false;
        xrTableCell19.StylePriority.UseFont = false;
        xrTableCell19.StylePriority.UseForeColor = false;
        xrTableCell19.StylePriority.UsePadding = false;
        xrTableCell19.StylePriority.UseTextAlignment = false;
        xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
        xrTableCell19.Summary = xrSummary2;
        xrTableCell19.Text = "xrTableCell19";
        xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        xrTableCell19.TextFormatString = "{0:c}";
        xrTableCell19.Weight = 1.7376774580346501D;
        // 
        // xrTableRow3
        // 
        xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell13, lblTotalSuma });
        xrTableRow3.Dpi = 96F;
        xrTableRow3.Name = "xrTableRow3";
        xrTableRow3.Weight = 1D;
        // 
        // xrTableCell13
        // 
        xrTableCell13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrTableCell13.BorderColor = System.Drawing.Color.Lavender;
        xrTableCell13.Borders = DevExpress.XtraPrinting.BorderSide.All;
        xrTableCell13.Dpi = 96F;
        xrTableCell13.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Bold);
        xrTableCell13.ForeColor = System.Drawing.Color.White;
        xrTableCell13.Multiline = true;
        xrTableCell13.Name = "xrTableCell13";
        xrTableCell13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell13.StylePriority.UseBackColor = false;
        xrTableCell13.StylePriority.UseBorderColor = false;
        xrTableCell13.StylePriority.UseBorders = false;
        xrTableCell13.StylePriority.UseFont = false;
        xrTableCell13.StylePriority.UseForeColor = false;
        xrTableCell13.StylePriority.UsePadding = false;
        xrTableCell13.StylePriority.UseTextAlignment = false;
        xrTableCell13.Text = "Total:";
        xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
        xrTableCell13.Weight = 1.574011190535332D;
        // 
        // lblTotalSuma
        // 
        lblTotalSuma.BackColor = System.Drawing.Color.WhiteSmoke;
        lblTotalSuma.BorderColor = System.Drawing.Color.Silver;
        lblTotalSuma.Borders = DevExpress.XtraPrinting.BorderSide.Top;
        lblTotalSuma.Dpi = 96F;
        lblTotalSuma.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F);
        lblTotalSuma.ForeColor = System.Drawing.Color.DimGray;
        lblTotalSuma.Multiline = true;
        lblTotalSuma.Name = "lblTotalSuma";
        lblTotalSuma.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        lblTotalSuma.StylePriority.UseBackColor = false;
        lblTotalSuma.StylePriority.UseBorderColor = false;
        lblTotalSuma.StylePriority.UseBorders = false;
        lblTotalSuma.StylePriority.UseFont = false;
        lblTotalSuma.StylePriority.UseForeColor = false;
        lblTotalSuma.StylePriority.UsePadding = false;
        lblTotalSuma.StylePriority.UseTextAlignment = false;
        lblTotalSuma.Text = "lblTotalSuma";
        lblTotalSuma.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        lblTotalSuma.Weight = 1.7376774580346501D;
        // 
        // xrTableCell2
        // 
        xrTableCell2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrTableCell2.Dpi = 96F;
        xrTableCell2.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrTableCell2.ForeColor = System.Drawing.Color.White;
        xrTableCell2.Multiline = true;
        xrTableCell2.Name = "xrTableCell2";
        xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell2.StylePriority.UseBackColor = false;
        xrTableCell2.StylePriority.UseFont = false;
        xrTableCell2.StylePriority.UseForeColor = false;
        xrTableCell2.StylePriority.UseTextAlignment = false;
        xrTableCell2.Text = "Cargo";
        xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        xrTableCell2.Weight = 1.1239353110953352D;
        // 
        // xrTableCell1
        // 
        xrTableCell1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrTableCell1.Dpi = 96F;
        xrTableCell1.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrTableCell1.ForeColor = System.Drawing.Color.White;
        xrTableCell1.Multiline = true;
        xrTableCell1.Name = "xrTableCell1";
        xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell1.StylePriority.UseBackColor = false;
        xrTableCell1.StylePriority.UseFont = false;
        xrTableCell1.StylePriority.UseForeColor = false;
        xrTableCell1.StylePriority.UseTextAlignment = false;
        xrTableCell1.Text = "Folio";
        xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        xrTableCell1.Weight = 1.151265707372037D;
        // 
        // xrTableRow1
        // 
        xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell1, xrTableCell4, xrTableCell3, xrTableCell5, xrTableCell2, xrTableCell6 });
        xrTableRow1.Dpi = 96F;
        xrTableRow1.Name = "xrTableRow1";
        xrTableRow1.Weight = 1D;
        // 
        // xrTableCell4
        // 
        xrTableCell4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrTableCell4.Dpi = 96F;
        xrTableCell4.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrTableCell4.ForeColor = System.Drawing.Color.White;
        xrTableCell4.Multiline = true;
        xrTableCell4.Name = "xrTableCell4";
        xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell4.StylePriority.UseBackColor = false;
        xrTableCell4.StylePriority.UseFont = false;
        xrTableCell4.StylePriority.UseForeColor = false;
        xrTableCell4.StylePriority.UsePadding = false;
        xrTableCell4.StylePriority.UseTextAlignment = false;
        xrTableCell4.Text = "Concepto";
        xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        xrTableCell4.Weight = 2.685526607330294D;
        // 
        // xrTableCell3
        // 
        xrTableCell3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrTableCell3.Dpi = 96F;
        xrTableCell3.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrTableCell3.ForeColor = System.Drawing.Color.White;
        xrTableCell3.Multiline = true;
        xrTableCell3.Name = "xrTableCell3";
        xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell3.StylePriority.UseBackColor = false;
        xrTableCell3.StylePriority.UseFont = false;
        xrTableCell3.StylePriority.UseForeColor = false;
        xrTableCell3.StylePriority.UsePadding = false;
        xrTableCell3.StylePriority.UseTextAlignment = false;
        xrTableCell3.Text = "Fecha";
        xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        xrTableCell3.Weight = 1.0165186749048343D;
        // 
        // xrTableCell5
        // 
        xrTableCell5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrTableCell5.Dpi = 96F;
        xrTableCell5.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrTableCell5.ForeColor = System.Drawing.Color.White;
        xrTableCell5.Multiline = true;
        xrTableCell5.Name = "xrTableCell5";
        xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell5.StylePriority.UseBackColor = false;
        xrTableCell5.StylePriority.UseFont = false;
        xrTableCell5.StylePriority.UseForeColor = false;
        xrTableCell5.StylePriority.UsePadding = false;
        xrTableCell5.StylePriority.UseTextAlignment = false;
        xrTableCell5.Text = "Referencia";
        xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        xrTableCell5.Weight = 1.9013515714902829D;
        // 
        // xrTableCell6
        // 
        xrTableCell6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(144)))), ((int)(((byte)(191)))));
        xrTableCell6.Dpi = 96F;
        xrTableCell6.Font = new System.Drawing.Font("Arial Unicode MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrTableCell6.ForeColor = System.Drawing.Color.White;
        xrTableCell6.Multiline = true;
        xrTableCell6.Name = "xrTableCell6";
        xrTableCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
        xrTableCell6.StylePriority.UseBackColor = false;
        xrTableCell6.StylePriority.UseFont = false;
        xrTableCell6.StylePriority.UseForeColor = false;
        xrTableCell6.StylePriority.UsePadding = false;
        xrTableCell6.StylePriority.UseTextAlignment = false;
        xrTableCell6.Text = "Abono";
        xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        xrTableCell6.Weight = 1.2814749693344898D;
        // 
        // xrTable1
        // 
        xrTable1.BorderColor = System.Drawing.Color.Transparent;
        xrTable1.Dpi = 96F;
        xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 4.235095F);
        xrTable1.Name = "xrTable1";
        xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow1 });
        xrTable1.SizeF = new System.Drawing.SizeF(815F, 30.5883F);
        xrTable1.StylePriority.UseBorderColor = false;
        // 
        // GroupHeader1
        // 
        GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable1 });
        GroupHeader1.Dpi = 96F;
        GroupHeader1.HeightF = 34.82339F;
        GroupHeader1.Name = "GroupHeader1";
        // 
        // sqlDataSource1
        // 
        sqlDataSource1.ConnectionName = "MyClubConnectionString";
        sqlDataSource1.Name = "sqlDataSource1";
        customSqlQuery1.Name = "Query";
        queryParameter1.Name = "OIDClub";
        queryParameter1.Type = typeof(DevExpress.DataAccess.Expression);
        queryParameter1.Value = new DevExpress.DataAccess.Expression("[Parameters.OIDClub]", typeof(int));
        queryParameter2.Name = "OIDAlumno";
        queryParameter2.Type = typeof(DevExpress.DataAccess.Expression);
        queryParameter2.Value = new DevExpress.DataAccess.Expression("[Parameters.OIDAlumno]", typeof(int));
        queryParameter3.Name = "FechaDesde";
        queryParameter3.Type = typeof(DevExpress.DataAccess.Expression);
        queryParameter3.Value = new DevExpress.DataAccess.Expression("[Parameters.FechaDesde]", typeof(System.DateTime));
        queryParameter4.Name = "FechaHasta";
        queryParameter4.Type = typeof(DevExpress.DataAccess.Expression);
        queryParameter4.Value = new DevExpress.DataAccess.Expression("[Parameters.FechaHasta]", typeof(System.DateTime));
        customSqlQuery1.Parameters.Add(queryParameter1);
        customSqlQuery1.Parameters.Add(queryParameter2);
        customSqlQuery1.Parameters.Add(queryParameter3);
        customSqlQuery1.Parameters.Add(queryParameter4);
        customSqlQuery1.Sql = resources.GetString("customSqlQuery1.Sql");
        column1.Alias = "NombreEmpresa";
        customExpression1.Expression = "TRIM([ClubClubs.Nombre])";
        column1.Expression = customExpression1;
        columnExpression1.ColumnName = "LogoTipo";
        table1.MetaSerializable = "<Meta X=\"30\" Y=\"30\" Width=\"125\" Height=\"647\" />";
        table1.Name = "ClubClubs";
        columnExpression1.Table = table1;
        column2.Expression = columnExpression1;
        selectQuery1.Columns.Add(column1);
        selectQuery1.Columns.Add(column2);
        selectQuery1.FilterString = "[ClubClubs.OidClub] = ?OIDClub";
        selectQuery1.GroupFilterString = "";
        selectQuery1.Name = "ClubClubs";
        queryParameter5.Name = "OIDClub";
        queryParameter5.Type = typeof(DevExpress.DataAccess.Expression);
        queryParameter5.Value = new DevExpress.DataAccess.Expression("[Parameters.OIDClub]", typeof(int));
        selectQuery1.Parameters.Add(queryParameter5);
        selectQuery1.Tables.Add(table1);
        sqlDataSource1.Queries.AddRange(new DevExpress.DataAccess.Sql.SqlQuery[] { customSqlQuery1, selectQuery1 });
        sqlDataSource1.ResultSchemaSerializable = resources.GetString("sqlDataSource1.ResultSchemaSerializable");
        // 
        // OIDClub
        // 
        OIDClub.Description = "OIDClub";
        OIDClub.Name = "OIDClub";
        OIDClub.Type = typeof(int);
        OIDClub.ValueInfo = "0";
        OIDClub.Visible = false;
        // 
        // OIDAlumno
        // 
        OIDAlumno.Description = "OIDAlumno";
        OIDAlumno.Name = "OIDAlumno";
        OIDAlumno.Type = typeof(int);
        OIDAlumno.ValueInfo = "0";
        OIDAlumno.Visible = false;
        // 
        // FechaDesde
        // 
        FechaDesde.Description = "FechaDesde";
        FechaDesde.Name = "FechaDesde";
        FechaDesde.Type = typeof(System.DateTime);
        FechaDesde.Visible = false;
        // 
        // FechaHasta
        // 
        FechaHasta.Description = "FechaHasta";
        FechaHasta.Name = "FechaHasta";
        FechaHasta.Type = typeof(System.DateTime);
        FechaHasta.Visible = false;
        // 
        // GroupFooter1
        // 
        GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrTable2 });
        GroupFooter1.Dpi = 96F;
        GroupFooter1.HeightF = 174F;
        GroupFooter1.Name = "GroupFooter1";
        // 
        // EstadoCuentaAlumno
        // 
        Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, TopMargin, BottomMargin, ReportHeader, ReportFooter, GroupHeader1, GroupFooter1 });
        ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { sqlDataSource1 });
        DataMember = "Query";
        DataSource = sqlDataSource1;
        Dpi = 96F;
        Margins = new System.Drawing.Printing.Margins(0, 1, 0, 35);
        PageHeight = 1056;
        PageWidth = 816;
        Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] { OIDClub, OIDAlumno, FechaDesde, FechaHasta });
        ReportUnit = DevExpress.XtraReports.UI.ReportUnit.Pixels;
        SnapGridSize = 12.5F;
        StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] { xrControlStyle1 });
        Version = "18.1";
        ((System.ComponentModel.ISupportInitialize)(xrTable3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(xrTable2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
    }
}
