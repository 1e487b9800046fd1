using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DevExpress.XtraEditors;
using SUPPER_PRINT;

namespace 包装打标系统
{
	/// <summary>
	/// Moves one product into or out of a carton when type is "KTX", or one carton onto or off a
	/// pallet otherwise. radioButton2 (减少) removes and radioButton1 (增加) adds, and removing is
	/// checked at start.
	/// </summary>
	public class KTX_ZXTZ : Form
    {
        private Label label1;

        private Label label2;

        private RadioButton radioButton1;

        private RadioButton radioButton2;

        private SimpleButton simpleButton2;

        public SimpleButton zuofei;

        private TextEdit textEdit1;

        private TextEdit textEdit2;

        public SimpleButton buda;

        public string type = "KTX";

        private IContainer components = null;

        public KTX_ZXTZ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the '...' literal it is concatenated
        /// into: AB'C becomes AB''C. Null comes back as null, and concatenation then inserts
        /// nothing, giving ''.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void zuofei_Click(object sender, EventArgs e)
        {
            DataSet dataSet;
            DataSet dataSet2;
            if (MessageBox.Show("确定调整卡通箱内产品吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // The carton branch ends in its own return, so the pallet path below runs only for
            // other type values.
            if (type == "KTX")
            {
                dataSet = DbHelperSQL.Query("select * from MT_BARCODE where mbarcode='" + SqlValue(textEdit1.Text.Trim()) + "'");
                if (dataSet.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show("该箱码不存在！！");
                }
                else
                {
					if (dataSet.Tables[0].Rows[0]["out_by"].ToString() != "")
                    {
                        MessageBox.Show("该箱已出库！！不允许调整！");
                    }
                    else
                    {
						// A carton already on a pallet is refused for both adding and removing,
						// the same rule as voiding.
						if (dataSet.Tables[0].Rows[0]["Dcreate_by"].ToString() != "")
                        {
                            MessageBox.Show("该箱已装板！！不允许调整！");
                        }
                        else
                        {
                            if (radioButton2.Checked)
                            {
                                // Both codes must match one row, so an SN that sits in another
                                // carton is refused rather than pulled out of it.
                                dataSet2 = DbHelperSQL.Query("select * from MT_BARCODE where mbarcode='" + SqlValue(textEdit1.Text.Trim()) + "' and barcode='" + SqlValue(textEdit2.Text.Trim()) + "'");
                                if (dataSet2.Tables[0].Rows.Count < 1)
                                {
                                    MessageBox.Show("此产品SN不存在于该卡通箱内！不允许调整");
                                }
                                else
                                {
                                    // Only this SN's row loses its carton fields. The other
                                    // products keep the carton code.
                                    DbHelperSQL.ExecuteSql("update MT_BARCODE set Mbarcode=null,Mcreate_dt=null,Mcreate_by=null,zxgg=null,NW=null,GW=null where mbarcode='" + SqlValue(textEdit1.Text.Trim()) + "' and barcode='" + SqlValue(textEdit2.Text.Trim()) + "'");
                                    MessageBox.Show("调整成功！！");
                                }
                            }
                            else
                            {
                                dataSet2 = DbHelperSQL.Query("select * from MT_BARCODE where barcode='" + SqlValue(textEdit2.Text.Trim()) + "'");
                                if (dataSet2.Tables[0].Rows.Count > 0)
                                {
									// Any non-empty carton code refuses the add, including this
									// same carton, so an SN cannot be added twice.
									if (CommFunc.ConvertDBNullToString(dataSet2.Tables[0].Rows[0]["mbarcode"].ToString().Trim()) != "")
                                    {
                                        MessageBox.Show("此产品SN已装箱，不允许追加进此卡通箱！！");
                                    }
                                    else
                                    {
                                        // zxgg, NW and GW are copied as text from the target
                                        // carton's first row so the new SN matches it. A NULL
                                        // there is written as '' in the new row, not NULL.
                                        DbHelperSQL.ExecuteSql("update MT_BARCODE set Mbarcode='" + SqlValue(textEdit1.Text.Trim()) + "',Mcreate_dt=getdate(),Mcreate_by='" + SqlValue(SysComm.sys_Name) + "',zxgg='" + SqlValue(dataSet.Tables[0].Rows[0]["zxgg"].ToString()) + "',NW='" + SqlValue(dataSet.Tables[0].Rows[0]["NW"].ToString()) + "',GW='" + SqlValue(dataSet.Tables[0].Rows[0]["GW"].ToString()) + "' where barcode='" + SqlValue(textEdit2.Text.Trim()) + "'");
                                        MessageBox.Show("调整成功！！");
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("此产品SN不存在！！");
                                }
                            }
                        }
                    }
                }
                return;
            }
            dataSet = DbHelperSQL.Query("select * from MT_BARCODE where dbarcode='" + SqlValue(textEdit1.Text.Trim()) + "'");
            if (dataSet.Tables[0].Rows.Count < 1)
            {
                MessageBox.Show("该栈板码不存在！！");
            }
            else
            {
				// Unlike the carton path there is no Dcreate_by test, since the rows found here
				// are already on this pallet.
				if (dataSet.Tables[0].Rows[0]["out_by"].ToString() != "")
                {
                    MessageBox.Show("该箱已出库！！不允许调整！");
                }
                else
                {
                    if (radioButton2.Checked)
                    {
                        dataSet2 = DbHelperSQL.Query("select * from MT_BARCODE where Dbarcode='" + SqlValue(textEdit1.Text.Trim()) + "' and mbarcode='" + SqlValue(textEdit2.Text.Trim()) + "'");
                        if (dataSet2.Tables[0].Rows.Count < 1)
                        {
                            MessageBox.Show("此箱码不存在于该栈板码内！不允许调整");
                            return;
                        }
                        // Matches every product row of that carton, so the whole carton leaves the
                        // pallet together.
                        DbHelperSQL.ExecuteSql("update MT_BARCODE set dbarcode=null,dcreate_dt=null,dcreate_by=null where dbarcode='" + SqlValue(textEdit1.Text.Trim()) + "' and mbarcode='" + SqlValue(textEdit2.Text.Trim()) + "'");
                        MessageBox.Show("调整成功！！");
                    }
                    else
                    {
                        // In this branch textEdit2 is read as a carton code, not a product SN.
                        dataSet2 = DbHelperSQL.Query("select * from MT_BARCODE where mbarcode='" + SqlValue(textEdit2.Text.Trim()) + "'");
                        if (dataSet2.Tables[0].Rows.Count > 0)
                        {
							// Only the carton's first row is examined. A carton on any pallet,
							// this one included, is refused.
							if (CommFunc.ConvertDBNullToString(dataSet2.Tables[0].Rows[0]["dbarcode"].ToString().Trim()) != "")
                            {
                                MessageBox.Show("此卡通箱箱码已装箱，不允许追加进此栈板中！！");
                                return;
                            }
                            // Every product row of the carton gets the pallet code, the database
                            // server's time and the current sys_Name.
                            DbHelperSQL.ExecuteSql("update MT_BARCODE set dbarcode='" + SqlValue(textEdit1.Text.Trim()) + "',dcreate_dt=getdate(),dcreate_by='" + SqlValue(SysComm.sys_Name) + "' where mbarcode='" + SqlValue(textEdit2.Text.Trim()) + "'");
                            MessageBox.Show("调整成功！！");
                        }
                        else
                        {
                            MessageBox.Show("此卡通箱箱码不存在！！");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reprint asks for no confirmation and tests only that the code exists.
        /// </summary>
        private void buda_Click(object sender, EventArgs e)
        {
            DataSet dataSet;
            if (type == "KTX")
            {
                dataSet = DbHelperSQL.Query("select * from MT_BARCODE where mbarcode='" + SqlValue(textEdit1.Text.Trim()) + "'");
                if (dataSet.Tables[0].Rows.Count < 1)
                {
                    MessageBox.Show("该箱码不存在！！");
                    return;
                }
                report.katongxiang cartonReport = new report.katongxiang(textEdit1.Text.Trim());
                DevExpress.XtraReports.UI.ReportPrintTool cartonPrint = new DevExpress.XtraReports.UI.ReportPrintTool(cartonReport);
                cartonPrint.PrintingSystem.ShowMarginsWarning = false;
                cartonPrint.ShowPreview();
                return;
            }
            dataSet = DbHelperSQL.Query("select * from MT_BARCODE where Dbarcode='" + SqlValue(textEdit1.Text.Trim()) + "'");
            if (dataSet.Tables[0].Rows.Count < 1)
            {
                MessageBox.Show("该箱码不存在！！");
                return;
            }
            report.zhanban palletReport = new report.zhanban(textEdit1.Text.Trim());
            DevExpress.XtraReports.UI.ReportPrintTool palletPrint = new DevExpress.XtraReports.UI.ReportPrintTool(palletReport);
            palletPrint.PrintingSystem.ShowMarginsWarning = false;
            palletPrint.ShowPreview();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KTX_ZXTZ));
            label1 = new Label();
            label2 = new Label();
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            simpleButton2 = new SimpleButton();
            zuofei = new SimpleButton();
            textEdit1 = new TextEdit();
            textEdit2 = new TextEdit();
            buda = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Font = new Font("宋体", 15f);
            label1.Location = new Point(40, 57);
            label1.Margin = new Padding(5, 0, 5, 0);
            label1.Name = "label1";
            label1.Size = new Size(109, 20);
            label1.TabIndex = 0;
            label1.Text = "卡通箱箱号";
            label2.AutoSize = true;
            label2.Font = new Font("宋体", 15f);
            label2.Location = new Point(68, 166);
            label2.Margin = new Padding(5, 0, 5, 0);
            label2.Name = "label2";
            label2.Size = new Size(69, 20);
            label2.TabIndex = 1;
            label2.Text = "产品SN";
            radioButton1.AutoSize = true;
            radioButton1.Location = new Point(472, 111);
            radioButton1.Margin = new Padding(5);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(67, 24);
            radioButton1.TabIndex = 2;
            radioButton1.Text = "增加";
            radioButton1.UseVisualStyleBackColor = true;
            radioButton2.AutoSize = true;
            radioButton2.Checked = true;
            radioButton2.Location = new Point(224, 111);
            radioButton2.Margin = new Padding(5);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(67, 24);
            radioButton2.TabIndex = 3;
            radioButton2.TabStop = true;
            radioButton2.Text = "减少";
            radioButton2.UseVisualStyleBackColor = true;
			simpleButton2.Appearance.Font = new Font("Tahoma", 20f);
            simpleButton2.Appearance.Options.UseFont = true;
            simpleButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            simpleButton2.Image = (System.Drawing.Image)resources.GetObject("simpleButton2.Image");
            simpleButton2.Location = new Point(514, 238);
            simpleButton2.Name = "simpleButton2";
            simpleButton2.Size = new Size(131, 55);
            simpleButton2.TabIndex = 7;
            simpleButton2.Text = "取消";
            simpleButton2.Click += new EventHandler(simpleButton2_Click);
            zuofei.Appearance.Font = new Font("Tahoma", 20f);
            zuofei.Appearance.Options.UseFont = true;
            zuofei.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            zuofei.Image = (System.Drawing.Image)resources.GetObject("zuofei.Image");
            zuofei.Location = new Point(113, 238);
            zuofei.Name = "zuofei";
            zuofei.Size = new Size(131, 55);
            zuofei.TabIndex = 6;
            zuofei.Text = "确认";
            zuofei.Click += new EventHandler(zuofei_Click);
            textEdit1.Location = new Point(157, 51);
            textEdit1.Name = "textEdit1";
            textEdit1.Properties.Appearance.Font = new Font("Tahoma", 15f);
            textEdit1.Properties.Appearance.Options.UseFont = true;
            textEdit1.Size = new Size(524, 30);
            textEdit1.TabIndex = 8;
            textEdit2.Location = new Point(157, 160);
            textEdit2.Name = "textEdit2";
            textEdit2.Properties.Appearance.Font = new Font("Tahoma", 15f);
            textEdit2.Properties.Appearance.Options.UseFont = true;
            textEdit2.Size = new Size(524, 30);
            textEdit2.TabIndex = 9;
            buda.Appearance.Font = new Font("Tahoma", 15f);
            buda.Appearance.Options.UseFont = true;
            buda.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            buda.Image = (System.Drawing.Image)resources.GetObject("buda.Image");
            buda.Location = new Point(313, 238);
            buda.Name = "buda";
            buda.Size = new Size(131, 55);
            buda.TabIndex = 10;
            buda.Text = "补打标签";
            buda.Visible = false;
            buda.Click += new EventHandler(buda_Click);
            AutoScaleDimensions = new SizeF(10f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(773, 316);
            Controls.Add(buda);
            Controls.Add(textEdit2);
            Controls.Add(textEdit1);
            Controls.Add(simpleButton2);
            Controls.Add(zuofei);
            Controls.Add(radioButton2);
            Controls.Add(radioButton1);
            Controls.Add(label2);
            Controls.Add(label1);
            Font = new Font("宋体", 15f);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(5);
            Name = "KTX_ZXTZ";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "装箱调整";
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
