/*
 * Dialog that voids or reprints a box or pallet label from one code typed into a text box, working
 * on the MT_BARCODE table. The public type field selects the column: "KTX" means mbarcode (box),
 * and anything else means dbarcode (pallet). A box void clears the box columns and the zxgg, NW
 * and GW values but keeps the row. A pallet void clears only the pallet columns. Each handler
 * looks the code up first and stops with a message before writing when it is missing or blocked.
 * The reprint button starts hidden where the void button sits.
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
    public partial class KTX_A : Form
    {
        public KTX_A()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Compared exactly in both handlers. Any value but "KTX", including a different case,
        /// selects the pallet path.
        /// </summary>
        public string type = "KTX";
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void zuofei_Click(object sender, EventArgs e)
        {
            // The user must confirm with OK before any query runs.
            if (MessageBox.Show("确定作废输入的箱码？作废后将释放对应的产品信息！", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) { return; }
            DataSet dtb;
            if (this.type == "KTX")
            {
                // The code is trimmed before each lookup and parameter, so the query and the
                // update match the same value.
                dtb = DbHelperSQL.Query("select * from MT_BARCODE where mbarcode=@mbarcode", new SqlParameter("@mbarcode", this.textEdit1.Text.Trim()));

                if (dtb.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show("该箱码不存在！！"); return;
                }
                // Only the first returned row is examined. A null out_by reads as an empty string
                // through ToString and is treated as not shipped.
                if (dtb.Tables[0].Rows[0]["out_by"].ToString() != "")
                {
                    MessageBox.Show("该箱已出库！！不允许作废！"); return;
                }
                // A box already on a pallet is refused; otherwise clearing it would leave the
                // pallet columns set on a row with no box code.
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
                // The row itself survives. Only the box code, its creation fields and the zxgg, NW
                // and GW values are reset, so the product record is freed for a new box.
                strSql2.Append("update MT_BARCODE set Mbarcode=null,Mcreate_dt=null,Mcreate_by=null,zxgg=null,NW=null,GW=null where mbarcode=@mbarcode ");
                cmdList.Add(new CommandInfo(strSql2.ToString(), parameters));
                if (cmdList.Count > 0)
                {
                    try
                    {
                        // Runs the command as a transaction. Errors are caught and shown rather
                        // than propagated.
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
                // Pallet path, taken for any type other than "KTX".
                dtb = DbHelperSQL.Query("select * from MT_BARCODE where dbarcode=@dbarcode", new SqlParameter("@dbarcode", this.textEdit1.Text.Trim()));

                if (dtb.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show("该栈板码不存在！！"); return;
                }
                // Only the shipped check applies here, and the first row stands for every box on
                // the pallet.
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
                // Releases all rows carrying this pallet code at once and leaves their box data
                // intact.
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
            // Reprint needs only an existing code, with no shipped or palletized check.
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
                    // The box label report receives the trimmed code and loads its own data from
                    // it.
                    包装打标系统.report.katongxiang rpt = new report.katongxiang(this.textEdit1.Text.Trim());
                    ReportPrintTool print = new ReportPrintTool(rpt);
                    // Suppresses the margin warning so the preview appears directly.
                    print.PrintingSystem.ShowMarginsWarning = false;
                    print.ShowPreview();
                }
            }
            else
            {
                dtb = DbHelperSQL.Query("select * from MT_BARCODE where Dbarcode=@dbarcode", new SqlParameter("@dbarcode", this.textEdit1.Text.Trim()));

                if (dtb.Tables[0].Rows.Count < 1)
                {
                    // The pallet branch shows the same not-found text as the box branch.
                    MessageBox.Show("该箱码不存在！！"); return;
                }
                else
                {
                    // The pallet label report, built from the trimmed pallet code.
                    包装打标系统.report.zhanban rpt = new report.zhanban(this.textEdit1.Text.Trim());
                    ReportPrintTool print = new ReportPrintTool(rpt);
                    print.PrintingSystem.ShowMarginsWarning = false;
                    print.ShowPreview();
                }
            }
        }
    }
}
