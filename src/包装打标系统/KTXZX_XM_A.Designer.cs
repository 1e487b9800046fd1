namespace 包装打标系统
{
    partial class KTXZX_XM_A
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KTX_A));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.zuofei = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.buda = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.labelControl1.Location = new System.Drawing.Point(12, 38);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(81, 33);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "箱号：";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(111, 35);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.textEdit1.Properties.Appearance.Options.UseFont = true;
            this.textEdit1.Size = new System.Drawing.Size(380, 40);
            this.textEdit1.TabIndex = 1;
            // 
            // zuofei
            // 
            this.zuofei.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.zuofei.Appearance.Options.UseFont = true;
            this.zuofei.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.zuofei.Image = ((System.Drawing.Image)(resources.GetObject("zuofei.Image")));
            this.zuofei.Location = new System.Drawing.Point(102, 133);
            this.zuofei.Name = "zuofei";
            this.zuofei.Size = new System.Drawing.Size(131, 55);
            this.zuofei.TabIndex = 2;
            this.zuofei.Text = "确认";
            this.zuofei.Click += new System.EventHandler(this.zuofei_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.simpleButton2.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton2.Image")));
            this.simpleButton2.Location = new System.Drawing.Point(278, 133);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(131, 55);
            this.simpleButton2.TabIndex = 3;
            this.simpleButton2.Text = "取消";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // buda
            // 
            this.buda.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            this.buda.Appearance.Options.UseFont = true;
            this.buda.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.buda.Image = ((System.Drawing.Image)(resources.GetObject("buda.Image")));
            this.buda.Location = new System.Drawing.Point(102, 133);
            this.buda.Name = "buda";
            this.buda.Size = new System.Drawing.Size(131, 55);
            this.buda.TabIndex = 4;
            this.buda.Text = "确认";
            this.buda.Visible = false;
            this.buda.Click += new System.EventHandler(this.buda_Click);
            // 
            // KTXZX_XM_A
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(526, 221);
            this.Controls.Add(this.buda);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.zuofei);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "KTX_A";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "作废标签";
            this.Load += new System.EventHandler(this.KTXZX_XM_A_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        public DevExpress.XtraEditors.SimpleButton buda;
        public DevExpress.XtraEditors.SimpleButton zuofei;
        public DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
