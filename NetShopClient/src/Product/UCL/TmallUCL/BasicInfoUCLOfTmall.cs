using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;

namespace NetShop.Client.Product.UCL.TmallUCL
{
    /// <summary>
    /// 基本信息界面,包含名称，价格，图片的UCL
    /// 包含产品包装清单
    /// </summary>
    public partial class BasicInfoUCLOfTmall : BaseUC, IPhotoView
    {
        //商品ID
        public int ItemId { get; set; }

        public Entity Entity
        {
            get
            {
                // Returns null in the designer, which reads public properties at design time, so
                // no entity is built from the form controls there.
                if (this.DesignMode)
                {
                    return null;
                }
                string tabName = "cp_item";
                // Only name and price are filled here; packing list and launch date are added only
                // by GetTmallProductInfo.
                Entity ent = new Entity(tabName);
                FillEntity(ent);
                return ent;
            }
        }
        public Control ImgLinkContainer
        {
            get
            {
                return flpImg;
            }
        }

        public PictureBox GetPictureBox()
        {
            return this.picImg;
        }

        public Control CurrentLinkLabel
        {
            get
            {
                return this.currentPhotoLabel;
            }
            set
            {
                this.currentPhotoLabel = value;
            }
        }

        public BasicInfoUCLOfTmall()
        {
            InitializeComponent();
            // This control is the IPhotoView the manager works through; the manager's state backs
            // LstPictureInfo, GetTmallProductPicture and the photo check in CheckBasicInfo.
            this.photoManager = new PhotoManager(this, 1);
        }

        /// <summary>
        /// Fills the entity.
        /// </summary>
        /// <param name="entPrd">The ent PRD.</param>
        private void FillEntity(Entity entPrd)
        {
            entPrd["name"] = this.cmbPrdName.Text;
            entPrd["price"] = Renrafen.CommonUtil.DataConvert.ToDecimal(this.txtPrice.Text);
        }

        /// <summary>
        /// Gets the LST picture info.
        /// </summary>
        /// <value>
        /// The LST picture info.
        /// </value>
        public List<PictureInfo> LstPictureInfo
        {
            get
            {
                return this.photoManager.GetPictureInfo();
            }
        }

        /// <summary>
        /// Btns the add_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            //向左边容器中加一个pic,最大500K
            if (this.photoManager.AddPhoto(512000, 1048576))
            {
                // photoModified is raised only when the manager reports a change; a cancelled or
                // failed action leaves it as it was.
                this.photoModified = true;
            }

            // Runs whatever the outcome, because the action may have changed or cleared the
            // selected photo label.
            this.SetBtnEnable();
        }

        /// <summary>
        /// Btns the delete_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.photoManager.DeletePhoto())
            {
                this.photoModified = true;
            }

