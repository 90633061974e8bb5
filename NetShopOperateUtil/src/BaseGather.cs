/*
 * Runs the gather step of a cross-platform product operation: it routes each operate content by
 * its code to a category, base-data, district, product-property or guided-product gather, and
 * sends unknown codes to a virtual hook. Product properties are read from the current page through
 * CSS selectors, starting at the category's top-level properties and walking down child
 * properties, then saved through the product data operate. Guided and history products are
 * gathered first, then stored in one transaction with their category row and matched property
 * rows. Category selection keeps the last chosen leaf id in the instance, so repeated calls move
 * on through the leaf categories.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using DataUtil;
using System.Collections;
using NetShopEngine;
using Renrafen.CommonUtil;
using System.Data;
namespace NetShop.OperateUtil
{
    /// <summary>
    /// Base class for gather operators; subclasses override the Vt* hooks, ParseProperty and
    /// SelectSort to supply platform-specific behaviour, while GatherDataCustom is sealed so the
    /// dispatch by code cannot change.
    /// </summary>
    public class BaseGather : ParentOperater
    {
        /// <summary>
        /// 上次选择的类目Id号
        /// </summary>
        int lastId = 0;
        
        /// <summary>
        /// 基类，非公开。跨平台抓取的抓取操作类。
        /// </summary>
        /// <param name="sysInfo"></param>
        public BaseGather(SysInfoEnum sysInfo):base(sysInfo)
        {
        }

        /// <summary>
        /// Entry point called by the parent operator for each content; the content's Code picks the
        /// routine, and every routine reads its page, step and shop state from inherited members
        /// rather than from the content itself.
        /// </summary>
        protected sealed override void GatherDataCustom(OperateContent content)
        {
            // A null content is skipped silently, before Code is read.
            if (content == null)
            {
                return;
            }
            string opeCode = content.Code;
            // "zd_spsx" and "ls_spsx" both run the same guided-product routine; any code not
            // listed falls through to VtGatherDataCustom.
            switch (opeCode)
            {
                case "xt_splm":     //商品类目抓取
                    VtGatherPrdSort();
                    break;
                case "xt_splmsx":   //类目属性抓取
                    VtGatherSortProperty();
                    break;
                case "xt_jcsj":     //基础数据抓取
                    VtGatherBaseData();
                    break;
                case "xt_xzqh":     //行政区划抓取
                    VtGatherDistrict();
                    break;
                case "sp_spsx":     //商品属性抓取
                    GatherProductProperty();
                    break;
                case "zd_spsx":     //指导商品属性抓取
                    GatherSpecialProductProperty();
                    break;
                case "ls_spsx":     //历史商品属性抓取
                    GatherSpecialProductProperty();
                    break;
                default:
                    VtGatherDataCustom(content);
                    break;
            }
        }

        /// <summary>
        /// 虚拟方法，执行自定义抓取
        /// </summary>
        protected virtual void VtGatherDataCustom(OperateContent content)
        {
            // Default behaviour for an unlisted code is to fail with the content's name and code
            // in the message, so a subclass that adds codes must override this method.
            throw new SysException(OpeTypeEnum.GatherOpe, "未定义" + content.Name + "(" + content.Code + ")的特殊采集方法");
        }

        #region 商品属性抓取

        /// <summary>
        /// Saves the gathered product first, finds its category in the shop sort table for this
        /// platform, preloads that category's property definitions, collects property values from
        /// the page, and saves them only if the operation is still running.
        /// </summary>
        private void GatherProductProperty()
        {
            // Direct casts: if the current step or data operate is of another type this throws
            // InvalidCastException rather than returning.
            GatherStep step = (GatherStep)CurStep;
            ProductOperate dataOpe = (ProductOperate)DataOperate;

            // GetCurProduct also inserts or updates the gathered product, so this has a side
            // effect even when no category is found afterwards.
            Entity product = GetCurProduct(step, dataOpe);
            if (product == null)
            {
                return;
            }
            int productId = product.GetInt("id");
            int shopId = product.GetInt("shopId");

            // The shop sort row is matched on both the platform id and the product id; without it
            // there is no sysSortId to look up property definitions, so the method stops.
            Entity entSort = new Entity(Const.shopPrefix + "sysSort").GetFirstByWhere("sysid=" + (int)this.SysInfo + " and itemId=" + productId);

            if (entSort == null)
            {
                return;
            }
            int sysSortId = entSort.GetInt("sysSortId");

            //抓取属性前依据情况先载入属性信息，便于进一步匹配
            VtBeforeGatherProductProperty(product, sysSortId);

            // Three collectors filled by the HTML gather: ordinary property values are filled
            // here, while the sell-property and custom-property lists are only filled by the
            // VtGatherProductSellProperty override.
            IList<ProductPropertyValue> gatherProperys = new List<ProductPropertyValue>();
            IList<ProductSellPropertyValue> sellProsList = new List<ProductSellPropertyValue>();
            IList<ProductCustomPropertyValue> customProsList = new List<ProductCustomPropertyValue>();
            //从页面HTML中抓取商品属性
            GatherProductPropertyFromHtml(gatherProperys, sellProsList, customProsList , sysSortId);

            // InOperate is checked again because the gather loops return early when the operation
            // stops, which would otherwise save a partial set.
            if (InOperate)
            {
                dataOpe.SaveProductProperty(productId, (int)this.SysInfo, sysSortId, gatherProperys, sellProsList, customProsList, shopId);
            }
        }

        /// <summary>
        /// Returns null when there is no data operate or no gather key; otherwise saves the step's
        /// TmpData under that key for the current shop and returns the entity the save produces.
        /// </summary>
        private Entity GetCurProduct(GatherStep step, BaseDataOperate dataOpe)
        {
            if (dataOpe == null)
            {
                return null;
            }
            OperateContent opeContent=null;
            // opeContent is filled by GetGatherKey through the out parameter and passed on to the
            // save unchanged.
            string key = GetGatherKey(step, out opeContent);
            if (key == null)
            {
                return null;
            }
            return dataOpe.SaveGatherData(step.TmpData, Shop, key, opeContent);
        }

        /// <summary>
        /// Recursively gathers child properties whose parent is parentSysProId and whose
        /// parentPropertyValue matches the value just read for that parent; each found value is
        /// appended to gatherProsList, so the list ends up in depth-first order.
        /// </summary>
        private void GatherProductChildPropertyFromHtml(IList<ProductPropertyValue> gatherProsList, int parentSysProId, string parentSysProValue, int parentSysProValueType)
        {
            // Stops at once when the operation has ended, and is checked again per child row
            // below.
            if (!InOperate)
            {
                return;
            }

            // An empty or null parent value cannot select any child, so nothing is queried.
            if (string.IsNullOrEmpty(parentSysProValue) || parentSysProValue.Length <= 0)
            {
                return;
            }
            string sql = null;

            // valueType 1 is treated as multi-select: its value holds several options joined by
            // '|', and any of them may have children.
            if (parentSysProValueType == 1)//如果是多选属性
            {
                string whereStr = null;
                // Example: "a|b||c" splits to a, b, c (empty entries dropped), and the loop builds
                // 'a','b','c' for the IN list; a value like "x'y" becomes 'x''y' so the quote
                // stays inside the literal.
                string[] values = parentSysProValue.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < values.Length; i++)
                {
                    if (whereStr == null)
                    {
                        whereStr = "'" + values[i].Replace("'", "''") + "'";
                    }
                    else
                    {
                        whereStr = whereStr + ",'" + values[i].Replace("'", "''") + "'";
                    }
                }
                // Only separators, such as "||", leave no values and thus no IN list, so the
                // method returns rather than run a query with an empty IN list.
                if (whereStr == null)
                {
                    return;
                }
                // Selects the live (del=0) children of the parent property for any of the chosen
                // values, with the columns the loop below reads.
                sql = @"select p.id,p.valueType,p.isSellPro,p.cssSelection,p.name from sys_sysProperty p
                        where p.parentId=" + parentSysProId + " and p.parentPropertyValue in (" + whereStr + ") and p.del=0";
            }
            else
            {
                // Single-valued parent: quotes are doubled before the value is placed in the
                // equality test.
                parentSysProValue=parentSysProValue.Replace("'", "''");
                sql = @"select p.id,p.valueType,p.isSellPro,p.cssSelection,p.name from sys_sysProperty p
                        where p.parentId=" + parentSysProId + " and p.parentPropertyValue='" + parentSysProValue + "' and p.del=0";
            }

            // No matching children ends this branch of the recursion.
            IList<EntityCustom> lstChildPro = DbUtil.FindBySql(sql);
            if (lstChildPro.Count <= 0)
            {
                return;
            }

            int childProId = 0;
            int childValueType = 0;
            bool childIsSellPro = false;
            string childProValue = null;            
            string proCssSelector = null;

            ProductPropertyValue propertyValue = null;

            // Locals are reused on each pass; a row without a CSS selector is skipped, because the
            // selector is the only way its value is read from the page.
            for (int i = 0; i < lstChildPro.Count; i++)
            {
                if (!InOperate)
                {
                    return;
                }
                proCssSelector = lstChildPro[i].GetStringNull("cssSelection");
                if (proCssSelector != null)
                {
                    childProId = lstChildPro[i].GetInt("id");
                    childValueType = lstChildPro[i].GetInt("valueType");
                    childIsSellPro = lstChildPro[i].GetBoolean("isSellPro");
                    // Reads the "value" attribute of the element matched by the child's selector
                    // in the current frame, with the current operation's regex flag and group
                    // index.
                    childProValue = JOperate.GatherText(WB
                            , CurOpe.FrameUrl
                            , CurOpe.GatherWithRegular
                            , proCssSelector
                            , null
                            , null
                            , GatherPosEnum.CssSelector
                            , "value"
                            , null
                            , null, 0, false, 0, null, null, 0, false,CurOpe.GroupIndex);
                    // Blank or whitespace-only values are ignored, so a child with no chosen value
                    // on the page adds nothing and is not descended into.
                    if (childProValue != null && childProValue.Trim().Length > 0)
                    {
                        // Each gathered value carries the property id, the raw page value, its
                        // value type and whether it is a sell property.
                        propertyValue = new ProductPropertyValue(childProId, childProValue, childValueType, childIsSellPro);
                        gatherProsList.Add(propertyValue);

                        //递归进入
                        if (childValueType < 2 && VtHasChildProperty(proCssSelector, childValueType, childProValue))
                        {
                            // Descends only for value types below 2 and when VtHasChildProperty
                            // agrees; the base hook always agrees, so by default every single or
                            // multi value is searched for children.
                            GatherProductChildPropertyFromHtml(gatherProsList, childProId, childProValue, childValueType);
                        }
                        else if (childValueType == (int)PrdProValueTypeEnum.Option && base.SysInfo == SysInfoEnum.Taobao && childProValue == "20000:-1")
                        {
                            //处理“其他”选项
                            string selValue = JOperate.GetSelectOptionProperty(base.WB
                                , CurOpe.FrameUrl
                                , proCssSelector
                                , childProValue
                                , "innertext");
                            // The else branch is reached only when the recursion test above fails.
                            // It reads the option's inner text and keeps it only when it contains
                            // neither "其他" nor "其它".
                            if (selValue != null && selValue.IndexOf("其他") < 0&&selValue.IndexOf("其它")<0)
                            {
                                // Looks up the property whose parent is this child and whose
                                // parentPropertyValue is exactly the option value read from the
                                // page.
                                sql = "select id,valueType,isSellPro from " + Const.sysPrefix + "sysProperty where parentId=" + childProId + " and parentPropertyValue='" + childProValue + "'";
                                IList<EntityCustom> lstp = DbUtil.FindBySql(sql);
                                if (lstp.Count > 0)
                                {
                                    // Only the first matching row is used, and the selected
                                    // option's text, not the option value, is stored as its value.
                                    propertyValue = new ProductPropertyValue(lstp[0].GetInt("id"), selValue, lstp[0].GetInt("valueType"), lstp[0].GetBoolean("isSellPro"));
                                    gatherProsList.Add(propertyValue);
                                }
                            }                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gathers the category's top-level properties (parentid=0, del=0) from the page,
        /// descending into children, and triggers the sell-property gather on the first sell
        /// property that has a value; then adds platform-specific sell or colour and size handling.
        /// </summary>
        private void GatherProductPropertyFromHtml(IList<ProductPropertyValue> gatherProsList, IList<ProductSellPropertyValue> gatherSellProsList, IList<ProductCustomPropertyValue> gatherCustomProsList, int sysSortId)
        {
            //获取父类目的属性
            string sql = @"select id,valueType,isSellPro,cssSelection,name
                        from sys_sysProperty where sortid=" + sysSortId + " and parentid=0 and del=0";

            int proId = 0;
            int valueType = 0;
            bool isSellPro = false;
            string proCssSelector = null;
            string gatherPropertyValue = null;
            // Ensures VtGatherProductSellProperty runs at most once inside the loop, however many
            // sell properties have values.
            bool hasTenGathered = false;

            ProductPropertyValue gatherProValue = null;

            // One query for all top-level properties; the loop stops early whenever InOperate
            // turns false.
            IList<EntityCustom> nullParentPropertyList = DbUtil.FindBySql(sql);
            for (int pindex = 0; pindex < nullParentPropertyList.Count; pindex++)
            {
                if (!InOperate)
                {
                    return;
                }

                // Properties without a CSS selector cannot be read from the page and are skipped.
                proCssSelector = nullParentPropertyList[pindex].GetStringNull("cssSelection");
                if (proCssSelector != null)
                {
                    proId = nullParentPropertyList[pindex].GetInt("id");
                    valueType = nullParentPropertyList[pindex].GetInt("valueType");
                    isSellPro = nullParentPropertyList[pindex].GetBoolean("isSellPro");
                    // Same attribute read as for child properties: the "value" attribute of the
                    // selector's element in the current frame.
                    gatherPropertyValue = JOperate.GatherText(WB
                            , CurOpe.FrameUrl
                            , CurOpe.GatherWithRegular
                            , proCssSelector
                            , null
                            , null
                            , GatherPosEnum.CssSelector
                            , "value"
                            , null
                            , null, 0, false, 0, null, null, 0, false, CurOpe.GroupIndex);

                    if (gatherPropertyValue != null && gatherPropertyValue.Trim().Length > 0)
                    {
                        gatherProValue = new ProductPropertyValue(proId, gatherPropertyValue, valueType, isSellPro);
                        gatherProsList.Add(gatherProValue);

                        //递归进入
                        if (valueType < 2 && VtHasChildProperty(proCssSelector, valueType, gatherPropertyValue))
                        {
                            // Starts the recursive child walk with this property as parent; see
                            // GatherProductChildPropertyFromHtml for the multi-value split.
                            GatherProductChildPropertyFromHtml(gatherProsList, proId, gatherPropertyValue, valueType);
                        }
                        else if (valueType == (int)PrdProValueTypeEnum.Option && base.SysInfo == SysInfoEnum.Taobao && gatherPropertyValue == "20000:-1")
                        {
                            //处理“其他”选项
                            string selValue = JOperate.GetSelectOptionProperty(base.WB
                                , CurOpe.FrameUrl
                                , proCssSelector
                                , gatherPropertyValue
                                , "innertext");
                            // Same option handling as for children: reached only when the
                            // recursion test fails, and the text is kept only if it contains
                            // neither "其他" nor "其它".
                            if (selValue != null && selValue.IndexOf("其他") < 0 && selValue.IndexOf("其它") < 0)
                            {
                                sql = "select id,valueType,isSellPro from " + Const.sysPrefix + "sysProperty where parentId=" + proId + " and parentPropertyValue='" + gatherPropertyValue + "'";
                                IList<EntityCustom> lstp = DbUtil.FindBySql(sql);
                                if (lstp.Count > 0)
                                {
                                    gatherProValue = new ProductPropertyValue(lstp[0].GetInt("id"), selValue, lstp[0].GetInt("valueType"), lstp[0].GetBoolean("isSellPro"));
                                    gatherProsList.Add(gatherProValue);
                                }
                            }
                        }
                        //抓取销售属性
                        if (isSellPro && !hasTenGathered)
                        {
                            // The sell-property gather may be long, so the operation state is
                            // checked again before starting it.
                            if (!InOperate)
                            {
                                return;
                            }
                            //抓取这批销售属性下的信息
                            VtGatherProductSellProperty(gatherSellProsList, gatherCustomProsList, sysSortId);
                            // Set after the first call, so later sell properties in the loop still
                            // have their own values recorded but do not start another
                            // sell-property gather.
                            hasTenGathered = true;
                        }
                    }
                }
            }

            //如果没有抓取标准销售属性，则当作自定义销售属性处理
            if (base.SysInfo == SysInfoEnum.UNI || base.SysInfo == SysInfoEnum.TT)
            {
                // For UNI and TT this runs after the loop regardless of hasTenGathered, so the
                // hook can run twice for these platforms and must cope with lists it already
                // filled.
                VtGatherProductSellProperty(gatherSellProsList, gatherCustomProsList, sysSortId);
            }
            //如果销售属性都没有则直接拿淘宝默认的销售属性（数据库销售属性可得）
            if (base.SysInfo == SysInfoEnum.Taobao)
            {
                // For Taobao the colour and size hook runs after every loop, even when sell
                // properties were gathered; the base hook does nothing.
                this.VtGatherCustomColorAndSize(gatherProsList,sysSortId);
            }
        }

        /// <summary>
        /// 在抓取商品属性抓取前调用此方法。如有其他需要在此方法中处理。该方法为加载属性。用于普通抓取。
        /// 因为还要匹配属性，如果想自定义采集，请使用子类的公共匹配方法。
        /// </summary>
        /// <param name="product"></param>
        /// <param name="sysSortId"></param>
        protected virtual void VtBeforeGatherProductProperty(Entity product, int sysSortId)
        {
            // Default preparation downloads the property definitions for the category;
            // DownloadPropertyInfo ignores ids of zero or below.
            DownloadPropertyInfo(sysSortId);
        }

        /// <summary>
        /// 抓取这批销售属性下的信息,集成可用于普通开放平台抓取该信息、TIT平台抓取天猫颜色尺寸自定义数据、
        /// TOP淘宝销售属性抓取且无默认值情况。
        /// </summary>
        /// <param name="gatherSellProsList"></param>
        /// <param name="gatherCustomProsList"></param>
        /// <param name="sysSortId"></param>
        protected virtual void VtGatherProductSellProperty(IList<ProductSellPropertyValue> gatherSellProsList, IList<ProductCustomPropertyValue> gatherCustomProsList, int sysSortId)
        {
        }

        /// <summary>
        /// 针对淘宝采集颜色尺寸，如采集不到，则使用推荐的颜色尺寸采集
        /// </summary>
        /// <param name="gatherProsList"></param>
        protected virtual void VtGatherCustomColorAndSize(IList<ProductPropertyValue> gatherProsList,int sysSortId)
        {
        }

        /// <summary>
        /// Decides whether to look for child properties of a gathered value; returning true (the
        /// default) always triggers a database lookup for children.
        /// </summary>
        protected virtual bool VtHasChildProperty(string cssSelector, int valueType, string propertyValue)
        {
            return true;
        }

        #endregion

        #region 类目抓取

        /// <summary>
        /// 选择相关类目的实现( 商品详细直接选合适的类目
        /// </summary>
        /// <param name="list"></param>
        protected virtual void SelectSort(IList<Entity> list)
        {
        }

        /// <summary>
        /// Walks up the category tree from sortid through parentId, adding each row, so the list
        /// ends with the leaf first and the root last. Example: leaf 30 with parent 20 and root 10
        /// (parentId 0) gives [30, 20, 10].
        /// </summary>
        private void SetSortList(ref IList<Entity> list, int sortid)
        {
            if (list==null)
            {
                throw new Exception("第一个参数不能为空");
            }
            // FindByKey returns null for a missing id, which ends the walk without error, so a
            // broken parent link yields a partial path.
            Entity ent = new Entity(Const.sysPrefix + "sysSort");
            ent = ent.FindByKey(sortid);
            if (ent == null)
            {
                return;
            }
            list.Add(ent);
            int parentid = ent.GetInt("parentId");
            // A parentId of zero or below marks the root.
            if (parentid <= 0)
            {
                return;
            }
            // Recurses once per level; the ref list is the same object throughout, so all levels
            // append to it.
            this.SetSortList(ref list, parentid);
        }

        /// <summary>
        /// Picks the next leaf category above lastId, builds its root-to-leaf path and hands it to
        /// SelectSort; when none is left it signals that the step is finished.
        /// </summary>
        protected override void VtSelectSort()
        {
            // A leaf is an undeleted category whose id is no one's parentId; the platform id 2 and
            // the two name filters are fixed in the query, and id > lastId keeps earlier picks
            // out.
            string sql = @"select top (1) a.id from sys_sysSort a 
                        where a.sysid=2 and a.del=0 and a.id not in
                        (
	                        select distinct b.parentid from sys_sysSort b where b.del=0
                        )    
                        and a.name<>'出租' and a.name<>'出售' and a.id>" + this.lastId;
            // An id of zero or below means no row came back, which ends the category walk for this
            // step.
            int id = DbUtil.GetIntBySql(sql);
            if (id <= 0)
            {
                this.FireNeedSetStepFinishEvent();
                return;
            }
            // lastId is advanced before SelectSort runs, so a category that fails is not picked
            // again.
            this.lastId = id;
            IList<Entity> lst = new List<Entity>();
            this.SetSortList(ref lst, id);
            // On Taobao, when the root of the path is named "保健食品", the leaf is skipped and the
            // next one is tried.
            if (this.SysInfo == SysInfoEnum.Taobao && lst.Count > 0 && lst[lst.Count - 1].GetString("name") == "保健食品")
            {
                VtSelectSort();
                return;
            }
            IList<Entity> rootFirstSorts = new List<Entity>();
            // Reverses the leaf-first list into root-first order, which is the order SelectSort
            // receives.
            for (int i = lst.Count - 1; i >= 0; i--)
            {
                rootFirstSorts.Add(lst[i]);
            }
            // PrdSortNotFindException is logged and the next leaf is tried by recursion; other
            // exceptions propagate to the caller.
            try
            {
                this.SelectSort(rootFirstSorts);
            }
            catch (PrdSortNotFindException exx)
            {
                ExceptionLog.WriteLog(exx);
                VtSelectSort();
                return;
            }
            // For the history-product content type the step is set back to ordinary after a
            // category is chosen.
            if (this.CurContentType == ContentTypeEnum.HistorySellProductProperty)
            {
                this.FireNeedSetStepOrdinaryEvent();
            }
        }
        #endregion

        #region 指导商品抓取
        /// <summary>
        /// 根据选择完成抓取信息处理
        /// </summary>
        private void GatherSpecialProductProperty()
        {
            //先抓取数据
            this.GatherDataDefault(this.CurOpe, base.CurOpe.OperateContent.Code);
            // GatherDataDefault runs the current operation first and leaves its result in
            // CurOpe.OpeResult, which holds the property string parsed below.
            this.TransGatherZD_SPSX(base.CurOpe.OpeResult);
        }

        /// <summary>
        /// Stores a guided or history product from the step's TmpData. Without a category only the
        /// base item and content are saved, then moved or queued for translation; with a category
        /// the property string is parsed, definitions are downloaded and SaveZDSP stores item,
        /// category and properties.
        /// </summary>
        protected void TransGatherZD_SPSX(string specialProductProperty)
        {
            // TmpData holds the gathered fields keyed "table:column", which FillEntityFromCus
            // later maps onto entities.
            EntityCustom gatherData_Base_Info = CurStep.TmpData;

            //处理类目ID
            int sysSortID = gatherData_Base_Info.GetInt("sysSortId");

            int toShopSysSortId = 0;
            //如果类目找不到则重新选
            if (sysSortID <= 0)
            {
                // No category: everything below runs in one transaction on the same helper.
                TranslateProduct translate = new TranslateProduct();
                IDbHelper helper = DbHelperFactory.GetDbHelper();
                bool isCommited = false;
                try
                {
                    // The helper must be passed to every entity and service call inside this block
                    // so their work commits or rolls back together.
                    helper.BeginTransaction();
                    Entity ent_zd_base_info = this.SaveZDSPBaseInfo(helper, gatherData_Base_Info);

                    // The shop's sysId and remark decide the path: when they differ the item is
                    // moved with MoveProduct and its base data removed; when equal a translate
                    // operation is created with remark as the target id.
                    if (this.Shop.GetString("sysId") != this.Shop.GetString("remark"))
                    {
                        TranslateProductService tp = new TranslateProductService();
                        int itemId = ent_zd_base_info.GetInt("id");
                        int shopId = this.Shop.GetInt("id");
                        bool isbase = true;
                        // MoveProduct runs before DeleteOldShopData, so the delete only removes
                        // shop rows after the move has been done on the same transaction.
                        tp.MoveProduct(helper, itemId, shopId, "0");
                        this.DeleteOldShopData(helper, itemId, isbase);
                    }
                    else
                    {
                        // remark is converted with DataConvert.ToInt, the same value compared with
                        // sysId above.
                        translate.CreateOperation(helper, ent_zd_base_info.GetInt("id"), DataConvert.ToInt(this.Shop.GetString("remark")));
                    }
                    helper.Commit();
                    isCommited = true;
                }
                catch (Exception ex)
                {
                    // Rollback only happens if Commit was not reached; the error is logged and
                    // rethrown to the caller.
                    if (!isCommited)
                    {
                        helper.Rollback();
                    }
                    ExceptionLog.WriteLog(ex, "存储抓取商品信息失败");
                    throw ex;
                }
            }
            else
            {
                //先将TOP格式的插入到某临时字典中,之后的解析用到这个数据
                Dictionary<string, string> proDic = new Dictionary<string, string>();
                // A null property string leaves the dictionary empty, so no properties match
                // later; a non-null string needs a ParseProperty override, since the base one
                // throws.
                if (specialProductProperty != null)
                {
                    this.ParseProperty(proDic, specialProductProperty);
                }               
                toShopSysSortId = sysSortID;
                //从Web上下载属性、属性值、属性绑定类目信息
                this.DownloadPropertyInfo(sysSortID);
                
                // The sort id taken from TmpData is used as the target category when saving.
                this.SaveZDSP(gatherData_Base_Info, toShopSysSortId, proDic);
            }
        }

        /// <summary>
        /// Removes the shop item row for itemId and, depending on isBase, either only its content
        /// row or the content, category, property, sell-property and custom-property rows, all on
        /// the given helper so they follow its transaction.
        /// </summary>
        public void DeleteOldShopData(IDbHelper helper,int itemId,bool isBase)
        {
            try
            {
                string sql = string.Empty;
                sql = "delete from " + Const.shopPrefix + "item where id=" + itemId;
                helper.ExecuteNonQuery(sql);
                // isBase true: only the item and its content are removed.
                if (isBase)//如果来自指导官方或是历史商品库的,只删除商品基本信息表
                {
                    sql = "delete from " + Const.shopPrefix + "itemContent where itemId =" + itemId;
                    helper.ExecuteNonQuery(sql);
                }
                else//如果是其他商品则删除其详细相关信息
                {
                    // isBase false: each listed table is cleared for this itemId, one statement
                    // per table.
                    string[] strTypes = new string[] { "sp_itemContent", "sp_sysSort", "sp_property", "sp_sellProperty", "sp_customProperty", "sp_customPropertyValue" };
                    foreach (string type in strTypes)
                    {
                        sql = "delete from " + type + " where itemId=" + itemId;
                        helper.ExecuteNonQuery(sql);
                    }

                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                // The bare throw keeps the original stack trace after logging.
                throw;
            }

        }


        /// <summary>
        /// 解析top属性格式协议的 属性赋值到Dictionary&lt;string, string&gt; 用以下面TransGatherZD_SPSX方法生成商品时匹配属性
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="proStr"></param>
        protected virtual void ParseProperty(Dictionary<string, string> dic, string proStr)
        {
            // Must be overridden: TransGatherZD_SPSX calls this whenever a category was found and
            // the property string is not null.
            throw new Exception("未实现");
        }

        /// <summary>
        /// Downloads the properties and their category bindings for the pair of ids; either id at
        /// zero or below skips the download.
        /// </summary>
        private void DownloadPropertyInfo(int toSysSortId, int prdSortId)
        {
            if (prdSortId <= 0||toSysSortId<=0)
            {
                return;
            }


            PropertyAndValueDownload pvDonwLoad = new PropertyAndValueDownload();
            pvDonwLoad.DonloadPropertyInfoAndRelationBySortId(toSysSortId, prdSortId);
        }

        /// <summary>
        /// Downloads property definitions for one system category; ids of zero or below are
        /// ignored, so callers may pass an unresolved id.
        /// </summary>
        private void DownloadPropertyInfo(int sortId)
        {
            if (sortId <= 0)
            {
                return;
            }
            PropertyAndValueDownload pvDonwLoad = new PropertyAndValueDownload();
            pvDonwLoad.DownloadPropertyInfoBySysSortId(sortId);
        }

        /// <summary>
        /// 抓取的指导商品保持原有信息，如标题描述等
        ///  完成至历史表的插入
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="cusEntity"></param>
        /// <returns></returns>
        private Entity SaveZDSPBaseInfo(IDbHelper dbHelper, EntityCustom cusEntity)
        {
            // Shop default values, when present, supply shipping and location fields for the new
            // item.
            Entity shopDefValue = GetDefaultValue(this.Shop.GetInt("id"));

            Entity ent = new Entity(Const.shopPrefix + "item", dbHelper);
            
            // Copies every gathered field whose name starts with this entity's table name followed
            // by ':' onto the item.
            FillEntityFromCus(cusEntity, ent);
            if (string.IsNullOrEmpty(ent.GetString("name")))
            {
                throw new Exception("抓取商品失败，请在网络良好时单击“重新下载”，以再次抓取该商品");
            }
            // An empty name means the page was not gathered properly, so saving stops with an
            // error asking for a re-download.
            ent["del"] = 0;
            
            // When sysId equals remark the item belongs to this shop; otherwise shopId is -1, and
            // in both cases sysId is parsed as an integer, which throws if it is not numeric.
            if (Shop.GetString("sysId") == Shop.GetString("remark"))
            {
                ent["shopId"] = Shop.GetInt("id");
                ent["sysId"] = Int32.Parse(Shop.GetString("sysId"));
            }
            else
            {
                ent["shopId"] = -1;
                ent["sysId"] = Int32.Parse(Shop.GetString("sysId"));
            }
            // Every item saved here gets state 2.
            ent["state"] = 2;

            //分别加载
            ent["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();

            // Shipping costs are only copied when non-empty, so a blank default does not overwrite
            // a gathered value; the other default fields are copied as they are.
            if (shopDefValue != null)
            {
                ent["shipWay"] = shopDefValue.GetString("shipWay");
                ent["province"] = shopDefValue.GetString("province");
                ent["city"] = shopDefValue.GetString("city");
                if (!string.IsNullOrEmpty(shopDefValue.GetString("shipSlow")))
                {
                    ent["shipSlow"] = shopDefValue.GetString("shipSlow");
                }
                if (!string.IsNullOrEmpty(shopDefValue.GetString("shipFast")))
                {
                    ent["shipFast"] = shopDefValue.GetString("shipFast");
                }
                if (!string.IsNullOrEmpty(shopDefValue.GetString("shipEMS")))
                {
                    ent["shipEMS"] = shopDefValue.GetString("shipEMS");
                }
                ent["shipTplId"] = shopDefValue.GetInt("shipTplId");
                ent["useShipTpl"] = shopDefValue.GetString("useShipTpl");
                ent["provinceName"] = shopDefValue.GetString("provinceName");
                ent["cityName"] = shopDefValue.GetString("cityName");
                ent["shipWayName"] = shopDefValue.GetString("shipWayName");
            }

            // Insert fills the generated id, which is then read back for the content row and the
            // step data.
            ent.Insert();
            int itemid = ent.GetInt("id");
            // Stores the new id in the step's TmpData under "productId" for later steps.
            this.CurStep.TmpData["productId"] = itemid;
            //保存指导商品的详细信息
            this.SaveZDSPContent(dbHelper, itemid, cusEntity);

            return ent;
        }

        /// <summary>
        /// Inserts the content row for a new item on the same helper, so it follows the caller's
        /// transaction.
        /// </summary>
        private void SaveZDSPContent(IDbHelper dbHelper, int spItemId, EntityCustom cusEntity)
        {
            Entity ent = new Entity(Const.shopPrefix + "itemContent", dbHelper);
            ent["itemId"] = spItemId;
            // The content text comes from the gathered field named with the itemContent table
            // prefix and ":content".
            ent["content"] = cusEntity.GetString(Const.shopPrefix + "itemContent:content");
            ent["uploadFailMsg"] = null;
            ent["faultReason"] = null;
            ent["modifyDate"] = DateTime.Now;
            ent.Insert();
        }

        /// <summary>
        /// 从运费方案模板更变商品表运费相关信息
        /// </summary>
        private Entity GetDefaultValue(int shopId)
        {
            // Returns the first default-value row for the shop, or null when the shop has none.
            Entity ent = new Entity(Const.sysPrefix + "shopDefaultValue").GetFirstByWhere("shopId=" + shopId);

            return ent;
        }

        /// <summary>
        /// Maps gathered fields onto an entity by table prefix. Example: for a table named "Item"
        /// the key is "item:", so the field "item:name" sets column "name"; a field "Item:name"
        /// does not match, since the comparison is case-sensitive and the key is lower case.
        /// </summary>
        protected virtual void FillEntityFromCus(EntityCustom gatherData, Entity entity)
        {
            if (gatherData == null || entity == null)
            {
                return;
            }
            // The table name is lower-cased and trimmed, so gathered field names must use the
            // lower-case table name.
            string table = (entity.TableName).ToLower().Trim();
            string key = table + ":";
            IList<Field> fields = gatherData.Fields;
            Field prop;
            for (int i = 0; i < fields.Count; i++)
            {
                prop = fields[i];
                // IndexOf(key) == 0 requires the key at the very start; fields for other tables
                // are left out.
                if (prop.FieldName.IndexOf(key) == 0)
                {
                    entity.SetValue(prop.FieldName.Substring(key.Length), prop.FieldValue, true);
                }
            }
        }

        /// <summary>
        /// 存储指导商品，保存商品指导后的商品信息
        /// </summary>
        /// <param name="cusEntity"></param>
        /// <param name="sortId"></param>
        /// <param name="proDic"></param>
        private void SaveZDSP(EntityCustom cusEntity, int sortId, Dictionary<string, string> proDic)
        {
            // Loads the matched property rows before the transaction starts, then, in one
            // transaction, inserts the item, its shop category row and one property row per match,
            // and either creates a translate operation or moves the item, depending on whether the
            // shop's sysId equals remark.
            TranslateProduct translate = new TranslateProduct();
            // Matching reads only the system tables and uses the dictionary built by
            // ParseProperty.
            IList<Entity> lstPrdProperty = this.GetLstPrdProperty(sortId, proDic);
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            bool isCommited = false;
            try
            {
                // All inserts below use this helper, so a failure at any point rolls back the
                // item, category and properties together.
                helper.BeginTransaction();

                Entity entZd = SaveZDSPBaseInfo(helper, cusEntity);

                //保存类目ID在商品类目后打包存储
                int itemId = entZd.GetInt("id");
                // The system category row supplies the name and path; if it is missing the shop
                // category row is still inserted without them.
                Entity entPrdSort =new Entity(Const.sysPrefix + "sysSort",helper).FindByKey(sortId);
                Entity entSort = new Entity(Const.shopPrefix + "sysSort", helper);
                entSort["itemId"] = itemId;
                entSort["shopId"] = Shop.GetInt("id");
                entSort["sysId"] = Int32.Parse(Shop.GetString("sysId"));
                entSort["sysSortId"] = sortId;
                entSort["modifyTime"] = System.DateTime.Now;
                // sysSortName and sysSortPath are only set when the system category exists.
                if (entPrdSort != null)
                {
                    entSort["sysSortName"] = entPrdSort.GetString("name");
                    entSort["sysSortPath"] = entPrdSort.GetString("path");
                }
                entSort.Insert();

                // Same ownership rule as the base info: the shop's own id when sysId equals
                // remark, otherwise -1.
                if (Shop.GetString("sysId") == Shop.GetString("remark"))
                {
                    foreach (Entity pro in lstPrdProperty)
                    {
                        // Each matched row is cloned before saving so the list entries are not
                        // changed; the clone is bound to the transaction helper before insert.
                        Entity entPro = pro.Clone(false);
                        entPro.DbHelper = helper;
                        entPro["itemId"] = itemId;
                        entPro["shopId"] = Shop.GetInt("id");
                        entPro.Insert();
                    }
                    translate.CreateOperation(helper, itemId, Shop.GetInt("id"));
                }
                else
                {
                    // Non-owned shop: properties are saved with shopId -1, then the item is moved
                    // and its detail rows removed with isBase false.
                    foreach (Entity pro in lstPrdProperty)
                    {
                        Entity entPro = pro.Clone(false);
                        entPro.DbHelper = helper;
                        entPro["itemId"] = itemId;
                        entPro["shopId"] = -1;
                        entPro.Insert();
                    }
                    int shopId = this.Shop.GetInt("id");
                    bool isbase = false;
                    TranslateProductService tp = new TranslateProductService();
                    // MoveProduct is called with the target string "0" on the same helper before
                    // the detail rows are deleted.
                    tp.MoveProduct(helper,itemId, shopId,"0");
                    this.DeleteOldShopData(helper,itemId,isbase);
                }

                helper.Commit();
                isCommited = true;
            
            }
            catch (Exception ex)
            {
                // Same failure handling as in TransGatherZD_SPSX: roll back if not committed, log,
                // rethrow.
                if (!isCommited)
                {
                    helper.Rollback();
                }
                ExceptionLog.WriteLog(ex, "存储抓取商品信息失败");
                throw ex;
            }
        }

        /// <summary>
        /// Loads all property and value rows of the category into DataTables once, then matches the
        /// parsed name-value pairs against them level by level.
        /// </summary>
        private IList<Entity> GetLstPrdProperty(int sortId, Dictionary<string, string> proDic)
        {
            //用于存储一次属性匹配后的所有属性
            IList<Entity> lstPrdProperty = new List<Entity>();
            //属性
            System.Data.DataTable dtPropertys = new Entity(Const.sysPrefix + "sysProperty").FindDtByWhere(" sortId =" + sortId);
            //属性值
            System.Data.DataTable dtPropertyValues = new Entity(Const.sysPrefix + "sysPropertyValue").FindDtByWhere(" sortId =" + sortId);

            List<string> lstParentProValueId = null;

            // A null parent list tells the matcher to start at the top-level properties.
            return MatchPropertyAndPropertyId(dtPropertys, dtPropertyValues, proDic, lstPrdProperty, lstParentProValueId);
        }

        //级联属性，可能存在皮等值一样但父属性不一样，要进行判断
        private IList<Entity> MatchPropertyAndPropertyId(System.Data.DataTable dtPropertys, System.Data.DataTable dtPropertyValues,
            Dictionary<string, string> proDic, IList<Entity> lstPrdProperty, List<string> lstParentProValueId)
        {
            // Each call handles one level of cascading properties: the first with null parent ids
            // takes parentId=0, later ones take the properties under the value ids collected in
            // the previous level, and it recurses until a level adds no new parent value ids.
            System.Data.DataRow[] rows;
            string id = "";

            //处理级联属性
            if (lstParentProValueId != null && 0 == lstParentProValueId.Count)
            {
                // An empty list from the previous level is the recursion's end.
                return lstPrdProperty;
            }
            // A fresh list is created each level to collect this level's parent value ids.
            if (lstParentProValueId == null)
            {
                lstParentProValueId = new List<string>();
                rows = dtPropertys.Select("parentId=0");
            }
            else
            {
                string strBuffer = "";
                foreach (string parentProValueId in lstParentProValueId)
                {
                    if (string.IsNullOrEmpty(strBuffer))
                    {
                        strBuffer = parentProValueId;
                    }
                    else
                    {
                        strBuffer = strBuffer + "," + parentProValueId;
                    }
                }
                // Example: ids "5" and "9" give the filter parentProValueId in (5,9), so only
                // children of the matched values are considered.
                rows = dtPropertys.Select("parentProValueId in (" + strBuffer + ")");
                lstParentProValueId = new List<string>();
            }

            // A property matches only when its name is a key in the parsed dictionary; its
            // valueType then decides how the value is compared.
            foreach (System.Data.DataRow dataRowProperty in rows)
            {
                string key = dataRowProperty["name"].ToString();
                string propertyId = dataRowProperty["id"].ToString();

                // Properties not named in the dictionary produce nothing and add no parent ids.
                if (proDic.ContainsKey(key))
                {
                    string value = proDic[key].Trim();

                    System.Data.DataRow[] dataRowsPropertyValueCompare;
                    Entity entPropety;
                    System.Data.DataRow dataRowPropertyValue;

                    switch (dataRowProperty["valueType"].ToString())
                    {
                        case "0": //单选
                            // Single select: a value ending in "..." is treated as cut off and
                            // matched as a prefix. Example: "Cotton bl..." becomes name like
                            // 'Cotton bl%'.
                            if (value.EndsWith("..."))
                            {
                                dataRowsPropertyValueCompare = dtPropertyValues.Select(
                                    " propertyId=" + propertyId + " and name like '"
                                    + value.Replace("...", "").Replace("'", "''") + "%'");
                            }
                            else
                            {
                                // Exact name match first; if nothing matches, values whose name
                                // starts with "其" are tried instead.
                                dataRowsPropertyValueCompare = dtPropertyValues.Select(" propertyId=" + propertyId + " and name ='"
                                + value.Replace("'", "''") + "'");
                                if (dataRowsPropertyValueCompare.Length == 0)
                                {
                                    dataRowsPropertyValueCompare = dtPropertyValues.Select(
                                        " propertyId=" + propertyId + " and name like '其%'");
                                }
                            }
                            // Exactly one match is taken directly, and its id is kept as a parent
                            // for the next level when it has child properties.
                            if (dataRowsPropertyValueCompare.Length == 1)
                            {
                                entPropety = new Entity(Const.shopPrefix + "property");
                                entPropety["propertyId"] = propertyId;
                                dataRowPropertyValue = dataRowsPropertyValueCompare[0];
                                entPropety["name"] = dataRowPropertyValue["name"].ToString().Trim();
                                entPropety["value"] = dataRowPropertyValue["value"].ToString();
                                entPropety["sysId"] = Shop.GetString("remark");
                                entPropety["shopId"] = Shop.GetInt("id");
                                lstPrdProperty.Add(entPropety);

                                if (DataConvert.ToBoolean(dataRowPropertyValue["hasChildProperty"]))
                                {
                                    id = dataRowPropertyValue["id"].ToString();
                                    lstParentProValueId.Add(id);
                                }
                            }
                            else if (dataRowsPropertyValueCompare.Length > 1)
                            {
                                // Several matches: the first value that has a child property with
                                // the same name as this property is taken and kept as a parent; if
                                // none qualifies, nothing is added.
                                foreach (System.Data.DataRow dataRowPropertyValue1 in dataRowsPropertyValueCompare)
                                {
                                    id = dataRowPropertyValue1["id"].ToString();
                                    if (dtPropertys.Select(" parentProValueId =" + id + " and name = '"
                                       + key.Replace("'", "''") + "'").Length > 0)
                                    {
                                        entPropety = new Entity(Const.shopPrefix + "property");
                                        entPropety["propertyId"] = propertyId;
                                        entPropety["name"] = dataRowPropertyValue1["name"].ToString().Trim();
                                        entPropety["value"] = dataRowPropertyValue1["value"].ToString();
                                        entPropety["sysId"] = Shop.GetString("remark");
                                        entPropety["shopId"] = Shop.GetInt("id");
                                        lstPrdProperty.Add(entPropety);
                                        lstParentProValueId.Add(id);
                                        break;
                                    }
                                }

                            }
                            break;
                        case "1": //多选
                            // Multi select: "..." is removed, quotes doubled, and the value split
                            // on spaces and "、". Example: "A B、C" gives A, B, C.
                            string[] items = value.Replace("...", "").Replace("'", "''").Split(new char[] { ' ', '、' });
                            // Builds the IN list, for the example above 'A','B','C'.
                            string whereStr = "'" + string.Join("','", items) + "'";

                            dataRowsPropertyValueCompare = dtPropertyValues.Select(" propertyId=" + propertyId + " and name in (" + whereStr + ")");
                            // If no single part matches, the whole cleaned value is tried as one
                            // name.
                            if (dataRowsPropertyValueCompare.Length == 0)
                            {
                                dataRowsPropertyValueCompare = dtPropertyValues.Select(" propertyId=" + propertyId + " and name = '"
                                    + value.Replace("...", "").Replace("'", "''") + "'");
                            }

                            foreach (System.Data.DataRow dataRowPropertyValue2 in dataRowsPropertyValueCompare)
                            {
                                //这里不考虑多选属性的父属性情况
                                entPropety = new Entity(Const.shopPrefix + "property");
                                entPropety["propertyId"] = propertyId;
                                entPropety["name"] = dataRowPropertyValue2["name"].ToString().Trim();
                                entPropety["value"] = dataRowPropertyValue2["value"].ToString();
                                entPropety["sysId"] = Shop.GetString("remark");
                                entPropety["shopId"] = Shop.GetInt("id");
                                lstPrdProperty.Add(entPropety);
                            }
                            break;
                        case "2": //输入
                            // Free input: the raw trimmed value is stored as is, with no sysId
                            // set, unlike the other two cases.
                            entPropety = new Entity(Const.shopPrefix + "property");
                            entPropety["propertyId"] = propertyId;
                            entPropety["value"] = value;
                            entPropety["shopId"] = Shop.GetInt("id");
                            lstPrdProperty.Add(entPropety);
                            break;
                    }
                }
            }
            // Always recurses with this level's collected ids; the empty-list check at the top
            // ends it.
            return MatchPropertyAndPropertyId(dtPropertys, dtPropertyValues, proDic, lstPrdProperty, lstParentProValueId);

        }

        #endregion

        #region 其他抓取类型

        /// <summary>
        /// Hooks for category, category-property, base-data and district gathers; the base versions
        /// do nothing.
        /// </summary>
        protected virtual void VtGatherPrdSort()
        {
        }

        protected virtual void VtGatherSortProperty()
        {
        }

        protected virtual void VtGatherBaseData()
        {
        }

        protected virtual void VtGatherDistrict()
        {
        }
        #endregion

        #region 辅助方法

        /// <summary>
        /// Current operation cast to GatherOperate, or null when there is none; a current operation
        /// of another type throws InvalidCastException.
        /// </summary>
        protected GatherOperate CurGatherOpe
        {
            get
            {
                BaseOperate curOpe = CurOpe;
                if (curOpe != null)
                {
                    return (GatherOperate)curOpe;
                }
                return null;
            }
        }

        /// <summary>
        /// Current step cast to GatherStep, or null when there is no step; a step of another type
        /// throws on the cast.
        /// </summary>
        protected GatherStep CurGatherStep
        {
            get
            {
                BaseStep cStep = CurStep;
                if (cStep != null)
                {
                    return (GatherStep)cStep;
                }
                return null;
            }
        }
        #endregion
    }
}
