/*
 * Dialog that takes one typed or scanned code and either voids it in the MT_BARCODE table or opens
 * its label again for reprinting. The public type field picks the mode: "KTX" works on the box
 * column mbarcode, and any other value works on the pallet column dbarcode. Voiding a box deletes
 * its whole row, while voiding a pallet only blanks the pallet columns, so the boxes stay. Both
 * handlers query first and stop with a message before any change when the code is unknown or
 * blocked. The reprint button starts hidden at the same spot as the void button, so which action
 * shows depends on the caller setting Visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using SUPPER_PRINT;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraReports.UI;

namespace 包装打标系统
{
    public partial class KTXZX_XM_A : Form
    {
        public KTXZX_XM_A()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mode switch read by both button handlers. The comparison is exact and case-sensitive, so
        /// "ktx" or any other string falls into the pallet branch; set it before the user clicks.
        /// </summary>
        public string type = "KTX";
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void zuofei_Click(object sender, EventArgs e)
        {
            // Nothing is queried or changed unless the user answers OK.
            if (MessageBox.Show("确定作废输入的箱码？作废后将释放对应的产品信息！", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }
            DataSet dtb;
            if (this.type == "KTX")
            {
                // The input is trimmed here and again in each parameter below, so stray spaces
                // from a scanner don't make the lookup miss.
                dtb = DbHelperSQL.Query("select * from MT_BARCODE where mbarcode=@mbarcode", new SqlParameter("@mbarcode", this.textEdit1.Text.Trim()));

                if (dtb.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show("该箱码不存在！！"); return;
                }
                // Only the first matching row is checked. A DBNull out_by becomes an empty string
                // through ToString, so a null column counts as not shipped.
                if (dtb.Tables[0].Rows[0]["out_by"].ToString() != "")
                {
                    MessageBox.Show("该箱已出库！！不允许作废！"); return;
                }
                // A box that already has a pallet builder recorded is refused, so the delete below
                // never removes a box that sits on a pallet.
                if (dtb.Tables[0].Rows[0]["Dcreate_by"].ToString() != "")
                {
                    MessageBox.Show("该箱已装板！！不允许作废！"); return;
                }
                List<CommandInfo> cmdList = new List<CommandInfo>();
                StringBuilder strSql2;
                SqlParameter[] parameters = {
					new SqlParameter("@mbarcode", this.textEdit1.Text.Trim()),
                    new SqlParameter("@zf_by", SysComm.sys_uid)};
                strSql2 = new StringBuilder();
                // In this form a box void removes the entire row, not just its box columns.
                strSql2.Append("delete from MT_BARCODE where mbarcode=@mbarcode ");
                cmdList.Add(new CommandInfo(strSql2.ToString(), parameters));
                if (cmdList.Count > 0)
                {
                    try
                    {
                        // The single command still goes through the transaction helper. Any
                        // exception it throws is caught and shown with its message instead of
                        // closing the form.
                        DbHelperSQL.ExecuteSqlTran(cmdList);
                        MessageBox.Show("作废成功！");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("作废失败！" + ex.Message);
                    }
                }
            }
            else
            {
                // Pallet path, used for every type value other than "KTX".
                dtb = DbHelperSQL.Query("select * from MT_BARCODE where dbarcode=@dbarcode", new SqlParameter("@dbarcode", this.textEdit1.Text.Trim()));

                if (dtb.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show("该栈板码不存在！！"); return;
                }
                // Pallets only get the shipped check. The first row's out_by decides for all boxes
                // carrying this pallet code.
                if (dtb.Tables[0].Rows[0]["out_by"].ToString() != "")
                {
                    MessageBox.Show("该栈板已出库！！不允许作废！"); return;
                }
                List<CommandInfo> cmdList = new List<CommandInfo>();
                StringBuilder strSql2;
                SqlParameter[] parameters = {
					new SqlParameter("@dbarcode", this.textEdit1.Text.Trim()),
                    new SqlParameter("@zf_by", SysComm.sys_uid)};
                strSql2 = new StringBuilder();
                // Every row with this pallet code is released by nulling its three pallet columns,
                // and the box data stays in place.
                strSql2.Append("update MT_BARCODE set dbarcode=null,dcreate_dt=null,dcreate_by=null where dbarcode=@dbarcode ");
                cmdList.Add(new CommandInfo(strSql2.ToString(), parameters));
                if (cmdList.Count > 0)
                {
                    try
                    {
                        DbHelperSQL.ExecuteSqlTran(cmdList);
                        MessageBox.Show("作废成功！");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("作废失败！" + ex.Message);
                    }
                }
            }
        }

        private void buda_Click(object sender, EventArgs e)
        {
            // Reprint only checks that the code exists. It has no shipped or palletized check, so
            // already shipped codes can be reprinted.
            if (MessageBox.Show("确定补打标签吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }
            DataSet dtb;
            if (this.type == "KTX")
            {
                dtb = DbHelperSQL.Query("select * from MT_BARCODE where mbarcode=@mbarcode", new SqlParameter("@mbarcode", this.textEdit1.Text.Trim()));

                if (dtb.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show("该箱码不存在！！"); return;
                }
                else
                {
                    // The report gets the trimmed code, not the queried row, and loads its own
                    // data from that code.
                    包装打标系统.report.XMZX rpt = new report.XMZX(this.textEdit1.Text.Trim());
                    ReportPrintTool print = new ReportPrintTool(rpt);
                    // Turns off the margin warning so the preview opens without that prompt.
                    print.PrintingSystem.ShowMarginsWarning = false;
                    print.ShowPreview();
                }
            }
            else
            {
                dtb = DbHelperSQL.Query("select * from MT_BARCODE where Dbarcode=@dbarcode", new SqlParameter("@dbarcode", this.textEdit1.Text.Trim()));

                if (dtb.Tables[0].Rows.Count < 1)
                {
                    // The pallet branch reuses the box-not-found message text.
                    MessageBox.Show("该箱码不存在！！"); return;
                }
                else
                {
                    包装打标系统.report.XMZB rpt = new report.XMZB(this.textEdit1.Text.Trim());
                    ReportPrintTool print = new ReportPrintTool(rpt);
                    print.PrintingSystem.ShowMarginsWarning = false;
                    print.ShowPreview();
                }
            }
        }

        /// <summary>
        /// Load handler wired in InitializeComponent; it does nothing.
        /// </summary>
        private void KTXZX_XM_A_Load(object sender, EventArgs e)
        {

        }

    }
}
