/*
 * Checks the shop tree's data and its product node. LeftSpineController.GetShopDt returns only the
 * signed-in user's undeleted shops, with the default one first. Choosing the tree's on-sale node
 * opens a product list whose delist button is enabled for a selected row.
 * LeftSpineService.DeleteShop also clears the detail rows of the shop's qq items. Each test seeds
 * sys_shop rows through NewShop on the database that the class constructor builds for every test.
 * The UI test shows a real host form and pumps Application.DoEvents after each selection so that
 * the handlers run before the controls are read.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShopEngine;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The shop tree's data (LeftSpine over LeftSpineController).
    /// </summary>
    public partial class ClientTests
    {
        [Fact]
        public void ShopTreeGetsTheSignedInUsersShopsDefaultFirst()
        {
            // The user is set directly rather than signed in, because GetShopDt filters by the
            // current user's name. The four shops cover a default one, a plain one, a deleted one
            // and another user's.
            LoginOnLine.CurLoginUser = new LoginUser("tester", "", "", "", "");
            NewShop("tester", "店铺一", 0, 0);
            NewShop("tester", "店铺二", 1, 0);
            NewShop("tester", "已删除", 0, 1);
            NewShop("other", "别人的", 0, 0);

            DataTable shops = new LeftSpineController().GetShopDt();

            // Two rows remain because the deleted shop and the other user's shop are dropped.
            Assert.Equal(2, shops.Rows.Count);
            // 店铺二 has isDefault 1 and comes first although it was inserted second, so the order is
            // not insertion order.
            Assert.Equal("店铺二", shops.Rows[0]["name"]);
            Assert.Equal("店铺一", shops.Rows[1]["name"]);
        }

        [Fact]
        public void TheShopTreesOnSaleNodeOpensAListThatDelistsTheSelectedItem()
        {
            // This test signs in through LoginOnLine with a real account instead of setting
            // CurLoginUser, then loads base data before seeding.
            Assert.True(LoginOnLine.Login("test", "test123", 0));
            TestDatabase.LoadBaseData();
            NewShop("test", "店铺一", 0, 0);
            Entity item = new Entity("sp_item");
            // NewShop returns nothing, so the shop's id is looked up by its name.
            item["shopId"] = new Entity("sys_shop").GetFirstByWhere("name={0}", "店铺一").GetInt("id");
            item["sysId"] = 1;
            item["name"] = "在售的裙子";
            item["state"] = 1;
            item["del"] = 0;
            item["modifyDate"] = DateTime.Now;
            item.Insert();
            using (Form host = new Form())
            {
                // The main control is docked into a plain form that is shown, so the tree and tab
                // strip get real window handles.
                MainForm.GetMainForm();
                MainUCL main = MainUCL.GetMainUCL();
                main.Dock = DockStyle.Fill;
                host.Controls.Add(main);
                host.Show();
                main.leftSpine.InitializeTreeView();
                // The products node is the first child of the first root. Its children differ only
                // by the ProductState in their NodeInfoDTO tags, and Single fails unless exactly
                // one of them is OnSell.
                TreeNode products = main.leftSpine.tvShop.Nodes[0].Nodes[0];
                main.leftSpine.tvShop.SelectedNode = products.Nodes.Cast<TreeNode>().Single(n => ((NodeInfoDTO)n.Tag).ProductState == NodeProductStateEnum.OnSell);
                // DoEvents lets the selection's handlers open the list tab that the next line
                // takes from the tab strip.
                Application.DoEvents();
                ProductListUCL list = (ProductListUCL)main.faTabStrip.SelectedItem.Controls[0];
                // dgvPrd and tsOnSell are private fields read by reflection, so renaming either
                // one breaks these lines at run time.
                DataGridView grid = (DataGridView)typeof(ProductListUCL).GetField("dgvPrd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                // Row 0 exists only if the on-sale list picked up the seeded item with state 1 and
                // del 0.
                grid.Rows[0].Selected = true;
                ToolStripButton onSell = (ToolStripButton)typeof(ProductListUCL).GetField("tsOnSell", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
                Assert.Equal("下架", onSell.Text);
                Assert.True(onSell.Enabled);
                // unselected first: disposing the form clears a selected row, which runs SetControlsEnabled on disposed controls
                grid.ClearSelection();
                // This clears the static mainUCL field before the using block disposes the host
                // form and the control docked in it.
                MainUCL.mainUCL = null;
            }
        }

        /// <summary>
        /// Inserts one sys_shop row with sysId 1 and the nick name plus "-nick". isDefault and
        /// isDelete are 0/1 flags, and the owner goes in renrafenUserName, the column the shop tree
        /// matches against the signed-in user.
        /// </summary>
        private static void NewShop(string user, string name, int isDefault, int isDelete)
        {
            Entity shop = new Entity("sys_shop");
            shop["sysId"] = 1;
            shop["name"] = name;
            shop["userName"] = name + "-nick";
            shop["renrafenUserName"] = user;
            shop["isDefault"] = isDefault;
            shop["isDelete"] = isDelete;
            shop.Insert();
        }

        [Fact]
        public void DeletingAShopRemovesItsQQItemsDetails()
        {
            LoginOnLine.CurLoginUser = new LoginUser("tester", "", "", "", "");
            NewShop("tester", "拍拍店", 0, 0);
            int shopId = new Entity("sys_shop").GetFirstByWhere("name={0}", "拍拍店").GetInt("id");
            Entity item = new Entity("qq_item");
            item["shopId"] = shopId;
            item["skuTitle"] = "棉袜";
            // Insert returns the entity with its new key, which the detail row then points at.
            int itemId = item.Insert().GetInt("id");
            Entity detail = new Entity("qq_itemDetail");
            detail["itemId"] = itemId;
            detail["skuDetail"] = "纯棉";
            detail.Insert();

            // The delete has to reach two levels down, shop to qq_item to qq_itemDetail, for the
            // count below to be zero.
            Assert.True(new NetShop.Client.Service.LeftSpineService().DeleteShop(shopId));

            Assert.Equal(0, new Entity("qq_itemDetail").GetCountByWhere("itemId={0}", itemId));
        }
    }
}
