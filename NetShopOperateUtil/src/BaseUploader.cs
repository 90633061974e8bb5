/*
 * Base class for upload operations: it routes each operate content either to product-property
 * entry, shop-sort entry or sell-property entry, or else to a subclass hook together with a value
 * derived by GetUploadValue. InitialUpload must run first, because it stores the entity, data key
 * and optId that nearly every other member reads. Property entry reads the product's system sort
 * and stored values from the database and fills the page elements through JOperate, waiting
 * between steps. When SysInfo is Vt, it also reads each value back. Values are gathered from the
 * entity or from related rows, joined with '|', then passed through code-specific conversions or a
 * subclass hook. The two SetUploadEnd overloads save the success or failure result for the entity
 * through a BaseDataOperate.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NetShopEngine;
using DataUtil;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using System.Data;
using IfacesEnumsStructsClasses;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 上传操作（供第三方上传程序继承）
    /// </summary>
    public class BaseUploader : ParentOperater
    {
        /// <summary>
        /// Set by InitialUpload and null before that; the SetUploadEnd overloads skip saving while
        /// it is null, but the upload and value methods read it directly, so InitialUpload has to
        /// come first.
        /// </summary>
        private Entity uploadEntity = null;
        /// <summary>
        /// Replaced by the key that SaveUploadRs returns in the success overload of SetUploadEnd;
        /// that key is also what the finish event receives.
        /// </summary>
        private string uploadDataKey = null;
        /// <summary>
        /// Passed unchanged to SaveUploadRs and GetUploadRelEntity to tie results and related rows
        /// to this upload run.
        /// </summary>
        private int optId = 0;

        public BaseUploader(SysInfoEnum sysInfo)
            : base(sysInfo)
        {
        }

        /// <summary>
        /// 从操作内容获取数据并操作
        /// </summary>
        protected override sealed bool UploadDataCustom(BaseOperate ope, OperateContent content)
        {
            // The as-cast gives null for operates that are not UploadOperate; the property branch
            // does not use curOpe, and the other branches pass it on as is.
            UploadOperate curOpe = ope as UploadOperate;
            // Property contents are handled before any code is looked at, so a property content
            // never reaches the subclass hook.
            if (content.IsPrdProperty)
            {
                this.UploadProductProperty(curOpe);
                return true;
            }
            else
            {
                // Codes are compared lower-cased here, so "SP_DPLM" also matches; both special
                // codes report true whatever the called method did.
                if (content.Code.ToLower() == "sp_dplm")
                {
                    this.VtUploadPrdDPLM(curOpe);
                    return true;
                }
                if (content.Code.ToLower() == "sp_xssx")
                {
                    this.UploadSellPropertySafe(curOpe);
                    return true;
                }
                // The value is derived first, so the built-in conversions in GetUploadValue have
                // already run when the subclass hook receives it; the hook's result becomes the
                // return value.
                return this.VtUploadDataCustom(curOpe, content, this.GetUploadValue(curOpe, content));
            }
        }

        /// <summary>
        /// 从操作内容获取数据并操作
        /// </summary>
        protected virtual bool VtUploadDataCustom(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            // Default: nothing is uploaded and false is reported; subclasses override this to
            // handle their own codes.
            return false;
        }

        /// <summary>
        /// 该步骤是数据步骤，此为数据步骤设置上传完成状态
        /// </summary>
        /// <param name="dataOpe"></param>
        /// <param name="curStep"></param>
        public override void SetUploadEnd(BaseDataOperate dataOpe, UploadStep curStep)
        {
            //对上传成功的商品的上传结果进行保存操作
            if (this.uploadEntity != null)
            {
                // Success path: the key returned by SaveUploadRs replaces the stored key and is
                // passed to the finish event.
                this.uploadDataKey = dataOpe.SaveUploadRs(this.uploadEntity, this.optId, this.ShopId, this.Shop.GetString("name"), curStep);
                //向界面显示上传信息
                base.FireUploadFinishEvent(this.uploadDataKey);
            }
        }

        /// <summary>
        /// 该步骤不是数据步骤，此为非数据步骤设置上传完成状态
        /// </summary>
        /// <param name="dataOpe"></param>
        public override void SetUploadEnd(BaseDataOperate dataOpe, DataOpeType dataOpeType, string failRs, string key)
        {
            //对上传失败的商品的上传结果进行保存操作
            if (this.uploadEntity != null)
            {
                BaseStep curStep = base.CurStep;
                OperateContent oc;
                // A null or empty key is rebuilt from the current step through GetGatherKey; the
                // OperateContent it also returns is not used here.
                if (key == null || key == "")
                {
                    key = this.GetGatherKey(curStep, out oc);
                }

                // The failure save records the given operation type and fail text, plus the
                // current step's TmpData, under the key worked out above.
                dataOpe.SaveUploadRs(this.uploadEntity, this.optId, this.ShopId, this.Shop.GetString("name")
                    , dataOpeType, failRs, key, curStep.TmpData);
            }
        }

        /// <summary>
        /// 开始上传前的准备工作
        /// </summary>
        /// <param name="uploadEntity"></param>
        /// <param name="uploadDataKey"></param>
        public override void InitialUpload(Entity uploadEntity, string uploadDataKey, int optId)
        {
            // Keeps the entity, key and optId for every later step of this upload; calling again
            // switches all following steps to the new entity.
            this.uploadEntity = uploadEntity;
            this.uploadDataKey = uploadDataKey;
            this.optId = optId;
        }

        private void UploadProductProperty(UploadOperate curOpe)
        {
            // The product id comes from the upload entity, so this assumes that entity is a
            // product row.
            int productId = this.uploadEntity.GetInt("id");
            int shopId = uploadEntity.GetInt("shopId");
            int sysId = (int)this.SysInfo;

            #region 获取商品分类

            string dSql = null;

            // Finds the sort chosen for this product on this system; a result of zero or less
            // means no sort was chosen, and nothing is entered.
            dSql = "select sysSortId from sp_sysSort where itemId=" + productId + " and sysid=" + sysId;
            int sysSortId = DbUtil.GetIntBySql(dSql);
            if (sysSortId <= 0)
            {
                return;
            }
            #endregion

            #region 获取当前分类可输入商品属性

            // Only top-level, non-deleted properties of that sort define which page fields are
            // handled; if there are none, the method returns without touching the page.
            string curPrpPxSql = "select id,parentid,name,propertyType,cssSelection,valueType\r\n" +
                    "from sys_sysProperty where sortid=" + sysSortId + " and parentid=0 and del=0";
            DataTable curPrpPxDt = DbUtil.FindDtBySql(curPrpPxSql);
            if (curPrpPxDt.Rows.Count <= 0)
            {
                return;
            }
            #endregion

            #region 获取商品所有选择的商品属性,按父子属性及顺序查询

            // Loads every stored value of the product for this system, child properties included,
            // ordered parents first and then by id; child rows are reached later through their
            // parentid.
            dSql = "select sp.id,sp.parentid,sp.name,sp.propertyType,sp.cssSelection,sp.valueType,sp.allowNull,\r\n" +
                    "sp.isSellPro,sp.parentPropertyValue,pp.value\r\n" +
                    "from sys_sysProperty sp,sp_property pp\r\n" +
                    "where sp.id=pp.propertyId and sp.sysId=" + sysId + " and pp.itemId=" + productId + " order by sp.parentid asc,sp.id asc";
            DataTable prpPxDt = DbUtil.FindDtBySql(dSql);

            #endregion

            DataRow[] curPrpPxRows = null;
            IList<ProductPropertyValue> gatherProsList = new List<ProductPropertyValue>();
            string curPrpCss = null;
            int curPrpVal = 0;
            int curPrpId = 0;

            #region 上传商品各属性

            //先输入商品品牌型号等关键属性，后输入其他属性
            DataRow[] arr = curPrpPxDt.Select("parentid=0 and (propertyType=1 or name like '%品牌%')");
            // First pass: key properties (propertyType 1, or a name containing 品牌) are entered
            // with keyProperty true, which adds longer waits after each one.
            for (int i = 0; i < arr.Length; i++)
            {
                // The operation flag is checked before each property, so stopping the operation
                // ends the entry between two properties.
                if (!base.InOperate)
                {
                    return;
                }

                curPrpId = Renrafen.CommonUtil.DataConvert.ToInt(arr[i]["id"]);
                curPrpCss = arr[i]["cssSelection"].ToString();
                curPrpVal = Renrafen.CommonUtil.DataConvert.ToInt(arr[i]["valueType"]);

                //先清除当前属性值,文件框不用清除,编辑时清掉就成了传空，保留原值
                if (base.CurStep.DataOpeType != null && base.CurStep.DataOpeType.Code != "product_add")
                {
                    this.ClearProductOneProperty(curPrpCss, curPrpVal);
                }

                // One property may have several stored value rows; each is entered in turn. If it
                // has none, the field stays as cleared.
                curPrpPxRows = prpPxDt.Select("id=" + curPrpId);
                for (int j = 0; j < curPrpPxRows.Length; j++)
                {
                    this.UploadProductOneProperty(prpPxDt, curPrpPxRows[j], true, gatherProsList);
                }
            }

            // Second pass over the remaining top-level properties. Unlike the first pass, these
            // are always cleared first, whatever the step's operation type.
            arr = curPrpPxDt.Select("parentid=0 and propertyType<>1 and name not like '%品牌%'");
            for (int i = 0; i < arr.Length; i++)
            {
                if (!base.InOperate)
                {
                    return;
                }

                curPrpId = Renrafen.CommonUtil.DataConvert.ToInt(arr[i]["id"]);
                curPrpCss = arr[i]["cssSelection"].ToString();
                curPrpVal = Renrafen.CommonUtil.DataConvert.ToInt(arr[i]["valueType"]);

                //先清除当前属性值
                this.ClearProductOneProperty(curPrpCss, curPrpVal);

                curPrpPxRows = prpPxDt.Select("id=" + curPrpId);
                for (int j = 0; j < curPrpPxRows.Length; j++)
                {
                    this.UploadProductOneProperty(prpPxDt, curPrpPxRows[j], false, gatherProsList);
                }
            }

            #endregion
        }

        /// <summary>
        /// Starts the sell-property entry with empty gather lists; the Exception returned by the
        /// inner overload is dropped here.
        /// </summary>
        private void UploadSellPropertySafe(UploadOperate curOpe)
        {
            IList<ProductSellPropertyValue> gatherSellProsList = new List<ProductSellPropertyValue>();
            IList<ProductCustomPropertyValue> gatherCusomProsList = new List<ProductCustomPropertyValue>();

            this.UploadSellPropertySafe(curOpe, gatherSellProsList, gatherCusomProsList);
        }

        /// <summary>
        /// 采集某个商品属性在页面上的值
        /// </summary>
        /// <param name="sysProId">当前商品属性Id</param>
        /// <param name="css">当前商品属性Css</param>
        /// <param name="valueType">0不能进行任何操作,1下拉选择,2手工输入,3文件,4网页编辑器,5日期</param>
        /// <param name="isSellPro">是否销售属性</param>
        /// <param name="gatherProsList">采集属性值</param>
        private void GatherProductOneProperty(int sysProId, string css, int valueType, bool isSellPro, IList<ProductPropertyValue> gatherProsList)
        {
            // Reads the value attribute of the element matched by css; an empty or blank result
            // leaves the list unchanged.
            string value = JOperate.GatherText(this.WB, base.CurOpe.FrameUrl, base.CurOpe.GatherWithRegular, css, null, null, GatherPosEnum.Attribute, "value", null, null, 0, false, 0, null, null, 0, false, base.CurOpe.GroupIndex);
            if (value == null || value.Trim().Length <= 0)
            {
                return;
            }
            // An existing entry for the same property id is updated in place, so entries added
            // through here stay unique per id. For example, if property 12 is gathered as "red"
            // and then "blue", one entry holding "blue" remains.
            for (int j = 0; j < gatherProsList.Count; j++)
            {
                if (gatherProsList[j].PropertyId == sysProId)
                {
                    gatherProsList[j].PropertyValue = value;
                    return;
                }
            }

            gatherProsList.Add(new ProductPropertyValue(sysProId, value, valueType, isSellPro));
        }

        /// <summary>
        /// 清除页面属性值
        /// </summary>
        /// <param name="css"></param>
        /// <param name="valueType"></param>
        private void ClearProductOneProperty(string css, int valueType)
        {
            // Per the valueType doc, 1 is a drop-down, which is cleared with the "CLEAR_ALL"
            // marker; other types are given an empty string. allowNull is true so the empty value
            // is accepted, and keyProperty false avoids the longer wait.
            string value = "";
            if (valueType == 1)
            {
                value = "CLEAR_ALL";
            }
            this.InputProductProperty(css, value, true, valueType, false, false);
        }

        /// <summary>
        /// 根据商品属性对象，上传商品数据
        /// </summary>
        /// <param name="spDt">属性对象表</param>
        /// <param name="row">当前属性对象</param>
        /// <param name="keyProperty">当前属性比较关键</param>
        /// <param name="gatherProsList">采集属性值</param>
        private void UploadProductOneProperty(DataTable spDt, DataRow row, bool keyProperty, IList<ProductPropertyValue> gatherProsList)
        {
            // A null row is ignored, so a recursive call with a missing row simply stops.
            if (row == null)
            {
                return;
            }

            string css = row["cssSelection"].ToString();
            int valueType = Renrafen.CommonUtil.DataConvert.ToInt(row["valueType"]);
            string val = row["value"].ToString();
            int rlId = Renrafen.CommonUtil.DataConvert.ToInt(row["id"]);
            bool allowNull = Renrafen.CommonUtil.DataConvert.ToBoolean(row["allowNull"]);
            bool isSellPro = Renrafen.CommonUtil.DataConvert.ToBoolean(row["isSellPro"]);

            bool hasChildProperty = false;
            // Child properties are the rows whose parentid is this property's id and whose
            // parentPropertyValue equals the value just chosen; quotes are doubled for the
            // DataTable filter. For example, id 5 with value A'B gives "parentid=5 and
            // parentPropertyValue='A''B'".
            DataRow[] chlPrpRows = spDt.Select("parentid=" + rlId + " and parentPropertyValue='" + val.Replace("'", "''") + "'");
            if (chlPrpRows.Length > 0)
            {
                hasChildProperty = true;
            }

            // The parent is entered before it is gathered and before its children, and
            // hasChildProperty makes the entry wait longer afterwards.
            this.InputProductProperty(css, val, allowNull, valueType, keyProperty, hasChildProperty);

            //采集属性
            if (this.SysInfo == SysInfoEnum.Vt)
            {
                GatherProductOneProperty(rlId, css, valueType, isSellPro, gatherProsList);
            }

            //输入子属性
            if (hasChildProperty)
            {
                // Children inherit keyProperty, and UploadProductChildProperty calls back into
                // this method, so the recursion goes as deep as the parent links in the data.
                this.UploadProductChildProperty(spDt, chlPrpRows, keyProperty, gatherProsList);
            }
        }

        /// <summary>
        /// Walks the child rows in order and stops as soon as the operation is no longer running.
        /// </summary>
        private void UploadProductChildProperty(DataTable spDt, DataRow[] rows, bool keyProperty, IList<ProductPropertyValue> gatherProsList)
        {
            if (rows == null || rows.Length <= 0)
            {
                return;
            }

            for (int i = 0; i < rows.Length; i++)
            {
                if (!base.InOperate)
                {
                    return;
                }
                this.UploadProductOneProperty(spDt, rows[i], keyProperty, gatherProsList);
            }
        }

        private void InputProductProperty(string css, string proValue, bool allowNull, int valueType, bool keyProperty, bool hasChildProperty)
        {
            // If the element is not found yet, up to five more checks are made 500 ms apart, about
            // 2.5 s in all; entry goes ahead even if it is still not found.
            int count = JOperate.GetHtmlElementCount(this.WB, base.CurOpe.FrameUrl, false, GatherPosEnum.HtmlBody, css, null, 100);
            for (int i = 0; count <= 0 && i < 5; i++)
            {
                Thread.Sleep(500);
                count = JOperate.GetHtmlElementCount(this.WB, base.CurOpe.FrameUrl, false, GatherPosEnum.HtmlBody, css, null, 100);
            }

            // Vt path: entry happens when valueType is above 0, or when it is 0 and the element is
            // not disabled; this path always returns without reaching the general path below.
            if (this.SysInfo == SysInfoEnum.Vt)
            {
                bool disabled = JOperate.IfHtmlElementDisabled(this.WB, base.CurOpe.FrameUrl, css);
                if ((valueType == 0 && !disabled) || valueType > 0)
                {
                    JOperate.InputValue(this.WB, base.CurOpe.FrameUrl, css, proValue, allowNull);
                    Thread.Sleep(100);
                    if (!string.IsNullOrEmpty(proValue) && proValue != "CLEAR_ALL")
                    {
                        //对于关键属性要多等会
                        if (keyProperty || hasChildProperty)
                        {
                            Thread.Sleep(500);
                        }

                        // For valueType 0 the entered text is read back; if it is empty or does
                        // not contain proValue, the value is entered once more, with the extra 500
                        // ms wait for key or parent properties.
                        if (valueType == 0)
                        {
                            string value = JOperate.GatherText(this.WB, base.CurOpe.FrameUrl, false, css, null, null, GatherPosEnum.Attribute, "value", null, null, 0, 0);
                            if (string.IsNullOrEmpty(value) || value.IndexOf(proValue) < 0)
                            {
                                Thread.Sleep(100);
                                JOperate.InputValue(this.WB, base.CurOpe.FrameUrl, css, proValue, allowNull);
                                if (keyProperty || hasChildProperty)
                                {
                                    Thread.Sleep(500);
                                    return;
                                }
                            }
                        }
                    }
                }
                return;
            }

            // General path: valueType 3 (file, per the valueType doc) treats proValue as a path
            // under the application directory; a missing file enters nothing but still waits.
            if (valueType == 3)
            {
                string localUrl = AppConfig.CurrentDomainDirectory + proValue;
                if (File.Exists(localUrl))
                {
                    JOperate.InputFile(this.WB, base.CurOpe.FrameUrl, css, localUrl);
                }
            }
            else
            {
                JOperate.InputValue(this.WB, base.CurOpe.FrameUrl, css, proValue, allowNull);
            }

            // Waits 100 ms after every entry, plus 500 ms when a real value was entered into a key
            // or parent property. For example, a key property set to "X" waits 600 ms, while
            // clearing it waits 100 ms.
            Thread.Sleep(100);
            if (!string.IsNullOrEmpty(proValue) && proValue != "CLEAR_ALL")
            {
                //对于关键属性要多等会
                if (keyProperty || hasChildProperty)
                {
                    Thread.Sleep(500);
                }
            }
            return;
        }

        /// <summary>
        /// The delegate has the same signature as VtUploadSellProperty so that the call can be
        /// passed to WB.Invoke.
        /// </summary>
        private delegate Exception VtUploadSellPropertyDel(UploadOperate curOpe, IList<ProductSellPropertyValue> gatherSellProsList, IList<ProductCustomPropertyValue> gatherCusomProsList);
        /// <summary>
        /// When WB reports InvokeRequired, the call is passed through WB.Invoke and its object
        /// result is cast back to Exception; otherwise it runs directly. With WB null, nothing runs
        /// and null is returned. Errors are returned, not thrown.
        /// </summary>
        private Exception UploadSellPropertySafe(UploadOperate curOpe, IList<ProductSellPropertyValue> gatherSellProsList, IList<ProductCustomPropertyValue> gatherCusomProsList)
        {
            if (this.WB != null)
            {
                if (this.WB.InvokeRequired)
                {
                    VtUploadSellPropertyDel method = new VtUploadSellPropertyDel(this.VtUploadSellProperty);
                    object invokeResult = this.WB.Invoke(method, new object[] { curOpe, gatherSellProsList, gatherCusomProsList });
                    if (invokeResult != null)
                    {
                        return (Exception)invokeResult;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return VtUploadSellProperty(curOpe, gatherSellProsList, gatherCusomProsList);
                }
            }
            return null;
        }

        /// <summary>
        /// Default sell-property entry does nothing and reports no error; subclasses override it.
        /// </summary>
        protected virtual Exception VtUploadSellProperty(UploadOperate curOpe, IList<ProductSellPropertyValue> gatherSellProsList, IList<ProductCustomPropertyValue> gatherCusomProsList)
        {
            return null;
        }

        /// <summary>
        /// 上传商城自定义分类操作
        /// </summary>
        /// <param name="curOpe">当前操作</param>
        protected virtual void VtUploadPrdDPLM(UploadOperate curOpe)
        {
            // Reads the product's shop-sort links for the current shop; with no links the method
            // returns before the control is cleared, so the page keeps its current choice.
            int productId = uploadEntity.GetInt("id");
            string where = "itemId=" + productId + " and shopId=" + this.ShopId;
            IList<Entity> yfMbList = new Entity("sp_shopSort").FindByWhere(where);
            if (yfMbList.Count <= 0)
            {
                return;
            }

            #region 获取店铺商品分类
            // Only non-deleted shop sorts are used; if the shop has none, nothing is cleared or
            // entered.
            string dSql = "select id,sortName,keyInShop from sys_shopSort where isDelete=0 and shopId=" + this.ShopId;
            DataTable shopSortDt = DbUtil.FindDtBySql(dSql);
            if (shopSortDt.Rows.Count <= 0)
            {
                return;
            }
            #endregion
            // The control is cleared once, then each linked sort's keyInShop text is entered with
            // the operate's selection and replace settings; links whose sort was not found in the
            // table are skipped.
            JOperate.InputValue(this.WB, curOpe.FrameUrl, curOpe.CssSelection, "CLEAR_ALL", true);
            string shopSortName = null;
            DataRow[] rows = null;
            for (int i = 0; i < yfMbList.Count; i++)
            {
                rows = shopSortDt.Select("id=" + yfMbList[i].GetInt("shopSortId"));
                if (rows.Length > 0)
                {
                    shopSortName = rows[0]["keyInShop"].ToString();
                    JOperate.InputValue(this.WB, curOpe.FrameUrl, curOpe.CssSelection, shopSortName, true, curOpe.GetKeyInSelected()
                        , curOpe.NeedReplacePro, curOpe.ReplaceProName, curOpe.ReplaceProText
                        , curOpe.NeedReplaceEvent, curOpe.ReplaceEventName, curOpe.ReplaceEventMethod
                        , curOpe.CssOfOpeWhereInOneTr, curOpe.KeyOfOpeWhereInOneTr, curOpe.IndexOfOpeWhereInOneTr);
                }
            }
        }

        /// <summary>
        /// 获取上传值
        /// 为方便上传值的获取，特增加此函数，少些代码，增加效率.
        /// </summary>
        /// <param name="ope">当前操作</param>
        /// <param name="content">操作内容</param>
        protected sealed override object GetUploadValue(BaseOperate ope, OperateContent content)
        {
            // A null content returns the operate's DefaultValue as is, before any conversion.
            UploadOperate curOpe = ope as UploadOperate;
            if (content == null)
            {
                return curOpe.DefaultValue;
            }

            object oldValue = null;

            #region 先获取旧值

            // Table names are compared case-insensitively; a field on the upload entity's own
            // table is read straight from it and trimmed.
            if (content.Tablename.ToLower() == this.uploadEntity.TableName.ToLower())
            {
                oldValue = this.uploadEntity.GetString(content.Fieldname).Trim();
            }
            else
            {
                // A content on another table with no field name falls back to DefaultValue.
                if (content.Fieldname == null)
                {
                    oldValue = curOpe.DefaultValue;
                }
                else
                {
                    // Related rows come from the data operate for the current content type. Their
                    // values are formatted (decimal and double with two decimals, DateTime as
                    // yyyy-MM-dd) and joined with '|'. For example, prices 12.5 and 3 give
                    // "12.50|3.00".
                    BaseDataOperate dataOpe = DataOperateFactory.GetDataOperate(this.CurContentType);
                    IList<Entity> uploadRelEntity = dataOpe.GetUploadRelEntity(this.uploadEntity, this.optId, content.Tablename, this.ShopId, this.CurUploadStep.DataOpeType, new string[] { content.Fieldname });
                    if (uploadRelEntity.Count <= 0)
                    {
                        oldValue = curOpe.DefaultValue;
                    }
                    else
                    {
                        string tmpValue = null;
                        string manyValue = null;
                        object fieldValue = null;
                        for (int i = 0; i < uploadRelEntity.Count; i++)
                        {
                            fieldValue = uploadRelEntity[i][content.Fieldname];
                            if (fieldValue is decimal)
                            {
                                tmpValue = ((decimal)fieldValue).ToString("0.00");
                            }
                            else if (fieldValue is double)
                            {
                                tmpValue = ((double)fieldValue).ToString("0.00");
                            }
                            else if (fieldValue is DateTime)
                            {
                                tmpValue = ((DateTime)fieldValue).ToString("yyyy-MM-dd");
                            }
                            else
                            {
                                tmpValue = (fieldValue == null ? null : fieldValue.ToString());
                            }

                            // Empty values are dropped while nothing has been collected yet, but
                            // not after that. For example, "", "a", "b" gives "a|b", while "a",
                            // "", "b" gives "a||b".
                            if (string.IsNullOrEmpty(manyValue))
                            {
                                manyValue = tmpValue;
                            }
                            else
                            {
                                manyValue = manyValue + "|" + tmpValue;
                            }
                        }
                        oldValue = manyValue;
                    }
                }
            }
            #endregion

            #region 数值转换

            //自带数值转换
            object newValue;
            // A true result from the built-in conversions is returned as is. Otherwise, with the
            // default hook, newValue is the unchanged old value and goes through the general
            // conversions below.
            if (this.TransUploadValue(curOpe, content, oldValue, out newValue))
            {
                return newValue;
            }

            //转换通用数值
            if (content.Enumcode != null && content.Enumcode != "-999")
            {
                newValue = this.TransUploadSysEnum(content, newValue);
            }
            else if (content.IsAddr)
            {
                newValue = newValue.ToString().Trim();
            }
            else if (content.IsDistrict)
            {
                newValue = newValue.ToString().Trim();
            }
            return newValue;
            #endregion
        }

        /// <summary>
        /// Codes are matched exactly here, case included, unlike the lower-cased checks in
        /// UploadDataCustom. Each matched code returns true even when the value is left unchanged.
        /// </summary>
        private bool TransUploadValue(UploadOperate curOpe, OperateContent content, object beforeTranValue, out object afterTranValue)
        {
            if (content == null)
            {
                afterTranValue = beforeTranValue;
                return false;
            }

            if (content.Code == "dd_wlgs")
            {
                // The value is read as a shipping company id and mapped to this system's code;
                // dd_scwlgs below does the same.
                afterTranValue = this.TransUploadShipCompany(content, DataConvert.ToInt(beforeTranValue));
                return true;
            }

            if (content.Code == "sp_yfmb")
            {
                // The value is read as a shipping template id and replaced with the keys column of
                // its sys_shopShip row.
                int shipTempId = DataConvert.ToInt(beforeTranValue);
                string shipKeyInShopSql = "select keys from sys_shopShip where id=" + shipTempId;
                afterTranValue = DbUtil.GetStringBySql(shipKeyInShopSql);
                return true;
            }

            if (content.Code == "dd_pjsp")
            {
                // For '|'-separated bill_orderProduct keys, each row found adds its
                // productOnlineKey and productGUID, each prefixed with '|', and the leading '|' is
                // then cut. For example, "7|9" where row 7 has "A" and "G7" and row 9 is missing
                // gives "A|G7"; if nothing is found, the input is kept.
                string belongProIds = beforeTranValue as string;
                if (string.IsNullOrEmpty(belongProIds))
                {
                    afterTranValue = beforeTranValue;
                }
                else
                {
                    string onlineNumIidGuid = "";
                    Entity proRelEntity = new Entity("bill_orderProduct");
                    string[] proRelIds = belongProIds.Split('|');
                    Entity ope = null;
                    string onlineProNum = null;
                    string guidProNum = null;
                    foreach (string proRelId in proRelIds)
                    {
                        ope = proRelEntity.FindByKey(proRelId);
                        if (ope != null)
                        {
                            onlineProNum = ope.GetString("productOnlineKey");
                            if (!string.IsNullOrEmpty(onlineProNum))
                            {
                                onlineNumIidGuid = onlineNumIidGuid + "|" + onlineProNum;
                            }

                            guidProNum = ope.GetString("productGUID");
                            if (!string.IsNullOrEmpty(guidProNum))
                            {
                                onlineNumIidGuid = onlineNumIidGuid + "|" + guidProNum;
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(onlineNumIidGuid))
                    {
                        afterTranValue = beforeTranValue;
                    }
                    else
                    {
                        afterTranValue = onlineNumIidGuid.Substring(1);
                    }
                }
                return true;
            }

            if (content.Code == "dd_scwlgs")
            {
                afterTranValue = this.TransUploadShipCompany(content, DataConvert.ToInt(beforeTranValue));
                return true;
            }

            if (content.Code == "dl_dlmm")
            {
                // Decryption failures are swallowed, so text that cannot be decrypted is passed on
                // as stored.
                string pwd = beforeTranValue as string;
                try
                {
                    pwd = RijndaelCrypt.DecryptTo(pwd);
                }
                catch
                {
                }
                afterTranValue = pwd;
                return true;
            }

            #region 图片

            if (content.Code == "sp_sptp")
            {
                // Picture local paths are joined with '|' in picIndex order; a product with no
                // pictures keeps the old value.
                int productId = this.UploadEntity.GetInt("id");
                IList<Entity> picEntityList = new Entity("sp_pictures").FindByWhere("itemId={0} order by picIndex", productId);
                if (picEntityList == null || picEntityList.Count <= 0)
                {
                    afterTranValue = beforeTranValue;
                }
                else
                {
                    afterTranValue = DbUtil.ConnectValuesWithChar(picEntityList, "localPath", '|');
                }
                return true;
            }
            #endregion

            // Codes not handled above go to the subclass hook, which decides both the value and
            // whether it counts as converted.
            return this.VtTransUploadValue(curOpe, content, beforeTranValue, out afterTranValue);
        }

        #region 各种数值转换方法

        /// <summary>
        /// 上传数据时，将物流公司Id转为对应第三方平台里的编码
        /// </summary>
        /// <param name="content">操作内容</param>
        /// <param name="shipCompanyId">物流公司Id</param>
        /// <returns></returns>
        protected string TransUploadShipCompany(OperateContent content, int shipCompanyId)
        {
            // A null content gives null; otherwise the value of the non-deleted system company
            // linked to this company id for the current SysInfo is looked up.
            if (content == null)
            {
                return null;
            }
            string sql = "select sc.value from sys_shipCompany c,sys_shipCompanyRel cr,sys_sysShipCompany sc\r\n" +
                         "where c.del=0 and cr.del=0 and sc.del=0 and c.id=cr.shipCompanyId and cr.sysShipCompanyId=sc.id\r\n" +
                         "and c.id=" + shipCompanyId + " and sc.sysid=" + (int)this.SysInfo;
            return DbUtil.GetStringBySql(sql);
        }

        protected object TransUploadSysEnum(OperateContent content, object value)
        {
            // Content is not consulted; null becomes "", and anything else becomes its trimmed
            // text.
            if (value == null)
            {
                return "";
            }
            return value.ToString().Trim();
        }

        protected virtual bool VtTransUploadValue(UploadOperate curOpe, OperateContent content, object beforeTranValue, out object afterTranValue)
        {
            // Default hook: the value passes through and false lets the general conversions run.
            afterTranValue = beforeTranValue;
            return false;
        }

        #endregion

        protected Entity UploadEntity
        {
            get { return uploadEntity; }
        }

        protected UploadOperate CurUploadOpe
        {
            get
            {
                // A current operate of another type makes the direct cast throw
                // InvalidCastException; no current operate gives null.
                BaseOperate ope = base.CurOpe;
                if (ope != null)
                {
                    return (UploadOperate)ope;
                }
                return null;
            }
        }

        protected UploadStep CurUploadStep
        {
            get
            {
                // Same rule for the step: a step of another type throws on the cast, and no step
                // gives null.
                BaseStep step = base.CurStep;
                if (step != null)
                {
                    return (UploadStep)step;
                }
                return null;
            }
        }

        protected int OptId
        {
            get { return optId; }
        }

        protected virtual void SelectSort(IList<Entity> list)
        {
        }

        protected sealed override void VtSelectSort()
        {
            // Only product (sp_item) uploads may select a category; the product's sp_sysSort row
            // for this system supplies the leaf sort id, and a missing row throws.
            Entity entityData = this.UploadEntity;
            if (entityData.TableName.ToLower() != "sp_item")
            {
                throw new SysException(OpeTypeEnum.BaseOperate, "选择商品类目操作仅能在上传商品数据时使用");
            }

            Entity sysProEntity = new Entity("sp_sysSort").GetFirstByWhere("sysid=" + (int)this.SysInfo + " and itemid=" + entityData.GetInt("id"));
            if (sysProEntity == null)
            {
                throw new SysException(OpeTypeEnum.BaseOperate, "商品未选择商品类目");
            }
            int sortId = sysProEntity.GetInt("sysSortId");

            IList<Entity> sortList = new List<Entity>();
            this.SetSortList(ref sortList, sortId);
            IList<Entity> list = new List<Entity>();
            // SetSortList collects from the leaf up, so the list is reversed to go from the root
            // down. For example, leaf 30 → 20 → 10 (parentId 0) gives [30,20,10], which is passed
            // on as [10,20,30].
            for (int i = sortList.Count - 1; i >= 0; i--)
            {
                list.Add(sortList[i]);
            }

            this.SelectSort(list);
        }

        /// <summary>
        /// Adds the sort, then recurses to its parent; this stops at a missing sort row or at
        /// parentId zero or less.
        /// </summary>
        private void SetSortList(ref IList<Entity> list, int sortid)
        {
            if (list == null)
            {
                throw new Exception("第一个参数不能为空");
            }
            Entity sortEntity = new Entity("sys_sysSort");
            sortEntity = sortEntity.FindByKey(sortid);
            if (sortEntity == null)
            {
                return;
            }

            list.Add(sortEntity);
            int parentId = sortEntity.GetInt("parentId");
            if (parentId <= 0)
            {
                return;
            }
            this.SetSortList(ref list, parentId);
        }

        protected void SelectHtmlSelect(IHTMLElement parentHe, string value, StringCompareEnum scEnum)
        {
            // A null element or value does nothing; an element that is not a select throws.
            if (parentHe == null || value == null)
            {
                return;
            }

            if (parentHe.tagName == null || (parentHe.tagName != null && parentHe.tagName.ToLower() != "select"))
            {
                throw new Exception("该方法仅能用于select元素");
            }

            IHTMLElementCollection collection = parentHe.children as IHTMLElementCollection;
            IHTMLElement he = null;
            string heVal = null;
            // Options are matched by value attribute or by inner text using the given compare
            // mode, and the first match wins.
            for (int i = 0; i < collection.length; i++)
            {
                he = collection.item(i, 0) as IHTMLElement;
                heVal = HtmlUtil.GetAttribute(he, "value");
                if (StringCompare.Compare(heVal, value, scEnum) || StringCompare.Compare(he.innerText, value, scEnum))
                {
                    MyHtmlElement myHe = new MyHtmlElement(parentHe);
                    // The option's value (or its text when it has none) is written as the select's
                    // value and onchange is fired so page scripts react; if no option matches,
                    // nothing happens.
                    myHe.SetAttribute("value", string.IsNullOrEmpty(heVal) ? he.innerText : heVal);
                    myHe.InvokeMember("fireEvent", "onchange");
                    return;
                }
            }
        }
    }
}
