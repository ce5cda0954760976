using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace OddsComp
{
    /// <summary>
    /// The main window: the runner list of the race whose key is the first command-line argument.
    /// </summary>
    class FormMain : System.Windows.Forms.Form
    {
        private string[] m_Args;

        private AxJVDTLabLib.AxJVLink axJVLink1;
        private UserControlUmaList userControlUmaList1;
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormMain(string[] args)
        {
            InitializeComponent();
            m_Args = args;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            axJVLink1.JVInit("UNKNOWN");
            // Without a race key the list stays empty: ShowUmaList returns on null.
            userControlUmaList1.ShowUmaList((m_Args.Length > 0) ? new Race(axJVLink1, m_Args[0]) : null);
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.axJVLink1 = new AxJVDTLabLib.AxJVLink();
            this.userControlUmaList1 = new OddsComp.UserControlUmaList();
            this.SuspendLayout();
            // 
            // userControlUmaList1
            // 
            this.userControlUmaList1.AutoSize = true;
            this.userControlUmaList1.Location = new System.Drawing.Point(0, 0);
            this.userControlUmaList1.Name = "userControlUmaList1";
            this.userControlUmaList1.Size = new System.Drawing.Size(705, 378);
            this.userControlUmaList1.TabIndex = 0;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(730, 400);
            this.Controls.Add(this.userControlUmaList1);
            this.Name = "FormMain";
            this.Text = "OddsComp";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
