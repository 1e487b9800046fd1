/*
 * Drives the program's screens the way an operator would, using MainForm and the Ui helper. The
 * screens are the CHDY scan screen, the void and reprint forms made by CreateKTX_A and
 * CreateKTXZX_XM_A, and the KTX_ZXTZ adjustment form. Each test seeds MT_barcode rows through
 * TestData under unique codes, types a code and presses Enter or a button, and then checks the
 * message-box texts that Ui.Answering collects and the rows that are left. KTX_ATests.Void and
 * Reprint are shared with the other test classes. They dispose the form when they finish, and
 * tests that open MainForm close it at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Xunit;
using 包装打标系统.report;

namespace 包装打标系统.Tests
{
    public class CHDYTests
    {
        /// <summary>
        /// Opens the screen from its menu item and takes the last open CHDY form as the one just
        /// created. Choosing "PDF" sends printing to the PDF queue that NewPdf watches.
        /// </summary>
        private static CHDY OpenFromMainWindow(out MainForm main)
        {
            main = new MainForm();
            main.Show();
            main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "彩盒标签打印").PerformClick();
            CHDY screen = Application.OpenForms.OfType<CHDY>().Last();
            Ui.Find<ComboBoxEdit>(screen, "comboBoxEdit1").SelectedItem = "PDF";
            return screen;
        }

        /// <summary>
        /// Setting the text alone does nothing; the simulated Enter key press is what makes the
        /// screen act on the code.
        /// </summary>
        private static void Scan(CHDY screen, string code)
        {
            Ui.Type(screen, "textEdit1", code);
            Ui.PressEnter(Ui.Find<TextEdit>(screen, "textEdit1"));
        }

        [Fact]
        public void ANewCodeIsDecodedRecordedPrintedAndListed()
        {
            MainForm main;
            CHDY screen = OpenFromMainWindow(out main);
            // This snapshot lets NewPdf tell the file made by this scan apart from older ones.
            ICollection<string> before = Ui.Pdfs();
            // A 14-character code that is not seeded, so the row checked below can only have been
            // written by the screen itself.
            string code = "X3URD0CCD" + new Random().Next(10000, 99999);
            Scan(screen, code);

            DataRow row = TestData.Row(code);
            Assert.NotNull(row);
            // Column values are compared as strings in the listed column order; is_CHDY "1" marks
            // the unit as handled by this screen.
            Assert.Equal(new[] { "20000A00084", "X3U", "声波电动牙刷", "红色", "2026-12-13", "tester", "1" },
                new[] { "Pcode", "ptype", "pname", "pcolor", "create_dt", "create_by", "is_CHDY" }.Select(c => row[c].ToString()));
            // A hidden labelControl4 means no error was reported;
            // AShortOrUnknownCodeShowsTheErrorLabel expects it to be visible.
            Assert.False(Ui.Find<LabelControl>(screen, "labelControl4").Visible);
            Assert.StartsWith(code + "|", Ui.Find<MemoEdit>(screen, "memoEdit1").Text);
            // Waits up to 20 s for a new PDF file; null means nothing was printed.
            Assert.NotNull(Ui.NewPdf(before));
            // The printer choice is expected to be saved to the setting after a print.
            Assert.Equal("PDF", Properties.Settings.Default.CHDY_DYJ);
            main.Close();
        }

        [Fact]
        public void AKnownCodeIsMarkedAndReprintedAboveTheEarlierOnes()
        {
            MainForm main;
            CHDY screen = OpenFromMainWindow(out main);
            // Both codes are seeded before the scans, so both take the known-code path.
            string first = TestData.Unique("X3URD0CCD"), second = TestData.Unique("X3URD0CCD");
            TestData.Unit(first);
            TestData.Unit(second);
            Scan(screen, first);
            Scan(screen, second);

            Assert.Equal("1", TestData.Row(second)["is_CHDY"].ToString());
            // Line endings are normalised before splitting; the newest scan must be on the first
            // line.
            string[] history = Ui.Find<MemoEdit>(screen, "memoEdit1").Text.Replace("\r\n", "\n").Split('\n');
            Assert.StartsWith(second + "|", history[0]);
            Assert.StartsWith(first + "|", history[1]);
            Assert.False(Ui.Find<LabelControl>(screen, "labelControl4").Visible);
            main.Close();
        }

        [Fact]
        public void AKnownCodeForAMissingPrinterIsReportedAndTheScreenStays()
        {
            MainForm main;
            CHDY screen = OpenFromMainWindow(out main);
            string code = TestData.Unique("X3URD0CCD");
            TestData.Unit(code);
            // Setting Text to a name that is not in the list leaves the screen with a printer it
            // cannot find.
            Ui.Find<ComboBoxEdit>(screen, "comboBoxEdit1").Text = "NOPRINTER";

            // Exactly one message box must appear, and the empty history shows that nothing was
            // recorded.
            Assert.Single(Ui.Answering(() => Scan(screen, code)));
            Assert.Equal("", Ui.Find<MemoEdit>(screen, "memoEdit1").Text.Trim());
            main.Close();
        }

        [Fact]
        public void AShortOrUnknownCodeShowsTheErrorLabel()
        {
            MainForm main;
            CHDY screen = OpenFromMainWindow(out main);
            // One code is too short, and the other three each change one part of the valid
            // pattern; none may create a row.
            foreach (string code in new[] { "X3URD0CCD12", "X3UZZ0CCD12345", "Q9RD0CCD12345", "X3URD0ZCD12345" })
            {
                Scan(screen, code);
                // The code is passed as the assertion message, so a failure names the code that
                // was accepted.
                Assert.True(Ui.Find<LabelControl>(screen, "labelControl4").Visible, code);
                Assert.Null(TestData.Row(code));
            }
            main.Close();
        }
    }

    public class KTX_ATests
    {
        /// <summary>
        /// The click runs inside Answering so that modal boxes are answered and the click can
        /// return. With ok false, every box is cancelled; cancelling the first confirmation leaves
        /// one text.
        /// </summary>
        internal static List<string> Void(Form form, string code, bool ok = true)
        {
            using (form)
            {
                form.Show();
                Ui.Type(form, "textEdit1", code);
                return Ui.Answering(() => ((Button)Ui.Find<Control>(form, "zuofei")).PerformClick(), ok);
            }
        }

        /// <summary>
        /// Reprints the code with the form's buda button, checks how many questions it asked and
        /// returns the report that the preview shows.
        /// </summary>
        internal static XtraReport Reprint(Form form, string code, int questions)
        {
            using (form)
            {
                form.Show();
                Ui.Type(form, "textEdit1", code);
                // Checks the number of boxes shown before the preview: one confirmation for the
                // void forms, none for KTX_ZXTZ.
                Assert.Equal(questions, Ui.Answering(() => ((Button)Ui.Find<Control>(form, "buda")).PerformClick()).Count);
                // The preview is closed and its report is returned; the form is disposed when the
                // using block ends.
                return Ui.TakePreview();
            }
        }

        [Fact]
        public void VoidingACartonClearsItsFields()
        {
            string carton = TestData.Unique("KTX");
            TestData.Unit(carton + "1", carton);
            TestData.Unit(carton + "2", carton);
            // In these tests the second argument is false for every void and true for every
            // reprint; the first argument chooses the carton or pallet variant.
            Assert.Equal(new[] { "确定作废输入的箱码？作废后将释放对应的产品信息！", "作废成功！" }, Void(MainForm.CreateKTX_A("KTX", false), carton));
            foreach (string unit in new[] { carton + "1", carton + "2" })
            {
                DataRow row = TestData.Row(unit);
                // Concatenating the five columns gives "" only when each is empty or DBNull, while
                // the product columns are kept.
                Assert.Equal("", row["mbarcode"].ToString() + row["Mcreate_by"] + row["zxgg"] + row["NW"] + row["GW"]);
                Assert.Equal("声波电动牙刷", row["pname"]);
            }
        }

        [Fact]
        public void VoidingAPalletReleasesAllItsCartons()
        {
            string pallet = TestData.Unique("ZB");
            TestData.Unit(pallet + "1", pallet + "C1", pallet);
            TestData.Unit(pallet + "2", pallet + "C2", pallet);
            Assert.Equal("作废成功！", Void(MainForm.CreateKTX_A("ZB", false), pallet).Last());
            // No unit may still point at the pallet, but each unit keeps its carton, as the next
            // line checks.
            Assert.Empty(TestData.Rows("select * from MT_barcode where dbarcode=@d", new System.Data.SqlClient.SqlParameter("@d", pallet)));
            Assert.Equal(pallet + "C2", TestData.Row(pallet + "2")["mbarcode"]);
        }

        [Fact]
        public void ShippedPalletizedUnknownAndCancelledCodesAreLeftAlone()
        {
            string shipped = TestData.Unique("KTX"), palletized = TestData.Unique("KTX");
            // One unit has out_by set and the other has a pallet; both use their own code as the
            // carton code.
            TestData.Unit(shipped, shipped, null, "driver");
            TestData.Unit(palletized, palletized, "P" + palletized);
            Assert.Equal("该箱已出库！！不允许作废！", Void(MainForm.CreateKTX_A("KTX", false), shipped).Last());
            Assert.Equal("该箱已装板！！不允许作废！", Void(MainForm.CreateKTX_A("KTX", false), palletized).Last());
            Assert.Equal("该箱码不存在！！", Void(MainForm.CreateKTX_A("KTX", false), "NOSUCH").Last());
            // Cancelling the confirmation shows no further box, and the rows checked below stay as
            // they were.
            Assert.Single(Void(MainForm.CreateKTX_A("KTX", false), palletized, false));
            Assert.Equal(shipped, TestData.Row(shipped)["mbarcode"]);
            Assert.Equal(palletized, TestData.Row(palletized)["mbarcode"]);
        }

        [Fact]
        public void ReprintsShowTheCartonAndPalletLabels()
        {
            string pallet = TestData.Unique("ZB");
            TestData.Unit(pallet + "1", pallet + "C", pallet);
            // Reprinting the carton code pallet+"C" must open the katongxiang report after one
            // question.
            Assert.IsType<katongxiang>(Reprint(MainForm.CreateKTX_A("KTX", true), pallet + "C", 1));
            Assert.IsType<zhanban>(Reprint(MainForm.CreateKTX_A("ZB", true), pallet, 1));
        }
    }

    public class KTXZX_XM_ATests
    {
        [Fact]
        public void VoidingACartonDeletesItsUnitsAndVoidingAPalletKeepsThem()
        {
            string carton = TestData.Unique("XKTX"), pallet = TestData.Unique("XZB");
            TestData.Unit(carton + "1", carton);
            TestData.Unit(carton + "2", carton);
            TestData.Unit(pallet + "1", pallet + "C", pallet);
            // Unlike CreateKTX_A, a carton void here deletes the unit rows instead of clearing
            // their fields.
            Assert.Equal("作废成功！", KTX_ATests.Void(MainForm.CreateKTXZX_XM_A("KTX", false), carton).Last());
            Assert.Null(TestData.Row(carton + "1"));
            Assert.Null(TestData.Row(carton + "2"));
            Assert.Equal("作废成功！", KTX_ATests.Void(MainForm.CreateKTXZX_XM_A("ZB", false), pallet).Last());
            DataRow row = TestData.Row(pallet + "1");
            // The pallet void clears only the pallet columns; the carton link remains.
            Assert.Equal("", row["dbarcode"].ToString() + row["dcreate_by"]);
            Assert.Equal(pallet + "C", row["mbarcode"]);
        }

        [Fact]
        public void APalletizedCartonIsRefused()
        {
            string carton = TestData.Unique("XKTX");
            // The unit is its own carton and already has a pallet, "P"+carton, so the void is
            // refused and the row survives.
            TestData.Unit(carton, carton, "P" + carton);
            Assert.Equal("该箱已装板！！不允许作废！", KTX_ATests.Void(MainForm.CreateKTXZX_XM_A("KTX", false), carton).Last());
            Assert.NotNull(TestData.Row(carton));
        }

        [Fact]
        public void ReprintsShowTheUnitListAndPalletLabels()
        {
            string pallet = TestData.Unique("XZB");
            TestData.Unit(pallet + "1", pallet + "C", pallet);
            Assert.IsType<XMZX>(KTX_ATests.Reprint(MainForm.CreateKTXZX_XM_A("KTX", true), pallet + "C", 1));
            Assert.IsType<XMZB>(KTX_ATests.Reprint(MainForm.CreateKTXZX_XM_A("ZB", true), pallet, 1));
        }
    }

    public class KTX_ZXTZTests
    {
        /// <summary>
        /// textEdit1 takes the carton or pallet code and textEdit2 the member to move; radioButton1
        /// adds and radioButton2 removes.
        /// </summary>
        private static List<string> Adjust(string type, string code, string member, bool add)
        {
            using (KTX_ZXTZ form = MainForm.CreateKTX_ZXTZ(type))
            {
                form.Show();
                Ui.Type(form, "textEdit1", code);
                Ui.Type(form, "textEdit2", member);
                Ui.Find<RadioButton>(form, add ? "radioButton1" : "radioButton2").Checked = true;
                return Ui.Answering(() => form.zuofei.PerformClick());
            }
        }

        [Fact]
        public void AUnitIsTakenOutOfACartonAndAnotherPutIn()
        {
            string carton = TestData.Unique("KTX"), loose = TestData.Unique("SN");
            TestData.Unit(carton + "1", carton);
            TestData.Unit(carton + "2", carton);
            TestData.Unit(loose);
            // Removing a unit asks for confirmation first and then reports success.
            Assert.Equal(new[] { "确定调整卡通箱内产品吗？", "调整成功！！" }, Adjust("KTX", carton, carton + "1", false));
            Assert.Equal("", TestData.Row(carton + "1")["mbarcode"].ToString());
            Assert.Equal(carton, TestData.Row(carton + "2")["mbarcode"]);

            Assert.Equal("调整成功！！", Adjust("KTX", carton, loose, true).Last());
            DataRow row = TestData.Row(loose);
            // The added unit takes the carton's packing values, the same as the units already
            // seeded in it, and the current user as Mcreate_by.
            Assert.Equal(new[] { carton, "tester", "218*272*330", "5.2", "6.0" }, new[] { "mbarcode", "Mcreate_by", "zxgg", "NW", "GW" }.Select(c => row[c].ToString()));
            // Only the date part is compared, so the time of day the row was written does not
            // matter.
            Assert.Equal(DateTime.Now.Date, DateTime.Parse(row["Mcreate_dt"].ToString()).Date);

            // A unit that is already in a carton cannot be added, and a unit that is not in the
            // carton cannot be removed.
            Assert.Equal("此产品SN已装箱，不允许追加进此卡通箱！！", Adjust("KTX", carton, carton + "2", true).Last());
            Assert.Equal("此产品SN不存在于该卡通箱内！不允许调整", Adjust("KTX", carton, loose + "X", false).Last());
        }

        [Fact]
        public void ACartonIsTakenOffAPalletAndAnotherPutOn()
        {
            string pallet = TestData.Unique("ZB"), loose = TestData.Unique("KTX");
            TestData.Unit(pallet + "1", pallet + "C1", pallet);
            TestData.Unit(pallet + "2", pallet + "C2", pallet);
            TestData.Unit(loose + "1", loose);
            // Taking carton C1 off the pallet clears dbarcode only on C1's unit.
            Assert.Equal("调整成功！！", Adjust("ZB", pallet, pallet + "C1", false).Last());
            Assert.Equal("", TestData.Row(pallet + "1")["dbarcode"].ToString());
            Assert.Equal(pallet, TestData.Row(pallet + "2")["dbarcode"]);

            // Putting the loose carton on the pallet writes the pallet code and the current user
            // onto its unit.
            Assert.Equal("调整成功！！", Adjust("ZB", pallet, loose, true).Last());
            DataRow row = TestData.Row(loose + "1");
            Assert.Equal(pallet + "tester", row["dbarcode"].ToString() + row["dcreate_by"]);
            Assert.Equal(DateTime.Now.Date, DateTime.Parse(row["dcreate_dt"].ToString()).Date);

            // A carton already on the pallet is refused with a message and is not added twice.
            Assert.Equal("此卡通箱箱码已装箱，不允许追加进此栈板中！！", Adjust("ZB", pallet, pallet + "C2", true).Last());
        }

        [Fact]
        public void BudaReprintsWithoutAsking()
        {
            string pallet = TestData.Unique("ZB");
            TestData.Unit(pallet + "1", pallet + "C", pallet);
            // The buda button here reprints without a confirmation, so zero questions are
            // expected.
            Assert.IsType<katongxiang>(KTX_ATests.Reprint(MainForm.CreateKTX_ZXTZ("KTX"), pallet + "C", 0));
            Assert.IsType<zhanban>(KTX_ATests.Reprint(MainForm.CreateKTX_ZXTZ("ZB"), pallet, 0));
        }
    }
}
