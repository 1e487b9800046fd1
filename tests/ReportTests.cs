/*
 * Builds each label report from rows that TestData inserts, renders the report's page to a PNG and
 * reads its barcodes back with ZXing. The tests then check the decoded text and the texts of the
 * visible label and barcode controls. Decode calls CreateDocument before it exports, so the page
 * exists before it is drawn. The expected field values are the fixed product values that
 * TestData.Unit writes for every unit.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DevExpress.XtraReports.UI;
using 包装打标系统.report;
using Xunit;
using ZXing;

namespace 包装打标系统.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Only the direct children of each band are searched, and hidden controls are dropped so
        /// that they never count in the assertions.
        /// </summary>
        private static IEnumerable<T> Controls<T>(XtraReport report) where T : XRControl
        {
            return report.Bands.SelectMany(b => b.Controls).OfType<T>().Where(c => c.Visible);
        }

        /// <summary>
        /// Draws the report's page and reads the barcodes of the given kind back from it.
        /// </summary>
        private static string[] Decode(XtraReport report, BarcodeFormat format)
        {
            // The document has to be built first; otherwise the export has no page to draw.
            report.CreateDocument();
            using (MemoryStream png = new MemoryStream())
            {
                report.ExportToImage(png, ImageFormat.Png);
                BarcodeReader reader = new BarcodeReader();
                reader.Options.TryHarder = true;
                // With only one format allowed, barcodes of other kinds on the same page are not
                // returned, so the counts below cover just the kind asked for.
                reader.Options.PossibleFormats = new[] { format };
                Result[] results = reader.DecodeMultiple(new Bitmap(png));
                // DecodeMultiple gives null when it finds nothing; an empty array makes Single or
                // Length fail as an assertion rather than throw.
                return results == null ? new string[0] : results.Select(r => r.Text).ToArray();
            }
        }

        [Fact]
        public void CartonLabelCarriesItsUnitsInTheQRCodeAndItsProductFields()
        {
            // A full carton of ten units: its QR text outgrows a fixed small QR version.
            string carton = TestData.Unique("KTX");
            // Ten units named carton+"0" through carton+"9", all in the same carton.
            string[] units = Enumerable.Range(0, 10).Select(i => carton + i).ToArray();
            foreach (string unit in units) TestData.Unit(unit, carton);
            katongxiang report = new katongxiang(carton);
            string qr = Decode(report, BarcodeFormat.QR_CODE).Single();
            Assert.StartsWith("卡通箱箱号：" + carton + "\r\n品名：声波电动牙刷\r\n", qr);
            Assert.Contains("装箱数量：10pcs", qr);
            // Each unit is followed by two spaces in insertion order, for example "…0  …1  …9  ",
            // so both the order and the separator are checked.
            Assert.Contains(string.Join("  ", units) + "  ", qr);
            string[] labels = Controls<XRLabel>(report).Select(l => l.Text).ToArray();
            // Every expected text must appear among the labels; "10PCS" follows from the ten
            // units, and the rest match TestData's fixed row.
            Assert.Subset(new HashSet<string>(labels), new HashSet<string> { "20000A00084", "声波电动牙刷", "X3U", "红色", "10PCS", "218*272*330mm", "5.2KG", "6.0KG" });
        }

        [Fact]
        public void UnitListLabelShowsOneBarcodePerUnit()
        {
            string carton = TestData.Unique("XKTX");
            TestData.Unit(carton + "1", carton);
            TestData.Unit(carton + "2", carton);
            TestData.Unit(carton + "3", carton);
            XMZX report = new XMZX(carton);
            // Four codes are expected: the carton itself and its three units. Because carton is a
            // prefix of each unit code, sorting puts it first.
            Assert.Equal(new[] { carton, carton + "1", carton + "2", carton + "3" }, Controls<XRBarCode>(report).Select(b => b.Text).OrderBy(t => t));
            Assert.Equal(4, Decode(report, BarcodeFormat.CODE_128).Length);
        }

        [Fact]
        public void PalletLabelsCountTheQuantityAndShowTheSettings()
        {
            string pallet = TestData.Unique("XZB");
            foreach (string n in new[] { "1", "2", "3" })
            {
                // Each unit sits in its own carton, pallet+"C"+n, so the expected count of 3 holds
                // whether units or cartons are counted.
                TestData.Unit(pallet + n, pallet + "C" + n, pallet);
            }
            Assert.Contains("QTY:3PCS", Controls<XRLabel>(new XMZB(pallet)).Select(l => l.Text));
            Assert.Contains("Pallet NO:" + pallet, Controls<XRLabel>(new XMZB(pallet)).Select(l => l.Text));

            // These static settings stay changed for any later test in the same process.
            Properties.Settings.Default.chd = "深圳";
            Properties.Settings.Default.mdd = "香港";
            zhanban label = new zhanban(pallet);
            Assert.Equal(new[] { "出货地：深圳", "目的地：香港" }, Controls<XRLabel>(label).Select(l => l.Text).OrderBy(t => t));
            Assert.Equal(new[] { pallet }, Decode(label, BarcodeFormat.CODE_128));
        }

        [Fact]
        public void ColourBoxLabelShowsTheCodeAsABarcode()
        {
            // The same code must come back from the rendered Code 128 barcode.
            Assert.Equal(new[] { "X3URD0CCD00042" }, Decode(new caihe("X3URD0CCD00042"), BarcodeFormat.CODE_128));
        }
    }
}
