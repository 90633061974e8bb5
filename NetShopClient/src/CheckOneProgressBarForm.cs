/*
 * Shows progress of an image check for one product. Load starts the controller's check and a
 * timer. The controller's MessageSend events replace the shared productCheckDTO, and each timer
 * tick reads that DTO to update the labels and the progress bar. A message of type 5 sets
 * DialogResult to OK and stores the controller's shopProduct in Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.DTO;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    public partial class CheckOneProgressBarForm : Form
    {
        string Prd_id;
        string prdName;
        ProductCheckDTO productCheckDTO = new ProductCheckDTO();
        CheckOneProductWayController prdCheck = new CheckOneProductWayController();  
        public CheckOneProgressBarForm(string prd_id,string prd_Name)
        {
            this.Prd_id = prd_id;
            this.prdName = prd_Name;
            InitializeComponent();
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
        }

        private void myTimer1_Tick(object sender, EventArgs e)
        {
            if (this.productCheckDTO.ProductIndex != 0)
            {
                // The unable count label is rewritten only when the count is nonzero, so it keeps
                // its designer text of 0 until then.
                if (this.productCheckDTO.IsUnableNum != 0)
                {
                    this.lb_unableCount.Text = this.productCheckDTO.IsUnableNum.ToString();
                }
                // Scales the index to count ratio to the bar's 0 to 1000 range, matching its
                // designer Maximum; for example, index 3 of 12 gives 3 / 12 * 1000 = 250.
                int value = Convert.ToInt32(Convert.ToDecimal(productCheckDTO.ProductIndex) / Convert.ToDecimal(productCheckDTO.ProductCount) * 1000);
                if (value > 1000)
                {
                    this.allProgressBar.Value = 1000;
                }
                else
                {
                    this.allProgressBar.Value = value;
                }
                this.lb_count.Text = "（第" + productCheckDTO.ProductIndex.ToString() + "张，共" + productCheckDTO.ProductCount.ToString() + "张图片)";
            }
            else
            {
                this.lb_productName.Text = productCheckDTO.ProductMessage;
            }
           
        }

        private void CheckOneProgressBarForm_Load(object sender, EventArgs e)
        {
            this.lb_productName.Text = this.prdName;
            prdCheck.MessageSend += new CheckOneProductWayController.MessageEventHandler(myClass_MessageSend);
            BackgroundWorker bg = new BackgroundWorker();
            prdCheck.MyProductCheck(bg, Prd_id);
            this.myTimer1.Start();
        }

        private void myClass_MessageSend(object o, NewEventArgs e)
        {

            // The whole DTO reference is swapped, so the next tick reads whichever message was
            // delivered last.
            productCheckDTO = e.productCheckDTO;
            if (e.productCheckDTO.Type == 5)
            {
                // Setting DialogResult closes the form when it is shown modally, and the caller
                // can then read the checked product from Tag.
                this.DialogResult = DialogResult.OK;
                this.Tag = prdCheck.shopProduct;
            }
        }

    }
}
