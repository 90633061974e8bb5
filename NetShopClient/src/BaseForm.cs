/*
 * Builds what a shop drop-down needs: shop entities fetched through a new BaseController, a list
 * of Bean name and value pairs, the two member names to bind on, and an ImageList of 14x14
 * platform icons picked from each shop's sysid. Both public builders run the same steps. They
 * first add an optional "全部" entry, then loop over the shops, then set the member names. The
 * second builder keeps only Taobao and Ralsavel shops in its data source. InitializeComponent sets
 * a fixed dialog border, a centred start position and an icon from LoginOnLine.
 */
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client;
using DataUtil;
using Renrafen.CommonUtil;
using Renrafen.CommonUtil;
using System.Drawing.Imaging;
using NetShop.Client.Controller;
using NetShopEngine;

namespace NetShop.Client
{
    public class BaseForm : Form
    {
        
        /// <summary>
        /// 构造函数：BaseForm类的初始化
        /// </summary>
        public BaseForm()
        {
           
        }

       
        // <summary>
        // 窗体设计器支持所需的方法 - 不要
        // 使用代码编辑器修改此方法的内容。
        // </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            // 
            // BaseForm
            // 
            this.SuspendLayout();
            // 
            // BaseForm窗体属性
            // 
            this.ClientSize = new System.Drawing.Size(444, 377);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
            this.Name = "BaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Shorthand overload that passes false for isQQShop, so the shops come from GetShopList.
        /// </summary>
        public void GetShopListData(bool addAllShopsItem, out IList<Entity> listShop, out IList<Bean> dataSource,
  out string displayMember, out string ValueMember, out ImageList listImage)
        {
            GetShopListData(addAllShopsItem, out listShop, out dataSource, out displayMember, out ValueMember, out listImage, false);
        }

        /// <summary>
        /// 获取下拉列表中用于绑定Combobox的数据
        /// </summary>
        /// <param name="addAllShopsItem"></param>
        /// <param name="listShop"></param>
        /// <param name="dataSource"></param>
        /// <param name="displayMember"></param>
        /// <param name="ValueMember"></param>
        /// <param name="listImage"></param>
        public void GetShopListData(bool addAllShopsItem,out IList<Entity> listShop, out IList<Bean> dataSource, 
            out string displayMember, out string ValueMember, out ImageList listImage,bool isQQShop)
        {
            // A new controller is created on each call, so nothing is cached between calls.
            BaseController BaseController = new BaseController();
           
                // When isQQShop is true the shops come from GetNoQQShopList, otherwise from
                // GetShopList.
                if(isQQShop)
                {
                    listShop = BaseController.GetNoQQShopList();
                }
                else
                {
                    listShop = BaseController.GetShopList();
                }
            
            dataSource = new List<Bean>();
            listImage = new ImageList();
            // The "全部" entry has value "0" and is added before any shop, with its own icon, so it
            // sits at index 0 of both dataSource and listImage.
            if (addAllShopsItem)
            {
                dataSource.Add(new Bean("全部", "0"));
                listImage.Images.Add(global::NetShop.Client.Properties.Resources.全部任务);
            }
            // Each shop yields one Bean from its "name" and "id" fields, in listShop order. An
            // icon is added only when sysid matches one of the five platforms below. For example,
            // with addAllShopsItem true and two Taobao shops, dataSource ends with three items and
            // listImage with three images.
            foreach (Entity entity in listShop)
            {
                int sysid = entity.GetInt("sysid");
                if (sysid == (int)SysInfoEnum.Taobao)
                {
                    listImage.Images.Add(global::NetShop.Client.Properties.Resources.taobao_14);
                }
                else if (sysid == (int)SysInfoEnum.Ralsavel)
                {
                    listImage.Images.Add(global::NetShop.Client.Properties.Resources.ralsavel_14);
                }
                else if (sysid == (int)SysInfoEnum.Amazon)
                {
                    listImage.Images.Add(global::NetShop.Client.Properties.Resources.amazon);
                }
                else if (sysid == (int)SysInfoEnum.Pinju)
                {
                    listImage.Images.Add(global::NetShop.Client.Properties.Resources.品聚ICO);
                }
                else if(sysid == (int)SysInfoEnum.ObdeVio)
                {
                    listImage.Images.Add(global::NetShop.Client.Properties.Resources.ObdeVio);
                }
                
                // ImageSize is set again on each pass, so an empty listShop leaves the ImageList
                // at its default size.
                listImage.ImageSize = new Size(14,14);
              
                Bean bean = new Bean(entity.GetString("name"), entity.GetString("id"));
                dataSource.Add(bean);
            }
            // Callers bind the combo box with these names, so they must match the Bean properties
            // that hold the shop name and id.
            displayMember = "Name";
            ValueMember = "Value";
        }
        /// <summary>
        /// 获取下拉列表中用于绑定Combobox的数据
        /// </summary>
        /// <param name="addAllShopsItem"></param>
        /// <param name="listShop"></param>
        /// <param name="dataSource"></param>
        /// <param name="displayMember"></param>
        /// <param name="ValueMember"></param>
        /// <param name="listImage"></param>
        public void GetTaobaoRalsavelShopListData(bool addAllShopsItem, out IList<Entity> listShop, out IList<Bean> dataSource,
            out string displayMember, out string ValueMember, out ImageList listImage)
        {
            // Shops always come from GetShopList here, and the listShop returned is the full,
            // unfiltered list.
            BaseController BaseController = new BaseController();

            listShop = BaseController.GetShopList();


            dataSource = new List<Bean>();
            listImage = new ImageList();
            if (addAllShopsItem)
            {
                dataSource.Add(new Bean("全部", "0"));
                listImage.Images.Add(global::NetShop.Client.Properties.Resources.全部任务);
            }
            foreach (Entity entity in listShop)
            {
                int sysid = entity.GetInt("sysid");
                // This chain also adds an icon for ObdeVio shops. The Bean step below keys only on
                // Taobao and Ralsavel.
                if (sysid == (int)SysInfoEnum.Taobao)
                {
                    listImage.Images.Add(global::NetShop.Client.Properties.Resources.taobao_14);
                }
                else if (sysid == (int)SysInfoEnum.Ralsavel)
                {
                    listImage.Images.Add(global::NetShop.Client.Properties.Resources.ralsavel_14);
                }
                else if (sysid == (int)SysInfoEnum.ObdeVio)
                {
                    listImage.Images.Add(global::NetShop.Client.Properties.Resources.ObdeVio);
                }
                
                // Only Taobao and Ralsavel shops get a Bean, and ImageSize is set only when one of
                // them is met. Two Taobao shops and one Amazon shop give two Beans.
                if (sysid == (int)SysInfoEnum.Taobao)
                {
                    listImage.ImageSize = new Size(14, 14);
                    Bean bean = new Bean(entity.GetString("name"), entity.GetString("id"));
                    dataSource.Add(bean);
                }
                else if (sysid == (int)SysInfoEnum.Ralsavel)
                {
                    listImage.ImageSize = new Size(14, 14);
                    Bean bean = new Bean(entity.GetString("name"), entity.GetString("id"));
                    dataSource.Add(bean);
                }
            }
            displayMember = "Name";
            ValueMember = "Value";
        }
    }
}