            this.SetBtnEnable();
        }

        /// <summary>
        /// Handles the Click event of the btnEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            //编辑图片
            if (this.photoManager.EditPhoto())
            {
                this.photoModified = true;
            }

            this.SetBtnEnable();
        }

        /// <summary>
        /// Handles the Click event of the btnLargePhoto control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnLargePhoto_Click(object sender, EventArgs e)
        {
            //大图预览
            if (this.photoManager.LargePhoto(this.ItemId))
            {
                this.photoModified = true;
            }

            this.SetBtnEnable();
        }

        /// <summary>
        /// Sets the BTN enable.
        /// </summary>
        private void SetBtnEnable()
        {
            // Replace, delete and view act on the selected photo, so they are enabled only while
            // one is selected; Add is never touched here.
            if (this.currentPhotoLabel != null)
            {
                this.btnEdit.Enabled = true;
                this.btnDelete.Enabled = true;
                this.btnLargePhoto.Enabled = true;
            }
            else
            {
                this.btnEdit.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnLargePhoto.Enabled = false;
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the txtPrice control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.CheckPriceTextBox(this.txtPrice, e);
        }

        /// <summary>
        /// Checks the price text box.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void CheckPriceTextBox(TextBox control, KeyPressEventArgs e)
        {
            if (control != null && e != null)
            {
                if (!Char.IsNumber(e.KeyChar))
                {
                    // Besides digits, only backspace (8), Enter and a decimal point get through;
                    // setting Handled drops any other key.
                    if (e.KeyChar != 8 && e.KeyChar != '\r' && e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                    else if (e.KeyChar == '.')
                    {
                        // A second decimal point is rejected.
                        if (control.Text.IndexOf(".") != -1)
                        {
                            e.Handled = true;
                        }
                        else if (control.Text.Trim() == string.Empty)
                        {
                            // A point typed into an empty box is dropped and the text becomes "0."
                            // instead, so typing never leaves a bare leading point.
                            e.Handled = true;
                            control.Text = "0.";
                            control.SelectionStart = control.Text.Length;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 取得天猫产品实体
        /// </summary>
        /// <returns></returns>
        public Entity GetTmallProductInfo()
        {
            Entity entity = new Entity("cp_item");
            entity["name"] = this.cmbPrdName.Text;
            entity["price"] = Renrafen.CommonUtil.DataConvert.ToDecimal(this.txtPrice.Text);
            //产品包装清单信息
            entity["packingList"] = this.txt_PackingList.Text;
            // The picker's checkbox makes the launch date optional: unchecked sends null. The
            // picker shows its text in the yyyy-MM-dd custom format set in the designer.
            if (this.DtP_DateTime.Checked)
            {
                //上市时间
                entity["marketDate"] = Renrafen.CommonUtil.DataConvert.ToDateTime(this.DtP_DateTime.Text);
            }
            else
            {
                entity["marketDate"] = null;
            }
    
            return entity;
        }
        /// <summary>
        /// 取得天猫产品图片实体
        /// </summary>
        /// <returns></returns>
        public List<PictureInfo> GetTmallProductPicture()
        {
            return this.photoManager.GetPictureInfo();
        }

        /// <summary>
        /// 验证界面基本信息
        /// </summary>
        /// <returns></returns>
        public string CheckBasicInfo()
        {
            // Messages are appended with a trailing '&'; an empty result means every check passed.
            // Example: no name and no photo give "产品名称不能为空&产品图片不能为空&".
            string strMsg = string.Empty;
            if (string.IsNullOrEmpty(this.cmbPrdName.Text))
            {
                strMsg += "产品名称不能为空&";
            }
            // Only emptiness is checked here; the key filter on txtPrice limits what can be typed.
            if (string.IsNullOrEmpty(this.txtPrice.Text))
            {
                strMsg += "产品价格不能为空&";
            }
            // At least one photo is required.
            if (this.photoManager.GetPictureInfo().Count <= 0)
            {
                strMsg += "产品图片不能为空&";
            }

            return strMsg;
        }
        /// <summary>
        /// 初始化商品详细信息界面
        /// </summary>
        /// <param name="cpItemEntity">商品信息Entity</param>
        /// <param name="lstPictureInfo">图片信息Entity</param>
        public void InitBasicInfo(Entity cpItemEntity, List<PictureInfo> lstPictureInfo)
        {

            this.cmbPrdName.Text = cpItemEntity.GetString("name");
            this.txtPrice.Text = cpItemEntity.GetString("price");
            this.txt_PackingList.Text = cpItemEntity.GetString("packingList");
            // The picker is checked only when a date is present.
            if (!string.IsNullOrEmpty(cpItemEntity.GetString("marketDate")))
            {
                this.DtP_DateTime.Checked = true;
                this.DtP_DateTime.Text = cpItemEntity.GetString("marketDate");
            }
            else
            {
                this.DtP_DateTime.Checked = false;
            }
            this.photoManager.FillPhotos(lstPictureInfo);
            // Refreshes the buttons so they match the photo selection after FillPhotos.
            this.SetBtnEnable();

        }
    }
}
