/*
 * Validates one product record before it is posted to a platform and returns the user-facing error
 * messages joined by a caller-supplied separator; the result is empty when every check passes.
 * CheckAll runs CheckSpBaseInfo and then CheckProductSortAndPro, passing the accumulated string
 * along. CheckSpBaseInfo works on entity fields, local image files and the description text.
 * CheckProductSortAndPro queries the database for category, properties and stock configuration.
 * The constructor loads four enum dictionaries for one platform id, and later code picks
 * conditional checks by searching their display names for fixed Chinese words. CheckSpPhoto can
 * compress oversized image files in place as a side effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;
using System.IO;
using NetShop.OperateUtil;
using System.Data;
using System.Text.RegularExpressions;
using NetShopEngine;
namespace NetShop.Common
{
    /// <summary>
    /// Each field check returns "" when the value passes or a fixed Chinese message when it fails.
    /// An instance holds enum dictionaries for the single platform id given at construction, so it
    /// checks products for that platform only.
    /// </summary>
    public class CheckProductOfRalsaVel : ICheckProduct
    {
        /// <summary>
        /// Maps values of the platform enum group "yflx" to display names. CheckSpShipWayAndCost
        /// validates fees only when the shipWay value maps to a name containing 买家承担; an unknown
        /// key skips every fee check.
        /// </summary>
        private Dictionary<string, string> dic;
        /// <summary>
        /// Maps values of enum group "sjsj" to names. A name containing 定时 makes CheckSpBaseInfo
        /// also validate the scheduled on-sell date and time.
        /// </summary>
        private Dictionary<string, string> dicOnsell;
        /// <summary>
        /// Maps values of enum group "syyfmb" to names. A name containing 运费模板 sends fee validation
        /// to the shop's shipping template instead of the three fee fields.
        /// </summary>
        private Dictionary<string, string> dicSyyfmb;
        /// <summary>
        /// Maps values of enum group "cslx" to names. A name containing 拍卖 makes CheckSpBaseInfo
        /// check the price increment.
        /// </summary>
        private Dictionary<string, string> dicSellType;
        /// <summary>
        /// Platform id for the enum lookups, the category query and the platform caption that
        /// CheckProductSortAndPro puts in its messages.
        /// </summary>
        private int sysId;
        /// <summary>
        /// Searches the path rather than matching all of it: a dot followed by gif, jpg or png in
        /// any letter case, optionally preceded by backslashes. For example "D:\pics\A.JPG" matches
        /// and "D:\pics\a.bmp" does not.
        /// </summary>
        private Regex regex = new Regex(@"\\*\.([Gg][Ii][Ff]|[Jj][Pp][Gg]|[Pp][Nn][Gg])");

        /// <summary>
        /// 构造方法，初始化一些字典
        /// </summary>
        public CheckProductOfRalsaVel() : this(2)
        { }

        /// <summary>
        /// 按平台(sysId)的枚举初始化字典；淘宝检查类用它
        /// </summary>
        protected CheckProductOfRalsaVel(int sysId)
        {
            // The parameterless constructor passes 2. The four dictionaries are filled here once
            // and only read afterwards, so every Contains-based branch below depends on the names
            // these lookups return for this sysId.
            this.sysId = sysId;
            dic = Validator.GetDicValueAndNameOfSysEnum(sysId, "yflx");
            dicOnsell = Validator.GetDicValueAndNameOfSysEnum(sysId, "sjsj");
            dicSyyfmb = Validator.GetDicValueAndNameOfSysEnum(sysId, "syyfmb");
            dicSellType = Validator.GetDicValueAndNameOfSysEnum(sysId, "cslx");
        }

        #region 基本信息
        /// <summary>
        /// 检测商品基本信息
        /// </summary>
        /// <param name="entPrd">要检测的商品</param>
        /// <param name="dicPicIndexAndFullPath">要检测的商品的图片</param>
        /// <param name="spContent">拍拍商品描述</param>
        /// <param name="chars">检查判断扩展分隔符</param>
        /// <returns></returns>
        public string CheckSpBaseInfo(Entity entPrd, Dictionary<int, string> dicPicIndexAndFullPath, string spContent, string chars)
        {
            // result collects messages through Check and temp holds each single check's output.
            // The order of the calls below is the order in which messages appear.
            string result = string.Empty;
            string temp = string.Empty;

            // Every entity string is trimmed before it is checked, so a value made only of spaces
            // is treated like an empty one.
            temp = CheckSpName(entPrd.GetString("name").Trim());
            result = Check(result, temp, chars);
            temp = CheckSpNeworOld(entPrd.GetString("newOrOld").Trim());
            result = Check(result, temp, chars);
            temp = CheckSpPrice(entPrd.GetString("price").Trim());
            result = Check(result, temp, chars);
            temp = CheckSpProvice(entPrd.GetString("province").Trim());
            result = Check(result, temp, chars);
            temp = CheckSpCity(entPrd.GetString("city").Trim());
            result = Check(result, temp, chars);
            // Takes the image paths from the parameter, not from the entity. Oversized files may
            // be rewritten through ImgSizeValidate before this returns.
            temp = CheckSpPhoto(dicPicIndexAndFullPath);
            result = Check(result, temp, chars);

            string selltype = entPrd.GetString("sellType").Trim();
            temp = CheckSpSellType(selltype);
            result = Check(result, temp, chars);

            // The price increment is checked only for auction sell types, meaning selltype is a
            // key whose name contains 拍卖. A sell type missing from dicSellType skips this check
            // without a message.
            if (dicSellType.ContainsKey(selltype) && dicSellType[selltype].Contains("拍卖"))
            {

                temp = CheckSpPriceRise(entPrd.GetString("priceRise").Trim());
                result = Check(result, temp, chars);
            }
            temp = CheckSpNums(entPrd.GetString("nums").Trim());
            result = Check(result, temp, chars);

            temp = CheckSpLimitNums(entPrd.GetString("limitNums").Trim());
            result = Check(result, temp, chars);

            temp = CheckSpValidDate(entPrd.GetString("validDate").Trim());
            result = Check(result, temp, chars);

            // First checks that a shipping type is chosen. CheckSpShipWayAndCost then joins its
            // own sub-messages with the same chars, so they sit in the result like any other
            // message.
            string shipway = entPrd.GetString("shipWay").Trim();
            temp = CheckSpshipWay(shipway);
            result = Check(result, temp, chars);
            temp = CheckSpShipWayAndCost(entPrd.GetInt("shopId"), shipway, entPrd.GetString("useShipTpl"), entPrd.GetInt("shipTplId"),
                 entPrd.GetString("shipSlow"), entPrd.GetString("shipFast"), entPrd.GetString("shipEMS"), chars);
            result = Check(result, temp, chars);

            string spOnSell = entPrd.GetString("onSell").Trim();

            temp = CheckSpOnSell(spOnSell);

            result = Check(result, temp, chars);

            // The scheduled time is validated only when onSell maps to a name containing 定时. For
            // other on-sell modes, onSellDate, onSellHour and onSellMin are ignored.
            if (dicOnsell.ContainsKey(spOnSell) && dicOnsell[spOnSell].Contains("定时"))
            {
                temp = CheckSpOnSellTime(entPrd.GetDate("onSellDate"), entPrd.GetInt("onSellHour"), entPrd.GetInt("onSellMin"));
                result = Check(result, temp, chars);
            }

            temp = CheckSpCode(entPrd.GetString("code").Trim());
            result = Check(result, temp, chars);

            // The description text comes from the spContent parameter, not from entPrd.
            temp = CheckSpContent(spContent);
            result = Check(result, temp, chars);


            // Check never adds a separator in front, so this removes commas only when the first
            // message itself starts with them. It removes nothing when chars is some other
            // separator.
            result = result.TrimStart(',');
            return result;
        }

        /// <summary>
        /// 运送方式和配送费用校验
        /// </summary>
        /// <param name="shopId">店铺ID</param>
        /// <param name="shipWay">运送方式</param>
        /// <param name="useShipTpl">运费方式</param>
        /// <param name="shipTplId">运费模板ID</param>
        /// <param name="spShipSlow">平邮运费</param>
        /// <param name="spShipFast">快递运费</param>
        /// <param name="spShipEMS">EMS运费</param>       
        /// <param name="chars">检查判断扩展分隔符</param>
        /// <returns></returns>
        public string CheckSpShipWayAndCost(int shopId, string shipWay, string useShipTpl, int shipTplId, string spShipSlow, string spShipFast, string spShipEMS, string chars)
        {
            // Returns "" unless the shipping type is buyer-paid, so seller-paid items need no
            // template or fee values.
            string result = string.Empty;
            string temp = string.Empty;
            // CheckSpBaseInfo passes shipWay already trimmed, so the trimmed lookup and the
            // indexer see the same key.
            if (dic.ContainsKey(shipWay.Trim()) && dic[shipWay].Contains("买家承担"))
            {
                // An empty useShipTpl ends the check with no message; neither the template nor the
                // fees are validated then.
                if (string.IsNullOrEmpty(useShipTpl))
                {
                    return "";
                }
                useShipTpl = useShipTpl.Trim();
                if (dicSyyfmb.ContainsKey(useShipTpl))
                {
                    // Template mode: the chosen template id must exist for this shop.
                    if (dicSyyfmb[useShipTpl].Contains("运费模板"))
                    {
                        //检查运费模板
                        temp = CheckSpShipTplId(shipTplId, shopId);
                        result = Check(result, temp, chars);

                    }
                    else
                    {
                        // The fee strings arrive untrimmed from CheckSpBaseInfo, so they are
                        // trimmed here before CheckSpRalsaVelShipWay compares them with "0".
                        spShipSlow = spShipSlow.Trim();
                        spShipFast = spShipFast.Trim();
                        spShipEMS = spShipEMS.Trim();
                        temp = CheckSpRalsaVelShipWay(spShipSlow, spShipFast, spShipEMS);
                        result = Check(result, temp, chars);
                    }
                }
                else
                {
                    // A useShipTpl value not found in dicSyyfmb falls back to fee validation, the
                    // same as a non-template mode.
                    spShipSlow = spShipSlow.Trim();
                    spShipFast = spShipFast.Trim();
                    spShipEMS = spShipEMS.Trim();
                    temp = CheckSpRalsaVelShipWay(spShipSlow, spShipFast, spShipEMS);
                    result = Check(result, temp, chars);
                }
            }
            return result;
        }


        /// <summary>
        /// 检查判断，并返回结果合并结果
        /// </summary>
        /// <param name="result">第一个检查返回的结果</param>
        /// <param name="childResult">后续检查返回的结果</param>
        /// <param name="chars">检查判断扩展分隔符</param>
        /// <returns></returns>
        public string Check(string result, string childResult, string chars)
        {
            // Empty child results are dropped, and the separator goes only between two non-empty
            // parts. For example Check("A","",";") gives "A", Check("","B",";") gives "B", and
            // Check("A","B",";") gives "A;B".
            if (!string.IsNullOrEmpty(childResult))
            {
                if (string.IsNullOrEmpty(result))
                {
                    result = childResult;
                }
                else
                {
                    result = result + chars + childResult;
                }
            }
            return result;
        }

        /// <summary>
        /// 检查商品名称是否合法
        /// </summary>
        /// <param name="prdName">商品名称</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpName(string prdName)
        {
            // An empty name gets the same too-short message as a name of one or two bytes.
            if (string.IsNullOrEmpty(prdName))
            {
                return "商品名称不能小于3个字节，一个汉字为两个字节";
            }
            // Length is counted in bytes of Encoding.Default, not in characters. Under a
            // double-byte code page such as GBK, 30 Chinese characters (60 bytes) pass and 31
            // fail. On .NET Core, Encoding.Default is UTF-8 and a Chinese character counts 3
            // bytes.
            if (Encoding.Default.GetByteCount(prdName.Trim()) > 60)
            {
                return "商品名称不能大于60个字节，一个汉字为两个字节";
            }
            // For example "ab" is 2 bytes and fails, while "abc" passes.
            if (Encoding.Default.GetByteCount(prdName.Trim()) < 3)
            {
                return "商品名称不能小于3个字节，一个汉字为两个字节";
            }
            return "";
        }

        /// <summary>
        /// 检查商品新旧程度是否合法
        /// </summary>
        /// <param name="prdNeworOld">商品新旧程度</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpNeworOld(string prdNeworOld)
        {
            if (string.IsNullOrEmpty(prdNeworOld))
            {
                return "请选择新旧程度";
            }
            return "";
        }

        /// <summary>
        /// 检查商品市场价格是否合法
        /// </summary>
        /// <param name="spPrice">商品市场价格</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpPrice(string spPrice)
        {
            // The checks run in sequence and the first failure returns, so each price yields at
            // most one message. The range is inclusive: 0.01 and 1000000 pass, 0.009 fails.
            if (string.IsNullOrEmpty(spPrice))
            {
                return "价格不能为空";
            }
            if (!Validator.Num(spPrice))
            {
                return "输入价格错误，价格必须是0.01至1,000,000元";
            }
            if (!Validator.Float(spPrice))
            {
                return "输入价格错误，价格必须是0.01至1,000,000元";
            }
            if (Convert.ToDouble(spPrice.Trim()) < 0.01 || Convert.ToDouble(spPrice.Trim()) > 1000000)
            {
                return "输入价格错误，价格必须是0.01至1,000,000元";
            }
            if (!Validator.IsDBC(spPrice))
            {
                return "输入价格错误，价格必须为半角数字";
            }

            return "";
        }

        /// <summary>
        /// 检查商品省份是否合法
        /// </summary>
        /// <param name="spProvice">商品省份</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpProvice(string spProvice)
        {
            if (string.IsNullOrEmpty(spProvice))
            {
                return "请选择所在省份";
            }
            return "";
        }

        /// <summary>
        /// 检查商品城市是否合法
        /// </summary>
        /// <param name="spCity">商品城市</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpCity(string spCity)
        {
            if (string.IsNullOrEmpty(spCity))
            {
                return "请选择所在城市";
            }
            return "";
        }

        /// <summary>
        /// 检查商品图片是否合法
        /// </summary>
        /// <param name="dicPicIndexAndFullPath">第key张大小的全路径是value</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpPhoto(Dictionary<int, string> dicPicIndexAndFullPath)
        {
            // A null dictionary and an empty one both produce the "no images" message.
            if (dicPicIndexAndFullPath == null || dicPicIndexAndFullPath.Count <= 0)
            {
                return "图片不能为空";
            }
            int picIndex = 0;
            string filepath = string.Empty;
            //图片不存在的索引
            StringBuilder sbPicNotExists = new StringBuilder();
            //图片格式不对的索引
            StringBuilder sbPicTyepNotCorrect = new StringBuilder();
            //图片大小不符合要求的索引
            StringBuilder resetOriginalImgSize = new StringBuilder();
            foreach (KeyValuePair<int, string> kv in dicPicIndexAndFullPath)
            {
                // Keys are 0-based and messages use key+1, so key 0 is reported as image 1.
                picIndex = kv.Key;
                filepath = kv.Value;

                //检查文件格式
                if (!regex.IsMatch(filepath))
                {
                    sbPicTyepNotCorrect.Append("," + (picIndex + 1));
                }

                System.IO.FileInfo fi = new System.IO.FileInfo(filepath);
                // A missing or zero-byte file counts as not existing and skips the size check.
                if (!fi.Exists || fi.Length == 0)
                {
                    sbPicNotExists.Append("," + (picIndex + 1));
                }
                else if (!ImgSizeValidate(filepath, picIndex+1))
                {
                    resetOriginalImgSize.Append("," + (picIndex + 1));
                }
            }

            // Only one category of problem is reported, in the priority format, then missing, then
            // size. For example, bad formats at keys 0 and 2 build ",1,3"; Trim(',') drops the
            // leading comma and the message reads "第1,3张…".
            if (sbPicTyepNotCorrect.Length > 0)
            {
                return "第" + sbPicTyepNotCorrect.ToString().Trim(',') + "张图片格式不是jpg或者gif格式";
            }
            if (sbPicNotExists.Length > 0)
            {
                return "第" + sbPicNotExists.ToString().Trim(',') + "张图片不存在";
            }
            if (resetOriginalImgSize.Length > 0)
            {
                return "第" + resetOriginalImgSize.ToString().Trim(',') + "张图片大小超过990K";
            }

            return "";
        }

        /// <summary>
        /// 验证图片大小
        /// </summary>
        /// <param name="path">图片路径</param>
        /// <param name="picIndex">图片索引</param>
        /// <returns></returns>
        private bool ImgSizeValidate(string path,int picIndex)
        {
            // An empty path or a missing file counts as valid here, because CheckSpPhoto reports
            // missing files on its own.
            if (string.IsNullOrEmpty(path))
            {
                return true;
            }
            System.IO.FileInfo fi = new System.IO.FileInfo(path);
            if (!fi.Exists)
            {
                return true;
            }
            try
            {
                // picIndex is 1-based here, so only the first image takes the smaller limit.
                long maxSize = -1;
                //1K=1024 Byte
                if (picIndex <= 1)
                {
                    // 1013760 bytes is 990 × 1024. A larger file is passed to
                    // ImageCompress.ChangeImage with the same path as source and target, so the
                    // file on disk is replaced by the compressed one.
                    maxSize = 1013760;  //按图片大小990KB处理
                    if (fi.Length > maxSize)
                    {
                        ImageCompress.ChangeImage(path, maxSize, path, true);
                    }
                }
                else
                {
                    // 2097152 bytes is 2048 KB. For example, a 1.5 MB second image is left
                    // untouched and a 3 MB one is recompressed.
                    maxSize = 2097152;
                    if (fi.Length > maxSize)
                    {
                        ImageCompress.ChangeImage(path, maxSize, path, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during compression is logged and turned into a size failure for
                // that image.
                Log.WriteLog(ex);
                return false;
            }
            // true means either no compression was needed or ChangeImage returned without
            // throwing; the resulting size is not measured again.
            return true;
        }






        /// <summary>
        /// 检查商品返点比例是否合法
        /// </summary>
        /// <param name="spAuctionPoint">商品返点比例</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpAuctionPoint(string spAuctionPoint)
        {
            // Zero is accepted and a negative value is rejected; an empty value has its own
            // message.
            if (string.IsNullOrEmpty(spAuctionPoint))
            {
                return "返点比例不能为空";
            }
            if (!Validator.Num(spAuctionPoint))
            {
                return "输入返点比例错误，返点比例必须大于等于0";
            }
            if (Convert.ToDouble(spAuctionPoint.Trim()) < 0)
            {
                return "输入返点比例错误，返点比例必须大于等于0";
            }

            return "";
        }

        /// <summary>
        /// 检查商品体积、重量是否合法
        /// </summary>
        /// <param name="spVolume">商品体积</param>
        /// <param name="spWeight">商品重量</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpWeightAndSize(string spVolume, string spWeight)
        {
            // Returns "" for any volume and weight.
            return "";
        }

        /// <summary>
        /// 检查商品出售方式是否合法
        /// </summary>
        /// <param name="spSellType">商品出售方式</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpSellType(string spSellType)
        {
            if (string.IsNullOrEmpty(spSellType))
            {
                return "请选择出售方式";
            }
            return "";
        }

        /// <summary>
        /// 检查商品加价幅度是否合法
        /// </summary>
        /// <param name="spPriceRise">商品加价幅度</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpPriceRise(string spPriceRise)
        {
            // When the value passes Num, an empty increment is accepted and any other value must
            // be above zero. For example "0" fails and "5" passes.
            if (!Validator.Num(spPriceRise))
            {
                return "商品数量中包含非数字字符";
            }
            if (string.IsNullOrEmpty(spPriceRise))
            {
                return "";
            }
            if (Convert.ToDouble(spPriceRise) <= 0)
            {
                return "加价幅度必须为大于0的整数";
            }
            return "";
        }

        /// <summary>
        /// 检查商品数量是否合法
        /// </summary>
        /// <param name="spNums">商品数量</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpNums(string spNums)
        {
            // The accepted range is 1 to 1,000,000,000 inclusive; the stock-configuration hint
            // appears in every failure message.
            if (string.IsNullOrEmpty(spNums))
            {
                return "请输入商品数量";
            }
            if (!Validator.Num(spNums))
            {
                return "输入商品数量错误，数量必须为1至1,000,000,000之间的整数 (如果有库存配置，请在库存配置中修改数量)";
            }
            if (!Validator.PositiveInteger(spNums))
            {
                return "输入商品数量错误，数量必须为1至1,000,000,000之间的整数 (如果有库存配置，请在库存配置中修改数量)";
            }
            else
            {
                long longTemp = 0;
                try
                {
                    // Convert.ToInt64 throws OverflowException for digit strings beyond the range
                    // of long. The catch maps that to the same range message, so a huge number
                    // yields a message instead of an exception.
                    longTemp = Convert.ToInt64(spNums);
                    if (longTemp > 1000000000)
                    {
                        return "输入商品数量错误，数量必须为1至1,000,000,000之间的整数 (如果有库存配置，请在库存配置中修改数量)";
                    }
                    else { return ""; }
                }
                catch
                {
                    return "输入商品数量错误，数量必须为1至1,000,000,000之间的整数 (如果有库存配置，请在库存配置中修改数量)";
                }
            }

        }

        /// <summary>
        /// 检查商品限购量是否合法
        /// </summary>
        /// <param name="spLimitNums">商品限购量</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpLimitNums(string spLimitNums)
        {
            // The limit is optional; any value that Validator.Integer accepts passes, with no
            // range check.
            if (string.IsNullOrEmpty(spLimitNums))
            {
                return "";
            }
            if (!Validator.Integer(spLimitNums))
            {
                return "限购件数必须为整数";
            }
            return "";
        }

        /// <summary>
        /// 检查商品有效期是否合法
        /// </summary>
        /// <param name="spValidDate">商品有效期</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpValidDate(string spValidDate)
        {
            if (string.IsNullOrEmpty(spValidDate))
            {
                return "请选择有效期";
            }
            return "";
        }

        /// <summary>
        /// 检查商品物流方式是否合法
        /// </summary>
        /// <param name="spshipWay">商品物流方式</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpshipWay(string spshipWay)
        {
            if (string.IsNullOrEmpty(spshipWay))
            {
                return "请选择运费类型";
            }
            return "";
        }

        /// <summary>
        /// 检查商品物流平邮价格是否合法
        /// </summary>
        /// <param name="spshipSlow">商品物流平邮价格</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpShipSlow(string spshipSlow)
        {
            // Each single-fee checker returns its first failure. The decimal-places check comes
            // after the range check, so an out-of-range value gets the range message.
            if (string.IsNullOrEmpty(spshipSlow))
            {
                return "请输入平邮";
            }
            if (!Validator.Num(spshipSlow))
            {
                return "输入平邮错误，平邮必须为0.01至10,000元";
            }
            if (!Validator.IsDBC(spshipSlow))
            {
                return "输入平邮错误，平邮必须为0.01至10,000元";
            }
            if (Convert.ToDouble(spshipSlow.Trim()) < 0.01 || Convert.ToDouble(spshipSlow.Trim()) > 10000)
            {
                return "输入平邮错误，平邮必须为0.01至10,000元";
            }
            if (!Validator.Float(spshipSlow))
            {
                return "输入平邮错误，平邮最多保留两位小数";
            }
            return "";
        }

        /// <summary>
        /// 检查商品物流快递价格是否合法
        /// </summary>
        /// <param name="spshipFast">商品物流快递价格</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpShipFast(string spshipFast)
        {
            if (string.IsNullOrEmpty(spshipFast))
            {
                return "请输入快递";
            }
            if (!Validator.Num(spshipFast))
            {
                return "快递中包含非数字字符";
            }
            if (!Validator.IsDBC(spshipFast))
            {
                return "快递必须为半角数字";
            }
            if (Convert.ToDouble(spshipFast.Trim()) < 0.01 || Convert.ToDouble(spshipFast.Trim()) > 10000)
            {
                return "输入快递错误，快递必须为0.01至10,000元";
            }
            if (!Validator.Float(spshipFast))
            {
                return "输入快递错误，快递最多保留两位小数";
            }
            return "";
        }

        /// <summary>
        /// 检查商品EMS价格是否合法
        /// </summary>
        /// <param name="spShipEMS">商品EMS价格</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpShipEMS(string spShipEMS)
        {
            if (string.IsNullOrEmpty(spShipEMS))
            {
                return "请输入EMS";
            }
            if (!Validator.Num(spShipEMS))
            {
                return "输入EMS错误，EMS必须为0.01至10,000元";
            }
            if (!Validator.IsDBC(spShipEMS))
            {
                return "输入EMS错误，EMS必须为0.01至10,000元";
            }
            if (Convert.ToDouble(spShipEMS.Trim()) < 0.01 || Convert.ToDouble(spShipEMS.Trim()) > 999999)
            {
                return "输入EMS错误，EMS必须为0.01至10,000元";
            }
            if (!Validator.Float(spShipEMS))
            {
                return "输入EMS错误，EMS最多保留两位小数";
            }
            return "";
        }

        /// <summary>
        /// 检查商品物流快递、平邮、EMS中的一个是否合法
        /// </summary>
        /// <param name="spshipSlow">商品物流平邮价格</param>
        /// <param name="spshipFast">商品物流快递价格</param>
        /// <param name="spShipEMS">商品EMS价格</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpRalsaVelShipWay(string spshipSlow, string spshipFast, string spShipEMS)
        {
            // Validates only one fee: the first of EMS, express and surface mail that is non-empty
            // and not exactly "0". The remaining fees are not examined. For example, with EMS "0",
            // express "12.5" and surface "abc", only express is checked, it passes, and the result
            // is "".
            string result = string.Empty;
            // If every non-empty fee is exactly "0", the inner else gives the same "fill in at
            // least one" message as when all three are empty. A value such as "0.0" counts as
            // filled and fails the range check.
            if (!string.IsNullOrEmpty(spShipEMS) || !string.IsNullOrEmpty(spshipFast) || !string.IsNullOrEmpty(spshipSlow))
            {
                if (!string.IsNullOrEmpty(spShipEMS) && spShipEMS != "0")
                {
                    if (!Validator.Num(spShipEMS) && spShipEMS != "0")
                    {
                        result = "EMS中包含非数字字符";
                    }
                    else if (!Validator.IsDBC(spShipEMS))
                    {
                        result = "EMS价格必须为半角数字";
                    }
                    else if (Convert.ToDouble(spShipEMS.Trim()) < 0.01 || Convert.ToDouble(spShipEMS.Trim()) > 100000)
                    {
                        result = "EMS价格范围0.01-100000元";
                    }
                    else if (!Validator.Float(spShipEMS))
                    {
                        result = "EMS价格最多保留两位小数";
                    }
                    else
                    {
                        result = "";
                    }
                }
                else if (!string.IsNullOrEmpty(spshipFast) && spshipFast != "0")
                {
                    if (!Validator.Num(spshipFast))
                    {
                        result = "快递中包含非数字字符";
                    }
                    else if (!Validator.IsDBC(spshipFast))
                    {
                        result = "快递价格必须为半角数字";
                    }
                    else if (Convert.ToDouble(spshipFast.Trim()) < 0.01 || Convert.ToDouble(spshipFast.Trim()) > 100000)
                    {
                        result = "快递价格范围0.01-100000元";
                    }
                    else if (!Validator.Float(spshipFast))
                    {
                        result = "快递价格最多保留两位小数";
                    }
                    else
                    {
                        result = "";
                    }
                }
                else if (!string.IsNullOrEmpty(spshipSlow) && spshipSlow!="0")
                {
                    if (!Validator.Num(spshipSlow))
                    {
                        result = "平邮中包含非数字字符";
                    }
                    else if (!Validator.IsDBC(spshipSlow))
                    {
                        result = "平邮价格必须为半角数字";
                    }
                    else if (Convert.ToDouble(spshipSlow.Trim()) < 0.01 || Convert.ToDouble(spshipSlow.Trim()) > 100000)
                    {
                        result = "平邮价格范围0.01-100000元";
                    }
                    else if (!Validator.Float(spshipSlow))
                    {
                        result = "平邮价格最多保留两位小数";
                    }
                    else
                    {
                        result = "";
                    }
                }
                else
                {
                    result = "平邮，快递，EMS请选择至少填写一个,若不填写,则默认不支持该运送方式";
                }
            }
            else
            {
                result = "平邮，快递，EMS请选择至少填写一个,若不填写,则默认不支持该运送方式";
            }
            return result;
        }

        /// <summary>
        /// 检查商品上架时间是否合法
        /// </summary>
        /// <param name="spOnSell">商品上架时间</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpOnSell(string spOnSell)
        {
            if (string.IsNullOrEmpty(spOnSell))
            {
                return "上架时间不能为空";
            }
            return "";
        }

        /// <summary>
        /// 检查商品付款方式是否合法
        /// </summary>
        /// <param name="spPayType">商品付款方式</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpPayType(string spPayType)
        {
            return "";
        }

        /// <summary>
        /// 检查商品介绍是否合法
        /// </summary>
        /// <param name="spContent">商品介绍</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpContent(string spContent)
        {
            // A description is required. If its text form is blank it passes only when the raw
            // markup contains an img tag, so an image-only description is accepted.
            string cont = "";
            if (!string.IsNullOrEmpty(spContent))
            {
                cont = Validator.ConvertToText(spContent);
                if (string.IsNullOrEmpty(cont.Trim()))
                {
                    // The three alternatives are matched with IgnoreCase, and any match at all is
                    // enough.
                    MatchCollection mtch = Regex.Matches(spContent, @"(\<img[^\>]+\>)|(\<IMG[^\>]+\>)|(<img(.|\s)*>)", RegexOptions.IgnoreCase);
                    int i = mtch.Count;
                    if (i > 0)
                    {
                        return "";
                    }
                    return "商品描述不能为空";
                }
                else
                {
                    // The byte limit is measured on the raw trimmed spContent with tags included,
                    // not on the extracted text in cont.
                    if (Encoding.Default.GetByteCount(spContent.Trim()) > 50000)
                    {
                        return "商品描述最多50000个字节";
                    }
                    if (Encoding.Default.GetByteCount(spContent.Trim()) < 1)
                    {
                        return "商品描述不能少于1个字节";
                    }
                    return "";
                }
            }
            // Reached only for a null or empty description.
            return "商品描述不能为空";


        }

        /// <summary>
        /// 检查商品编号是否合法
        /// </summary>
        /// <param name="spCode">商品编号</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpCode(string spCode)
        {
            // The merchant code is optional and limited to 20 bytes of Encoding.Default.
            if (string.IsNullOrEmpty(spCode))
            {
                return "";
            }
            if (Encoding.Default.GetByteCount(spCode.Trim()) > 20)
            {
                return "商家编码最多可输入20个字节";
            }
            return "";
        }

        /// <summary>
        /// 检查商品定时上架时间是否合法
        /// </summary>
        /// <param name="spOnSellDate">商品定时上架日期</param>
        /// <param name="spOnSellHour">商品定时上架小时</param>
        /// <param name="spOnSellMin">商品定时上架分钟</param>
        /// <returns>如非法则进行提示</returns>
        public string CheckSpOnSellTime(DateTime spOnSellDate, int spOnSellHour, int spOnSellMin)
        {
            // Takes only the date part of spOnSellDate, adds the given hour and minute, and sets
            // seconds to zero. An hour outside 0–23 or a minute outside 0–59 makes the DateTime
            // constructor throw ArgumentOutOfRangeException.
            DateTime time = new DateTime(spOnSellDate.Year, spOnSellDate.Month, spOnSellDate.Day, spOnSellHour, spOnSellMin, 0);
            DateTime max; DateTime min;

            // The window is computed from the local clock on each call: at least 10 minutes ahead
            // and at most 20 days ahead. For example, at 10:00, 10:05 today fails and 10:15
            // passes.
            max = DateTime.Now.AddDays(20);
            min = DateTime.Now.AddMinutes(10);
            if (time < min || time > max)
            {
                // The message shows the lower bound with hours and minutes but the upper bound
                // only as a date.
                return "定时上架时间必须大于" + min.ToString("yyyy-MM-dd HH:mm") + ",小于" + max.ToString("yyyy-MM-dd");
            }
            return "";
        }

        /// <summary>
        /// 检查商品运费模板是否合法
        /// </summary>
        /// <param name="spShipTplId">模板Id</param>
        /// <param name="shopId">商铺Id</param>
        /// <returns></returns>
        public string CheckSpShipTplId(int spShipTplId, int shopId)
        {
            // An id of 0 is treated as "no template selected".
            if (spShipTplId == 0)
            {
                return "请选择运费模板";
            }
            Entity shipTplEnt = new Entity("sys_shopShip");
            // The lookup requires both id and shopId to match, so a template that belongs to
            // another shop gets the same message as a missing one.
            Entity ent = shipTplEnt.GetFirstByWhere("id=" + spShipTplId + " and shopId =" + shopId);
            if (ent == null)
            {
                return "请选择运费模板";
            }
            return "";
        }
        #endregion


        /// <summary>
        /// 检查商品类目、属性是否合法
        /// 校验标准：
        ///   1.商品基本信息编辑界面
        ///   2.类目属性、销售属性限制
        ///   3.自定义属性限制
        /// </summary>
        /// <param name="product">商品实体</param>
        /// <param name="result">最终结果</param>
        /// <param name="chars">合并分隔符</param>
        /// <returns>属性是否有效</returns>
        public string CheckProductSortAndPro(Entity product, string result, string chars)
        {
            // Appends new messages to the incoming result with Check and returns the whole string.
            // A missing category short-circuits every later property and stock check.
            string sqlCommon = null;
            string mess = null;
            // itemId keys every query below; the local sysId has the same value as the field.
            int itemId = product.GetInt("id");

            int sysId = this.sysId;

            decimal price = (decimal)product.GetDouble("price");

            int nums = product.GetInt("nums");

            string strRequired = null;
            string strSaleRequired = string.Empty;

            // The platform display name is placed in the category and stock-configuration
            // messages.
            string syscaption = NetShopEngine.SysInfoGetter.GetSysNameByEnum(NetShopEngine.SysInfoGetter.GetSysInfo(sysId));



            // A category counts only if the item's sp_sysSort row for this platform points to a
            // sys_sysSort row that is not deleted.
            sqlCommon = @"select ps.syssortid from sp_sysSort ps,sys_sysSort ss
                            where ps.sysid=" + sysId + @" and ps.itemId=" + itemId + @" and ps.syssortid=ss.id and ss.del=0";
            IList<EntityCustom> sysSpItemList = DbUtil.FindBySql(sqlCommon);

            // With no valid category a single message is added, and all property and stock checks
            // are skipped.
            if (sysSpItemList.Count <= 0)
            {
                mess = string.Concat("请选择有效的", syscaption, "商品类目");
                result = this.Check(result, mess, chars);

            }
            else
            {
                // If several categories are linked, only the first row returned is used.
                int sortId = sysSpItemList[0].GetInt("syssortid");


                sqlCommon = @"select id, name,allowNull,parentId,parentPropertyValue,isSellPro from sys_sysProperty 
                              where del=0 and sortid={0}";
                // dtSysPro holds the category's non-deleted property definitions; dtSpPro holds
                // the values filled in for this item.
                DataTable dtSysPro = DbUtil.FindDtBySql(sqlCommon, sortId);



                sqlCommon = @"select * from sp_property
                              where itemId ={0}";
                DataTable dtSpPro = DbUtil.FindDtBySql(sqlCommon, itemId);

                #region 验证必选属性，若有属性必填，但对应属性并没有填，则把对应的属性显示出来

                // Required top-level properties are those with allowNull=0 and parentId=0.
                // Required child properties are handled in the next region.
                DataRow[] dtRow = dtSysPro.Select("allowNull=0 and parentId=0");

                Boolean isNull;
                foreach (DataRow dr in dtRow)
                {
                    isNull = true;
                    foreach (DataRow drSppro in dtSpPro.Rows)
                    {
                        // A property counts as filled when any sp_property row has the same
                        // propertyid; the row's value is not looked at.
                        if (DataConvert.ToInt(dr["id"]) == DataConvert.ToInt(drSppro["propertyid"]))
                        {
                            isNull = false;
                            break;
                        }
                    }
                    if (isNull)
                    {
                        // Missing names are split by isSellPro into sale attributes and ordinary
                        // ones. Each name is wrapped in ‘’ and concatenated with no separator, for
                        // example ‘颜色’‘尺码’.
                        if (DataConvert.ToBoolean(dr["isSellPro"]))
                        {
                            strSaleRequired = string.Concat(strSaleRequired, "‘", DataConvert.ToString(dr["name"]), "’");
                        }
                        else
                        {
                            strRequired = string.Concat(strRequired, "‘", DataConvert.ToString(dr["name"]), "’");
                        }
                    }
                }
                #region 有子属性某属性被选择，则必填;如果系统没有子属性树取值
                // Replaces dtSysPro with a query that adds hasChildProperty from the parent value
                // through a left join and also filters by sysId. Properties with no parent value
                // get a null hasChildProperty and never match the "hasChildProperty=true" filter.
                sqlCommon = @"select sp.id,sp.name,sp.parentId,sp.parentPropertyValue,sp.allowNull,sv.hasChildProperty
                                            from sys_sysProperty sp LEFT OUTER JOIN sys_sysPropertyValue sv 
                                            ON sp.parentProValueId = sv.id
                                            where sp.del=0 and sp.sysId={0} and sp.sortId={1}";
                dtSysPro = DbUtil.FindDtBySql(sqlCommon, sysId, sortId);
                if (dtSpPro != null)
                {
                    foreach (DataRow drSpPro in dtSpPro.Rows)
                    {
                        // For each filled property, looks for child properties whose parentId is
                        // that property's id and whose parent value has child properties.
                        if (!string.IsNullOrEmpty(drSpPro["propertyId"].ToString()))
                        {
                            string sqlRequired = string.Format("parentId={0} and hasChildProperty=true",
                                                                    drSpPro["propertyId"].ToString());
                            DataRow[] drArray = dtSysPro.Select(sqlRequired);
                            if (drArray.Length > 0)
                            {
                                foreach (DataRow dr in drArray)
                                {
                                    // A child is required only when its parentPropertyValue equals
                                    // the item's chosen value, compared as strings, and allowNull
                                    // is false. For example, property 7 filled with "A" and child
                                    // 12 with parentId 7, value "A" and allowNull 0 means the item
                                    // needs a row with propertyId 12, or child 12's name is
                                    // appended.
                                    if (dr["parentPropertyValue"].ToString() == drSpPro["value"].ToString()

                                        && !DataConvert.ToBoolean(dr["allowNull"])
                                        && !string.IsNullOrEmpty(DataConvert.ToString(dr["id"])))
                                    {
                                        sqlRequired = string.Format("propertyId={0}",
                                                                    DataConvert.ToString(dr["id"]));
                                        DataRow[] matchingRows = dtSpPro.Select(sqlRequired);
                                        if (matchingRows.Length == 0)
                                        {
                                            strRequired = string.Concat(strRequired, "‘", DataConvert.ToString(dr["name"]), "’");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                // Ordinary required properties are reported before sale properties.
                if (!string.IsNullOrEmpty(strRequired))
                {
                    mess = string.Concat("请填写属性", strRequired);
                    result = this.Check(result, mess, chars);
                }
                if (!string.IsNullOrEmpty(strSaleRequired))
                {
                    mess = string.Concat("请填写销售属性", strSaleRequired);
                    result = this.Check(result, mess, chars);
                }
                #endregion

                #region 检查属性配置
                Entity entDp = new Entity("sp_customProperty");
                IList<Entity> entCpList = entDp.FindByWhere("itemId={0}", new[] { itemId },
                                      new[] { "id", "customPropertyName" });
                // More than 5 custom property names for the item is rejected; the later checks
                // still run.
                if (entCpList.Count > 5)
                {
                    mess = "库存配置中最多只支持5种库存属性，请重新选择，清空不必要的项目";
                    result = this.Check(result, mess, chars);

                }
                Entity entDc = new Entity("sp_customPropertyValue");
                IList<Entity> entValueList = entDc.FindByWhere("itemId={0}", new[] { itemId },
                                      new[] { "customPropertyId", "customPropertyName", "customPropertyValue" });
                // More than 150 custom value rows adds a message; checking continues.
                int countLimit = 150;
                if (entValueList.Count > countLimit)
                {
                    mess = "您生成的库存记录超过" + countLimit + "条的最大限制，请适当调整属性";
                    result = this.Check(result, mess, chars);
                }


                // existItemsNull flags any empty name or value; overlimit collects distinct names
                // or values longer than 40 bytes; existItemsRepeat flags any repeat; allItems
                // holds names still waiting for a value; allItemsTemp holds every distinct name
                // and value seen.
                bool existItemsNull = false;
                List<string> overlimit = new List<string>();
                bool existItemsRepeat = false;
                List<string> allItems = new List<string>();
                List<string> allItemsTemp = new List<string>();
                string oneItem = string.Empty;
                foreach (Entity property in entCpList)
                {
                    oneItem = property.GetString("customPropertyName").Trim();
                    allItems.Add(oneItem);
                    if (string.IsNullOrEmpty(oneItem))
                    {
                        existItemsNull = true;
                    }
                    else if (Encoding.Default.GetBytes(oneItem).Length > 40)
                    {
                        if (!overlimit.Contains(oneItem))
                        {
                            overlimit.Add(oneItem);
                        }
                    }
                    // Names and values share allItemsTemp. A value equal to a property name, a
                    // repeated value, or two empty entries all set the repeat flag.
                    if (allItemsTemp.Contains(oneItem))
                    {
                        existItemsRepeat = true;
                    }
                    else
                    {
                        allItemsTemp.Add(oneItem);
                    }
                }
                string sItemValue = string.Empty;
                foreach (Entity property in entValueList)
                {
                    oneItem = property.GetString("customPropertyName").Trim();
                    // Each value row removes one occurrence of its name, so names left at the end
                    // have no value. For example, two identical names with only one value row
                    // leave one name in the list.
                    allItems.Remove(oneItem);
                    sItemValue = property.GetString("customPropertyValue").Trim();
                    if (string.IsNullOrEmpty(sItemValue))
                    {
                        existItemsNull = true;
                    }
                    else if (Encoding.Default.GetBytes(sItemValue).Length > 40)
                    {
                        if (!overlimit.Contains(sItemValue))
                        {
                            overlimit.Add(sItemValue);
                        }
                    }
                    if (allItemsTemp.Contains(sItemValue))
                    {
                        existItemsRepeat = true;
                    }
                    else
                    {
                        allItemsTemp.Add(sItemValue);
                    }
                }
                if (existItemsNull)
                {
                    mess = "库存配置中属性不能为空";
                    result = this.Check(result, mess, chars);
                }

                string joinedItems = string.Empty;
                // The names without values are joined with commas, each wrapped in quotes, into
                // one message.
                if (allItems.Count > 0)
                {
                    joinedItems = DbUtil.ConnectValuesWithComma(allItems, WrapCharType.InvertedComma, true);

                    mess = "库存配置中属性：" + joinedItems + "至少要有一个属性值";
                    result = this.Check(result, mess, chars);
                }
                // Allows CJK characters from U+4E00 to U+9FA5, word characters, * ( ) space,
                // full-width parentheses, . / \ - % @ +, a full-width comma and ×. An empty string
                // matches because of the trailing *.
                const string strPattern = @"^[\u4e00-\u9fa5\w\*\(\) （）\.\/\\\-%\@\+\，\×]*$";
                List<string> allItemsNonInt = new List<string>();
                // Checks each distinct name and value once, since allItemsTemp holds no
                // duplicates.
                foreach (string item in allItemsTemp)
                {
                    if (!Regex.IsMatch(item, strPattern))
                    {
                        allItemsNonInt.Add(item);
                    }
                }
                if (allItemsNonInt.Count > 0)
                {
                    joinedItems = DbUtil.ConnectValuesWithComma(allItemsNonInt, WrapCharType.InvertedComma, true);

                    mess = "库存配置中存在不合法的属性名或者属性值：" + joinedItems + ",名称只能由中文、字母、数字、（、）、*、\\\\、\\/、+、-、%、@、.以及空格组成";
                    result = this.Check(result, mess, chars);
                }
                if (overlimit.Count > 0)
                {
                    joinedItems = DbUtil.ConnectValuesWithComma(overlimit, WrapCharType.InvertedComma, true);

                    mess = "库存配置中的属性：" + joinedItems + "超过了20个汉字（40个字符）";
                    result = this.Check(result, mess, chars);
                }
                if (existItemsRepeat)
                {
                    mess = "库存配置中的属性值不能重复，也不能与属性相同";
                    result = this.Check(result, mess, chars);
                }
                #endregion

                #region 库存配置验证
                sqlCommon = "select * from sp_sellProperty where itemId={0}";
                // Stock configuration rows for the item; when there are none, every stock check is
                // skipped.
                DataTable dtProConfig = DbUtil.FindDtBySql(sqlCommon, itemId);
                if (dtProConfig.Rows.Count > 0)
                {
                    int proConfigNums = 0;
                    bool lowPrice = false;
                    foreach (DataRow dataRow in dtProConfig.Rows)
                    {
                        // A price below 0.1 is reported once however many rows have one; the
                        // lowPrice flag stops repeats while the quantity sum keeps adding.
                        if (!lowPrice && Convert.ToDecimal(dataRow["price"]) < 0.1M)
                        {
                            mess = syscaption + "库存配置中的所有配置项价格必须大于等于0.1";
                            result = this.Check(result, mess, chars);
                            lowPrice = true;
                        }
                        proConfigNums += Convert.ToInt32(dataRow["nums"]);
                    }
                    // At least one configuration row must have a positive quantity in total.
                    if (proConfigNums <= 0)
                    {
                        mess = syscaption + "库存配置中至少要有一个配置项的数量大于0";
                        result = this.Check(result, mess, chars);
                    }

                    dtRow = dtProConfig.Select("price>0 or nums>0");

                    #region 验证价格
                    // A DataTable.Select filter with the aggregate Min or Max returns the rows
                    // equal to the extreme, and the first one is used. For example, with prices
                    // 10, 15 and 20, a product price of 8 gets the "below 10" message, 25 gets
                    // "above 20", and 12 passes. Max is checked only when the Min check passes.
                    dtRow = dtProConfig.Select("price=Min(price)");
                    if (dtRow.Length > 0)
                    {
                        double priceTemp = DataConvert.ToDouble(dtRow[0]["price"]);

                        if (product.GetDouble("price") < priceTemp)
                        {
                            mess = "价格不能小于" + syscaption + "库存配置中的最小价格" + priceTemp;
                            result = this.Check(result, mess, chars);
                        }
                        else
                        {

                            dtRow = dtProConfig.Select("price=Max(price)");
                            if (dtRow.Length > 0)
                            {
                                priceTemp = DataConvert.ToDouble(dtRow[0]["price"]);
                                if (product.GetDouble("price") > priceTemp)
                                {
                                    mess = "价格不能大于" + syscaption + "库存配置中的最大价格" + priceTemp;
                                    result = this.Check(result, mess, chars);
                                }
                            }
                        }
                    }
                    #endregion

                    #region 验证库存量
                    // Sums the quantities again with DataConvert. The product's nums must equal
                    // that sum; for example 3+0+2=5 against nums 4 adds a message.
                    int proNums = 0;
                    for (int i = 0; i < dtProConfig.Rows.Count; i++)
                    {
                        proNums += DataConvert.ToInt(dtProConfig.Rows[i]["nums"]);
                    }
                    if (nums != proNums)
                    {
                        mess = "请确保商品数量与库存配置的数量之和相等";
                        result = this.Check(result, mess, chars);
                    }
                    #endregion

                }
                #endregion
            }

            // The incoming result is returned with any new messages appended after it.
            return result;
        }


        /// <summary>
        /// 合并结果
        /// </summary>
        /// <param name="sp_item">商品</param>
        /// <param name="dicPicIndexAndFullPath">图片字典</param>
        /// <param name="spContent">商品描述</param>
        /// <param name="chars">检查处理扩展分隔符</param>
        /// <returns>合并结果</returns>
        public string CheckAll(Entity sp_item, Dictionary<int, string> dicPicIndexAndFullPath, string spContent, string chars)
        {
            // Base information is checked first, and its output is fed into the category and
            // property check, so all messages end up in one string separated by chars. The
            // property checks run even when base checks have failed.
            string result = null;
            result = this.CheckSpBaseInfo(sp_item, dicPicIndexAndFullPath, spContent, chars); //基本信息
            result = this.CheckProductSortAndPro(sp_item, result, chars); //类目、属性
            return result;
        }

        /// <summary>
        /// Returns "" for any input.
        /// </summary>
        public string CheckFoodSecurity(Entity foodEnt, string chars)
        {
            return "";
        }
    }
}
