/*
 * A WinForms user control supplies the download conditions for shipping templates. GetConditions
 * builds a DownloadTaskDTO marked as a ship-template download with an empty ShipTemplate value.
 * InitializeComponent places a disabled text box and its caption label. InitialDisplayCondition
 * switches the Enabled state of the non-label child controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Controls;
using NetShopEngine;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using NetShop.Client.Controller.CommonController;
using NetShop.Client.Service;
namespace NetShop.Client
{
    public class ShipTemplateConditionUCL : BaseConditionUCL
    {
        /// <summary>
        /// 控制器
        /// </summary>
        private DownloadShipTemplateController presenter;

        private System.ComponentModel.IContainer components = null;
        private NetShop.Controls.MyTextBox txt_shipTemplate;
        private NetShop.Controls.MyLabel myLabel1;

        public ShipTemplateConditionUCL()
        {
            // InitializeComponent runs first so that the child controls exist before anything else
            // uses them.
            InitializeComponent();
            presenter = new DownloadShipTemplateController();
        }

       

        /// <summary>
        /// 获取条件
        /// </summary>
        /// <returns></returns>
        public override DownloadTaskDTO GetConditions()
        {
            DownloadTaskDTO taskDTO = new DownloadTaskDTO();
          
            // ShipTemplate is always the empty string here, and the text box content is not read.
            taskDTO.ShipTemplate="";
            taskDTO.DownloadType = ContentTypeEnum.DownloadShipTemplate;
            return taskDTO;
        }

        /// <summary>
        /// 显示下载运费模板条件信息
        /// </summary>
        /// <param name="DTO"></param>
        /// <param name="enabled"></param>
        public void InitialDisplayCondition(DownLoadShipTemplateDTO DTO,bool enabled)
        {
            // Only the direct children in Controls are visited, and MyLabel instances are skipped,
            // so labels keep their current Enabled state.
            foreach (Control control in this.Controls)
            {
                if (!(control is MyLabel))
                {
                    control.Enabled = enabled;
                }
            }
        }

        public override void DisplayCondition(DownloadTaskDTO taskDTO, bool enabled)
        {
            DownLoadShipTemplateDTO DTO = new DownLoadShipTemplateDTO();
            DTO.ShipTemplate = taskDTO.ShipTemplate;
           
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is not assigned in the shown code, so this check prevents calling Dispose
            // on null. base.Dispose still runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_shipTemplate = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // txt_shipTemplate
            // 
            this.txt_shipTemplate.Enabled = false;
            this.txt_shipTemplate.Location = new System.Drawing.Point(84, 43);
            this.txt_shipTemplate.Name = "txt_shipTemplate";
            this.txt_shipTemplate.Size = new System.Drawing.Size(300, 21);
            this.txt_shipTemplate.TabIndex = 4;
            this.txt_shipTemplate.Text = "下载所有运费模板";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(25, 46);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 3;
            this.myLabel1.Text = "运费模板";
            // 
            // ShipTemplateConditionUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txt_shipTemplate);
            this.Controls.Add(this.myLabel1);
            this.Name = "ShipTemplateConditionUCL";
            this.Size = new System.Drawing.Size(670, 105);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
