/*
 * Draws a row of clickable column titles above the entry panels. A click on any title first
 * highlights it in bold blue, resetting every other label to regular black, and then asks the
 * owning list to reorder its panels by that column. The header keeps no sort state of its own; all
 * ordering lives in the parent list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OddsComp
{
    class UserControlUmaHeader : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owning list whose sort methods the click handlers call; it is set once in the
        /// constructor.
        /// </summary>
        private UserControlUmaList m_Parent;

        private System.Windows.Forms.Label lblUmaban;
        private System.Windows.Forms.Label lblBamei;
        private System.Windows.Forms.Label lblSeirei;
        private System.Windows.Forms.Label lblBataijyu;
        private System.Windows.Forms.Label lblOdds;
        private System.Windows.Forms.Label lblKisyu;
        private System.Windows.Forms.Label lblFutan;
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UserControlUmaHeader(UserControlUmaList parent)
        {
            InitializeComponent();
            m_Parent = parent;
        }
        private System.Windows.Forms.Label lblDM;
        private System.Windows.Forms.Label lblTM;
        private System.Windows.Forms.Label lblChakujun;
        /// <summary>
        /// Resets every label before styling the sender, so only the most recently clicked title
        /// stays highlighted. A sender that is not a Label leaves all titles plain.
        /// </summary>
        private void SetLabelBold(object sender)
        {
            foreach (Control label in this.Controls)
            {
                if (label is Label)
                {
                    Label l = (Label)label;
                    // A Font cannot be changed in place, so a new one is built from the current
                    // font with only the style replaced.
                    l.Font = new Font(l.Font, FontStyle.Regular);
                    l.ForeColor = Color.Black;
                }
            }
            if (sender is Label)
            {
                Label l = (Label)sender;
                l.Font = new Font(l.Font, FontStyle.Bold);
                l.ForeColor = Color.Blue;
            }
        }
        /// <summary>
        /// Each handler follows the same two steps: style first, then sort. A new column needs its
        /// own handler wired to its label and a matching sort method on the list.
        /// </summary>
        private void lblUmaban_Click(object sender, EventArgs e)
        {
            SetLabelBold(sender);
            m_Parent.SortByUmaban();
        }

        private void lblBamei_Click(object sender, EventArgs e)
        {
            SetLabelBold(sender);
            m_Parent.SortByBamei();
        }

        private void lblSeirei_Click(object sender, EventArgs e)
        {
            SetLabelBold(sender);
            m_Parent.SortBySeirei();
        }

        private void lblBataijyu_Click(object sender, EventArgs e)
        {
            SetLabelBold(sender);
            m_Parent.SortByBataijyu();
        }

        private void lblKisyu_Click(object sender, EventArgs e)
        {
            SetLabelBold(sender);
            m_Parent.SortByKisyu();
        }

        private void lblFutan_Click(object sender, EventArgs e)
        {
            SetLabelBold(sender);
            m_Parent.SortByFutan();
        }

        private void lblOdds_Click(object sender, EventArgs e)
        {
            SetLabelBold(sender);
            m_Parent.SortByOdds();
        }

        private void lblDM_Click(object sender, EventArgs e)
        {
            SetLabelBold(sender);
            m_Parent.SortByDM();
        }

        private void lblTM_Click(object sender, EventArgs e)
        {
            SetLabelBold(sender);
            m_Parent.SortByTM();
        }

        private void lblChakujun_Click(object sender, EventArgs e)
        {
            SetLabelBold(sender);
            m_Parent.SortByChakujun();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container only on explicit disposal, then lets the base class
            // release the labels.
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
            this.lblOdds = new System.Windows.Forms.Label();
            this.lblKisyu = new System.Windows.Forms.Label();
            this.lblFutan = new System.Windows.Forms.Label();
            this.lblDM = new System.Windows.Forms.Label();
            this.lblTM = new System.Windows.Forms.Label();
            this.lblChakujun = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblUmaban
            // 
            this.lblUmaban.AutoSize = true;
            this.lblUmaban.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUmaban.Location = new System.Drawing.Point(8, 24);
            this.lblUmaban.Name = "lblUmaban";
            this.lblUmaban.Size = new System.Drawing.Size(35, 14);
            this.lblUmaban.TabIndex = 0;
            this.lblUmaban.Text = "馬番";
            this.lblUmaban.Click += new System.EventHandler(this.lblUmaban_Click);
            // 
            // lblBamei
            // 
            this.lblBamei.AutoSize = true;
            this.lblBamei.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBamei.Location = new System.Drawing.Point(84, 24);
            this.lblBamei.Name = "lblBamei";
            this.lblBamei.Size = new System.Drawing.Size(35, 14);
            this.lblBamei.TabIndex = 0;
            this.lblBamei.Text = "馬名";
            this.lblBamei.Click += new System.EventHandler(this.lblBamei_Click);
            // 
            // lblSeirei
            // 
            this.lblSeirei.AutoSize = true;
            this.lblSeirei.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSeirei.Location = new System.Drawing.Point(173, 24);
            this.lblSeirei.Name = "lblSeirei";
            this.lblSeirei.Size = new System.Drawing.Size(35, 14);
            this.lblSeirei.TabIndex = 0;
            this.lblSeirei.Text = "性齢";
            this.lblSeirei.Click += new System.EventHandler(this.lblSeirei_Click);
            // 
            // lblBataijyu
            // 
            this.lblBataijyu.AutoSize = true;
            this.lblBataijyu.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBataijyu.Location = new System.Drawing.Point(233, 24);
            this.lblBataijyu.Name = "lblBataijyu";
            this.lblBataijyu.Size = new System.Drawing.Size(49, 14);
            this.lblBataijyu.TabIndex = 0;
            this.lblBataijyu.Text = "馬体重";
            this.lblBataijyu.Click += new System.EventHandler(this.lblBataijyu_Click);
            // 
            // lblOdds
            // 
            this.lblOdds.AutoSize = true;
            this.lblOdds.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOdds.Location = new System.Drawing.Point(439, 24);
            this.lblOdds.Name = "lblOdds";
            this.lblOdds.Size = new System.Drawing.Size(37, 14);
            this.lblOdds.TabIndex = 0;
            this.lblOdds.Text = "オッズ";
            this.lblOdds.Click += new System.EventHandler(this.lblOdds_Click);
            // 
            // lblKisyu
            // 
            this.lblKisyu.AutoSize = true;
            this.lblKisyu.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKisyu.Location = new System.Drawing.Point(321, 24);
            this.lblKisyu.Name = "lblKisyu";
            this.lblKisyu.Size = new System.Drawing.Size(35, 14);
            this.lblKisyu.TabIndex = 0;
            this.lblKisyu.Text = "騎手";
            this.lblKisyu.Click += new System.EventHandler(this.lblKisyu_Click);
            // 
            // lblFutan
            // 
            this.lblFutan.AutoSize = true;
            this.lblFutan.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFutan.Location = new System.Drawing.Point(383, 24);
            this.lblFutan.Name = "lblFutan";
            this.lblFutan.Size = new System.Drawing.Size(35, 14);
            this.lblFutan.TabIndex = 0;
            this.lblFutan.Text = "斤量";
            this.lblFutan.Click += new System.EventHandler(this.lblFutan_Click);
            // 
            // lblDM
            // 
            this.lblDM.AutoSize = true;
            this.lblDM.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDM.Location = new System.Drawing.Point(499, 24);
            this.lblDM.Name = "lblDM";
            this.lblDM.Size = new System.Drawing.Size(52, 14);
            this.lblDM.TabIndex = 0;
            this.lblDM.Text = "タイム型";
            this.lblDM.Click += new System.EventHandler(this.lblDM_Click);
            // 
            // lblTM
            // 
            this.lblTM.AutoSize = true;
            this.lblTM.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTM.Location = new System.Drawing.Point(585, 24);
            this.lblTM.Name = "lblTM";
            this.lblTM.Size = new System.Drawing.Size(49, 14);
            this.lblTM.TabIndex = 0;
            this.lblTM.Text = "対戦型";
            this.lblTM.Click += new System.EventHandler(this.lblTM_Click);
            // 
            // lblChakujun
            // 
            this.lblChakujun.AutoSize = true;
            this.lblChakujun.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblChakujun.Location = new System.Drawing.Point(667, 24);
            this.lblChakujun.Name = "lblChakujun";
            this.lblChakujun.Size = new System.Drawing.Size(21, 14);
            this.lblChakujun.TabIndex = 0;
            this.lblChakujun.Text = "着";
            this.lblChakujun.Click += new System.EventHandler(this.lblChakujun_Click);
            // 
            // UserControlUmaHeader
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
            this.Name = "UserControlUmaHeader";
            this.Size = new System.Drawing.Size(695, 43);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
