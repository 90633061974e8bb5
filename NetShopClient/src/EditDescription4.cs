/*
 * Edits the head and foot text boxes through a modal DescHeadFootForm. Each button opens the form
 * with the box's current text and the shop id. The string the form passes to its callback is
 * written back into the same box. Both boxes are exposed through Tag.
 */
using System;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Common;

namespace NetShop.Client
{
    public partial class EditDescription4 : BaseUC
    {
        private int shopId=0;

        public EditDescription4(int shopId)
        {
            InitializeComponent();
            this.Tag = new Control[] { rtxtFoot, rtxtHead };
            this.shopId = shopId;
        }

        private void btnEditHead_Click(object sender, EventArgs e)
        {
            DescHeadFootForm descHeadForm = new DescHeadFootForm(rtxtHead.Text,shopId);
            // The callback is set before ShowDialog, so it is in place the whole time the modal
            // form is open; the lambda captures rtxtHead, so the result lands only in the head
            // box.
            descHeadForm.EditCompleteCallBack = new Action<string>((content) =>
                                                                    {
                                                                        rtxtHead.Text = content;
                                                                    });
            
            descHeadForm.ShowDialog();

        }

        private void btnEditFoot_Click(object sender, EventArgs e)
        {
            DescHeadFootForm descHeadForm = new DescHeadFootForm(rtxtFoot.Text, shopId);
            descHeadForm.EditCompleteCallBack = new Action<string>((content) =>
                                                                    {
                                                                        rtxtFoot.Text = content;
                                                                    });

            descHeadForm.ShowDialog();
        }
    }
}
