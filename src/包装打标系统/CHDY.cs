/*
 * Docked window that prints a colour-box label each time a code is scanned into the text box and
 * Enter arrives. On load, the printer list is filled from the installed printers, and the chosen
 * printer name is kept in user settings. On Enter, a code already in MT_barcode is flagged as
 * printed and printed again. An unknown code longer than eleven characters is instead decoded into
 * product type, colour, year, month and day, checked against lookup tables, inserted as a new
 * printed row and then printed. Each successful print adds the code and time to a five-entry
 * history shown newest first, and any rejected code shows the red error label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using 包装打标系统.Properties;
using System.Data;
using System.Data.SqlClient;
using SUPPER_PRINT;
using System.Drawing.Printing;
using 包装打标系统.report;
using DevExpress.XtraReports.UI;
namespace 包装打标系统
{
    public class CHDY : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.ComponentModel.IContainer components = null;

        public CHDY()
        {
            InitializeComponent();
        }

        private void CHDY_Load(object sender, EventArgs e)
        {
            // Every installed printer name is offered, and the saved name is then put back as the
            // text, so the last choice is used without reselecting it.
            foreach (string i in PrinterSettings.InstalledPrinters)
            {
                comboBoxEdit1.Properties.Items.Add(i);

            }
            comboBoxEdit1.Text = Settings.Default.CHDY_DYJ;

        }

        /// <summary>
        /// The five most recent prints, a1 newest and a5 oldest, are rebuilt into memoEdit1 after
        /// each successful print; the memo is sized for five lines.
        /// </summary>
        string a1 = "",a2="",a3="",a4="",a5="";
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected printer name is saved straight away, so the choice survives a restart
            // of the program.
            Settings.Default.CHDY_DYJ = comboBoxEdit1.Text;
            Settings.Default.Save();
        }

        private void textEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Scanners are set to send Enter after the code, so a carriage return starts
            // processing. The error label is hidden first so that only the current scan's result
            // is shown.
            if (e.KeyChar == '\r')
            {
                labelControl4.Visible = false;
                if (textEdit1.Text.Trim() == "")
                {
                    // Blank input returns before the SelectAll and Focus calls at the end.
                    return;
                }
                DataSet query = DbHelperSQL.Query("select * from MT_barcode where barcode=@barcode", new SqlParameter[] { new SqlParameter("@barcode", textEdit1.Text.Trim()) });
                if (query.Tables[0].Rows.Count > 0)
                {
                    // A failed update or print is shown to the operator instead of escaping the key handler.
                    try
                    {
                        // A known code is flagged as printed and printed again, and no decoding or
                        // product check is done for it.
                        DbHelperSQL.ExecuteSql("update MT_barcode set is_CHDY=1 where barcode=@barcode", new SqlParameter[] { new SqlParameter("@barcode", textEdit1.Text.Trim()) });
                        //打印
                        caihe rpt = new caihe(textEdit1.Text.Trim());
                        rpt.CreateDocument();
                        rpt.PrintingSystem.ShowMarginsWarning = false;
                        // The label goes to the printer named in the combo box, and
                        // ShowMarginsWarning is turned off first so no margin dialog interrupts
                        // scanning.
                        rpt.Print(comboBoxEdit1.Text.Trim());
                        rpt.Dispose();
                        // Each entry moves down one place and a5 is dropped, so after six prints
                        // only the last five are listed.
                        a5 = a4;
                        a4 = a3;
                        a3 = a2;
                        a2 = a1;
                        a1 = textEdit1.Text.Trim() + "|" + DateTime.Now.ToString();
                        memoEdit1.Text = a1 + "\r\n" + a2 + "\r\n" + a3 + "\r\n" + a4 + "\r\n" + a5;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Codes of eleven characters or fewer cannot hold the fixed eleven-character
                    // tail plus a product-type prefix, so they are rejected.
                    if (textEdit1.Text.Trim().Length > 11)
                    {
                        //包装号,年,月,日
                        try
                        {
                            //查询产品
                            string years = textEdit1.Text.Trim().Substring(textEdit1.Text.Trim().Length - 8, 1);
                            // The fields are counted from the end. For a 15-character code,
                            // characters 0–3 are the product type, 4–5 the colour code, 7 the
                            // year, 8 the month and 9 the day. Character 6 and the last five
                            // characters are not read.
                            string months = textEdit1.Text.Trim().Substring(textEdit1.Text.Trim().Length - 7, 1);
                            string days = textEdit1.Text.Trim().Substring(textEdit1.Text.Trim().Length - 6, 1);
                            string pNamebyCode = textEdit1.Text.Trim().Substring(0, textEdit1.Text.Trim().Length - 11);
                            string pColorBycode = textEdit1.Text.Trim().Substring(textEdit1.Text.Trim().Length - 11, 2);
                            DataSet ds_year = DbHelperSQL.Query("select * from MT_year where zyears=@zyears", new SqlParameter[] { new SqlParameter("@zyears", years) });
                            DataSet ds_month = DbHelperSQL.Query("select * from MT_MONTH where zMonths=@zMonths", new SqlParameter[] { new SqlParameter("@zMonths", months) });
                            DataSet ds_days = DbHelperSQL.Query("select * from MT_day where zdays=@zdays", new SqlParameter[] { new SqlParameter("@zdays", days) });
                            DataSet ds = DbHelperSQL.Query("select * from MT_color where j_color=@j_color", new SqlParameter[] { new SqlParameter("@j_color", pColorBycode) });
                            // The colour code is translated into a colour name, and that name,
                            // together with the type prefix, must match an MT_product row before
                            // anything is inserted.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                DataSet ds_pd = DbHelperSQL.Query("select * from MT_product where ptype=@ptype and pcolor=@pcolor", new SqlParameter[] {
                                                        new SqlParameter("@ptype", pNamebyCode),
                                                        new SqlParameter("@pcolor", ds.Tables[0].Rows[0]["color"].ToString())
                                                    });
                                if (ds_pd.Tables[0].Rows.Count > 0)
                                {
                                    //是产品类型库中还存在的
                                    //插入数据
                                    string barCode = textEdit1.Text.Trim();
                                    // create_dt is built from the first column of each year, month
                                    // and day lookup joined by hyphens. If any lookup returns no
                                    // rows, Rows[0] throws and the catch below rejects the code.
                                    SqlParameter[] parameters = { 
                                                        new SqlParameter("@BarCode",barCode),
                                                        new SqlParameter("@Pcode",ds_pd.Tables[0].Rows[0]["Pcode"].ToString()),
                                                        new SqlParameter("@ptype",ds_pd.Tables[0].Rows[0]["ptype"].ToString()),
                                                        new SqlParameter("@pname",ds_pd.Tables[0].Rows[0]["pname"].ToString()),
                                                        new SqlParameter("@pcolor",ds_pd.Tables[0].Rows[0]["pcolor"].ToString()),
                                                        new SqlParameter("@create_dt",ds_year.Tables[0].Rows[0][0].ToString()+"-"+ds_month.Tables[0].Rows[0][0].ToString()+"-"+ds_days.Tables[0].Rows[0][0].ToString()),
                                                        new SqlParameter("@create_by",SysComm.sys_Name)
                                                    };
                                    string str = " INSERT INTO MT_barcode(BarCode,Pcode,ptype,pname,pcolor,create_by,create_dt,is_CHDY)" +
                                       "values(@BarCode,@Pcode,@ptype,@pname,@pcolor,@create_by,@create_dt,1)";

                                    // The row is inserted before printing, so if printing fails,
                                    // the row stays and a later scan of the same code takes the
                                    // known-code branch.
                                    DbHelperSQL.ExecuteSql(str, parameters);



                                    caihe rpt = new caihe(textEdit1.Text.Trim());
                                    rpt.CreateDocument();
                                    rpt.PrintingSystem.ShowMarginsWarning = false;
                                    rpt.Print(comboBoxEdit1.Text.Trim());
                                    rpt.Dispose();
                                    a5 = a4;
                                    a4 = a3;
                                    a3 = a2;
                                    a2 = a1;
                                    a1 = textEdit1.Text.Trim() + "|" + DateTime.Now.ToString();
                                    memoEdit1.Text = a1 + "\r\n" + a2 + "\r\n" + a3 + "\r\n" + a4 + "\r\n" + a5;




                                }
                                else
                                {
                                    labelControl4.Visible = true;
                                }

                            }
                            else
                            {
                                labelControl4.Visible = true;
                            }
                        }

                        catch (Exception ex)
                        {

                            // Any exception from decoding, lookup, insert or printing ends here
                            // with the same error label, and is written to the log.
                            ClassTools.WriteLog(ex.ToString());
                            labelControl4.Visible = true;
                        }

                    }
                    else
                    {
                        labelControl4.Visible = true;
                    }

                }
                // Selecting the text means the next scan replaces it instead of being appended to
                // it.
                textEdit1.SelectAll();
                textEdit1.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// textEdit1 uses CharacterCasing.Upper, so scanned or typed codes reach the queries and
        /// the decoding in upper case.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl1.Location = new System.Drawing.Point(34, 110);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(135, 33);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "二维码内容";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(192, 107);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.textEdit1.Properties.Appearance.Options.UseFont = true;
            this.textEdit1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEdit1.Size = new System.Drawing.Size(591, 40);
            this.textEdit1.TabIndex = 1;
            this.textEdit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit1_KeyPress);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Location = new System.Drawing.Point(205, 164);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(348, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "提醒：扫描枪设置好回车键，扫描镭雕二维码可直接打印标签出来";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 15F);
            this.labelControl3.Location = new System.Drawing.Point(69, 36);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(100, 24);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "打印机设置";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(192, 33);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 15F);
            this.comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Size = new System.Drawing.Size(591, 30);
            this.comboBoxEdit1.TabIndex = 4;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 30F);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl4.Location = new System.Drawing.Point(192, 381);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(280, 48);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "二维码内容有误";
            this.labelControl4.Visible = false;
            // 
            // memoEdit1
            // 
            this.memoEdit1.EditValue = "";
            this.memoEdit1.Location = new System.Drawing.Point(192, 197);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.memoEdit1.Properties.Appearance.Options.UseFont = true;
            this.memoEdit1.Properties.LinesCount = 5;
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit1.Size = new System.Drawing.Size(591, 167);
            this.memoEdit1.TabIndex = 6;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl5.Location = new System.Drawing.Point(61, 256);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(108, 33);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "打印历史";
            // 
            // CHDY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(916, 491);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "CHDY";
            this.Text = "彩盒标签打印";
            this.Load += new System.EventHandler(this.CHDY_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
