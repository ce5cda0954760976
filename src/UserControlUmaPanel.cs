/*
 * Shows one runner as a row of labels, filled once from an Uma when the row is made, and keeps the
 * row's selection highlight. Every label and the row itself send Click to the same handler, which
 * first asks the owning UserControlUmaList to clear its selection and then colors this row.
 * ClearSelect is the other half of that exchange: the list can call it to take the highlight off
 * this row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OddsComp
{
    /// <summary>
    /// One row of the runner list, with a label under each header column. Clicking the row or
    /// any of its labels selects it.
    /// </summary>
    class UserControlUmaPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The list that owns this row; used here only to clear the highlight of the other rows on
        /// a click.
        /// </summary>
        private UserControlUmaList m_Parent;
        /// <summary>
        /// The runner shown; the Uma property hands it out so callers can tell which runner a row
        /// holds.
        /// </summary>
        private Uma m_Uma;

        private System.Windows.Forms.Label lblUmaban;
        private System.Windows.Forms.Label lblBamei;
        private System.Windows.Forms.Label lblSeirei;
        private System.Windows.Forms.Label lblBataijyu;
        private System.Windows.Forms.Label lblKisyu;
        private System.Windows.Forms.Label lblFutan;
        private System.Windows.Forms.Label lblOdds;
        private System.Windows.Forms.Label lblDM;
        private System.Windows.Forms.Label lblTM;
        private System.Windows.Forms.Label lblChakujun;
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UserControlUmaPanel(UserControlUmaList parent, Uma uma)
        {
            InitializeComponent();
            m_Parent = parent;
            m_Uma = uma;
            // Most labels take text already formatted by Uma; only the weight carried and the TM
            // score are formatted here.
            lblUmaban.Text = uma.UmabanDisp;
            lblBamei.Text = uma.Name;
            lblSeirei.Text = uma.Seirei;
            lblBataijyu.Text = uma.BaTaijyuDisp;
            // Any apprentice mark is put before the jockey's short name, as in ▲佐藤翼.
            lblKisyu.Text = uma.Minarai + uma.KisyuRyakusyo;
            // F1 gives one decimal, so a weight of 54 shows as 54.0 and a TM score of 0 as 0.0.
            lblFutan.Text = uma.Futan.ToString("F1");
            lblOdds.Text = uma.OddsDisp;
            lblDM.Text = uma.DMTime;
            lblTM.Text = uma.TMScore.ToString("F1");
            // 1000 is what KakuteiJyuni holds until a placing is set.
            lblChakujun.Text = (uma.KakuteiJyuni == 1000) ? "" : uma.KakuteiJyuni.ToString();
        }
        public Uma Uma { get { return m_Uma; } }

        /// <summary>
        /// Takes the highlight off every row of the list first, so only this row stays selected.
        /// </summary>
        private void UserControlUmaPanel_Click(object sender, EventArgs e)
        {
            // Clearing comes before coloring, so if the list's ClearSelect also resets this row,
            // the new highlight still survives.
            m_Parent.ClearSelect();
            this.BackColor = Color.LightSkyBlue;
        }
        public void ClearSelect()
        {
            // Color.Empty makes the row take its parent's background again.
            this.BackColor = Color.Empty;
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
            this.lblUmaban = new System.Windows.Forms.Label();
            this.lblBamei = new System.Windows.Forms.Label();
            this.lblSeirei = new System.Windows.Forms.Label();
            this.lblBataijyu = new System.Windows.Forms.Label();
            this.lblKisyu = new System.Windows.Forms.Label();
            this.lblFutan = new System.Windows.Forms.Label();
            this.lblOdds = new System.Windows.Forms.Label();
            this.lblDM = new System.Windows.Forms.Label();
            this.lblTM = new System.Windows.Forms.Label();
            this.lblChakujun = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblUmaban
            // 
            this.lblUmaban.AutoSize = true;
            this.lblUmaban.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUmaban.Location = new System.Drawing.Point(8, 3);
            this.lblUmaban.Name = "lblUmaban";
            this.lblUmaban.TabIndex = 0;
            this.lblUmaban.Click += new System.EventHandler(this.UserControlUmaPanel_Click);
            // 
            // lblBamei
            // 
            this.lblBamei.AutoSize = true;
            this.lblBamei.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBamei.Location = new System.Drawing.Point(84, 3);
            this.lblBamei.Name = "lblBamei";
            this.lblBamei.TabIndex = 0;
            this.lblBamei.Click += new System.EventHandler(this.UserControlUmaPanel_Click);
            // 
            // lblSeirei
            // 
            this.lblSeirei.AutoSize = true;
            this.lblSeirei.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeirei.Location = new System.Drawing.Point(173, 3);
            this.lblSeirei.Name = "lblSeirei";
            this.lblSeirei.TabIndex = 0;
            this.lblSeirei.Click += new System.EventHandler(this.UserControlUmaPanel_Click);
            // 
            // lblBataijyu
            // 
            this.lblBataijyu.AutoSize = true;
            this.lblBataijyu.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBataijyu.Location = new System.Drawing.Point(233, 3);
            this.lblBataijyu.Name = "lblBataijyu";
            this.lblBataijyu.TabIndex = 0;
            this.lblBataijyu.Click += new System.EventHandler(this.UserControlUmaPanel_Click);
            // 
            // lblKisyu
            // 
            this.lblKisyu.AutoSize = true;
            this.lblKisyu.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKisyu.Location = new System.Drawing.Point(321, 3);
            this.lblKisyu.Name = "lblKisyu";
            this.lblKisyu.TabIndex = 0;
            this.lblKisyu.Click += new System.EventHandler(this.UserControlUmaPanel_Click);
            // 
            // lblFutan
            // 
            this.lblFutan.AutoSize = true;
            this.lblFutan.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFutan.Location = new System.Drawing.Point(383, 3);
            this.lblFutan.Name = "lblFutan";
            this.lblFutan.TabIndex = 0;
            this.lblFutan.Click += new System.EventHandler(this.UserControlUmaPanel_Click);
            // 
            // lblOdds
            // 
            this.lblOdds.AutoSize = true;
            this.lblOdds.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOdds.Location = new System.Drawing.Point(439, 3);
            this.lblOdds.Name = "lblOdds";
            this.lblOdds.TabIndex = 0;
            this.lblOdds.Click += new System.EventHandler(this.UserControlUmaPanel_Click);
            // 
            // lblDM
            // 
            this.lblDM.AutoSize = true;
            this.lblDM.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDM.Location = new System.Drawing.Point(499, 3);
            this.lblDM.Name = "lblDM";
            this.lblDM.TabIndex = 0;
            this.lblDM.Click += new System.EventHandler(this.UserControlUmaPanel_Click);
            // 
            // lblTM
            // 
            this.lblTM.AutoSize = true;
            this.lblTM.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTM.Location = new System.Drawing.Point(585, 3);
            this.lblTM.Name = "lblTM";
            this.lblTM.TabIndex = 0;
            this.lblTM.Click += new System.EventHandler(this.UserControlUmaPanel_Click);
            // 
            // lblChakujun
            // 
            this.lblChakujun.AutoSize = true;
            this.lblChakujun.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblChakujun.Location = new System.Drawing.Point(667, 3);
            this.lblChakujun.Name = "lblChakujun";
            this.lblChakujun.TabIndex = 0;
            this.lblChakujun.Click += new System.EventHandler(this.UserControlUmaPanel_Click);
            // 
            // UserControlUmaPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblChakujun);
            this.Controls.Add(this.lblTM);
            this.Controls.Add(this.lblDM);
            this.Controls.Add(this.lblOdds);
            this.Controls.Add(this.lblFutan);
            this.Controls.Add(this.lblKisyu);
            this.Controls.Add(this.lblBataijyu);
            this.Controls.Add(this.lblSeirei);
            this.Controls.Add(this.lblBamei);
            this.Controls.Add(this.lblUmaban);
            this.Name = "UserControlUmaPanel";
            this.Size = new System.Drawing.Size(695, 20);
            this.Click += new System.EventHandler(this.UserControlUmaPanel_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
