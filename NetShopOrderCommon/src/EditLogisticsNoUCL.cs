/*
 * Lets the user assign waybill numbers and a shipping company to a batch of orders. The
 * constructor groups the orders into dicCombineEntList and binds the template list; count keeps
 * the number of groups. Orders are grouped by buyer, receiver and address, or by order code,
 * depending on the radio buttons. A typed starting number with a chosen step fills the read-only
 * preview with one line per group, each line the previous number plus the step. TrySave regroups
 * the list it is given and writes one preview line to every order of each group. When there is no
 * preview it writes the typed number instead, and it rejects the whole batch when the line count
 * differs from the group count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using DataUtil;
using System.Data;
using NetShop.Controls;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    public class EditLogisticsNoUCL : System.Windows.Forms.UserControl, IBatchBillEditCommonUCL
    {
        private NetShop.Controls.MyButton btnManageTemplate;
        private NetShop.Controls.MyTextBox txtCodePrev;
        private NetShop.Controls.MyLabel lblCodePre;
        private NetShop.Controls.MyComboBox cobRude;
        private NetShop.Controls.MyLabel lblAdd;
        private NetShop.Controls.MyTextBox txtLgstNum;
        private NetShop.Controls.MyComboBox cobTmpList;
        private NetShop.Controls.MyLabel lblLgstNum;
        private NetShop.Controls.MyLabel lblTemplate;
        private NetShop.Controls.MyRadioButton rdoDetailed;
        private NetShop.Controls.MyRadioButton rdoCombine;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Stays false until the template list is bound, so the selection events raised during
        /// binding do not call the controller; it also stays false when loading fails.
        /// </summary>
        private bool loadComplete = false;
        /// <summary>
        /// Group count from the last GetNewDicList call; the preview writes exactly this many
        /// lines.
        /// </summary>
        private int count;
        private LogisiticsBillAdvancedPrintController controller;
        /// <summary>
        /// Orders grouped so that each group shares one waybill number; keys are either
        /// "buyernick&amp;receivername&amp;buyeraddress" or an order code.
        /// </summary>
        private Dictionary<string, List<EntityCustom>> dicCombineEntList;

        /// <summary>
        /// The constructor's list, regrouped whenever the edit mode radio buttons change.
        /// </summary>
        private IList<EntityCustom> lstNewEdit; 

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnManageTemplate = new NetShop.Controls.MyButton();
            this.txtCodePrev = new NetShop.Controls.MyTextBox();
            this.lblCodePre = new NetShop.Controls.MyLabel();
            this.cobRude = new NetShop.Controls.MyComboBox();
            this.lblAdd = new NetShop.Controls.MyLabel();
            this.txtLgstNum = new NetShop.Controls.MyTextBox();
            this.cobTmpList = new NetShop.Controls.MyComboBox();
            this.lblLgstNum = new NetShop.Controls.MyLabel();
            this.lblTemplate = new NetShop.Controls.MyLabel();
            this.rdoDetailed = new NetShop.Controls.MyRadioButton();
            this.rdoCombine = new NetShop.Controls.MyRadioButton();
            this.SuspendLayout();
            // 
            // btnManageTemplate
            // 
            this.btnManageTemplate.Location = new System.Drawing.Point( 236, 8 );
            this.btnManageTemplate.Name = "btnManageTemplate";
            this.btnManageTemplate.Size = new System.Drawing.Size( 40, 23 );
            this.btnManageTemplate.TabIndex = 20;
            this.btnManageTemplate.Text = "管理";
            this.btnManageTemplate.UseVisualStyleBackColor = true;
            this.btnManageTemplate.Click += new System.EventHandler( this.btnManageTemplate_Click );
            // 
            // txtCodePrev
            // 
            this.txtCodePrev.Location = new System.Drawing.Point( 312, 33 );
            this.txtCodePrev.Multiline = true;
            this.txtCodePrev.Name = "txtCodePrev";
            this.txtCodePrev.ReadOnly = true;
            this.txtCodePrev.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCodePrev.ShowWaterMark = false;
            this.txtCodePrev.Size = new System.Drawing.Size( 236, 82 );
            this.txtCodePrev.TabIndex = 25;
            this.txtCodePrev.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCodePrev.WaterMarkText = "";
            // 
            // lblCodePre
            // 
            this.lblCodePre.AutoSize = true;
            this.lblCodePre.Location = new System.Drawing.Point( 310, 14 );
            this.lblCodePre.Name = "lblCodePre";
            this.lblCodePre.ShowSuffix = false;
            this.lblCodePre.Size = new System.Drawing.Size( 65, 12 );
            this.lblCodePre.SuffixColor = System.Drawing.Color.Red;
            this.lblCodePre.SuffixText = "";
            this.lblCodePre.TabIndex = 27;
            this.lblCodePre.Text = "运单号预览";
            // 
            // cobRude
            // 
            this.cobRude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobRude.FormattingEnabled = true;
            this.cobRude.Items.AddRange( new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"} );
            this.cobRude.Location = new System.Drawing.Point( 127, 92 );
            this.cobRude.Name = "cobRude";
            this.cobRude.Size = new System.Drawing.Size( 149, 20 );
            this.cobRude.TabIndex = 24;
            this.cobRude.SelectedIndexChanged += new System.EventHandler( this.cobRude_SelectedIndexChanged );
            // 
            // lblAdd
            // 
            this.lblAdd.AutoSize = true;
            this.lblAdd.Location = new System.Drawing.Point( 14, 95 );
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.ShowSuffix = false;
            this.lblAdd.Size = new System.Drawing.Size( 107, 12 );
            this.lblAdd.SuffixColor = System.Drawing.Color.Red;
            this.lblAdd.SuffixText = "";
            this.lblAdd.TabIndex = 26;
            this.lblAdd.Text = "运单号规则：增加+";
            // 
            // txtLgstNum
            // 
            this.txtLgstNum.Location = new System.Drawing.Point( 73, 51 );
            this.txtLgstNum.MaxLength = 18;
            this.txtLgstNum.Name = "txtLgstNum";
            this.txtLgstNum.ShowWaterMark = false;
            this.txtLgstNum.Size = new System.Drawing.Size( 203, 21 );
            this.txtLgstNum.TabIndex = 22;
            this.txtLgstNum.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLgstNum.WaterMarkText = "";
            this.txtLgstNum.TextChanged += new System.EventHandler( this.txtLgstNum_TextChanged );
            // 
            // cobTmpList
            // 
            this.cobTmpList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTmpList.FormattingEnabled = true;
            this.cobTmpList.Location = new System.Drawing.Point( 73, 10 );
            this.cobTmpList.Name = "cobTmpList";
            this.cobTmpList.Size = new System.Drawing.Size( 157, 20 );
            this.cobTmpList.TabIndex = 19;
            this.cobTmpList.SelectedIndexChanged += new System.EventHandler( this.cobTmpList_SelectedIndexChanged );
            // 
            // lblLgstNum
            // 
            this.lblLgstNum.AutoSize = true;
            this.lblLgstNum.Location = new System.Drawing.Point( 14, 54 );
            this.lblLgstNum.Name = "lblLgstNum";
            this.lblLgstNum.ShowSuffix = false;
            this.lblLgstNum.Size = new System.Drawing.Size( 53, 12 );
            this.lblLgstNum.SuffixColor = System.Drawing.Color.Red;
            this.lblLgstNum.SuffixText = "";
            this.lblLgstNum.TabIndex = 23;
            this.lblLgstNum.Text = "运单编号";
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point( 14, 14 );
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.ShowSuffix = false;
            this.lblTemplate.Size = new System.Drawing.Size( 53, 12 );
            this.lblTemplate.SuffixColor = System.Drawing.Color.Red;
            this.lblTemplate.SuffixText = "";
            this.lblTemplate.TabIndex = 21;
            this.lblTemplate.Text = "选择模板";
            // 
            // rdoDetailed
            // 
            this.rdoDetailed.AutoSize = true;
            this.rdoDetailed.Location = new System.Drawing.Point( 16, 121 );
            this.rdoDetailed.Name = "rdoDetailed";
            this.rdoDetailed.Size = new System.Drawing.Size( 71, 16 );
            this.rdoDetailed.TabIndex = 28;
            this.rdoDetailed.Text = "逐条编辑";
            this.rdoDetailed.UseVisualStyleBackColor = true;
            this.rdoDetailed.CheckedChanged += new System.EventHandler( this.rdo_CheckedChanged );
            // 
            // rdoCombine
            // 
            this.rdoCombine.AutoSize = true;
            this.rdoCombine.Checked = true;
            this.rdoCombine.Location = new System.Drawing.Point( 16, 153 );
            this.rdoCombine.Name = "rdoCombine";
            this.rdoCombine.Size = new System.Drawing.Size( 467, 16 );
            this.rdoCombine.TabIndex = 29;
            this.rdoCombine.TabStop = true;
            this.rdoCombine.Text = "合并编辑（买家账号，收货人名称，收件地址都相同时合并，用相同的物流信息）";
            this.rdoCombine.UseVisualStyleBackColor = true;
            this.rdoCombine.CheckedChanged += new System.EventHandler( this.rdo_CheckedChanged );
            // 
            // EditLogisticsNoUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.rdoCombine );
            this.Controls.Add( this.rdoDetailed );
            this.Controls.Add( this.btnManageTemplate );
            this.Controls.Add( this.txtCodePrev );
            this.Controls.Add( this.lblCodePre );
            this.Controls.Add( this.cobRude );
            this.Controls.Add( this.lblAdd );
            this.Controls.Add( this.txtLgstNum );
            this.Controls.Add( this.cobTmpList );
            this.Controls.Add( this.lblLgstNum );
            this.Controls.Add( this.lblTemplate );
            this.Name = "EditLogisticsNoUCL";
            this.Size = new System.Drawing.Size( 614, 326 );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        public EditLogisticsNoUCL( IList<EntityCustom> lstNewBatchEditInfo )
        {
            InitializeComponent();

            controller = new LogisiticsBillAdvancedPrintController();
            lstNewEdit = lstNewBatchEditInfo;
            // Grouping runs after InitializeComponent, so the default combine mode is already
            // checked.
            GetNewDicList( lstNewBatchEditInfo );

            this.AfterLoadTmp();
        }

        #region IBatchBillEditCommonUCL 成员

        //修改选中项
        void IBatchBillEditCommonUCL.TrySave( IList<EntityCustom> lstNewBatchEditInfo, out string checkResult, out List<int> lstCheckFailIds )
        {
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            // Groups are rebuilt from the list being saved, not from lstNewEdit, so a preview made
            // for a list with a different group count fails the check below.
            GetNewDicList( lstNewBatchEditInfo );
            string[] lgstNumList=null;
            if( !string.IsNullOrEmpty( this.txtCodePrev.Text ) )
            {
                // One number per line; blank lines are dropped.
                lgstNumList = this.txtCodePrev.Text.Split( new string[ ] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries );
            }
            else if( !string.IsNullOrEmpty( this.txtLgstNum.Text ) )
            {
                // With no preview, for example when no step is chosen, every group gets the same
                // typed number.
                lgstNumList = new string[ this.dicCombineEntList.Count ];
                for( int i = 0; i < lgstNumList.Length; i++ )
                {
                    lgstNumList[ i ] = this.txtLgstNum.Text;
                }
            }
            // When the number count does not match the group count, nothing is written and every
            // order is reported as failed.
            if( lgstNumList == null || lgstNumList.Length != this.dicCombineEntList.Count )
            {
                checkResult = "请正确填写运单编号";
                foreach( EntityCustom entity in lstNewBatchEditInfo )
                {
                    lstCheckFailIds.Add( entity.GetInt( "id" ) );
                }
                return;
            }
            // The id is the template's shipCompanyId; the stored company text is the displayed
            // logisticsCode.
            int logisticsCompanyId = DataConvert.ToInt( this.cobTmpList.SelectedValue );
            string logisticsCompany = this.cobTmpList.Text;
            int numberIndex = 0;
            // The number at numberIndex goes to the next group that has an order in the list. A group with
            // no match does not use up a number.
            foreach( string orderCode in this.dicCombineEntList.Keys )
            {
                List<EntityCustom> lstEnt = this.dicCombineEntList[ orderCode ];
                if( lstEnt.Count > 0 )
                {
                    bool isAssign = false;
                    foreach( EntityCustom entity in lstNewBatchEditInfo )
                    {
                        if( lstEnt.Contains( entity ) )
                        {
                            entity[ "LogisticsNo" ] = lgstNumList[ numberIndex ];
                            entity[ "logisticsCompanyId" ] = logisticsCompanyId.ToString();
                            entity[ "logisticsCompany" ] = logisticsCompany;
                            isAssign = true;
                        }
                    }
                    if( isAssign )
                    {
                        numberIndex++;
                    }
                }
            }
        }

        private void GetNewDicList( IList<EntityCustom> lstNewBatchEditInfo )
        {
            // A null list leaves the previous groups and count unchanged.
            if( lstNewBatchEditInfo == null )
            {
                return;
            }
            // If neither radio button is checked, the groups stay empty and count becomes 0.
            this.dicCombineEntList = new Dictionary<string, List<EntityCustom>>();
            if( this.rdoCombine.Checked )
            {
                for( int i = 0; i < lstNewBatchEditInfo.Count; i++ )
                {
                    // Example: rows with buyer "A", receiver "B" and address "C" share the key
                    // "A&B&C" and form one group. The first row with a key builds the group, and
                    // later rows with that key are skipped.
                    string key = lstNewBatchEditInfo[ i ].GetString( "buyernick" ) + "&" + lstNewBatchEditInfo[ i ].GetString( "receivername" ) + "&" + lstNewBatchEditInfo[ i ].GetString( "buyeraddress" );
                    if( !this.dicCombineEntList.ContainsKey( key ) )
                    {
                        List<EntityCustom> list = new List<EntityCustom>();
                        list.Add( lstNewBatchEditInfo[ i ] );
                        foreach( EntityCustom info2 in lstNewBatchEditInfo )
                        {
                            // A row whose orderProId equals the first row's is left out, so a
                            // second row with the same orderProId and key joins no group and gets
                            // no number in TrySave.
                            if( ( ( ( lstNewBatchEditInfo[ i ].GetString( "orderProId" ) != info2.GetString( "orderProId" ) ) && ( lstNewBatchEditInfo[ i ].GetString( "buyernick" ) == info2.GetString( "buyernick" ) ) ) && ( lstNewBatchEditInfo[ i ].GetString( "receivername" ) == info2.GetString( "receivername" ) ) ) && ( lstNewBatchEditInfo[ i ].GetString( "buyeraddress" ) == info2.GetString( "buyeraddress" ) ) )
                            {
                                list.Add( info2 );
                            }
                        }
                        this.dicCombineEntList.Add( key, list );
                    }
                }
            }
            else if( this.rdoDetailed.Checked )
            {
                for( int j = 0; j < lstNewBatchEditInfo.Count; j++ )
                {
                    // Orders with an empty ordercode join no group, so TrySave never gives them a
                    // number.
                    if( !string.IsNullOrEmpty( lstNewBatchEditInfo[ j ].GetString( "ordercode" ) ) )
                    {
                        if( this.dicCombineEntList.ContainsKey( lstNewBatchEditInfo[ j ].GetString( "ordercode" ) ) )
                        {
                            this.dicCombineEntList[ lstNewBatchEditInfo[ j ].GetString( "ordercode" ) ].Add( lstNewBatchEditInfo[ j ] );
                        }
                        else
                        {
                            List<EntityCustom> orderCodeGroup = new List<EntityCustom>();
                            orderCodeGroup.Add( lstNewBatchEditInfo[ j ] );
                            this.dicCombineEntList.Add( lstNewBatchEditInfo[ j ].GetString( "ordercode" ), orderCodeGroup );
                        }
                    }
                }
            }
            this.count = this.dicCombineEntList.Count;
        }

        void IBatchBillEditCommonUCL.Reset()
        {
            // Clearing the step first raises cobRude_SelectedIndexChanged while the number is
            // still set, which builds a preview. Clearing the number then skips the preview
            // because the step index is -1, and the preview is cleared last.
            this.cobRude.SelectedIndex = -1;
            this.txtLgstNum.Text = string.Empty;
            this.txtCodePrev.Text = string.Empty;
        }

        #endregion

        public void AfterLoadTmp()
        {
            List<LogisticsTemplateDTO> lstSCmpyDTO = new List<LogisticsTemplateDTO>();
            Exception exp = null;
            // Failure is read from exp; on failure the list stays unbound and loadComplete stays
            // false.
            controller.OnGetLgstTmpDTO( ref lstSCmpyDTO, ref exp );
            if( exp == null )
            {
                this.cobTmpList.DataSource = lstSCmpyDTO;
                this.cobTmpList.DisplayMember = "logisticsCode";
                this.cobTmpList.ValueMember = "shipCompanyId";
                this.cobTmpList.SelectedIndex = 0;

                // Reads the template id last saved for the logged-in user, defaulting to "0"; an
                // id of 0 or less keeps the first entry selected.
                string tmplCode = UserConfig.GetUserConfig( "NetShopClient", "ExpressPrint", "Template", "0",
                                LoginOnLine.CurLoginUser.UserName.Trim() );
                if( DataConvert.ToInt( tmplCode ) > 0 )
                {
                    foreach( LogisticsTemplateDTO tmpDto in lstSCmpyDTO )
                    {
                        if( tmpDto.ShipCompanyId == DataConvert.ToInt( tmplCode ) )
                        {
                            // A saved id with no matching template also keeps the first entry.
                            this.cobTmpList.SelectedValue = tmpDto.ShipCompanyId;
                            break;
                        }
                    }
                }
                loadComplete = true;
            }
            else
            {
                MessageBox.Show( "绑定快递公司时出错，" + exp.Message, "错误提示",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }
        }

        private void Preview()
        {
            if( !string.IsNullOrEmpty(txtLgstNum.Text) )
            {
                SetDeleverCodePreview();
                return;
            }
            this.txtCodePrev.Text = "";
        }

        /// <summary>
        /// Splits the number into a prefix, its last run of digits and a suffix, then writes count
        /// lines with that run raised by the step on each line. Example: "AB0099X" with step 2 and
        /// count 3 gives AB0099X, AB0101X and AB0103X. The run is zero-padded to its typed width,
        /// and a longer result keeps all of its digits.
        /// </summary>
        private void SetDeleverCodePreview()
        {
            this.txtCodePrev.Text = "";
            string strDeleverCode = txtLgstNum.Text;
            int iDeleverCode = DataConvert.ToInt( this.cobRude.Text );
            int indexLast = 0;
            int indexBegin = 0;
            try
            {
                // indexLast also stays 0 when there is no digit at all; the indexLast == 0 branch
                // handles that case together with a single leading digit.
                for( int i = strDeleverCode.Length - 1; i >= 0; i-- )
                {
                    if( Char.IsDigit( strDeleverCode, i ) )
                    {
                        indexLast = i;
                        break;
                    }
                }
                // indexBegin is the non-digit just before the run; it stays 0 when the run reaches
                // the start of the text.
                for( int j = indexLast; j >= 0; j-- )
                {
                    if( !Char.IsDigit( strDeleverCode, j ) )
                    {
                        indexBegin = j;
                        break;
                    }
                }

                Int64 iCode = 0;
                // Only position 0 can be a digit here: "5A" with step 3 gives 5A, 8A and 11A. Text
                // with no digits is repeated unchanged.
                if( indexLast == 0 )
                {
                    if( Char.IsDigit( strDeleverCode,0 ) )
                    {
                        iCode = Convert.ToInt64( strDeleverCode.Substring( 0, 1 ) );
                        for( int i = 1; i <= count; i++ )
                        {
                            this.txtCodePrev.Text += iCode.ToString() + strDeleverCode.Substring( indexLast + 1 ) +
                                                    "\r\n";
                            iCode += iDeleverCode;
                        }
                    }
                    else
                    {
                        for( int i = 1; i <= count; i++ )
                        {
                            this.txtCodePrev.Text += strDeleverCode + "\r\n";
                        }
                    }
                }
                else
                {
                    if( indexBegin == 0 )
                    {
                        if( Char.IsDigit( strDeleverCode, 0 ) )
                        {
                            // The number starts at position 0 and is not padded, so leading zeros
                            // are lost: "0099X" with step 2 gives 99X and 101X.
                            iCode = Convert.ToInt64( strDeleverCode.Substring( 0, indexLast + 1 ) );
                            for( int i = 1; i <= this.count; i++ )
                            {
                                this.txtCodePrev.Text += iCode.ToString() + strDeleverCode.Substring( indexLast + 1 ) +
                                                        "\r\n";
                                iCode += iDeleverCode;
                            }
                        }
                        else
                        {
                            // Only the first character is a prefix: "A0099" with step 1 gives
                            // A0099 and A0100.
                            iCode = Convert.ToInt64( strDeleverCode.Substring( 1, indexLast ) );
                            for( int i = 1; i <= this.count; i++ )
                            {
                                this.txtCodePrev.Text += strDeleverCode.Substring( 0, 1 ) + iCode.ToString().PadLeft( indexLast, '0' ) +
                                                        strDeleverCode.Substring( indexLast + 1 ) + "\r\n";
                                iCode += iDeleverCode;
                            }
                        }
                    }
                    else
                    {
                        // txtLgstNum allows 18 characters, so the digit run always fits in Int64.
                        iCode = Convert.ToInt64( strDeleverCode.Substring( indexBegin + 1, indexLast - indexBegin ) );
                        for( int i = 1; i <= this.count; i++ )
                        {
                            this.txtCodePrev.Text += strDeleverCode.Substring( 0, indexBegin + 1 ) + iCode.ToString().PadLeft( indexLast - indexBegin, '0' ) +
                                                    strDeleverCode.Substring( indexLast + 1 ) + "\r\n";
                            iCode += iDeleverCode;
                        }
                    }
                }
            }
            catch( Exception exp )
            {
                // Char.IsDigit accepts non-ASCII decimal digits that Convert.ToInt64 rejects; the
                // message is shown and the preview keeps the lines already written.
                MessageBox.Show( exp.Message, "错误提示",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }
        }

        /// <summary>
        /// Opens the template manager modally for the current template; cobTmpList is not rebound
        /// after the dialog closes.
        /// </summary>
        private void btnManageTemplate_Click(object sender, EventArgs e)
        {
            LogisticsTemplateForm2 form = new LogisticsTemplateForm2( this.cobTmpList.Text );
            form.ShowDialog();
        }

        private void txtLgstNum_TextChanged( object sender, EventArgs e )
        {
            // Typing builds a preview only after a step is chosen.
            if( this.cobRude.SelectedIndex < 0 )
                return;
            Preview();
        }

        private void cobRude_SelectedIndexChanged( object sender, EventArgs e )
        {
            if( string.IsNullOrEmpty(this.txtLgstNum.Text.Trim()) )
            {
                return;
            }
            Preview();
        }

        private void cobTmpList_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Skips the events raised while AfterLoadTmp sets DataSource and the first selection.
            if( loadComplete )
            {
                DataSet ds = null;
                Exception exp = null;
                controller.OnGetLogisticsTemplate( this.cobTmpList.Text, ref ds, ref exp );
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, so one toggle runs it twice. Each run regroups
        /// lstNewEdit and, when a step and a number are set, rebuilds the preview for the new
        /// count.
        /// </summary>
        private void rdo_CheckedChanged( object sender, EventArgs e )
        {
            GetNewDicList( lstNewEdit );
            if( this.cobRude.SelectedIndex < 0 )
                return;
            if( string.IsNullOrEmpty(this.txtLgstNum.Text.Trim()) )
            {
                return;
            }
            Preview();
        }
        
    }
}
