/*
 * Builds a pallet label whose Code 128 barcode comes from the caller and whose two header lines
 * come from application settings, on a 105 x 95 mm custom page.
 */
namespace 包装打标系统.report
{
    using 包装打标系统.Properties;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.BarCode;
    using DevExpress.XtraReports.UI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;

    public class zhanban : XtraReport
    {
        private IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRBarCode xrBarCode1;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;

        public zhanban()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Settings are read once here, so changing chd or mdd affects only reports built later.
        /// The parameterless constructor keeps the "XXXX" placeholders and the sample barcode.
        /// </summary>
        public zhanban(string barcode) : this()
        {
            this.xrBarCode1.Text = barcode;
            this.xrLabel1.Text = "出货地：" + Settings.Default.chd;
            this.xrLabel2.Text = "目的地：" + Settings.Default.mdd;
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
            this.Detail = new DetailBand();
            this.xrLabel1 = new XRLabel();
            this.xrBarCode1 = new XRBarCode();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.xrLabel2 = new XRLabel();
            ((ISupportInitialize) this).BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { this.xrLabel2, this.xrLabel1, this.xrBarCode1 });
            this.Detail.Dpi = 254f;
            this.Detail.HeightF = 875.7708f;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            this.xrLabel1.Dpi = 254f;
            this.xrLabel1.Font = new Font("宋体", 26.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(43.52084f, 10.58333f);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel1.SizeF = new SizeF(962.9584f, 106.045f);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "出货地：XXXX";
            this.xrLabel1.TextAlignment = TextAlignment.TopCenter;
            this.xrBarCode1.Alignment = TextAlignment.MiddleCenter;
            this.xrBarCode1.AutoModule = true;
            this.xrBarCode1.Dpi = 254f;
            this.xrBarCode1.Font = new Font("Arial Narrow", 25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrBarCode1.LocationFloat = new DevExpress.Utils.PointFloat(43.52084f, 261.9375f);
            this.xrBarCode1.Module = 5.08f;
            this.xrBarCode1.Name = "xrBarCode1";
            this.xrBarCode1.Padding = new PaddingInfo(25, 25, 0, 0, 254f);
            this.xrBarCode1.SizeF = new SizeF(929.9166f, 578.2501f);
            this.xrBarCode1.StylePriority.UseFont = false;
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
            this.BottomMargin.HeightF = 2.645833f;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            this.xrLabel2.Dpi = 254f;
            this.xrLabel2.Font = new Font("宋体", 26.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(43.52084f, 130.8542f);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new PaddingInfo(5, 5, 0, 0, 254f);
            this.xrLabel2.SizeF = new SizeF(962.9584f, 106.045f);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "目的地：XXXX";
            this.xrLabel2.TextAlignment = TextAlignment.TopCenter;
            base.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            base.DataMember = "测试";
            base.DesignerOptions.ShowPrintingWarnings = false;
            this.Dpi = 254f;
            this.Font = new Font("Arial Narrow", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margins = new Margins(0, 0, 0, 3);
            base.PageHeight = 950;
            base.PageWidth = 1050;
            base.PaperKind = PaperKind.Custom;
            base.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            base.Version = "15.2";
            ((ISupportInitialize) this).EndInit();
        }
    }
}
