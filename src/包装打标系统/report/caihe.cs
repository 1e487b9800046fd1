namespace 包装打标系统.report
{
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.BarCode;
    using DevExpress.XtraReports.UI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;

    /// <summary>
    /// Colour-box label on a 600 x 300 tenths-of-a-millimetre page, so 60 x 30 mm: the scanned
    /// code as a Code 128 barcode with its text below.
    /// </summary>
    public class caihe : XtraReport
    {
        private IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRBarCode xrBarCode1;

        public caihe()
        {
            this.InitializeComponent();
        }

        public caihe(string barcode) : this()
        {
            // Replaces the designer placeholder "123456789".
            this.xrBarCode1.Text = barcode;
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
        /// The barcode box starts at 25 and is 550 by 250, which leaves 25 units (2.5 mm) on every
        /// side: 25 + 550 + 25 = 600 and 25 + 250 + 25 = 300.
        /// </summary>
        private void InitializeComponent()
        {
            Code128Generator generator = new Code128Generator();
            this.Detail = new DetailBand();
            this.xrBarCode1 = new XRBarCode();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            ((ISupportInitialize) this).BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { this.xrBarCode1 });
            this.Detail.Dpi = 254f;
            this.Detail.HeightF = 300f;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            this.xrBarCode1.Alignment = TextAlignment.MiddleCenter;
            this.xrBarCode1.AutoModule = true;
            this.xrBarCode1.Dpi = 254f;
            this.xrBarCode1.Font = new Font("Arial Narrow", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.xrBarCode1.LocationFloat = new DevExpress.Utils.PointFloat(25f, 25f);
            this.xrBarCode1.Module = 2.54f;
            this.xrBarCode1.Name = "xrBarCode1";
            this.xrBarCode1.Padding = new PaddingInfo(25, 25, 0, 0, 254f);
            this.xrBarCode1.SizeF = new SizeF(550f, 250f);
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
            this.BottomMargin.HeightF = 0f;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 254f);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            base.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.Dpi = 254f;
            this.Margins = new Margins(0, 0, 0, 0);
            base.PageHeight = 300;
            base.PageWidth = 600;
            base.PaperKind = PaperKind.Custom;
            base.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            base.Version = "15.2";
            ((ISupportInitialize) this).EndInit();
        }
    }
}
