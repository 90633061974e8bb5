using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using SelneNo.Response;
using SelneNo.Domain;


namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: http://api.buy.qq.com/afterservice/signWithdrawReplaceState.xhtml
    /// </summary>
    public class SignWithdrawReplaceStateRequest : ObdeVioRequest<SignWithdrawReplaceStateResponse>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            // The response for this address is read as SignWithdrawReplaceStateResponse, which
            // carries the service ID back as a number.
            return "http://api.buy.qq.com/afterservice/signWithdrawReplaceState.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Every key is the exact form field name the endpoint reads, so renaming a property
            // does not rename the field.
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            txtParams.Add("cooperatorId", this.CooperatorId);
            // ServiceId is sent as a string here, while the response reads it back as a long.
            txtParams.Add("serviceId", this.ServiceId);
	    txtParams.Add("operation", this.Operation);
            // SupplierQc and SupplierAudit are free strings; the expected values are the words yes
            // and no, not booleans.
            txtParams.Add("supplierQc", this.SupplierQc);
	    txtParams.Add("supplierAudit", this.SupplierAudit);
            // Money amounts are nullable so a call that only records a decision can leave them
            // unset.
            txtParams.Add("refundMoney", this.RefundMoney);
	    txtParams.Add("refundPostFee", this.RefundPostFee);
            txtParams.Add("supplierRemark", this.SupplierRemark);
	    // The field key is the lowercase word operator; the property needed a capital letter
	    // because the lowercase form is a C# keyword.
	    txtParams.Add("operator", this.Operator);
			
            return txtParams;
        }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    
    	///<summary>
    	/// serviceId 售后服务单号
    	///</summary>
    	public string ServiceId { get; set; }
    
    	///<summary>
    	/// operation 退款申请的类型,123长度
    	///</summary>
    	public string Operation { get; set; }
    
    	///<summary>
    	/// supplierQc 供应商拉取退款申请的同意:yes;不同意:no
    	///</summary>
    	public string SupplierQc { get; set; }
    
    	///<summary>
    	/// supplierAudit 供应商拉取退款申请的同意:yes;不同意:no
    	///</summary>
    	public string SupplierAudit { get; set; }
    
    	///<summary>
    	/// refundMoney 退款金额
    	///</summary>
    	public Nullable<long> RefundMoney { get; set; }
    
    	///<summary>
    	/// refundPostFee 退运费
    	///</summary>
    	public Nullable<long> RefundPostFee { get; set; }
    
    	///<summary>
    	/// supplierRemark 供应商备注
    	///</summary>
    	public string SupplierRemark { get; set; }
    
    	///<summary>
    	/// operator 操作人
    	///</summary>
    	public string Operator { get; set; }
    

    }
}
