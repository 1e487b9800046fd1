/*
 * Builds a pallet label for one barcode. The string is drawn as a rotated Code 128 symbol and is
 * also looked up in MT_BARCODE, and the matching rows fill six text columns turned 90°. The
 * parameterless constructor leaves only the designer placeholders.
 */
namespace 包装打标系统.report
{
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.BarCode;
    using DevExpress.XtraReports.UI;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;

    /// <summary>
    /// XM pallet label, drawn rotated 90°. The page is 800 x 1040 tenths of a millimetre, so 80 x 104
    /// mm.
    /// </summary>
    public class XMZB : XtraReport
    {
        private IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRBarCode xrBarCode1;
        private XRLabel xrLabel6;
        private XRLabel xrLabel5;
        private XRLabel xrLabel4;
        private XRLabel xrLabel3;
        private XRLabel xrLabel2;
        private XRLabel xrLabel1;
        private XRPictureBox xrPictureBox1;

        public XMZB()
        {
            this.InitializeComponent();
        }

        public XMZB(string barcode) : this()
        {
            this.xrBarCode1.Text = barcode;
            // Single quotes are doubled and null becomes an empty string, so the barcode always
            // forms one SQL string literal. The query returns every row whose Dbarcode equals it.
            DataSet set = SUPPER_PRINT.DbHelperSQL.Query("select * from MT_BARCODE where Dbarcode='" + (barcode ?? "").Replace("'", "''") + "'");
            // With no matching rows the labels keep their designer text "P/N:", while the barcode
            // still prints.
            if (set.Tables[0].Rows.Count > 0)
            {
                this.xrLabel1.Text = "P/N:" + set.Tables[0].Rows[0]["pcode"].ToString();
                this.xrLabel2.Text = "Model:" + set.Tables[0].Rows[0]["pname"].ToString();
                this.xrLabel3.Text = "ID:" + set.Tables[0].Rows[0]["ptype"].ToString();
                this.xrLabel4.Text = "Color:" + set.Tables[0].Rows[0]["pcolor"].ToString();
                // Quantity counts the matching rows, so three rows sharing this Dbarcode print
                // "QTY:3PCS". The other fields come only from the first row.
                this.xrLabel5.Text = "QTY:" + set.Tables[0].Rows.Count.ToString() + "PCS";
                this.xrLabel6.Text = "Pallet NO:" + barcode;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Code128Generator generator = new Code128Generator();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(XMZB));
            this.Detail = new DetailBand();
            this.xrLabel6 = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.xrLabel4 = new XRLabel();
            this.xrLabel3 = new XRLabel();
            this.xrLabel2 = new XRLabel();
            this.xrLabel1 = new XRLabel();
            this.xrBarCode1 = new XRBarCode();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.xrPictureBox1 = new XRPictureBox();
            ((ISupportInitialize) this).BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { this.xrLabel6, this.xrLabel5, this.xrLabel4, this.xrLabel3, this.xrLabel2, this.xrLabel1, this.xrPictureBox1, this.xrBarCode1 });
            this.Detail.Dpi = 254f;
            this.Detail.HeightF = 1025.5f;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            this.xrLabel6.Angle = 90f;
            this.xrLabel6.Dpi = 254f;
            this.xrLabel6.Font = new Font("黑体", 12f);
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(604.7548f, 70.49983f);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel6.SizeF = new SizeF(48f, 917f);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "P/N:";
            this.xrLabel6.TextAlignment = TextAlignment.BottomLeft;
            this.xrLabel5.Angle = 90f;
            this.xrLabel5.Dpi = 254f;
            this.xrLabel5.Font = new Font("黑体", 12f);
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(541.2548f, 70.49982f);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel5.SizeF = new SizeF(48f, 917f);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "P/N:";
            this.xrLabel5.TextAlignment = TextAlignment.BottomLeft;
            this.xrLabel4.Angle = 90f;
            this.xrLabel4.Dpi = 254f;
            this.xrLabel4.Font = new Font("黑体", 12f);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(477.7548f, 70.49982f);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel4.SizeF = new SizeF(48f, 917f);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.StylePriority.UseTextAlignment = false;
            this.xrLabel4.Text = "P/N:";
            this.xrLabel4.TextAlignment = TextAlignment.BottomLeft;
            this.xrLabel3.Angle = 90f;
            this.xrLabel3.Dpi = 254f;
            this.xrLabel3.Font = new Font("黑体", 12f);
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(414.2548f, 70.49988f);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel3.SizeF = new SizeF(48f, 917f);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            this.xrLabel3.Text = "P/N:";
            this.xrLabel3.TextAlignment = TextAlignment.BottomLeft;
            this.xrLabel2.Angle = 90f;
            this.xrLabel2.Dpi = 254f;
            this.xrLabel2.Font = new Font("黑体", 12f);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(350.7548f, 70.49988f);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel2.SizeF = new SizeF(48f, 917f);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "P/N:";
            this.xrLabel2.TextAlignment = TextAlignment.BottomLeft;
            this.xrLabel1.Angle = 90f;
            this.xrLabel1.Dpi = 254f;
            this.xrLabel1.Font = new Font("黑体", 12f);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(287.2548f, 70.49988f);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel1.SizeF = new SizeF(48f, 917f);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "P/N:";
            this.xrLabel1.TextAlignment = TextAlignment.BottomLeft;
            this.xrBarCode1.Alignment = TextAlignment.MiddleCenter;
            this.xrBarCode1.AutoModule = true;
            this.xrBarCode1.BarCodeOrientation = BarCodeOrientation.RotateRight;
            this.xrBarCode1.Dpi = 254f;
            this.xrBarCode1.Font = new Font("Arial Narrow", 25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrBarCode1.LocationFloat = new DevExpress.Utils.PointFloat(670.3541f, 70.49988f);
            this.xrBarCode1.Module = 5.08f;
            this.xrBarCode1.Name = "xrBarCode1";
            this.xrBarCode1.Padding = new PaddingInfo(0, 0, 24, 24, 254f);
            this.xrBarCode1.ShowText = false;
            this.xrBarCode1.SizeF = new SizeF(104.6459f, 930f);
            this.xrBarCode1.StylePriority.UseFont = false;
            this.xrBarCode1.StylePriority.UsePadding = false;
            this.xrBarCode1.StylePriority.UseTextAlignment = false;
            this.xrBarCode1.Symbology = generator;
            this.xrBarCode1.Text = "123456789";
            this.xrBarCode1.TextAlignment = TextAlignment.MiddleCenter;
            this.TopMargin.Dpi = 254f;
            this.TopMargin.HeightF = 0f;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            this.BottomMargin.Dpi = 254f;
            this.BottomMargin.HeightF = 4.083407f;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            this.xrPictureBox1.Dpi = 254f;
            this.xrPictureBox1.Image = (Image) resources.GetObject("xrPictureBox1.Image");
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(15.875f, 120.388f);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new SizeF(260.7964f, 867.1119f);
            this.xrPictureBox1.Sizing = ImageSizeMode.StretchImage;
            base.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            base.DataMember = "测试";
            base.DesignerOptions.ShowPrintingWarnings = false;
            this.Dpi = 254f;
            this.Font = new Font("Arial Narrow", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margins = new Margins(0, 0, 0, 4);
            base.PageHeight = 1040;
            base.PageWidth = 800;
            base.PaperKind = PaperKind.Custom;
            base.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            base.Version = "15.2";
            ((ISupportInitialize) this).EndInit();
        }
    }
}
