/*
 * Builds the parameters for changing a seller's note on an account or a deal. The constructor
 * fills all four fields, and GetParameters then adds them on top of the base parameters.
 */
using Open.Ralsavel;
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 修改用户账户备注信息
    /// </summary>
    public class ModifySellerNoteRequest : RalsaVelRequest
    {

        /// <summary>
        /// 卖家QQ号
        /// </summary>
        public long SellerUin { get; set; }

        /// <summary>
        /// 财付通交易单号（如果没有配交易号 这个字段就传""）
        /// </summary>
        public string DealCode { get; set; }

        /// <summary>
        /// 备注信息（自己的纪录，最多30个字符）
        /// </summary>
        public string DealNote { get; set; }

        /// <summary>
        /// 备注类型（1自定义 2评价信息 3好中差评 0账户备注
        /// </summary>
        public string DealNoteType { get; set; }

        /// <summary>
        /// There is no parameterless constructor, so all four values must be given when the request
        /// is created.
        /// </summary>
        public ModifySellerNoteRequest(long sellerUin, string dealCode, string dealNote, string dealNoteType)
        {
            SellerUin = sellerUin;
            DealCode = dealCode;
            DealNote = dealNote;
            DealNoteType = dealNoteType;
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Every field is added without a null or empty check, so a null DealCode or DealNote
            // goes in as a null value. When there is no deal code, the field doc asks for "" to be
            // passed. Under the IDictionary contract, Add throws if the base parameters already
            // hold one of these keys.
            IDictionary<string, string> dictionary = base.GetParameters();
            dictionary.Add("sellerUin", SellerUin.ToString());
            dictionary.Add("dealCode", DealCode);
            dictionary.Add("dealNote", DealNote);
            dictionary.Add("dealNoteType",DealNoteType);
            return dictionary;
        }
    }
}
