/*
 * Loads and stores a shop's picture-upload settings under the PictureMove section of the user
 * config, keyed by the shop id as a string. Assigning ShopId reloads the check boxes and the image
 * space and sort pickers from stored values. SaveDefaultValue writes the current choices back and
 * returns an empty string on success or the error message on failure. Unchecking auto upload
 * disables the pickers and the forced-upload box.
 */
using System;
using System.Windows.Forms;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    public partial class SetPhotoSpaceUC : BaseUC
    {
        private int shopId = 0;

        /// <summary>
        /// Any assignment, zero included, reloads the controls from config for the new id.
        /// </summary>
        public int ShopId
        {
            get { return shopId; }
            set 
            { 
                shopId = value;
                if (shopId != 0)
                {
                    this.InitDefaultValueUC(true);
                }
                else
                {
                    this.InitDefaultValueUC(false);
                }
            }
        }

        public SetPhotoSpaceUC()
        {
            InitializeComponent();
        }

        public void InitDefaultValueUC(bool isUpdateEnable)
        {          
            BaseController baseCtrl = new BaseController();
            string autoUploadLocalPic = baseCtrl.GetUserConfig(shopId.ToString(), "PictureMove", "autoUploadLocalPic", "true");
            // The match ignores case, so the "True" that OnSave stores reads back as checked, and
            // a missing key yields the default "true"; changing Checked here raises
            // CheckedChanged, which enables or disables the dependent controls to match.
            if (autoUploadLocalPic.ToLower() == "true")
            {                
                cbAutoUpload.Checked = true;
            }
            else
            {
                cbAutoUpload.Checked = false;
            }


            string coerceUpload = baseCtrl.GetUserConfig(shopId.ToString(), "PictureMove", "CoerceUpload", "true");
            if (coerceUpload.ToLower() == "true")
            {
                cbCoerceUpload.Checked = true;
            }
            else
            {
                cbCoerceUpload.Checked = false;
            }

            string pictureSpace = baseCtrl.GetUserConfig(shopId.ToString(), "PictureMove", "pictureSpace", "1");
            // Defaults used when nothing is stored: space "1", sort "0".
            string sortGuid = baseCtrl.GetUserConfig(shopId.ToString(), "PictureMove", "StoreSort", "0"); 
            uploadImageSpaceUCL1.SetImageSpaceAndSort(shopId, pictureSpace, sortGuid, this.cbAutoUpload.Checked,cbAutoUpload.Checked);          
        }

        public string SaveDefaultValue()
        {
           return OnSave(shopId);
        }

        /// <summary>
        /// Saves the current control values under the given id rather than the one loaded into this
        /// control.
        /// </summary>
        public string SaveDefaultValue(int shopId)
        {
             return OnSave(shopId);
        }

        private string OnSave(int shopId)
        {
            try
            {
                BaseController baseCtrl = new BaseController();
  
                baseCtrl.SetUserConfig(shopId.ToString(), "PictureMove", "autoUploadLocalPic", cbAutoUpload.Checked.ToString());
                baseCtrl.SetUserConfig(shopId.ToString(), "PictureMove", "CoerceUpload", cbCoerceUpload.Checked.ToString());

                // Space and sort are saved only while auto upload is on and a value is selected;
                // otherwise the earlier stored values stay unchanged.
                if (cbAutoUpload.Checked)
                {
                    if (uploadImageSpaceUCL1.cmbImageSpace.SelectedValue != null)
                    {
                        baseCtrl.SetUserConfig(shopId.ToString(), "PictureMove", "pictureSpace", uploadImageSpaceUCL1.cmbImageSpace.SelectedValue.ToString());
                    }
                    if (uploadImageSpaceUCL1.cmbImageSort.SelectedValue != null)
                    {
                        baseCtrl.SetUserConfig(shopId.ToString(), "PictureMove", "StoreSort", uploadImageSpaceUCL1.cmbImageSort.SelectedValue.ToString());
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                // Errors are logged and reported to the caller as the message text rather than
                // rethrown.
                NetShopEngine.ExceptionLog.WriteLog(ex);
                return ex.Message;
            }
        }


        private void cbAutoUpload_CheckedChanged(object sender, EventArgs e)
        {
            this.SetImageSpaceEnable(this.cbAutoUpload.Checked);
        }

        private void SetImageSpaceEnable(bool enabled)
        {
            uploadImageSpaceUCL1.cmbImageSpace.Enabled = enabled;
            uploadImageSpaceUCL1.cmbImageSort.Enabled = enabled;
            this.cbCoerceUpload.Enabled = enabled;
        }
    }
}
