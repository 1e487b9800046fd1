using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace 包装打标系统
{
    /// <summary>
    /// Main window: the colour-box screen docks as a document; voiding, reprinting and
    /// adjusting open as dialogs, set up for a carton ("KTX") or a pallet ("ZB").
    /// </summary>
    public class MainForm : Form
    {
        private readonly DockPanel dockPanel1 = new DockPanel();

        public MainForm()
        {
            this.Text = "包装打标系统";
            this.IsMdiContainer = true;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.dockPanel1.Dock = DockStyle.Fill;
            this.dockPanel1.Theme = new PlainTheme();
            MenuStrip menu = new MenuStrip();
            menu.Items.Add("彩盒标签打印", null, (s, e) => new CHDY().Show(this.dockPanel1, DockState.Document));
            menu.Items.Add(SubMenu("卡通箱/栈板",
                Item("卡通箱作废", () => CreateKTX_A("KTX", false)),
                Item("栈板作废", () => CreateKTX_A("ZB", false)),
                Item("卡通箱补打", () => CreateKTX_A("KTX", true)),
                Item("栈板补打", () => CreateKTX_A("ZB", true))));
            menu.Items.Add(SubMenu("XM卡通箱/栈板",
                Item("卡通箱作废", () => CreateKTXZX_XM_A("KTX", false)),
                Item("栈板作废", () => CreateKTXZX_XM_A("ZB", false)),
                Item("卡通箱补打", () => CreateKTXZX_XM_A("KTX", true)),
                Item("栈板补打", () => CreateKTXZX_XM_A("ZB", true))));
            menu.Items.Add(SubMenu("调整",
                Item("装箱调整", () => CreateKTX_ZXTZ("KTX")),
                Item("装板调整", () => CreateKTX_ZXTZ("ZB"))));
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(menu);
            this.MainMenuStrip = menu;
        }

        private static ToolStripMenuItem SubMenu(string text, params ToolStripItem[] items)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            menu.DropDownItems.AddRange(items);
            return menu;
        }

        private ToolStripMenuItem Item(string text, Func<Form> create)
        {
            return new ToolStripMenuItem(text, null, (s, e) =>
            {
                using (Form dialog = create())
                {
                    dialog.ShowDialog(this);
                }
            });
        }

        /// <summary>
        /// Void (zuofei) or reprint (buda) dialog for a carton ("KTX") or a pallet (any other type).
        /// </summary>
        public static KTX_A CreateKTX_A(string type, bool reprint)
        {
            KTX_A form = new KTX_A();
            form.type = type;
            ShowButton(type, reprint, form.labelControl1, form.zuofei, form.buda);
            return form;
        }

        public static KTXZX_XM_A CreateKTXZX_XM_A(string type, bool reprint)
        {
            KTXZX_XM_A form = new KTXZX_XM_A();
            form.type = type;
            ShowButton(type, reprint, form.labelControl1, form.zuofei, form.buda);
            return form;
        }

        private static void ShowButton(string type, bool reprint, DevExpress.XtraEditors.LabelControl label, Control zuofei, Control buda)
        {
            if (type != "KTX")
            {
                label.Text = "栈板号：";
            }
            zuofei.Visible = !reprint;
            buda.Visible = reprint;
        }

        /// <summary>
        /// Adjustment dialog: removes or adds a unit of a carton ("KTX") or a carton of a pallet;
        /// buda beside zuofei reprints the label.
        /// </summary>
        public static KTX_ZXTZ CreateKTX_ZXTZ(string type)
        {
            KTX_ZXTZ form = new KTX_ZXTZ();
            form.type = type;
            form.buda.Visible = true;
            return form;
        }
    }
}
