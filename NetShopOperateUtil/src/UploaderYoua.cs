/*
 * An uploader for SysInfoEnum.CHUFADIAN that drives a browser page to pick a product category,
 * fill custom fields, attach photos, assign shop categories and move between listing pages. Each
 * Vt override either handles its own content codes or content types and returns, or defers to the
 * base implementation. Category picking clicks the picker columns in order, and the state of the
 * next-step button then decides success. Shop categories are built from database rows as
 * "key:parentKey" strings and are entered only when the page does not already list them.
 */
using Renrafen.CommonUtil;
using csExWB;
using NetShop;
using IfacesEnumsStructsClasses;
using NetShopEngine;
using DataUtil;
using NetShopControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Collections;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace NetShop.OperateUtil
{
    public class UploaderYoua : BaseUploader
    {
        public UploaderYoua() : base(SysInfoEnum.CHUFADIAN) { }


        #region prd sort
        /// <summary>
        /// Tries up to three times, 500 ms apart, to find an item in picker column index+1 whose
        /// text matches the entity's keys. On a hit it records the sort id under sysSortId, clicks
        /// the item and waits one second. For example, index 0 searches "#picker1 LI". After three
        /// misses it returns false, which SelectSort turns into a PrdSortNotFindException.
        /// </summary>
        private bool SelectOneSort(Entity entity, int index)
        {
            string css = "#picker" + (index + 1) + " LI";
            string keys = entity.GetString("keys");
            for (int i = 0; i < 3; i++)
            {
                int count = JOperate.GetHtmlElementCount(WB, CurOpe.FrameUrl, false, GatherPosEnum.Text, css, keys);
                if (count > 0)
                {
                    CurStep.TmpData.SetValue("sysSortId", entity.GetInt("id"));
                    JOperate.ClickHtmlElement(WB, CurOpe.FrameUrl, css, keys);
                    Thread.Sleep(1000);
                    return true;
                }
                else
                {
                    Thread.Sleep(500);
                }
            }
            return false;
        }

        /// <summary>
        /// Clicks column index+1 with no key filter when the column has any items, and always
        /// returns true, so an absent or empty column never fails the selection.
        /// </summary>
        private bool SelectOneSort(int index)
        {
            string css = "#picker" + (index + 1) + " LI";

            //首先判断是否进入了第二层，如果是则直接点击默认的分类
            int count = JOperate.GetHtmlElementCount(WB, CurOpe.FrameUrl, false, GatherPosEnum.Text, css, null);
            if (count > 0)
            {
                JOperate.ClickHtmlElement(WB, CurOpe.FrameUrl, css, null);
                Thread.Sleep(1000);
            }

            return true;
        }

        /// <summary>
        /// Clicks one picker column per sort in the list, then fills the remaining columns up to 6
        /// with their first entry. Finally the Next button decides whether the chosen path is complete.
        /// </summary>
        protected override void SelectSort(IList<Entity> list)
        {
            // An empty list selects nothing and skips the next-step check.
            if (list.Count <= 0) return;
            Thread.Sleep(500);
            //检测第一行第二行的分类是否可以选择
            for (int i = 0; i < list.Count; i++)
            {
                // Entries map to columns by position: list[0] goes to #picker1, list[1] to
                // #picker2, and so on.
                if (!SelectOneSort(list[i], i))
                {
                    throw new PrdSortNotFindException(OpeTypeEnum.Upload, SysInfo
                    , list[i].GetInt("id"), list[i].GetString("name"));
                }
            }

            // SelectOneSort(i) targets #picker(i+1), so i = list.Count..5 covers the columns after the list up to 6.
            Thread.Sleep(500);
            //处理第三，四，五行无法选择，而第一、第二行又无法选择的情况，此时程序会停在第三行。
            for (int i = list.Count; i < 6; i++)
            {
                SelectOneSort(i);
            }

            //检测完成后，检测下一步按钮是否启用 
            WebBrowserInfo wb = WB.GetWBByUrlSafe(CurOpe.FrameUrl);
            IHTMLElement3 submitInput = wb.GetElement3ById("next-step");
            // A disabled next-step button means the selection is incomplete, and the last list
            // entry is reported as the missing sort. When the button is not found, no error is
            // raised.
            if (submitInput != null && submitInput.disabled)
            {
                Entity entity = list[list.Count - 1];
                throw new PrdSortNotFindException(OpeTypeEnum.Upload, SysInfo
                    , entity.GetInt("id"), entity.GetString("name"));
            }
        }
        #endregion


        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        protected override void VtSelectSellType(BaseOperate ope)
        {
            base.VtSelectSellType(ope);
        }


        /// <summary>
        /// Sends three content codes to page-specific handlers and returns true so the base does
        /// not process them again. Every other code falls through to the base implementation.
        /// </summary>
        protected override bool VtUploadDataCustom(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            if (content.Code == "sp_sptp")
            {
                //上传图片
                this.UploadPhotos(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "dd_fh_shrxzqh")
            {
                this.UploadXZQH(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "dd_fh_shrdh")
            {
                this.UploadSHRLXDH(curOpe, content, uploadValue);
                return true;
            }
            return base.VtUploadDataCustom(curOpe, content, uploadValue);
        }

        /// <summary>
        /// Splits the value on '-' into the telN1, telN2 and telN3 inputs. Null or empty clears all
        /// three. For example, "010-1234-5678" fills all three inputs, "010-1234" fills only the
        /// first two and leaves telN3 as it was, and a value without '-' writes nothing.
        /// </summary>
        private void UploadSHRLXDH(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            if (uploadValue == null || uploadValue.ToString() == string.Empty)
            {
                JOperate.InputValue(base.WB, base.CurOpe.FrameUrl, "INPUT[id='telN1']", "", true);
                JOperate.InputValue(base.WB, curOpe.FrameUrl, "INPUT[id='telN2']", "", true);
                JOperate.InputValue(base.WB, curOpe.FrameUrl, "INPUT[id='telN3']", "", true);
                return;
            }
            string[] lstSHRXZQH = uploadValue.ToString().Split(new char[] { '-' });
            if (lstSHRXZQH.Length >= 2)
            {
                JOperate.InputValue(base.WB, base.CurOpe.FrameUrl, "INPUT[id='telN1']", lstSHRXZQH[0], true);
                JOperate.InputValue(base.WB, curOpe.FrameUrl, "INPUT[id='telN2']", lstSHRXZQH[1], true);
                if (lstSHRXZQH.Length > 2)
                    JOperate.InputValue(base.WB, curOpe.FrameUrl, "INPUT[id='telN3']", lstSHRXZQH[2], true);
            }

        }

        private void UploadXZQH(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            // Convert.ToInt32 turns null into 0 and throws on non-numeric text.
            int districtSysId = System.Convert.ToInt32(uploadValue);
            string sql = @" select ss.* from sys_sysDistrict ss 
                            where ss.del=0 and ss.id={0} and ss.sysid={1}";
            IList<EntityCustom> lst = DbUtil.FindBySql(sql, districtSysId, (int)SysInfo);
            // When no district row exists for this system, the address selects are left unchanged.
            if (lst.Count <= 0)
                return;
            Entity entityDistrict = lst[0].ToEntity("sys_sysDistrict");
            int dapHideCols = entityDistrict.GetInt("levels");
            // The levels column decides how many selects are filled. Level 5 fills province, city
            // and district, taking the city code from the parent row. Level 4 fills province and
            // city from the row itself. Any other level fills nothing.
            if (dapHideCols == 5)
            {
                string districtCode5 = entityDistrict.GetString("districtCode");
                int districtParentId = entityDistrict.GetInt("parentId");
                Entity entityParent = new Entity("sys_sysDistrict")
                    .GetFirstByWhere(string.Format("id = {0} and sysId = {1}", districtParentId, (int)SysInfo));
                string districtCode4 = entityParent.GetString("districtCode");
                // The province select gets the parent column's text rather than a district code.
                string parentName = entityParent.GetString("parent");
                JOperate.InputValue(base.WB, base.CurOpe.FrameUrl, "SELECT[id='provT']", parentName, true);
                JOperate.InputValue(base.WB, curOpe.FrameUrl, "SELECT[id='cityT']", districtCode4, true);
                JOperate.InputValue(base.WB, curOpe.FrameUrl, "SELECT[id='distT']", districtCode5, true);
            }

            else if (dapHideCols == 4)
            {
                string districtCode4 = entityDistrict.GetString("districtCode");
                string parentName = entityDistrict.GetString("parent");
                JOperate.InputValue(base.WB, base.CurOpe.FrameUrl, "SELECT[id='provT']", parentName, true);
                JOperate.InputValue(base.WB, curOpe.FrameUrl, "SELECT[id='cityT']", districtCode4, true);
            }

        }
        /// <summary>
        /// Splits the value on '|' into paths relative to AppConfig.CurrentDomainDirectory. Paths
        /// whose files do not exist are skipped, and at most five existing files are sent to
        /// InputFile. A null value throws before anything is uploaded.
        /// </summary>
        private void UploadPhotos(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            if (uploadValue == null)
                throw new Exception("请添加图片");
            string[] lstPhotos = uploadValue.ToString().Split('|');  //上传图片对应的路径
            int number = 0;  //上传图片记录数量
            for (int i = 0; i < lstPhotos.Length; i++)
            {
                string path = AppConfig.CurrentDomainDirectory + lstPhotos[i];
                if (!File.Exists(path))
                    continue;
                // The check runs before each upload, so uploads stop after number reaches 5, which
                // is five files.
                if (number > 4)
                    return;
                // Passes i, the position in the original list, rather than number, so skipped
                // missing files leave gaps in the indexes sent to the page.
                JOperate.InputFile(base.WB, curOpe.FrameUrl, curOpe.CssSelection, path, i);
                number++;
            }


        }

        #region 产品类型
        /// <summary>
        /// Syncs the item's shop categories into the page. It reads the item's sp_shopSort links,
        /// loads all the shop's categories, clicks away every attached category, then enters each
        /// linked category unless the selected list already contains its value. It returns without
        /// touching the page if the item has no links or the shop has no categories.
        /// </summary>
        protected override void VtUploadPrdDPLM(UploadOperate curOpe)
        {
            int itemId = UploadEntity.GetInt("id");
            string where = "itemId=" + itemId + " and shopId=" + ShopId;
            IList<Entity> lst = new Entity("sp_shopSort").FindByWhere(where);
            if (lst.Count <= 0)
                return;

            string sql = "select id,parentid,sortName,keyInShop from sys_shopSort where isDelete=0 and shopId="
                + ShopId;
            DataTable dt = DbUtil.FindDtBySql(sql);
            if (dt.Rows.Count <= 0)
                return;

            //1、先将“移除分类”链接找到，点击N次，移除所有的分类信息
            string css = "A:contains('移除分类')";
            // Clicks the same selector once for each counted remove link.
            int count = JOperate.GetHtmlElementCount(WB, curOpe.FrameUrl, CurOpe.GatherWithRegular
                , GatherPosEnum.Text, css)
                ;
            for (int i = 0; i < count; i++)
            {
                JOperate.ClickHtmlElement(WB, curOpe.FrameUrl, css, null);
            }

            //2、抓取“已添加分类”这个表格中已有的分类，对比着再添加新的分类
            css = "UL[id='selected-shop-category-list'] LI INPUT";
            // Collects the value attributes of the selected-category list into one string, and
            // presence is then tested by substring search on it.
            string htmlHasAddedList = JOperate.GatherText(WB, curOpe.FrameUrl
                , CurOpe.GatherWithRegular, css, null, null, GatherPosEnum.Property, "value"
                , null, null, -1, false, 0, null, null, 0, false, CurOpe.GroupIndex);

            string inputValue = null;
            DataRow[] drs = null;
            for (int i = 0; i < lst.Count; i++)
            {
                // Links whose category id is not in the shop's table are skipped.
                drs = dt.Select("id=" + lst[i].GetInt("shopSortId"));
                if (drs.Length <= 0)
                    continue;

                inputValue = drs[0]["keyInShop"].ToString();
                int parentSortId = DataConvert.ToInt(drs[0]["parentid"].ToString());
                // The value is the child key followed by the parent key. For example, keyInShop 12
                // with a parent whose keyInShop is 3 gives "12:3". A top-level category, or a
                // parent id missing from the table, gives "12:0".
                if (parentSortId > 0)
                {
                    drs = dt.Select("id=" + parentSortId);
                    if (drs.Length <= 0)
                        inputValue += ":0";
                    else
                        inputValue += ":" + drs[0]["keyInShop"].ToString();
                }
                else
                {
                    inputValue += ":0";
                }

                //若不存在该宝贝分类，则继续添加
                if (htmlHasAddedList == null || htmlHasAddedList.IndexOf(inputValue) < 0)
                {
                    JOperate.InputValue(WB, curOpe.FrameUrl, curOpe.CssSelection, inputValue
                        , true, curOpe.GetKeyInSelected(), curOpe.NeedReplacePro, curOpe.ReplaceProName
                        , curOpe.ReplaceProText, curOpe.NeedReplaceEvent, curOpe.ReplaceEventName
                        , curOpe.ReplaceEventMethod, curOpe.CssOfOpeWhereInOneTr
                        , curOpe.KeyOfOpeWhereInOneTr, curOpe.IndexOfOpeWhereInOneTr
                        );
                }
            }

            return;
        }
        #endregion


        #region 转换数据
        protected override int VtTransGatherPrdSort(EntityCustom cus, OperateContent content)
        {
            // Normalizes the gathered name by trimming it, lower-casing it and doubling single
            // quotes for the SQL literal. It then matches it against the keys column of
            // CHUFADIAN's non-deleted system sorts and returns the id that GetIntBySql yields.
            string sortName = cus.GetString(content.Code).Trim().ToLower().Replace("'", "''");
            string sql = "select s.id from sys_sysSort s where s.sysid=" + (int)SysInfoEnum.CHUFADIAN
                + " and s.keys='" + sortName + "' and s.del=0";
            return DbUtil.GetIntBySql(sql);
        }

        protected override bool VtTransUploadValue(UploadOperate curOpe, OperateContent content
           , object beforeTranValue, out object afterTranValue)
        {
            // For sp_xgsl the value comes from the upload entity's limitNums rather than
            // beforeTranValue, and null or empty becomes "0". Returning true marks the value as
            // transformed here.
            if (content.Code == "sp_xgsl")
            {
                string limitNums = UploadEntity.GetString("limitNums");
                if (String.IsNullOrEmpty(limitNums))
                {
                    afterTranValue = "0";
                }
                else
                {
                    afterTranValue = limitNums;
                }
                return true;
            }
            return base.VtTransUploadValue(curOpe, content, beforeTranValue, out afterTranValue);
        }
        #endregion


        #region 产品属性
        protected override Exception VtUploadSellProperty(UploadOperate curOpe
            , IList<ProductSellPropertyValue> gatherSellProsList
            , IList<ProductCustomPropertyValue> gatherCusomProsList)
        {
            // Returns no exception and performs no page actions, so sell and custom properties are
            // not uploaded for this system.
            return null;
        }
        #endregion


        /// <summary>
        /// Changes page by rewriting the pn query parameter, which is zero-based, so page 3
        /// navigates with pn=2. Each listing type rebuilds the URL its own way, and other content
        /// types go to the base implementation.
        /// </summary>
        protected override bool VtTransferPage(int pageNum)
        {
            if (CurContentType == ContentTypeEnum.PrdJustNameList)
            {
                int newPage = pageNum - 1;
                string curUrl = WB.MyDocument.Url.ToString();
                // Cuts the URL at an existing "&pn=", then appends the new pn.
                int pnIndex = curUrl.IndexOf("&pn=");
                if (pnIndex >= 0)
                    curUrl = curUrl.Substring(0, pnIndex);
                // For example, ".../list?cat=7&pn=4" with page 2 is cut to ".../list?cat=7" and
                // becomes ".../list?cat=7&pn=1", while a URL without a query gains "?pn=1".
                curUrl = curUrl + (curUrl.IndexOf("?") >= 0 ? "&pn=" : "?pn=") + newPage;
                WB.Navigate(curUrl);
                return true;
            }
            else if (CurContentType == ContentTypeEnum.PrdList)
            {
                int newPage = pageNum - 1;
                string curUrl = WB.Url.ToString();
                if (curUrl.IndexOf("pn=") >= 0)
                {
                    // Keeps everything up to and including the first "pn=" and replaces the rest
                    // with the new page, so parameters after pn are dropped. For example,
                    // "?pn=4&x=1" with page 2 becomes "?pn=1".
                    curUrl = curUrl.Substring(0, curUrl.IndexOf("pn=") + 3) + newPage;
                }
                else if (curUrl.IndexOf("?") >= 0)
                {
                    curUrl = curUrl + "&pn=" + newPage;
                }
                else
                {
                    curUrl = curUrl + "?pn=" + newPage;
                }
                WB.Navigate(curUrl);
                return true;
            }
            else if (CurContentType == ContentTypeEnum.PrdListJuMu)
            {
                int newPage = pageNum - 1;
                // Appends "&pn=" without checking for an existing query or an earlier pn
                // parameter.
                string curUrl = WB.MyDocument.Url + "&pn=" + newPage;
                WB.Navigate(curUrl);
                return true;
            }

            return base.VtTransferPage(pageNum);
        }
    }
}
