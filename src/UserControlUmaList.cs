/*
 * Shows the entries of one race as a vertical stack of panels under a single header. ShowUmaList
 * rebuilds everything from a Race, and each SortBy method collects the panels, sorts them by one
 * Uma value and restacks them by assigning Top. Sorting never adds or removes controls; it only
 * moves the panels that ShowUmaList created. The sorts depend on m_UmaHeader, so they work only
 * after ShowUmaList has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace OddsComp
{
    class UserControlUmaList : System.Windows.Forms.UserControl
    {
        private Race m_CurrentRace;
        /// <summary>
        /// Header created by ShowUmaList; its height sets where the first panel starts in both
        /// ShowUmaList and SetNewOrder.
        /// </summary>
        private UserControlUmaHeader m_UmaHeader;
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UserControlUmaList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Always disposes index 0, because disposing a child also removes it from Controls; a
        /// foreach over Controls would fail once the collection changes underneath it.
        /// </summary>
        public void Clear()
        {
            while (this.Controls.Count > 0) this.Controls[0].Dispose();
        }
        public void ShowUmaList(Race race)
        {
            // A null race leaves the current contents untouched.
            if (race == null) return;

            m_CurrentRace = race;
            // Disposing the old header and panels, which also removes them, before adding new ones
            // keeps GetUmaPanelList from returning runners of the previous race.
            Clear();

            race.GetUmaListFromJVLink();
            m_UmaHeader = new UserControlUmaHeader(this);
            m_UmaHeader.Top = 10;
            this.Controls.Add(m_UmaHeader);


            // Panels stack 10 pixels below the header; with a 43-pixel header and 25-pixel panels,
            // they start at 53, 78, 103.
            int nextTop = m_UmaHeader.Height + 10;

            foreach (Uma uma in race.UmaList)
            {
                UserControlUmaPanel ucu = new UserControlUmaPanel(this, uma);
                ucu.Top = nextTop;
                nextTop += (ucu.Height);
                ucu.Visible = true;
                this.Controls.Add(ucu);
            }
            // Leaves a 10-pixel margin below the last panel.
            this.Height = nextTop + 10;
        }
        public void SortByUmaban()
        {
            List<UserControlUmaPanel> list = GetUmaPanelList();
            // List.Sort is not stable, so panels with equal keys may change their relative order
            // between clicks.
            list.Sort((UserControlUmaPanel a, UserControlUmaPanel b) =>
            {
                // Subtraction is safe here because entry numbers are small positive ints.
                return a.Uma.Umaban - b.Uma.Umaban;
            });
            SetNewOrder(list);
        }
        public void SortByBamei()
        {
            List<UserControlUmaPanel> list = GetUmaPanelList();
            list.Sort((UserControlUmaPanel a, UserControlUmaPanel b) =>
            {
                return a.Uma.Name.CompareTo(b.Uma.Name);
            });
            SetNewOrder(list);
        }
        public void SortBySeirei()
        {
            List<UserControlUmaPanel> list = GetUmaPanelList();
            list.Sort((UserControlUmaPanel a, UserControlUmaPanel b) =>
            {
                return a.Uma.SeireiForSort.CompareTo(b.Uma.SeireiForSort);
            });
            SetNewOrder(list);
        }
        public void SortByBataijyu()
        {
            List<UserControlUmaPanel> list = GetUmaPanelList();
            list.Sort((UserControlUmaPanel a, UserControlUmaPanel b) =>
            {
                // Invalid weights read as 0, so those entries come first.
                return a.Uma.BaTaijyu.CompareTo(b.Uma.BaTaijyu);
            });
            SetNewOrder(list);
        }
        public void SortByKisyu()
        {
            List<UserControlUmaPanel> list = GetUmaPanelList();
            list.Sort((UserControlUmaPanel a, UserControlUmaPanel b) =>
            {
                return a.Uma.KisyuRyakusyo.CompareTo(b.Uma.KisyuRyakusyo);
            });
            SetNewOrder(list);
        }
        public void SortByFutan()
        {
            List<UserControlUmaPanel> list = GetUmaPanelList();
            list.Sort((UserControlUmaPanel a, UserControlUmaPanel b) =>
            {
                return a.Uma.Futan.CompareTo(b.Uma.Futan);
            });
            SetNewOrder(list);
        }
        public void SortByOdds()
        {
            List<UserControlUmaPanel> list = GetUmaPanelList();
            list.Sort((UserControlUmaPanel a, UserControlUmaPanel b) =>
            {
                // Orders by Ninki, not Odds, so entries whose ninki was a marker or unparseable
                // carry 99999 and go last.
                return a.Uma.Ninki.CompareTo(b.Uma.Ninki);
            });
            SetNewOrder(list);
        }
        public void SortByDM()
        {
            List<UserControlUmaPanel> list = GetUmaPanelList();
            list.Sort((UserControlUmaPanel a, UserControlUmaPanel b) =>
            {
                // Malformed times give 0 and come first, while excluded entries carry 9.99.99 and
                // come last.
                return a.Uma.DMTimeMs.CompareTo(b.Uma.DMTimeMs);
            });
            SetNewOrder(list);
        }
        public void SortByTM()
        {
            List<UserControlUmaPanel> list = GetUmaPanelList();
            list.Sort((UserControlUmaPanel a, UserControlUmaPanel b) =>
            {
                // Arguments are swapped to sort highest score first; cancelled entries score 0.0.
                return b.Uma.TMScore.CompareTo(a.Uma.TMScore);
            });
            SetNewOrder(list);
        }
        public void SortByChakujun()
        {
            List<UserControlUmaPanel> list = GetUmaPanelList();
            list.Sort((UserControlUmaPanel a, UserControlUmaPanel b) =>
            {
                // Entries without a finish keep 1000 and follow all placed ones.
                return a.Uma.KakuteiJyuni.CompareTo(b.Uma.KakuteiJyuni);
            });
            SetNewOrder(list);
        }
        
        /// <summary>
        /// The type check leaves out the header, which shares Controls with the panels.
        /// </summary>
        public List<UserControlUmaPanel> GetUmaPanelList()
        {
            List<UserControlUmaPanel> list = new List<UserControlUmaPanel>();
            foreach (Control c in this.Controls)
            {
                if (c is UserControlUmaPanel)
                {
                    list.Add((UserControlUmaPanel)c);
                }
            }
            return list;
        }

        public void SetNewOrder(List<UserControlUmaPanel> list)
        {
            // Only Top changes, not the order inside Controls; m_UmaHeader must already be set by
            // ShowUmaList, or this line throws.
            int nextTop = m_UmaHeader.Height + 10;
            foreach (UserControlUmaPanel ucu in list)
            {
                ucu.Top = nextTop;
                nextTop += (ucu.Height);
            }
        }
        /// <summary>
        /// Passes the call on to every panel, which lets one panel clear selection across the whole
        /// list.
        /// </summary>
        public void ClearSelect()
        {
            foreach (Control c in this.Controls)
            {
                if (c is UserControlUmaPanel)
                {
                    ((UserControlUmaPanel)c).ClearSelect();
                }
            }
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
            this.SuspendLayout();
            // 
            // UserControlUmaList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserControlUmaList";
            this.Size = new System.Drawing.Size(318, 378);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
