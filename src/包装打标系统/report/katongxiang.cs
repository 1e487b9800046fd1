/*
 * Builds a printable carton label for one carton. The barcode constructor first runs the designer
 * layout, then queries every item row tied to the given carton code, joined with its product
 * record. Product fields come from the first row, while the item count and the serial numbers come
 * from all rows. These values fill the labels, a QR code and a Code128 barcode.
 */
namespace 包装打标系统.report
{
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.BarCode;
    using DevExpress.XtraReports.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;

    public class katongxiang : XtraReport
    {
        private DetailBand Detail;
        private BottomMarginBand BottomMargin;
        private IContainer components = null;
        private TopMarginBand TopMargin;
        private XRBarCode xrBarCode1;
        private XRBarCode xrBarCode2;
        private XRLabel xrLabel1;
        private XRLabel xrLabel10;
        private XRLabel xrLabel11;
        private XRLabel xrLabel12;
        private XRLabel xrLabel13;
        private XRLabel xrLabel14;
        private XRLabel xrLabel15;
        private XRLabel xrLabel16;
        private XRLabel xrLabel2;
        private XRLabel xrLabel3;
        private XRLabel xrLabel4;
        private XRLabel xrLabel5;
        private XRLabel xrLabel6;
        private XRLabel xrLabel7;
        private XRLabel xrLabel8;
        private XRLabel xrLabel9;
        private XRLine xrLine1;
        private XRLine xrLine2;
        private XRLine xrLine3;
        private XRLine xrLine4;
        private XRLine xrLine5;
        private XRPictureBox xrPictureBox1;

