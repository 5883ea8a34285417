/*
 * Main MDI window. On load it sets the window and caption text from Cfg, builds the menu tree from
 * Cfg.Instance.MenuItems, and opens Home as a child. Double-click or Enter on a leaf node passes
 * the node's MenuItem to a FormDispatcher, which holds this window in its Main property. The info
 * button keeps at most one HelpInfo child: it activates the existing one or creates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenneLia.ModelLocal;
using MenuItem = FenneLia.ModelLocal.MenuItem;

namespace FenneLia.Forms
{
    /// <summary>
    /// Glavni MDI prozor: izbornik (stablo iz tablice Menu), naslov poduzeća i statusna traka (korisnik, certifikat)
    /// </summary>
    public partial class Main : XtraForm
    {
        FormDispatcher dispatcher;

        public Main()
        {
            InitializeComponent();
            SetEvents();
            // RunNode is the only caller of the dispatcher shown here.
            dispatcher = new FormDispatcher { Main = this };
        }

        private void SetEvents()
        {
            this.Load += new EventHandler(Main_Load);
            this.tvMenu.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(tvMenu_NodeMouseDoubleClick);
            this.tvMenu.KeyDown += new KeyEventHandler(tvMenu_KeyDown);
            this.btnInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnInfo_ItemClick);
        }

        private void Main_Load(object sender, EventArgs e)
        {
            this.Text = "FenneLia - " + Cfg.Instance.PodName;
            lblMainCaption.Text = Cfg.Instance.PodName;
            // A null option converts to false and hides the caption.
            lblMainCaption.Visible = Convert.ToBoolean(Cfg.Instance.Cache.GetOpc("ShowMainTitle"));
            lblUser.Caption = "Korisnik: " + Cfg.Instance.UsrName;

            LoadMenu();

            Home home = new Home();
            home.MdiParent = this;
            home.Show();
        }

        /// <summary>
        /// Stablo izbornika iz Cfg.Instance.MenuItems: Level je dubina stavke, stavke InApp nisu na stablu
        /// </summary>
        private void LoadMenu()
        {
            tvMenu.ImageList = Cfg.Instance.ButtonImages;
            tvMenu.BeginUpdate();
            tvMenu.Nodes.Clear();

            // parents[i] holds the most recently added node at depth i. Each new item attaches
            // under the entry one level above it.
            List<TreeNode> parents = new List<TreeNode>();
            // Only OnTree items become nodes. Their source order decides both their position and
            // their parent.
            foreach (MenuItem m in Cfg.Instance.MenuItems.Where(x => x.MenuKind == MenuType.OnTree))
            {
                TreeNode node = new TreeNode(m.Name);
                node.Tag = m;
                node.ToolTipText = m.PrgDesc;
                node.ImageKey = m.PicName;
                node.SelectedImageKey = m.PicName;

                // The depth is clamped so a jump in Level attaches to the deepest existing node.
                // Example: with two entries in parents and Level 5, level becomes 2 and the node
                // goes under parents[1].
                int level = Math.Min(m.Level, parents.Count);
                if (level == 0)
                {
                    tvMenu.Nodes.Add(node);
                }
                else
                {
                    parents[level - 1].Nodes.Add(node);
                }
                // Entries at this depth and deeper are dropped before the node is pushed. Example:
                // three entries and a level-1 item leave parents[0] plus the new node.
                parents.RemoveRange(level, parents.Count - level);
                parents.Add(node);
            }

            tvMenu.ExpandAll();
            if (tvMenu.Nodes.Count > 0)
            {
                // Scrolls the expanded tree back to its top node.
                tvMenu.Nodes[0].EnsureVisible();
            }
            tvMenu.EndUpdate();
        }

        private void tvMenu_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            RunNode(e.Node);
        }

        private void tvMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                RunNode(tvMenu.SelectedNode);
            }
        }

        private void RunNode(TreeNode node)
        {
            // Nodes with children act only as groups. Only leaves carry a MenuItem that is run,
            // from the Tag set in LoadMenu.
            if (node == null || node.Nodes.Count > 0)
            {
                return;
            }
            dispatcher.ShowForm((MenuItem)node.Tag);
        }

        private void btnInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An open HelpInfo child is reused instead of opening a second one.
            HelpInfo f = MdiChildren.OfType<HelpInfo>().FirstOrDefault();
            if (f == null)
            {
                f = new HelpInfo();
                f.MdiParent = this;
                f.Show();
            }
            else
            {
                f.Activate();
            }
        }
    }
}
