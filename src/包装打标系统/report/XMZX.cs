/*
 * Fills a barcode label report: the top barcode shows the given code, and each row the query
 * returns for it fills one hidden smaller barcode, in order, and makes it visible.
 */
using System;
using System.Linq;
using DevExpress.XtraReports.UI;
using System.Runtime.Remoting.Messaging;

namespace 包装打标系统.report
{
    public partial class XMZX : DevExpress.XtraReports.UI.XtraReport
    {
        public XMZX()
        {
            InitializeComponent();
            
        }

        public XMZX(string barcode):this()
        {
            this.xrBarCode1.Text = barcode;
            // Null becomes empty, and single quotes are doubled so the value stays inside one SQL
            // string literal.
            System.Data.DataSet ds = SUPPER_PRINT.DbHelperSQL.Query("select barcode from MT_BARCODE where mbarcode='" + (barcode ?? string.Empty).Replace("'", "''") + "'");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Row 0 fills xrBarCode2 and row 19 fills xrBarCode21, the last such field
                // declared.
                string s = "xrBarCode" + (i+2).ToString();
                XRBarCode unitBarCode = (XRBarCode)this.GetType().GetField(s, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase).GetValue(this);
                unitBarCode.Visible = true;
                unitBarCode.Text = ds.Tables[0].Rows[i][0].ToString();
            }
        }
    }
}