        public katongxiang()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubling single quotes keeps the carton code inside the SQL literal, and a null code
        /// becomes empty. If no row matches, reading Rows[0] throws.
        /// </summary>
        public katongxiang(string barcode) : this()
        {
            System.Data.DataSet dt = SUPPER_PRINT.DbHelperSQL.Query("select a.barcode,zxgg,NW,GW,b.* from MT_BARCODE as a left join MT_product as b on a.pcode=b.pcode where mbarcode='" + (barcode ?? "").Replace("'", "''") + "'");
            this.xrLabel2.Text = dt.Tables[0].Rows[0]["pcode"].ToString();
            this.xrLabel1.Text = dt.Tables[0].Rows[0]["pname"].ToString();
            this.xrLabel6.Text = dt.Tables[0].Rows[0]["ptype"].ToString();
            this.xrLabel8.Text = dt.Tables[0].Rows[0]["pcolor"].ToString();
            String barstr = "卡通箱箱号：" + barcode + "\r\n";
            barstr = barstr + "品名：" + dt.Tables[0].Rows[0]["pname"].ToString() + "\r\n";
            barstr = barstr + "型号：" + dt.Tables[0].Rows[0]["ptype"].ToString() + "\r\n";
            barstr = barstr + "料号：" + dt.Tables[0].Rows[0]["pcode"].ToString() + "\r\n";
            // Quantity is the row count, so a carton with 10 item rows reads "10pcs" here and
            // "10PCS" in xrLabel10.
            barstr = barstr + "装箱数量：" + dt.Tables[0].Rows.Count.ToString() + "pcs\r\n";
            barstr = barstr + "产品SN号：\r\n";
            // Each serial number is followed by two spaces, and all of them sit on the one line
            // after the heading.
            for (var i = 0; i < dt.Tables[0].Rows.Count; i++)
            {
                barstr = barstr + dt.Tables[0].Rows[i]["barcode"].ToString()+"  ";
            }
            this.xrBarCode1.Text = barstr;

            this.xrLabel10.Text = dt.Tables[0].Rows.Count.ToString() + "PCS";
            this.xrLabel12.Text = dt.Tables[0].Rows[0]["zxgg"].ToString() + "mm";
            this.xrLabel14.Text = dt.Tables[0].Rows[0]["NW"].ToString() + "KG";
            this.xrLabel16.Text = dt.Tables[0].Rows[0]["GW"].ToString() + "KG";

            this.xrBarCode2.Text = barcode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Coordinates are in tenths of a millimetre at 254 dpi, which gives a 105 by 95 mm page
        /// with zero margins. The barcode constructor replaces the sample texts set here for the
        /// fields it fills. The QR code uses byte mode with automatic version, so its size follows
        /// the text length.
        /// </summary>
        private void InitializeComponent()
        {
            Code128Generator generator = new Code128Generator();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(katongxiang));
            QRCodeGenerator qrCodeGenerator = new QRCodeGenerator();
            this.Detail = new DetailBand();
            this.xrLine5 = new XRLine();
            this.xrLine4 = new XRLine();
            this.xrLine3 = new XRLine();
            this.xrLine2 = new XRLine();
            this.xrBarCode2 = new XRBarCode();
            this.xrLabel16 = new XRLabel();
            this.xrLabel15 = new XRLabel();
            this.xrLabel14 = new XRLabel();
            this.xrLabel13 = new XRLabel();
            this.xrLabel12 = new XRLabel();
            this.xrLabel11 = new XRLabel();
            this.xrLabel10 = new XRLabel();
            this.xrLabel4 = new XRLabel();
            this.xrLine1 = new XRLine();
            this.xrLabel9 = new XRLabel();
            this.xrLabel2 = new XRLabel();
            this.xrLabel7 = new XRLabel();
            this.xrLabel8 = new XRLabel();
            this.xrLabel6 = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.xrLabel1 = new XRLabel();
            this.xrLabel3 = new XRLabel();
            this.xrPictureBox1 = new XRPictureBox();
            this.xrBarCode1 = new XRBarCode();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            ((ISupportInitialize) this).BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { this.xrLine5, this.xrLine4, this.xrLine3, this.xrLine2, this.xrBarCode2, this.xrLabel16, this.xrLabel15, this.xrLabel14, this.xrLabel13, this.xrLabel12, this.xrLabel11, this.xrLabel10, this.xrLabel4, this.xrLine1, this.xrLabel9, this.xrLabel2, this.xrLabel7, this.xrLabel8, this.xrLabel6, this.xrLabel5, this.xrLabel1, this.xrLabel3, this.xrPictureBox1, this.xrBarCode1 });
            this.Detail.Dpi = 254f;
            this.Detail.HeightF = 927.545f;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            this.xrLine5.Dpi = 254f;
            this.xrLine5.LineWidth = 3;
            this.xrLine5.LocationFloat = new PointFloat(47.35426f, 877.0625f);
            this.xrLine5.Name = "xrLine5";
            this.xrLine5.SizeF = new SizeF(977.6458f, 33.41998f);
            this.xrLine5.Visible = false;
            this.xrLine4.Dpi = 254f;
            this.xrLine4.LineDirection = LineDirection.BackSlant;
            this.xrLine4.LineWidth = 3;
            this.xrLine4.LocationFloat = new PointFloat(1002f, 39.99998f);
            this.xrLine4.Name = "xrLine4";
            this.xrLine4.SizeF = new SizeF(43.4f, 855f);
            this.xrLine4.Visible = false;
            this.xrLine3.Dpi = 254f;
            this.xrLine3.LineDirection = LineDirection.BackSlant;
            this.xrLine3.LineWidth = 3;
            this.xrLine3.LocationFloat = new PointFloat(25.00001f, 38.00002f);
            this.xrLine3.Name = "xrLine3";
            this.xrLine3.SizeF = new SizeF(43.4f, 858f);
            this.xrLine3.Visible = false;
            this.xrLine2.Dpi = 254f;
            this.xrLine2.LineWidth = 3;
            this.xrLine2.LocationFloat = new PointFloat(50f, 11f);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.SizeF = new SizeF(975f, 58.42f);
            this.xrLine2.Visible = false;
            this.xrBarCode2.AutoModule = true;
            this.xrBarCode2.Dpi = 254f;
            this.xrBarCode2.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.xrBarCode2.LocationFloat = new PointFloat(105.5625f, 719.5001f);
            this.xrBarCode2.Module = 5.08f;
            this.xrBarCode2.Name = "xrBarCode2";
            this.xrBarCode2.Padding = new PaddingInfo(25, 25, 0, 0, 254f);
            this.xrBarCode2.SizeF = new SizeF(857.2499f, 157.5624f);
            this.xrBarCode2.StylePriority.UseFont = false;
            this.xrBarCode2.StylePriority.UseTextAlignment = false;
            this.xrBarCode2.Symbology = generator;
            this.xrBarCode2.Text = "C00X3UWHJMKG0001";
            this.xrBarCode2.TextAlignment = TextAlignment.MiddleCenter;
            this.xrLabel16.Dpi = 254f;
            this.xrLabel16.Font = new Font("微软雅黑", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.xrLabel16.LocationFloat = new PointFloat(585.0621f, 630.8958f);
            this.xrLabel16.Name = "xrLabel16";
            this.xrLabel16.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel16.SizeF = new SizeF(380.3959f, 74.29504f);
            this.xrLabel16.StylePriority.UseFont = false;
            this.xrLabel16.Text = "QTY:";
            this.xrLabel15.Dpi = 254f;
            this.xrLabel15.Font = new Font("微软雅黑", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.xrLabel15.LocationFloat = new PointFloat(460.7081f, 630.8958f);
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel15.SizeF = new SizeF(224.8958f, 74.29504f);
            this.xrLabel15.StylePriority.UseFont = false;
            this.xrLabel15.Text = "G.W:";
            this.xrLabel14.Dpi = 254f;
            this.xrLabel14.Font = new Font("微软雅黑", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.xrLabel14.LocationFloat = new PointFloat(233.3125f, 630.8958f);
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel14.SizeF = new SizeF(254f, 74.29504f);
            this.xrLabel14.StylePriority.UseFont = false;
            this.xrLabel14.Text = "QTY:";
            this.xrLabel13.Dpi = 254f;
            this.xrLabel13.Font = new Font("微软雅黑", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.xrLabel13.LocationFloat = new PointFloat(105.5625f, 630.8958f);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel13.SizeF = new SizeF(254f, 74.29504f);
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.Text = "N.W:";
            this.xrLabel12.Dpi = 254f;
            this.xrLabel12.Font = new Font("微软雅黑", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.xrLabel12.LocationFloat = new PointFloat(585.0621f, 535.6458f);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel12.SizeF = new SizeF(401.5627f, 74.29504f);
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.Text = "218*272*330mm";
            this.xrLabel11.Dpi = 254f;
            this.xrLabel11.Font = new Font("微软雅黑", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.xrLabel11.LocationFloat = new PointFloat(460.7081f, 535.6458f);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel11.SizeF = new SizeF(224.8958f, 74.29504f);
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.Text = "DIM:";
            this.xrLabel10.Dpi = 254f;
            this.xrLabel10.Font = new Font("微软雅黑", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.xrLabel10.LocationFloat = new PointFloat(233.3125f, 535.6458f);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel10.SizeF = new SizeF(254f, 74.29504f);
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.Text = "QTY:";
            this.xrLabel4.Dpi = 254f;
            this.xrLabel4.Font = new Font("微软雅黑", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.xrLabel4.LocationFloat = new PointFloat(105.5625f, 535.6458f);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel4.SizeF = new SizeF(254f, 74.29504f);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.Text = "QTY:";
            this.xrLine1.Dpi = 254f;
            this.xrLine1.LineWidth = 3;
            this.xrLine1.LocationFloat = new PointFloat(105.5625f, 501.25f);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new SizeF(844.0208f, 21.16669f);
            this.xrLabel9.Dpi = 254f;
            this.xrLabel9.Font = new Font("黑体", 11f);
            this.xrLabel9.LocationFloat = new PointFloat(105.5625f, 429.601f);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel9.SizeF = new SizeF(254f, 58.42f);
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.Text = "料号：";
            this.xrLabel2.Dpi = 254f;
            this.xrLabel2.Font = new Font("黑体", 11f);
            this.xrLabel2.LocationFloat = new PointFloat(247.2499f, 429.601f);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel2.SizeF = new SizeF(373.0625f, 58.41998f);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "xrLabel6";
            this.xrLabel7.Dpi = 254f;
            this.xrLabel7.Font = new Font("黑体", 11f);
            this.xrLabel7.LocationFloat = new PointFloat(105.5625f, 350.4375f);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel7.SizeF = new SizeF(254f, 58.42f);
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.Text = "颜色：";
            this.xrLabel8.Dpi = 254f;
            this.xrLabel8.Font = new Font("黑体", 11f);
            this.xrLabel8.LocationFloat = new PointFloat(247.2499f, 350.4375f);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel8.SizeF = new SizeF(373.0625f, 58.41998f);
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.Text = "xrLabel6";
            this.xrLabel6.Dpi = 254f;
            this.xrLabel6.Font = new Font("黑体", 11f);
            this.xrLabel6.LocationFloat = new PointFloat(247.25f, 271.2741f);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel6.SizeF = new SizeF(373.0625f, 58.41998f);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.Text = "xrLabel6";
            this.xrLabel5.Dpi = 254f;
            this.xrLabel5.Font = new Font("黑体", 11f);
            this.xrLabel5.LocationFloat = new PointFloat(105.5625f, 271.2741f);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel5.SizeF = new SizeF(254f, 58.42f);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "型号：";
            this.xrLabel1.AutoWidth = true;
            this.xrLabel1.Dpi = 254f;
            this.xrLabel1.Font = new Font("黑体", 11f);
            this.xrLabel1.LocationFloat = new PointFloat(247.25f, 167.8751f);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel1.SizeF = new SizeF(373.0626f, 90.16991f);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = "素士声波电动牙刷 薄荷绿 标准版";
            this.xrLabel3.Dpi = 254f;
            this.xrLabel3.Font = new Font("黑体", 11f);
            this.xrLabel3.LocationFloat = new PointFloat(105.5625f, 170.5208f);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel3.SizeF = new SizeF(253.9999f, 58.41998f);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.Text = "品名：";
            this.xrPictureBox1.Dpi = 254f;
            this.xrPictureBox1.Image = (Image) resources.GetObject("xrPictureBox1.Image");
            this.xrPictureBox1.LocationFloat = new PointFloat(89.68752f, 69.41998f);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new SizeF(214.3126f, 77.28831f);
            this.xrPictureBox1.Sizing = ImageSizeMode.ZoomImage;
            this.xrBarCode1.Alignment = TextAlignment.MiddleCenter;
            this.xrBarCode1.AutoModule = true;
            this.xrBarCode1.Dpi = 254f;
            this.xrBarCode1.LocationFloat = new PointFloat(609.7291f, 128.293f);
            this.xrBarCode1.Module = 6f;
            this.xrBarCode1.Name = "xrBarCode1";
            this.xrBarCode1.Padding = new PaddingInfo(25, 25, 0, 0, 254f);
            this.xrBarCode1.ShowText = false;
            this.xrBarCode1.SizeF = new SizeF(403.3541f, 383.5403f);
            qrCodeGenerator.CompactionMode = QRCodeCompactionMode.Byte;
            qrCodeGenerator.Version = QRCodeVersion.AutoVersion;
            this.xrBarCode1.Symbology = qrCodeGenerator;
            this.xrBarCode1.Text = "卡通箱箱号：X3PROWJMKD0001  品名：素士声波电动牙刷 薄荷绿 标准版  型号：X3U  料号：20000A00084  装箱数量：10pcs  ";
            this.TopMargin.Dpi = 254f;
            this.TopMargin.HeightF = 0f;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            this.BottomMargin.Dpi = 254f;
            this.BottomMargin.HeightF = 0f;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            base.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            base.DataMember = "测试";
            base.DesignerOptions.ShowPrintingWarnings = false;
            this.Dpi = 254f;
            this.Font = new Font("宋体", 15f);
            base.Margins = new Margins(0, 0, 0, 0);
            base.PageHeight = 950;
            base.PageWidth = 1050;
            base.PaperKind = PaperKind.Custom;
            base.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            base.Version = "15.2";
            ((ISupportInitialize) this).EndInit();
        }
    }
}
