/*
 * Enums that give names to stored column values, plus a converter that turns text into the
 * uppercase pinyin initials of its characters by using GB2312 codes. Several members take their
 * numbers from other enums (SpItemStateEnum, OrderStatusEnum), so casting between the paired enums
 * keeps the same value.
 */
using System.Text;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Common
{
    /// <summary>
    /// 商品状态（sp_item.state）
    /// </summary>
    public enum ProductStateType
    {
        NotToSell = 0,
        OnSell = 1,
        /// <summary>
        /// Deleted takes its number from SpItemStateEnum.Deleted rather than a literal, so it
        /// always equals that state.
        /// </summary>
        Deleted = (int)SpItemStateEnum.Deleted,
        SaleOut = 9,
    }

    /// <summary>
    /// 上架方式（拍拍 sp_item.onSell：1 立即，2 放入仓库，3 定时）
    /// </summary>
    public enum OnSell
    {
        Yes = 1,
        TimeOn = 3,
        /// <summary>
        /// Declaration order differs from numeric order: Not is 2 and TimeOn is 3, so compare by
        /// value.
        /// </summary>
        Not = 2,
    }

    /// <summary>
    /// 商品的同步状态（sp_item.synchState）
    /// </summary>
    public enum SynchType
    {
        Synched = 1,
    }

    /// <summary>
    /// 商品详情的同步状态（sp_item.synchDetail）
    /// </summary>
    public enum SynchTypeDetail
    {
        Success = 1,
    }

    /// <summary>
    /// 汉字转拼音
    /// </summary>
    public class Hz2Py
    {
        /// <summary>
        /// GB2312 一级汉字（按拼音排列）中各声母开始的区位码
        /// </summary>
        private static readonly int[] areaCodes = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        /// <summary>
        /// 23 letters for the 24 bounds in areaCodes, so letters[i] covers codes from areaCodes[i]
        /// up to, but not including, areaCodes[i + 1].
        /// </summary>
        private const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 拼音首字母：每个汉字取其拼音的首字母（大写），其他字符不变
        /// </summary>
        public static string GetShouZhiMu(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                // Only characters that encode to two GB2312 bytes are looked up; single-byte
                // characters keep their own value, and the ToUpper below still turns ASCII letters
                // into capitals.
                byte[] bytes = gb2312.GetBytes(c.ToString());
                char letter = c;
                if (bytes.Length == 2)
                {
                    // The high byte comes first: bytes 0xB0 and 0xC5 give 0xB0C5, which lies in
                    // [0xB0C5, 0xB2C1) and maps to letters[1], 'B'. A code below the first bound,
                    // or at or above the last bound, matches no interval and leaves the character
                    // unchanged.
                    int code = bytes[0] * 256 + bytes[1];
                    for (int i = 0; i < letters.Length; i++)
                    {
                        if (code >= areaCodes[i] && code < areaCodes[i + 1])
                        {
                            letter = letters[i];
                            break;
                        }
                    }
                }
                sb.Append(char.ToUpper(letter));
            }
            return sb.ToString();
        }
    }
}

namespace NetShop
{
    /// <summary>
    /// 生成的天猫商品的处理状态（cp_item.state）
    /// </summary>
    public enum EntityState
    {
        UnOperated = 0,
        New = 1,
    }

    /// <summary>
    /// 删除标记（del）
    /// </summary>
    public enum DeleteState
    {
        DELETED = 1,
    }
}

namespace NetShop.Server.Contract
{
    /// <summary>
    /// 订单状态（bill_order.state）
    /// </summary>
    public enum BillOrderState
    {
        等待付款 = (int)OrderStatusEnum.WaitPayMoney,
        卖家已付款 = (int)OrderStatusEnum.WaitSendGoods,
        等待收货 = (int)OrderStatusEnum.WaitReceiving,
        交易成功 = (int)OrderStatusEnum.Finished,
        取消 = (int)OrderStatusEnum.Closed,
    }

    /// <summary>
    /// 订单商品状态（bill_orderProduct.productState）
    /// </summary>
    public enum ProductStateDefine
    {
        等待买家付款 = (int)OrderStatusEnum.WaitPayMoney,
        卖家已付款 = (int)OrderStatusEnum.WaitSendGoods,
        卖家已发货 = (int)OrderStatusEnum.WaitReceiving,
        交易完成 = (int)OrderStatusEnum.Finished,
        取消或退款 = (int)OrderStatusEnum.Closed,
    }
}
