namespace 包装打标系统.report
{
    partial class XMZX
    {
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
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator1 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator2 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator3 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator4 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator5 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator6 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator7 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator8 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator9 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator10 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator11 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator12 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator13 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator14 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator15 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator16 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator17 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator18 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator19 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator20 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            DevExpress.XtraPrinting.BarCode.Code128Generator code128Generator21 = new DevExpress.XtraPrinting.BarCode.Code128Generator();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrBarCode21 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode20 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode19 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode18 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode17 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode16 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode15 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode14 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode13 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode12 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode11 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode10 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode9 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode8 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode7 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode6 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode5 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode4 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode3 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode2 = new DevExpress.XtraReports.UI.XRBarCode();
            this.xrBarCode1 = new DevExpress.XtraReports.UI.XRBarCode();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrBarCode21,
            this.xrBarCode20,
            this.xrBarCode19,
            this.xrBarCode18,
            this.xrBarCode17,
            this.xrBarCode16,
            this.xrBarCode15,
            this.xrBarCode14,
            this.xrBarCode13,
            this.xrBarCode12,
            this.xrBarCode11,
            this.xrBarCode10,
            this.xrBarCode9,
            this.xrBarCode8,
            this.xrBarCode7,
            this.xrBarCode6,
            this.xrBarCode5,
            this.xrBarCode4,
            this.xrBarCode3,
            this.xrBarCode2,
            this.xrBarCode1});
            this.Detail.Dpi = 254F;
            this.Detail.HeightF = 1021.292F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrBarCode21
            // 
            this.xrBarCode21.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode21.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode21.AutoModule = true;
            this.xrBarCode21.Dpi = 254F;
            this.xrBarCode21.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode21.LocationFloat = new DevExpress.Utils.PointFloat(410.5834F, 917.8854F);
            this.xrBarCode21.Module = 5.08F;
            this.xrBarCode21.Name = "xrBarCode21";
            this.xrBarCode21.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode21.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode21.StylePriority.UseFont = false;
            this.xrBarCode21.StylePriority.UseTextAlignment = false;
            this.xrBarCode21.Symbology = code128Generator1;
            this.xrBarCode21.Text = "25389/00105571";
            this.xrBarCode21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode21.Visible = false;
            // 
            // xrBarCode20
            // 
            this.xrBarCode20.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode20.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode20.AutoModule = true;
            this.xrBarCode20.Dpi = 254F;
            this.xrBarCode20.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode20.LocationFloat = new DevExpress.Utils.PointFloat(35.58334F, 917.8854F);
            this.xrBarCode20.Module = 5.08F;
            this.xrBarCode20.Name = "xrBarCode20";
            this.xrBarCode20.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode20.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode20.StylePriority.UseFont = false;
            this.xrBarCode20.StylePriority.UseTextAlignment = false;
            this.xrBarCode20.Symbology = code128Generator2;
            this.xrBarCode20.Text = "25389/00105571";
            this.xrBarCode20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode20.Visible = false;
            // 
            // xrBarCode19
            // 
            this.xrBarCode19.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode19.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode19.AutoModule = true;
            this.xrBarCode19.Dpi = 254F;
            this.xrBarCode19.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode19.LocationFloat = new DevExpress.Utils.PointFloat(410.5834F, 828.9965F);
            this.xrBarCode19.Module = 5.08F;
            this.xrBarCode19.Name = "xrBarCode19";
            this.xrBarCode19.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode19.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode19.StylePriority.UseFont = false;
            this.xrBarCode19.StylePriority.UseTextAlignment = false;
            this.xrBarCode19.Symbology = code128Generator3;
            this.xrBarCode19.Text = "25389/00105571";
            this.xrBarCode19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode19.Visible = false;
            // 
            // xrBarCode18
            // 
            this.xrBarCode18.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode18.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode18.AutoModule = true;
            this.xrBarCode18.Dpi = 254F;
            this.xrBarCode18.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode18.LocationFloat = new DevExpress.Utils.PointFloat(35.58334F, 828.9965F);
            this.xrBarCode18.Module = 5.08F;
            this.xrBarCode18.Name = "xrBarCode18";
            this.xrBarCode18.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode18.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode18.StylePriority.UseFont = false;
            this.xrBarCode18.StylePriority.UseTextAlignment = false;
            this.xrBarCode18.Symbology = code128Generator4;
            this.xrBarCode18.Text = "25389/00105571";
            this.xrBarCode18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode18.Visible = false;
            // 
            // xrBarCode17
            // 
            this.xrBarCode17.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode17.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode17.AutoModule = true;
            this.xrBarCode17.Dpi = 254F;
            this.xrBarCode17.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode17.LocationFloat = new DevExpress.Utils.PointFloat(410.5834F, 740.1076F);
            this.xrBarCode17.Module = 5.08F;
            this.xrBarCode17.Name = "xrBarCode17";
            this.xrBarCode17.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode17.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode17.StylePriority.UseFont = false;
            this.xrBarCode17.StylePriority.UseTextAlignment = false;
            this.xrBarCode17.Symbology = code128Generator5;
            this.xrBarCode17.Text = "25389/00105571";
            this.xrBarCode17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode17.Visible = false;
            // 
            // xrBarCode16
            // 
            this.xrBarCode16.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode16.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode16.AutoModule = true;
            this.xrBarCode16.Dpi = 254F;
            this.xrBarCode16.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode16.LocationFloat = new DevExpress.Utils.PointFloat(35.58334F, 740.1076F);
            this.xrBarCode16.Module = 5.08F;
            this.xrBarCode16.Name = "xrBarCode16";
            this.xrBarCode16.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode16.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode16.StylePriority.UseFont = false;
            this.xrBarCode16.StylePriority.UseTextAlignment = false;
            this.xrBarCode16.Symbology = code128Generator6;
            this.xrBarCode16.Text = "25389/00105571";
            this.xrBarCode16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode16.Visible = false;
            // 
            // xrBarCode15
            // 
            this.xrBarCode15.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode15.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode15.AutoModule = true;
            this.xrBarCode15.Dpi = 254F;
            this.xrBarCode15.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode15.LocationFloat = new DevExpress.Utils.PointFloat(410.5833F, 651.2186F);
            this.xrBarCode15.Module = 5.08F;
            this.xrBarCode15.Name = "xrBarCode15";
            this.xrBarCode15.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode15.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode15.StylePriority.UseFont = false;
            this.xrBarCode15.StylePriority.UseTextAlignment = false;
            this.xrBarCode15.Symbology = code128Generator7;
            this.xrBarCode15.Text = "25389/00105571";
            this.xrBarCode15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode15.Visible = false;
            // 
            // xrBarCode14
            // 
            this.xrBarCode14.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode14.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode14.AutoModule = true;
            this.xrBarCode14.Dpi = 254F;
            this.xrBarCode14.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode14.LocationFloat = new DevExpress.Utils.PointFloat(35.58334F, 651.2186F);
            this.xrBarCode14.Module = 5.08F;
            this.xrBarCode14.Name = "xrBarCode14";
            this.xrBarCode14.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode14.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode14.StylePriority.UseFont = false;
            this.xrBarCode14.StylePriority.UseTextAlignment = false;
            this.xrBarCode14.Symbology = code128Generator8;
            this.xrBarCode14.Text = "25389/00105571";
            this.xrBarCode14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode14.Visible = false;
            // 
            // xrBarCode13
            // 
            this.xrBarCode13.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode13.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode13.AutoModule = true;
            this.xrBarCode13.Dpi = 254F;
            this.xrBarCode13.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode13.LocationFloat = new DevExpress.Utils.PointFloat(410.5834F, 562.3297F);
            this.xrBarCode13.Module = 5.08F;
            this.xrBarCode13.Name = "xrBarCode13";
            this.xrBarCode13.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode13.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode13.StylePriority.UseFont = false;
            this.xrBarCode13.StylePriority.UseTextAlignment = false;
            this.xrBarCode13.Symbology = code128Generator9;
            this.xrBarCode13.Text = "25389/00105571";
            this.xrBarCode13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode13.Visible = false;
            // 
            // xrBarCode12
            // 
            this.xrBarCode12.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode12.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode12.AutoModule = true;
            this.xrBarCode12.Dpi = 254F;
            this.xrBarCode12.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode12.LocationFloat = new DevExpress.Utils.PointFloat(35.58334F, 562.3297F);
            this.xrBarCode12.Module = 5.08F;
            this.xrBarCode12.Name = "xrBarCode12";
            this.xrBarCode12.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode12.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode12.StylePriority.UseFont = false;
            this.xrBarCode12.StylePriority.UseTextAlignment = false;
            this.xrBarCode12.Symbology = code128Generator10;
            this.xrBarCode12.Text = "25389/00105571";
            this.xrBarCode12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode12.Visible = false;
            // 
            // xrBarCode11
            // 
            this.xrBarCode11.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode11.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode11.AutoModule = true;
            this.xrBarCode11.Dpi = 254F;
            this.xrBarCode11.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode11.LocationFloat = new DevExpress.Utils.PointFloat(410.5834F, 472.052F);
            this.xrBarCode11.Module = 5.08F;
            this.xrBarCode11.Name = "xrBarCode11";
            this.xrBarCode11.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode11.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode11.StylePriority.UseFont = false;
            this.xrBarCode11.StylePriority.UseTextAlignment = false;
            this.xrBarCode11.Symbology = code128Generator11;
            this.xrBarCode11.Text = "25389/00105571";
            this.xrBarCode11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode11.Visible = false;
            // 
            // xrBarCode10
            // 
            this.xrBarCode10.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode10.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode10.AutoModule = true;
            this.xrBarCode10.Dpi = 254F;
            this.xrBarCode10.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode10.LocationFloat = new DevExpress.Utils.PointFloat(35.58334F, 473.4408F);
            this.xrBarCode10.Module = 5.08F;
            this.xrBarCode10.Name = "xrBarCode10";
            this.xrBarCode10.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode10.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode10.StylePriority.UseFont = false;
            this.xrBarCode10.StylePriority.UseTextAlignment = false;
            this.xrBarCode10.Symbology = code128Generator12;
            this.xrBarCode10.Text = "25389/00105571";
            this.xrBarCode10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode10.Visible = false;
            // 
            // xrBarCode9
            // 
            this.xrBarCode9.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode9.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode9.AutoModule = true;
            this.xrBarCode9.Dpi = 254F;
            this.xrBarCode9.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode9.LocationFloat = new DevExpress.Utils.PointFloat(410.5834F, 384.552F);
            this.xrBarCode9.Module = 5.08F;
            this.xrBarCode9.Name = "xrBarCode9";
            this.xrBarCode9.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode9.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode9.StylePriority.UseFont = false;
            this.xrBarCode9.StylePriority.UseTextAlignment = false;
            this.xrBarCode9.Symbology = code128Generator13;
            this.xrBarCode9.Text = "25389/00105571";
            this.xrBarCode9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode9.Visible = false;
            // 
            // xrBarCode8
            // 
            this.xrBarCode8.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode8.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode8.AutoModule = true;
            this.xrBarCode8.Dpi = 254F;
            this.xrBarCode8.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode8.LocationFloat = new DevExpress.Utils.PointFloat(35.58334F, 385.9408F);
            this.xrBarCode8.Module = 5.08F;
            this.xrBarCode8.Name = "xrBarCode8";
            this.xrBarCode8.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode8.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode8.StylePriority.UseFont = false;
            this.xrBarCode8.StylePriority.UseTextAlignment = false;
            this.xrBarCode8.Symbology = code128Generator14;
            this.xrBarCode8.Text = "25389/00105571";
            this.xrBarCode8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode8.Visible = false;
            // 
            // xrBarCode7
            // 
            this.xrBarCode7.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode7.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode7.AutoModule = true;
            this.xrBarCode7.Dpi = 254F;
            this.xrBarCode7.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode7.LocationFloat = new DevExpress.Utils.PointFloat(410.5833F, 297.052F);
            this.xrBarCode7.Module = 5.08F;
            this.xrBarCode7.Name = "xrBarCode7";
            this.xrBarCode7.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode7.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode7.StylePriority.UseFont = false;
            this.xrBarCode7.StylePriority.UseTextAlignment = false;
            this.xrBarCode7.Symbology = code128Generator15;
            this.xrBarCode7.Text = "25389/00105571";
            this.xrBarCode7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode7.Visible = false;
            // 
            // xrBarCode6
            // 
            this.xrBarCode6.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode6.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode6.AutoModule = true;
            this.xrBarCode6.Dpi = 254F;
            this.xrBarCode6.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode6.LocationFloat = new DevExpress.Utils.PointFloat(35.58334F, 297.052F);
            this.xrBarCode6.Module = 5.08F;
            this.xrBarCode6.Name = "xrBarCode6";
            this.xrBarCode6.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode6.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode6.StylePriority.UseFont = false;
            this.xrBarCode6.StylePriority.UseTextAlignment = false;
            this.xrBarCode6.Symbology = code128Generator16;
            this.xrBarCode6.Text = "25389/00105571";
            this.xrBarCode6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode6.Visible = false;
            // 
            // xrBarCode5
            // 
            this.xrBarCode5.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode5.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode5.AutoModule = true;
            this.xrBarCode5.Dpi = 254F;
            this.xrBarCode5.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode5.LocationFloat = new DevExpress.Utils.PointFloat(410.5833F, 206.7742F);
            this.xrBarCode5.Module = 5.08F;
            this.xrBarCode5.Name = "xrBarCode5";
            this.xrBarCode5.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode5.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode5.StylePriority.UseFont = false;
            this.xrBarCode5.StylePriority.UseTextAlignment = false;
            this.xrBarCode5.Symbology = code128Generator17;
            this.xrBarCode5.Text = "25389/00105571";
            this.xrBarCode5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode5.Visible = false;
            // 
            // xrBarCode4
            // 
            this.xrBarCode4.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode4.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode4.AutoModule = true;
            this.xrBarCode4.Dpi = 254F;
            this.xrBarCode4.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode4.LocationFloat = new DevExpress.Utils.PointFloat(35.58342F, 206.7742F);
            this.xrBarCode4.Module = 5.08F;
            this.xrBarCode4.Name = "xrBarCode4";
            this.xrBarCode4.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode4.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode4.StylePriority.UseFont = false;
            this.xrBarCode4.StylePriority.UseTextAlignment = false;
            this.xrBarCode4.Symbology = code128Generator18;
            this.xrBarCode4.Text = "25389/00105571";
            this.xrBarCode4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode4.Visible = false;
            // 
            // xrBarCode3
            // 
            this.xrBarCode3.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode3.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode3.AutoModule = true;
            this.xrBarCode3.Dpi = 254F;
            this.xrBarCode3.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode3.LocationFloat = new DevExpress.Utils.PointFloat(410.5834F, 119.2742F);
            this.xrBarCode3.Module = 5.08F;
            this.xrBarCode3.Name = "xrBarCode3";
            this.xrBarCode3.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode3.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode3.StylePriority.UseFont = false;
            this.xrBarCode3.StylePriority.UseTextAlignment = false;
            this.xrBarCode3.Symbology = code128Generator19;
            this.xrBarCode3.Text = "25389/00105571";
            this.xrBarCode3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode3.Visible = false;
            // 
            // xrBarCode2
            // 
            this.xrBarCode2.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode2.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode2.AutoModule = true;
            this.xrBarCode2.Dpi = 254F;
            this.xrBarCode2.Font = new System.Drawing.Font("Arial Narrow", 8F);
            this.xrBarCode2.LocationFloat = new DevExpress.Utils.PointFloat(35.58334F, 119.2742F);
            this.xrBarCode2.Module = 5.08F;
            this.xrBarCode2.Name = "xrBarCode2";
            this.xrBarCode2.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode2.SizeF = new System.Drawing.SizeF(375F, 87.5F);
            this.xrBarCode2.StylePriority.UseFont = false;
            this.xrBarCode2.StylePriority.UseTextAlignment = false;
            this.xrBarCode2.Symbology = code128Generator20;
            this.xrBarCode2.Text = "25389/00105571";
            this.xrBarCode2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode2.Visible = false;
            // 
            // xrBarCode1
            // 
            this.xrBarCode1.Alignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrBarCode1.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
            this.xrBarCode1.AutoModule = true;
            this.xrBarCode1.Dpi = 254F;
            this.xrBarCode1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrBarCode1.LocationFloat = new DevExpress.Utils.PointFloat(35.58342F, 0F);
            this.xrBarCode1.Module = 5.08F;
            this.xrBarCode1.Name = "xrBarCode1";
            this.xrBarCode1.Padding = new DevExpress.XtraPrinting.PaddingInfo(25, 25, 0, 0, 254F);
            this.xrBarCode1.SizeF = new System.Drawing.SizeF(749.9999F, 119.2742F);
            this.xrBarCode1.StylePriority.UseFont = false;
            this.xrBarCode1.StylePriority.UseTextAlignment = false;
            this.xrBarCode1.Symbology = code128Generator21;
            this.xrBarCode1.Text = "MZXHNUM4108CN9A004421EL";
            this.xrBarCode1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // TopMargin
            // 
            this.TopMargin.Dpi = 254F;
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.Dpi = 254F;
            this.BottomMargin.HeightF = 3F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // XMZX
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.DataMember = "测试";
            this.DesignerOptions.ShowPrintingWarnings = false;
            this.Dpi = 254F;
            this.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 3);
            this.PageHeight = 1030;
            this.PageWidth = 799;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.Version = "15.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode21;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode20;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode19;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode18;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode17;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode16;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode15;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode14;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode13;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode12;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode11;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode10;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode9;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode8;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode7;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode6;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode5;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode4;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode3;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode2;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode1;
    }
}
