/*
 * Stores and reads shipping label print templates in sys_shipTemplate and their text labels in
 * sys_shipTemplateLable, and lists active ship companies. Save runs all its writes in one
 * transaction. When the template DTO is marked base, it inserts a new non-base copy with its
 * labels. Otherwise it looks the template up by LogisticsId and either inserts a new template with
 * labels or updates the row it found. New keys are the table's current maximum id plus one, with a
 * floor of 10000, and GetAddLgsTmp fills a DTO from the same lookup Save uses.
 */
using DataUtil;
using NetShop.Client.DTO;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace NetShop.Client.Service
{
    /// <summary>
    /// Keeps no connection between calls; each Save obtains its own helper, and the two public
    /// fields are written by Save for the caller to read after it returns.
    /// </summary>
    public class AddLgstTmpService
    {
        /// <summary>
        /// 物流公司大表主键序列
        /// </summary>
        public int shipTemplateIds;
        /// <summary>
        /// 快递公司主键序列
        /// </summary>
        public int prototypeIds;
        /// <summary>
        /// 保存模板信息
        /// </summary>
        /// <param name="addLgstTmpDTO"></param>
        public void Save(AddLgstTmpDTO addLgstTmpDTO)
        {
            // Hold the keys computed for the template row and for the most recent label row.
            int id=0;
            int labelId = 0;
            IDbHelper dbHelper = DataUtil.DbHelperFactory.GetDbHelper();
            try
            {
                // The transaction starts before the first max-id read, so key reads and inserts
                // run on one helper, and a failure anywhere undoes every row written in this call.
                dbHelper.BeginTransaction();

                // In the non-base branch this instance serves only as the query object for
                // GetFirstByWhere; the base branch replaces it before use.
                Entity entity = new Entity("sys_shipTemplate", dbHelper);
                if (addLgstTmpDTO.LogisticsTemplateDTO.IsBase==true)
                {
                    #region=======isBase为True时的添加方法===========
                    string sql ="select max(id) as maxNum from sys_shipTemplate";
                    // Key rule: any result below 10000 becomes 10000, otherwise it is incremented,
                    // so a maximum of 10042 gives 10043.
                    id=DbUtil.GetIntBySql(dbHelper,sql);
                    if (id < 10000)
                    {
                        id = Int32.Parse( "10000");
                    }
                    else
                    {
                        id++;
                    }
                    entity = new Entity("sys_shipTemplate", dbHelper);
                    entity["id"] = id;
                    // Exposes the new template key to the caller; the non-base branch sets this to
                    // 0 instead.
                    this.shipTemplateIds = id;
                    entity["shipCompanyId"] = addLgstTmpDTO.ShipCompanyId;
                    entity["shipCompanyName"] = addLgstTmpDTO.LogisticsCompanyCode;
                    entity["width"] = Int32.Parse(addLgstTmpDTO.Width);
                    entity["height"] = Int32.Parse(addLgstTmpDTO.Height);
                    entity["backgroundImage"] = addLgstTmpDTO.BackgroundImage;
                    entity["isSystemTemplate"] = addLgstTmpDTO.LogisticsTemplateDTO.IsSystemTemplate;
                    // The copy is stored as non-base even though it was made from a base template.
                    entity["isBase"] = false;
                    entity["modifyTime"] = DateTime.Now;
                    entity["del"] = addLgstTmpDTO.LogisticsTemplateDTO.Del;
                    // Stores the source template's LogisticsId on the copy, and also keeps it in
                    // prototypeIds for the caller.
                    entity["prototypeId"] = addLgstTmpDTO.LogisticsTemplateDTO.LogisticsId;
                    this.prototypeIds = addLgstTmpDTO.LogisticsTemplateDTO.LogisticsId;
                    entity.Insert();
                    // Reads the key back from the inserted entity so that every label row points
                    // at this template.
                    int backLabelId = entity.GetInt("id");
                    // Labels come from LogisticsTemplateDTO.ListLabels here, not from LablesDTOs.
                    // The maximum is read again for each label, so after the first insert each
                    // label gets the next key in turn.
                    foreach (var lables in addLgstTmpDTO.LogisticsTemplateDTO.ListLabels)
                    {
                        //保存模板lable到数据库
                        string lableSql = "select max(id) as maxNum from sys_shipTemplateLable";
                        labelId = DbUtil.GetIntBySql(dbHelper, lableSql);
                        if (labelId < 10000)
                        {
                            labelId = 10000;
                        }
                        else
                        {
                            labelId++;
                        }
                        Entity lableEntity = new Entity("sys_shipTemplateLable", dbHelper);
                        lableEntity["id"] = labelId;
                        lableEntity["sys_shipTemplate_id"] = backLabelId;
                        lableEntity["name"] = lables.Name;
                        lableEntity["fontBold"] = lables.FontBold;
                        // Int32.Parse throws on non-numeric text; the exception reaches the catch
                        // block, which rolls back the template and any labels already inserted.
                        lableEntity["fontCharset"] = Int32.Parse(lables.FontCharset);
                        lableEntity["fontColorRGB"] = lables.FontColorRGB;
                        lableEntity["fontHeight"] = Int32.Parse(lables.FontHeight);
                        lableEntity["fontName"] = lables.FontName;
                        lableEntity["fontStrikeout"] = lables.FontStrikeout;
                        lableEntity["fontUnderLine"] = lables.FontUnderLine;
                        lableEntity["location"] = lables.Location;
                        lableEntity["labelSize"] = lables.LabelSize;
                        lableEntity["show"] = lables.Show;
                        lableEntity["fontItalic"] = lables.FontItalic;
                        lableEntity["isBase"] = false;
                        lableEntity["del"] = lables.Del;
                        lableEntity["modifyTime"] = DateTime.Now;
                        lableEntity.Insert();
                    }
                    #endregion
                }
                else
                {
                    // Only shipTemplateIds is reset on this path; prototypeIds keeps whatever
                    // value an earlier call left.
                    this.shipTemplateIds = 0;
                    #region=============isBase为False时的添加方法============
                    int is_base = 0;
                    if (addLgstTmpDTO.LogisticsTemplateDTO.IsBase == true)
                    {
                        is_base = 1;
                    }
                    // The filter is built as text from LogisticsId and is_base. A null result
                    // means no row matched and sends control to the insert path.
                    entity = entity.GetFirstByWhere("id=" + addLgstTmpDTO.LogisticsTemplateDTO.LogisticsId + " and isBase=" + is_base);
                    if (entity == null)
                    {
                        #region  没有查到数据这是新增方法
                        //获取最大主键值
                        string sql = "select max(id) as maxNum from sys_shipTemplate";
                        id = DbUtil.GetIntBySql(dbHelper, sql);
                        if (id < 10000)
                        {
                            id = Int32.Parse("10000");
                        }
                        else
                        {
                            id++;
                        }
                        // A new template here takes its size, image and system flag from the
                        // top-level DTO fields. It stores 0 as prototypeId rather than a source
                        // id.
                        entity = new Entity("sys_shipTemplate", dbHelper);
                        entity["id"] = id;
                        entity["shipCompanyId"] = addLgstTmpDTO.ShipCompanyId;
                        entity["shipCompanyName"] = addLgstTmpDTO.LogisticsCompanyCode;
                        entity["width"] = Int32.Parse(addLgstTmpDTO.Width);
                        entity["height"] = Int32.Parse(addLgstTmpDTO.Height);
                        entity["backgroundImage"] = addLgstTmpDTO.BackgroundImage;
                        entity["isSystemTemplate"] = addLgstTmpDTO.IsSystemTemplate;
                        entity["isBase"] = false;
                        entity["modifyTime"] = DateTime.Now;
                        entity["del"] = addLgstTmpDTO.LogisticsTemplateDTO.Del;
                        entity["prototypeId"] = 0;
                        entity.Insert();

                        // The inserted key becomes the foreign key for the labels below, following
                        // the same max-plus-one rule as the base branch.
                        int backLabelId = entity.GetInt("id");
                        //保存模板lable到数据库
                        foreach (var lables in addLgstTmpDTO.LablesDTOs)
                        {
                            string lableSql = "select max(id) as maxNum from sys_shipTemplateLable";
                            labelId = DbUtil.GetIntBySql(dbHelper, lableSql);
                            if (labelId < 10000)
                            {
                                labelId = 10000;
                            }
                            else
                            {
                                labelId++;
                            }
                            Entity lableEntity = new Entity("sys_shipTemplateLable", dbHelper);
                            lableEntity["id"] = labelId;
                            lableEntity["sys_shipTemplate_id"] = backLabelId;
                            lableEntity["name"] = lables.Name;
                            lableEntity["fontBold"] = lables.FontBold;
                            lableEntity["fontCharset"] = Int32.Parse(lables.FontCharset);
                            lableEntity["fontColorRGB"] = lables.FontColorRGB;
                            lableEntity["fontHeight"] = Int32.Parse(lables.FontHeight);
                            lableEntity["fontName"] = lables.FontName;
                            lableEntity["fontStrikeout"] = lables.FontStrikeout;
                            lableEntity["fontUnderLine"] = lables.FontUnderLine;
                            lableEntity["location"] = lables.Location;
                            lableEntity["labelSize"] = lables.LabelSize;
                            lableEntity["show"] = lables.Show;
                            lableEntity["fontItalic"] = lables.FontItalic;
                            // Unlike the base branch, each label's isBase flag is taken from the
                            // label DTO instead of being forced to false.
                            lableEntity["isBase"] = lables.IsBase;
                            lableEntity["del"] = lables.Del;
                            lableEntity["modifyTime"] = DateTime.Now;
                            lableEntity.Insert();
                        }
                        #endregion
                    }
                    else
                    {
                        #region   查到数据为修改方法
                        // The update path reads every value from LogisticsTemplateDTO and passes
                        // width and height through without parsing. It keeps the row's existing id
                        // and leaves its labels untouched.
                        entity["shipCompanyId"] = addLgstTmpDTO.LogisticsTemplateDTO.ShipCompanyId;
                        entity["shipCompanyName"] = addLgstTmpDTO.LogisticsTemplateDTO.LogisticsCode;
                        entity["width"] = addLgstTmpDTO.LogisticsTemplateDTO.Width;
                        entity["height"] = addLgstTmpDTO.LogisticsTemplateDTO.Height;
                        entity["backgroundImage"] = addLgstTmpDTO.LogisticsTemplateDTO.BackgroundImage;
                        entity["isSystemTemplate"] = addLgstTmpDTO.LogisticsTemplateDTO.IsSystemTemplate;
                        entity["isBase"] = addLgstTmpDTO.LogisticsTemplateDTO.IsBase;
                        entity["del"] = addLgstTmpDTO.LogisticsTemplateDTO.Del;
                        entity["modifyTime"] = DateTime.Now;
                        entity.UpdateByKey();
                        #endregion
                    }
                    #endregion
                }
                // Committed only after the template and all of its labels (or the update) succeed.
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                // Undoes the partial writes, logs the error, then rethrows with the original stack
                // so the caller still sees the failure.
                dbHelper.Rollback();
                NetShopEngine.ExceptionLog.WriteLog(ex, "保存模板失败");
                throw;
            }
        }


        /// <summary>
        /// 查询快递公司信息
        /// </summary>
        /// <param name="addLgstTmpDTO"></param>
        public AddLgstTmpDTO GetAddLgsTmp(AddLgstTmpDTO addLgstTmpDTO)
        {
            // Builds the same id/isBase filter that Save uses, but the query runs on an Entity
            // created without the transactional helper.
            int is_base = 0;
            if (addLgstTmpDTO.LogisticsTemplateDTO.IsBase == true)
            {
                is_base = 1;
            }
            Entity entity = new Entity("sys_shipTemplate");
            entity = entity.GetFirstByWhere("id=" + addLgstTmpDTO.LogisticsTemplateDTO.LogisticsId + " and isBase=" + is_base);
            
            // When no row matches, the DTO is returned exactly as passed in.
            if ( entity != null)
            {
                addLgstTmpDTO.ID = entity.GetInt("id");
                addLgstTmpDTO.ShipCompanyId = entity.GetInt("shipCompanyId");
                addLgstTmpDTO.LogisticsCompanyCode = entity.GetString("shipCompanyName");
                // Width and height are turned back into strings, matching the DTO shape that Save
                // parses with Int32.Parse.
                addLgstTmpDTO.Width = entity.GetInt("width").ToString();
                addLgstTmpDTO.Height = entity.GetInt("height").ToString();
                addLgstTmpDTO.BackgroundImage = entity.GetString("backgroundImage");
                addLgstTmpDTO.IsSystemTemplate = entity.GetBoolean("isSystemTemplate");
                addLgstTmpDTO.IsBase = entity.GetBoolean("isBase");
                addLgstTmpDTO.Del = entity.GetInt("del");
            }
            return addLgstTmpDTO;
        }

        /// <summary>
        /// 获取物流公司下拉列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetlogisticsCompany()
        {
            // Returns only companies whose del flag is 0, with the id and name columns for a
            // drop-down list.
            DataTable logicsCpDt = DbUtil.FindDtBySql("select id,name from sys_shipCompany where del=0");
            return logicsCpDt;
        }

    }
}
