/*
 * Reads, synchronizes, saves and deletes shipping-label templates held in sys_shipTemplate and
 * their per-field label rows in sys_shipTemplateLable. Rows with isBase set act as base templates,
 * while isBase = 0 rows are local copies that point back to a base row through prototypeId. The
 * listing method returns local copies first, then only those base rows that no local copy points
 * to. Saving a base template, or one with id 0, inserts a new local copy plus copies of its
 * labels, with ids taken as the current maximum plus one and never below 10000; saving a local
 * copy updates it in place and updates labels matched by template id and name.
 * ReflashSelfTemplateBySys pushes newer base data into older local copies and reconciles their
 * labels by name, while the Save overloads leave ids in the public shipTemplateID and prototypeId
 * fields for callers to read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NetShop.Client.DTO;
using NetShopEngine;
using DataUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// Service over the two template tables; only Save and Delete group their writes in a
    /// transaction on one IDbHelper, the other methods issue Entity queries directly.
    /// </summary>
    public class LogisticsTemplateService : BaseService
    {
        /// <summary>
        /// Id of the local copy most recently inserted by the two-argument Save; both Save
        /// overloads reset it to 0 on their edit path when at least one label is processed, and the
        /// one-argument insert path leaves it unchanged.
        /// </summary>
        public int shipTemplateID = 0;

        /// <summary>
        /// Set by both Save overloads on their insert path. The two-argument overload stores the
        /// base template id here, but the one-argument overload assigns it after LogisticsId has
        /// been replaced by the new id, so it holds the new row's id: saving base 5 when the
        /// current maximum id is 10006 leaves it at 10007.
        /// </summary>
        public int prototypeId = 0;

        /// <summary>
        /// 获取所有物流模板、当单个参数为空时忽略相应的参数
        /// </summary>
        /// <returns></returns>
        public List<LogisticsTemplateDTO> GetLgstTmpDTO(bool? show)
        {
            // Local copies are added first and base templates after them, so the returned list
            // keeps that order.
            List<LogisticsTemplateDTO> ListLogiTemp = new List<LogisticsTemplateDTO>();
            //获取所有物流模板
            string sql = "isBase = 0";

            // A null show skips the filter, true keeps rows with show=1 and false keeps rows with
            // show=0; the same filter is appended to the base-template query further down.
            if (show != null)
            {
                if (show.Value)
                {
                    sql = sql + " and show=1";
                }
                else
                {
                    sql = sql + " and show=0";
                }
            }


            IList<Entity> entityList = new DataUtil.Entity("sys_shipTemplate").FindByWhere(sql);
            LogisticsTemplateDTO lgstTmpDTO;
            foreach (Entity shipTemplateEnt in entityList)
            {
                lgstTmpDTO = CreateLogisticsTemplateDto(shipTemplateEnt);
                ListLogiTemp.Add(lgstTmpDTO);

            }

            LogisticsTemplateDTO logisticsTemplateDTO;
            string prototypeIds = "";
            // This second read of the local rows has no show filter, so a base template is hidden
            // whenever any local copy points to it, even a copy the first query filtered out.
            IList<Entity> lstSelfTemplateEnt = new Entity("sys_shipTemplate").FindByWhere("isBase = 0");
            foreach (Entity selfTemplateEnt in lstSelfTemplateEnt)
            {
                // Builds a comma-separated list of prototype ids; local rows with prototypeId 3
                // and 7 give "3,7".
                if (prototypeIds == "")
                {
                    prototypeIds = selfTemplateEnt.GetString("prototypeId");
                }
                else
                {
                    prototypeIds = prototypeIds + "," + selfTemplateEnt.GetString("prototypeId");
                }
            }

            IList<Entity> list = null;

            // With no local rows the list stays empty and every base row is taken; otherwise the
            // NOT IN clause, such as id not in(3,7), drops base rows that already have a local
            // copy.
            if (prototypeIds == "")
            {
                sql = "isBase <> 0";
            }
            else
            {
                sql = "isBase <> 0 and id not in(" + prototypeIds + ")";
            }
            if (show != null)
            {
                if (show.Value)
                {
                    sql = sql + " and show=1";
                }
                else
                {
                    sql = sql + " and show=0";
                }
            }
            // Base rows here are all rows whose isBase is not 0, which is wider than the isBase=1
            // test used by ReflashSelfTemplateBySys.
            list = new DataUtil.Entity("sys_shipTemplate").FindByWhere(sql);


            foreach (Entity shipTemplateEnt in list)
            {
                logisticsTemplateDTO = CreateLogisticsTemplateDto(shipTemplateEnt);
                ListLogiTemp.Add(logisticsTemplateDTO);
            }

            return ListLogiTemp;
        }


        /// <summary>
        /// Maps one sys_shipTemplate row to a DTO, including Show, then loads its labels with a
        /// separate query, so listing N templates runs N label queries on top of the template
        /// queries.
        /// </summary>
        private LogisticsTemplateDTO CreateLogisticsTemplateDto(Entity shipTemplateEnt)
        {

            List<LablesDTO> listLabels = new List<LablesDTO>();
            LogisticsTemplateDTO logisticsTemplateDTO = new LogisticsTemplateDTO();

            logisticsTemplateDTO.LogisticsId = shipTemplateEnt.GetInt("id");
            logisticsTemplateDTO.LogisticsCode = shipTemplateEnt.GetString("shipCompanyName");
            logisticsTemplateDTO.ShipCompanyId = shipTemplateEnt.GetInt("shipCompanyId");
            logisticsTemplateDTO.Width = shipTemplateEnt.GetString("width");
            logisticsTemplateDTO.Height = shipTemplateEnt.GetString("height");
            logisticsTemplateDTO.BackgroundImage = shipTemplateEnt.GetString("backgroundImage");
            logisticsTemplateDTO.IsSystemTemplate = shipTemplateEnt.GetBoolean("isSystemTemplate");
            logisticsTemplateDTO.IsBase = shipTemplateEnt.GetBoolean("isBase");
            logisticsTemplateDTO.Del = shipTemplateEnt.GetInt("del");
            logisticsTemplateDTO.PrototypeId = shipTemplateEnt.GetInt("prototypeId");
            logisticsTemplateDTO.LeftOffset = shipTemplateEnt.GetDouble("leftOffset");
            logisticsTemplateDTO.TopOffset = shipTemplateEnt.GetDouble("topOffset");
            logisticsTemplateDTO.Show = shipTemplateEnt.GetBoolean("show");

            IList<Entity> lableEntList = null;
            // Labels belong to a template through sys_shipTemplate_id equal to the template's id;
            // a template with no labels gets an empty list rather than null.
            lableEntList = new DataUtil.Entity("sys_shipTemplateLable").FindByWhere("sys_shipTemplate_id =" + logisticsTemplateDTO.LogisticsId);

            LablesDTO lablesDTO;
            foreach (Entity lableEnt in lableEntList)
            {

                lablesDTO = new LablesDTO();
                lablesDTO.Name = lableEnt.GetString("name");
                lablesDTO.FontBold = lableEnt.GetBoolean("fontBold");
                lablesDTO.FontCharset = lableEnt.GetString("fontCharset");
                lablesDTO.FontColorRGB = lableEnt.GetString("fontColorRGB");
                lablesDTO.FontHeight = lableEnt.GetString("fontHeight");
                lablesDTO.FontName = lableEnt.GetString("fontName");
                lablesDTO.FontStrikeout = lableEnt.GetBoolean("fontStrikeout");
                lablesDTO.FontUnderLine = lableEnt.GetBoolean("fontUnderLine");
                lablesDTO.Location = lableEnt.GetString("location");
                lablesDTO.LabelSize = lableEnt.GetString("labelSize");
                lablesDTO.Show = lableEnt.GetBoolean("show");
                lablesDTO.FontItalic = lableEnt.GetBoolean("fontItalic");
                lablesDTO.IsBase = lableEnt.GetBoolean("isBase");
                lablesDTO.Del = lableEnt.GetInt("del");
                lablesDTO.Remark = lableEnt.GetString("remark");
                listLabels.Add(lablesDTO);
            }
            logisticsTemplateDTO.ListLabels = listLabels;

            return logisticsTemplateDTO;
        }

        /// <summary>
        /// Pushes base-template changes down to local copies. For each isBase=1 row it looks up the
        /// local copy (isBase=0) whose prototypeId is that base id; base rows without a local copy
        /// are passed over and no copy is created for them.
        /// </summary>
        public void ReflashSelfTemplateBySys()
        {
            Entity sysTemplate = new Entity("sys_shipTemplate");
            IList<Entity> sysTemplateList = sysTemplate.FindByWhere("isBase=1");
            // A null result from FindByWhere leaves every local copy untouched.
            if (sysTemplateList != null)
            {
                EntityCustom check = new EntityCustom();
                check.FindDtBySql("select * from sys_shipTemplate");
                foreach (Entity shipTemplateEntity in sysTemplateList)
                {
                    check = new EntityCustom();
                    check.FindDtBySql("select * from sys_shipTemplate");

                    // GetFirstByWhere yields a single entity, so if several local rows share one
                    // prototypeId only that one is refreshed.
                    Entity localTemplate = sysTemplate.GetFirstByWhere("prototypeId=" + shipTemplateEntity.GetString("id") + " and isBase=0");
                    if (localTemplate != null)
                    {
                        // A local copy changed after its base keeps its data. Equal times do not
                        // count as newer: local 10:00 against base 10:00 is refreshed, local 10:05
                        // against base 10:00 is skipped.
                        if (localTemplate.GetDate("modifytime") > shipTemplateEntity.GetDate("modifytime"))
                        {
                            continue;
                        }
                        else
                        {
                            // Company id, company name and background image always follow the
                            // base; the layout fields below are copied only when the local value
                            // is empty, so local sizes, offsets and show flag survive a refresh.
                            localTemplate["shipCompanyId"] = shipTemplateEntity["shipCompanyId"];
                            localTemplate["shipCompanyName"] = shipTemplateEntity["shipCompanyName"];
                            localTemplate["backgroundImage"] = shipTemplateEntity["backgroundImage"];
                            if (string.IsNullOrEmpty(localTemplate.GetString("width")))
                            {
                                localTemplate["width"] = shipTemplateEntity["width"];
                            }
                            if (string.IsNullOrEmpty(localTemplate.GetString("height")))
                            {
                                localTemplate["height"] = shipTemplateEntity["height"];
                            }
                            if (string.IsNullOrEmpty(localTemplate.GetString("leftOffSet")))
                            {
                                localTemplate["leftOffSet"] = shipTemplateEntity["leftOffSet"];
                            }
                            if (string.IsNullOrEmpty(localTemplate.GetString("topOffset")))
                            {
                                localTemplate["topOffset"] = shipTemplateEntity["topOffset"];
                            }

                            if (string.IsNullOrEmpty(localTemplate.GetString("show")))
                            {
                                localTemplate["show"] = shipTemplateEntity["show"];
                            }
                    
                            // Stamping the current time makes the copy newer than its base, so
                            // later runs skip it until the base row's modifytime moves past this
                            // moment.
                            localTemplate["modifytime"] = DateTime.Now;
                            localTemplate.UpdateByKey();
                            // Labels are reconciled only for copies whose header was just
                            // refreshed, never for skipped ones.
                            this.ReflashSelfTemplateLablesBySys(shipTemplateEntity, localTemplate);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles a local copy's labels with its base template's labels, matching by name. If
        /// the base has none and the copy has some, all local labels are deleted; if the base has
        /// some and the copy none, every base label is copied; otherwise the two lists are compared
        /// name by name. When both are empty the last branch runs and its loops do nothing.
        /// </summary>
        private void ReflashSelfTemplateLablesBySys(Entity sysTemplate, Entity localTemplate)
        {
            if (sysTemplate == null || localTemplate == null)
            {
                return;
            }
            Entity sysTemplateLable = new Entity("sys_shipTemplateLable");
            IList<Entity> sysTemplateLableList = sysTemplateLable.FindByWhere("sys_shipTemplate_id=" + sysTemplate.GetString("id"));
            IList<Entity> localTemplateLableList = sysTemplateLable.FindByWhere("sys_shipTemplate_id=" + localTemplate.GetString("id"));
            if (sysTemplateLableList.Count == 0 && localTemplateLableList.Count > 0)//如果系统模板为空并且本地模板有数据,则本地数据全删
            {
                foreach (Entity templateLable in localTemplateLableList)
                {
                    templateLable.DeleteByKey();
                }
            }
            else if (sysTemplateLableList.Count > 0 && localTemplateLableList.Count == 0)//如果系统模板有数据并且本地模板为空,则数据全转化到本地模板下
            {
                // The fetched base label entities are reused: giving each a new id, the copy's
                // template id and isBase 0 before Insert writes it as a new row under the local
                // copy.
                foreach (Entity templateLable in sysTemplateLableList)
                {
                    // Each call reads the current maximum again, so ids rise with every insert,
                    // for example 10010, 10011, 10012.
                    templateLable["id"] = GetNewTemplateLableId();
                    templateLable["sys_shipTemplate_id"] = localTemplate["id"];
                    templateLable["isBase"] = 0;
                    templateLable.Insert();
                }
            }
            else//如果本地模板根系统模板都有数据
            {
                List<Entity> lstExistLocalTemplateLable = new List<Entity>();
                // Example: base labels A, B, C and local labels A, D leave A kept and touched, D
                // deleted, and B and C inserted as new local labels.
                foreach (Entity localTemplateLable in localTemplateLableList)
                {
                    bool isLocalTemplateLableExist = false;//本地data在系统data是否存在
                    Entity localExistSystemTemplateLable = null;
                    foreach (Entity sysTemplateLableEntity in sysTemplateLableList)
                    {
                        if (localTemplateLable.GetString("name") == sysTemplateLableEntity.GetString("name"))
                        {
                            isLocalTemplateLableExist = true;
                            localExistSystemTemplateLable = sysTemplateLableEntity;
                            // The matching base label is recorded so it is not inserted again
                            // below; when base names repeat, only the first one with that name is
                            // used.
                            lstExistLocalTemplateLable.Add(sysTemplateLableEntity);  
                            break;
                        }
                    }
                    if (isLocalTemplateLableExist)
                    {
                        // A matched local label keeps its own font, location and size; since name
                        // is set to the value it was matched on, only modifytime effectively
                        // changes.
                        localTemplateLable["name"] = localExistSystemTemplateLable["name"];
                        localTemplateLable["modifytime"] = DateTime.Now;
                        localTemplateLable.UpdateByKey();
                    }
                    else
                    {
                        // Local labels whose name no longer appears among the base labels are
                        // removed.
                        localTemplateLable.DeleteByKey();
                    }
                }
                // Removing the matched entries leaves only base labels with no local counterpart;
                // this runs after the loop above, which iterates the local list, not this one.
                foreach (Entity lableEntity in lstExistLocalTemplateLable)
                {
                    sysTemplateLableList.Remove(lableEntity);
                }
                if (sysTemplateLableList.Count > 0)
                {
                    foreach (Entity systemTemplateLable in sysTemplateLableList)
                    {

                        // Each remaining base label becomes a new local label under the copy, with
                        // a fresh id and isBase 0.
                        systemTemplateLable["id"] = GetNewTemplateLableId();
                        systemTemplateLable["sys_shipTemplate_id"] = localTemplate["id"];
                        systemTemplateLable["isBase"] = 0;
                        systemTemplateLable.Insert();
                    }
                }
            }
        }


        /// <summary>
        /// Returns the next label id as max(id)+1 with a floor of 10000: a maximum of 42 gives
        /// 10000, a maximum of 10005 gives 10006. The query is issued without a helper, unlike the
        /// id lookups inside Save.
        /// </summary>
        private int GetNewTemplateLableId()
        {
            string sql = "select max(id) as maxNum from sys_shipTemplateLable";

            int maxId = DbUtil.GetIntBySql(sql);

            if (maxId < 10000)
            {
                maxId = 10000;
            }
            else
            {
                maxId++; ;
            }
            return maxId;
        }

        /// <summary>
        /// 点击增加物流模板
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<LogisticsTemplateDTO> GetLgstTmpDTO(LogisticsTemplateDTO dto)
        {
            // Loads the one template whose id and isBase match dto and returns it, with its
            // labels, as a one-element list.
            List<LogisticsTemplateDTO> ListLogiTemp = new List<LogisticsTemplateDTO>();
            List<LablesDTO> ListLabelDTO = new List<LablesDTO>();
            LablesDTO LabelsDTO;

            LogisticsTemplateDTO LgsTDTO;
            //获取物流模板的label标签
            int isBase = 0;
            // The bool becomes 1 or 0 for the query, so a base row is found only when its isBase
            // column is exactly 1.
            if (dto.IsBase)
            {
                isBase = 1;
            }
            Entity shipTemplate1Ent = new Entity("sys_shipTemplate").GetFirstByWhere("id =" + dto.LogisticsId + " and isBase=" + isBase);

            LgsTDTO = new LogisticsTemplateDTO();
            LgsTDTO.LogisticsId = shipTemplate1Ent.GetInt("id");
            LgsTDTO.LogisticsCode = shipTemplate1Ent.GetString("shipCompanyName");
            LgsTDTO.ShipCompanyId = shipTemplate1Ent.GetInt("shipCompanyId");
            LgsTDTO.Width = shipTemplate1Ent.GetString("width");
            LgsTDTO.Height = shipTemplate1Ent.GetString("height");
            LgsTDTO.BackgroundImage = shipTemplate1Ent.GetString("backgroundImage");
            LgsTDTO.IsSystemTemplate = shipTemplate1Ent.GetBoolean("isSystemTemplate");
            LgsTDTO.IsBase = shipTemplate1Ent.GetBoolean("isBase");
            LgsTDTO.PrototypeId = shipTemplate1Ent.GetInt("prototypeId");
            LgsTDTO.Del = shipTemplate1Ent.GetInt("del");
            LgsTDTO.LeftOffset = shipTemplate1Ent.GetDouble("leftOffset");
            LgsTDTO.TopOffset = shipTemplate1Ent.GetDouble("topOffset");

            IList<Entity> lableEntList = null;
            // Labels are looked up by template id alone, using dto.LogisticsId.
            lableEntList = new DataUtil.Entity("sys_shipTemplateLable").FindByWhere("sys_shipTemplate_id =" + dto.LogisticsId);

            foreach (Entity lableEnt in lableEntList)
            {

                LabelsDTO = new LablesDTO();
                LabelsDTO.Name = lableEnt.GetString("name");
                LabelsDTO.FontBold = lableEnt.GetBoolean("fontBold");
                LabelsDTO.FontCharset = lableEnt.GetString("fontCharset");
                LabelsDTO.FontColorRGB = lableEnt.GetString("fontColorRGB");
                LabelsDTO.FontHeight = lableEnt.GetString("fontHeight");
                LabelsDTO.FontName = lableEnt.GetString("fontName");
                LabelsDTO.FontStrikeout = lableEnt.GetBoolean("fontStrikeout");
                LabelsDTO.FontUnderLine = lableEnt.GetBoolean("fontUnderLine");
                LabelsDTO.Location = lableEnt.GetString("location");
                LabelsDTO.LabelSize = lableEnt.GetString("labelSize");
                LabelsDTO.Show = lableEnt.GetBoolean("show");
                LabelsDTO.FontItalic = lableEnt.GetBoolean("fontItalic");
                LabelsDTO.IsBase = lableEnt.GetBoolean("isBase");
                LabelsDTO.Del = lableEnt.GetInt("del");
                LabelsDTO.Remark = lableEnt.GetString("remark");
                ListLabelDTO.Add(LabelsDTO);
            }


            LgsTDTO.ListLabels = ListLabelDTO;
            ListLogiTemp.Add(LgsTDTO);
            return ListLogiTemp;
        }


        /// <summary>
        /// Saves edits made on top of a template. When addLgstTmpDTO is a base template, a new
        /// local copy is inserted whose header fields come from addLgstTmpDTO but whose offsets and
        /// labels come from logisticsTemplateDTO; otherwise only existing labels of addLgstTmpDTO's
        /// template are updated and the template row itself is left as is.
        /// </summary>
        public void Save(LogisticsTemplateDTO logisticsTemplateDTO, LogisticsTemplateDTO addLgstTmpDTO)
        {
            int maxId = 0;
            int maxLableId = 0;
            // Entities below are created with this helper so their reads and writes run inside the
            // transaction begun on it.
            IDbHelper helper = DbHelperFactory.GetDbHelper();

            try
            {
                helper.BeginTransaction();
                Entity entity = new Entity("sys_shipTemplate", helper);
              
                if (addLgstTmpDTO.IsBase)//基础物流模板点保存当作新增逻辑
                {

                    string sql = "select max(id) as maxNum from sys_shipTemplate";


                    // The id query goes through helper, inside the transaction, and max+1 with a
                    // floor of 10000 gives the new template id.
                    maxId = DbUtil.GetIntBySql(helper, sql);

                    if (maxId < 10000)
                    {
                        maxId = 10000;
                    }
                    else
                    {
                        maxId++; ;
                    }

                    entity = new Entity("sys_shipTemplate", helper);
                    entity["id"] = maxId;
                    this.shipTemplateID = maxId;
                    entity["shipCompanyId"] = addLgstTmpDTO.ShipCompanyId;
                    entity["shipCompanyName"] = addLgstTmpDTO.LogisticsCode;
                    // Width and Height are parsed as int; an empty or non-numeric value throws,
                    // which rolls back the whole save.
                    entity["width"] = int.Parse(addLgstTmpDTO.Width);
                    entity["height"] = int.Parse(addLgstTmpDTO.Height);
                    entity["backgroundImage"] = addLgstTmpDTO.BackgroundImage;
                    entity["isSystemTemplate"] = addLgstTmpDTO.IsSystemTemplate;
                    entity["isBase"] = 0;
                    entity["modifyTime"] = DateTime.Now;
                    entity["del"] = addLgstTmpDTO.Del;
                    entity["prototypeId"] = addLgstTmpDTO.LogisticsId;//系统模板ID
                    entity["leftOffSet"] = logisticsTemplateDTO.LeftOffset;//左偏移量
                    entity["topOffset"] = logisticsTemplateDTO.TopOffset;//上偏移量

                    // prototypeId records which base template the new copy came from.
                    this.prototypeId = addLgstTmpDTO.LogisticsId;
                    entity.Insert();

                    // Reading the id back from the inserted entity gives the maxId set above,
                    // which ties every new label to this copy.
                    int shipTemplateLableId = entity.GetInt("id");//新增的快递单模板ID

                    Entity shipTemplateLable;

                    foreach (LablesDTO label in logisticsTemplateDTO.ListLabels)
                    {

                        // Each label re-reads max(id) through helper, so it sees labels inserted
                        // earlier in this transaction and ids rise by one per label.
                        sql = "select max(id) as maxNum from sys_shipTemplateLable";
                        maxLableId = DbUtil.GetIntBySql(helper, sql);

                        if (maxLableId < 10000)
                        {
                            maxLableId = 10000;
                        }
                        else
                        {
                            maxLableId++; ;
                        }
                        shipTemplateLable = new Entity("sys_shipTemplateLable", helper);
                        shipTemplateLable["id"] = maxLableId;
                        shipTemplateLable["sys_shipTemplate_id"] = shipTemplateLableId;
                        shipTemplateLable["name"] = label.Name;
                        shipTemplateLable["fontBold"] = label.FontBold;
                        // FontCharset is parsed as int and FontHeight as float, so a label with a
                        // non-numeric value in either aborts and rolls back the save.
                        shipTemplateLable["fontCharset"] = int.Parse(label.FontCharset);
                        shipTemplateLable["fontColorRGB"] = label.FontColorRGB;
                        shipTemplateLable["fontHeight"] = float.Parse(label.FontHeight);
                        shipTemplateLable["fontName"] = label.FontName;
                        shipTemplateLable["fontStrikeout"] = label.FontStrikeout;
                        shipTemplateLable["fontUnderLine"] = label.FontUnderLine;
                        shipTemplateLable["location"] = label.Location;
                        shipTemplateLable["labelSize"] = label.LabelSize;
                        shipTemplateLable["show"] = label.Show;
                        shipTemplateLable["fontItalic"] = label.FontItalic;
                        shipTemplateLable["isBase"] = 0;
                        shipTemplateLable["del"] = label.Del;
                        shipTemplateLable["remark"] = label.Remark;
                        shipTemplateLable["modifyTime"] = DateTime.Now;

                        shipTemplateLable.Insert();
                    }
                }
                else//不是基础物流模板当作编辑逻辑
                {
                    Entity shipTemplateLable;

                    foreach (LablesDTO label in logisticsTemplateDTO.ListLabels)
                    {
                        this.shipTemplateID = 0;

                        shipTemplateLable = new Entity("sys_shipTemplateLable", helper);

                        // A label is matched by template id and name; doubling single quotes keeps
                        // a name like a'b inside the SQL literal as 'a''b', and a null name is
                        // searched as the empty string. Labels with no matching row are skipped,
                        // not inserted.
                        shipTemplateLable = shipTemplateLable.GetFirstByWhere("sys_shipTemplate_id =" + addLgstTmpDTO.LogisticsId + " and name= '" + (label.Name ?? "").Replace("'", "''") + "'");
                        if (shipTemplateLable != null)
                        {
                            shipTemplateLable["name"] = label.Name;
                            shipTemplateLable["fontBold"] = label.FontBold;
                            shipTemplateLable["fontCharset"] = int.Parse(label.FontCharset);
                            shipTemplateLable["fontColorRGB"] = label.FontColorRGB;
                            shipTemplateLable["fontHeight"] = float.Parse(label.FontHeight);
                            shipTemplateLable["fontName"] = label.FontName;
                            shipTemplateLable["fontStrikeout"] = label.FontStrikeout;
                            shipTemplateLable["fontUnderLine"] = label.FontUnderLine;
                            shipTemplateLable["location"] = label.Location;
                            shipTemplateLable["labelSize"] = label.LabelSize;
                            // Show is written as 1 or 0 here, whereas the insert path stores the
                            // bool value directly.
                            if (label.Show)
                            {
                                shipTemplateLable["show"] = 1;
                            }
                            else
                            {
                                shipTemplateLable["show"] = 0;
                            }
                            shipTemplateLable["remark"] = label.Remark;
                            shipTemplateLable["fontItalic"] = label.FontItalic;
                            shipTemplateLable["modifyTime"] = DateTime.Now;
                            shipTemplateLable.UpdateByKey();
                        }
                    }
                }
                // Commit only after every row is written, so a failure part-way leaves neither the
                // template nor any of its labels changed.
                helper.Commit();
                

            }
            catch (Exception exp)
            {
                // The rollback undoes every insert or update made through helper in this call; the
                // bare throw then rethrows with the original stack trace after logging.
                helper.Rollback();
                ExceptionLog.WriteLog(exp, "保存快递单模板失败");
                throw;
            }
        }


        /// <summary>
        /// Saves a template as edited in logisticsTemplateDTO. A base template, or one whose
        /// LogisticsId is 0, is inserted as a new local copy with new ids; any other is treated as
        /// an existing local copy, updated by key, along with its labels matched by name.
        /// </summary>
        public void Save(LogisticsTemplateDTO logisticsTemplateDTO)
        {
            int maxId = 0;
            int maxLableId = 0;
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            
            try
            {
                helper.BeginTransaction();
                Entity entity = new Entity("sys_shipTemplate", helper);
                // LogisticsId 0 marks a template that has never been saved.
                if (logisticsTemplateDTO.IsBase||logisticsTemplateDTO.LogisticsId==0)//物流模板点保存当作新增逻辑
                {

                    string sql = "select max(id) as maxNum from sys_shipTemplate";


                    maxId = DbUtil.GetIntBySql(helper, sql);

                    if (maxId < 10000)
                    {
                        maxId = 10000;
                    }
                    else
                    {
                        maxId++; ;
                    }

                    entity = new Entity("sys_shipTemplate", helper);
                    entity["id"] = maxId;
                    entity["shipCompanyId"] = logisticsTemplateDTO.ShipCompanyId;
                    entity["shipCompanyName"] = logisticsTemplateDTO.LogisticsCode;
                    entity["width"] = int.Parse(logisticsTemplateDTO.Width);
                    entity["height"] = int.Parse(logisticsTemplateDTO.Height);
                    entity["backgroundImage"] = logisticsTemplateDTO.BackgroundImage;
                    entity["isSystemTemplate"] = logisticsTemplateDTO.IsSystemTemplate;

                    entity["isBase"] = 0;
                    // The DTO is changed to describe the saved copy, so a second Save with the
                    // same DTO takes the update branch; these changes remain even if the
                    // transaction later rolls back.
                    logisticsTemplateDTO.IsBase = false;

                    entity["modifyTime"] = DateTime.Now;
                    entity["del"] = logisticsTemplateDTO.Del;
                    entity["leftOffSet"] = logisticsTemplateDTO.LeftOffset;//左偏移量
                    entity["topOffset"] = logisticsTemplateDTO.TopOffset;//上偏移量
                    entity["show"] = logisticsTemplateDTO.Show;
                    entity["prototypeId"] = logisticsTemplateDTO.LogisticsId;

                    // For a brand-new template LogisticsId was 0, so PrototypeId and the stored
                    // prototypeId become 0, which GetReductionData treats as having no base.
                    logisticsTemplateDTO.PrototypeId = logisticsTemplateDTO.LogisticsId;
                    logisticsTemplateDTO.LogisticsId = maxId;

                    this.prototypeId = logisticsTemplateDTO.LogisticsId;
                    entity.Insert();


                    int shipTemplateLableId = entity.GetInt("id");//新增的快递单模板ID

                    Entity shipTemplateLable;

                    foreach (LablesDTO label in logisticsTemplateDTO.ListLabels)
                    {

                        sql = "select max(id) as maxNum from sys_shipTemplateLable";
                        maxLableId = DbUtil.GetIntBySql(helper, sql);

                        if (maxLableId < 10000)
                        {
                            maxLableId = 10000;
                        }
                        else
                        {
                            maxLableId++; ;
                        }
                        shipTemplateLable = new Entity("sys_shipTemplateLable", helper);
                        shipTemplateLable["id"] = maxLableId;
                        shipTemplateLable["sys_shipTemplate_id"] = shipTemplateLableId;
                        // Each label DTO is also given the new template id and IsBase false,
                        // matching the rows written.
                        label.LogisticsTemplateId = shipTemplateLableId;                        
                        shipTemplateLable["name"] = label.Name;
                        shipTemplateLable["fontBold"] = label.FontBold;
                        shipTemplateLable["fontCharset"] = int.Parse(label.FontCharset);
                        shipTemplateLable["fontColorRGB"] = label.FontColorRGB;
                        shipTemplateLable["fontHeight"] = float.Parse(label.FontHeight);
                        shipTemplateLable["fontName"] = label.FontName;
                        shipTemplateLable["fontStrikeout"] = label.FontStrikeout;
                        shipTemplateLable["fontUnderLine"] = label.FontUnderLine;
                        shipTemplateLable["location"] = label.Location;
                        shipTemplateLable["labelSize"] = label.LabelSize;
                        shipTemplateLable["show"] = label.Show;
                        shipTemplateLable["fontItalic"] = label.FontItalic;
                        shipTemplateLable["isBase"] = 0;
                        label.IsBase = false;
                        shipTemplateLable["del"] = label.Del;
                        shipTemplateLable["remark"] = label.Remark;
                        shipTemplateLable["modifyTime"] = DateTime.Now;

                        shipTemplateLable.Insert();
                    }
                }
                else//已有的本地物流模板当作编辑逻辑
                {
                    // The update branch rewrites the header columns of the row identified by
                    // LogisticsId from the DTO.
                    entity = new Entity("sys_shipTemplate", helper);
                    entity["id"] = logisticsTemplateDTO.LogisticsId;
                    entity["shipCompanyId"] = logisticsTemplateDTO.ShipCompanyId;
                    entity["shipCompanyName"] = logisticsTemplateDTO.LogisticsCode;
                    entity["width"] = int.Parse(logisticsTemplateDTO.Width);
                    entity["height"] = int.Parse(logisticsTemplateDTO.Height);
                    entity["BackgroundImage"] = logisticsTemplateDTO.BackgroundImage;
                    entity["isSystemTemplate"] = logisticsTemplateDTO.IsSystemTemplate;
                    entity["isBase"] = 0;
                    entity["modifyTime"] = DateTime.Now;
                    entity["leftOffSet"] = logisticsTemplateDTO.LeftOffset;//左偏移量
                    entity["topOffset"] = logisticsTemplateDTO.TopOffset;//上偏移量
                    entity["show"] = logisticsTemplateDTO.Show;
                    entity["del"] = logisticsTemplateDTO.Del;

                    entity.UpdateByKey();

                    Entity shipTemplateLable;

                    foreach (LablesDTO label in logisticsTemplateDTO.ListLabels)
                    {
                        this.shipTemplateID = 0;

                        shipTemplateLable = new Entity("sys_shipTemplateLable", helper);

                        // Only labels already stored under this template are updated; a label
                        // whose name is not found is ignored.
                        shipTemplateLable = shipTemplateLable.GetFirstByWhere("sys_shipTemplate_id =" + logisticsTemplateDTO.LogisticsId + " and name= '" + (label.Name ?? "").Replace("'", "''") + "'");
                        if (shipTemplateLable != null)
                        {
                            shipTemplateLable["name"] = label.Name;
                            shipTemplateLable["fontBold"] = label.FontBold;
                            shipTemplateLable["fontCharset"] = int.Parse(label.FontCharset);
                            shipTemplateLable["fontColorRGB"] = label.FontColorRGB;
                            shipTemplateLable["fontHeight"] = float.Parse(label.FontHeight);
                            shipTemplateLable["fontName"] = label.FontName;
                            shipTemplateLable["fontStrikeout"] = label.FontStrikeout;
                            shipTemplateLable["fontUnderLine"] = label.FontUnderLine;
                            shipTemplateLable["location"] = label.Location;
                            shipTemplateLable["labelSize"] = label.LabelSize;
                            if (label.Show)
                            {
                                shipTemplateLable["show"] = 1;
                            }
                            else
                            {
                                shipTemplateLable["show"] = 0;
                            }
                            shipTemplateLable["remark"] = label.Remark;
                            shipTemplateLable["fontItalic"] = label.FontItalic;
                            shipTemplateLable["modifyTime"] = DateTime.Now;
                            shipTemplateLable.UpdateByKey();
                        }
                    }
                }
                helper.Commit();

            }
            catch (Exception exp)
            {
                // Same rollback, log and rethrow as the two-argument overload.
                helper.Rollback();
                ExceptionLog.WriteLog(exp, "保存快递单模板失败");
                throw;
            }
        }

        /// <summary>
        /// Deletes a template and its labels in one transaction; labels go first, then the template
        /// row, and any failure rolls both back.
        /// </summary>
        public void Delete(int logisticsTemplateId)
        {
            IDbHelper helper = DbHelperFactory.GetDbHelper();

            try
            {
                helper.BeginTransaction();
                Entity entity = new Entity("sys_shipTemplateLable",helper);
                entity.DeleteByWhere("sys_shipTemplate_id=" + logisticsTemplateId);

                entity=new Entity("sys_shipTemplate",helper);
                entity.DeleteByKey(logisticsTemplateId);
                helper.Commit();
            }
            catch (Exception exp)
            {
                helper.Rollback();
                ExceptionLog.WriteLog(exp, "删除快递单模板失败");
                throw;
            }
        }

        /// <summary>
        /// Builds a DTO that restores a template to its base template's data without writing
        /// anything. Returns null for a null DTO or PrototypeId 0, that is, a template with no
        /// base.
        /// </summary>
        public LogisticsTemplateDTO GetReductionData(LogisticsTemplateDTO logisticsTemplateDTO)
        {
            if (logisticsTemplateDTO == null || logisticsTemplateDTO.PrototypeId == 0)
            {
                return null;
            }
            
            //对新增的物流单模板恢复原始数据的操作等同于点击物流名称进行修改时操作类似
            LogisticsTemplateDTO lgstTmpDTO = new LogisticsTemplateDTO();
            List<LablesDTO> ListLabelDTO = new List<LablesDTO>();
            LablesDTO LabelsDTO;
            Entity shipTemplateEnt = new Entity("sys_shipTemplate");
            shipTemplateEnt = shipTemplateEnt.FindByKey(logisticsTemplateDTO.PrototypeId);
            EntityCustom entityCustom = new EntityCustom();
            entityCustom.FindDtBySql("select * from sys_shipTemplate where id =" + logisticsTemplateDTO.PrototypeId);

            // The caller's LogisticsId, IsBase and Show are kept while layout, company and labels
            // come from the base row, so passing the result to the one-argument Save with IsBase
            // false overwrites the local copy instead of inserting a new one.
            lgstTmpDTO.LogisticsId = logisticsTemplateDTO.LogisticsId;
            lgstTmpDTO.LogisticsCode = shipTemplateEnt.GetString("shipCompanyName");
            lgstTmpDTO.ShipCompanyId = shipTemplateEnt.GetInt("shipCompanyId");
            lgstTmpDTO.Width = shipTemplateEnt.GetString("width");
            lgstTmpDTO.Height = shipTemplateEnt.GetString("height");
            lgstTmpDTO.BackgroundImage = shipTemplateEnt.GetString("backgroundImage");
            lgstTmpDTO.IsSystemTemplate = shipTemplateEnt.GetBoolean("isSystemTemplate");
            lgstTmpDTO.IsBase = logisticsTemplateDTO.IsBase;
            lgstTmpDTO.Show = logisticsTemplateDTO.Show;
            lgstTmpDTO.PrototypeId = shipTemplateEnt.GetInt("id");
            lgstTmpDTO.LeftOffset = shipTemplateEnt.GetDouble("leftOffset");
            lgstTmpDTO.TopOffset = shipTemplateEnt.GetDouble("topOffset");
            lgstTmpDTO.Del = shipTemplateEnt.GetInt("del");

            IList<Entity> lableEntList = null;
            // Labels are read from the base template, each tagged with the caller's IsBase.
            lableEntList = new DataUtil.Entity("sys_shipTemplateLable").FindByWhere("sys_shipTemplate_id =" + logisticsTemplateDTO.PrototypeId);
            entityCustom.FindDtBySql("select * from sys_shipTemplateLable where sys_shipTemplate_id = " + logisticsTemplateDTO.PrototypeId);

            foreach (Entity lableEnt in lableEntList)
            {

                LabelsDTO = new LablesDTO();
                LabelsDTO.Name = lableEnt.GetString("name");
                LabelsDTO.FontBold = lableEnt.GetBoolean("fontBold");
                LabelsDTO.FontCharset = lableEnt.GetString("fontCharset");
                LabelsDTO.FontColorRGB = lableEnt.GetString("fontColorRGB");
                LabelsDTO.FontHeight = lableEnt.GetString("fontHeight");
                LabelsDTO.FontName = lableEnt.GetString("fontName");
                LabelsDTO.FontStrikeout = lableEnt.GetBoolean("fontStrikeout");
                LabelsDTO.FontUnderLine = lableEnt.GetBoolean("fontUnderLine");
                LabelsDTO.Location = lableEnt.GetString("location");
                LabelsDTO.LabelSize = lableEnt.GetString("labelSize");
                LabelsDTO.Show = lableEnt.GetBoolean("show");
                LabelsDTO.FontItalic = lableEnt.GetBoolean("fontItalic");
                LabelsDTO.IsBase = logisticsTemplateDTO.IsBase;
                LabelsDTO.Del = lableEnt.GetInt("del");
                LabelsDTO.Remark = lableEnt.GetString("remark");
                ListLabelDTO.Add(LabelsDTO);
            }


            lgstTmpDTO.ListLabels = ListLabelDTO;

            return lgstTmpDTO;
        }

        /// <summary>
        /// Returns the name column of the sys_shipCompany row with this key.
        /// </summary>
        public string ShipCompanyName(int shipCompanyId)
        {
            Entity removEnt = new Entity("sys_shipCompany").FindByKey(shipCompanyId);
            return removEnt.GetString("name");
        }

        /// <summary>
        /// Reads from sys_shipTemplate by key and returns the whole row entity.
        /// </summary>
        public Entity GetShipCompanyEnt(int shipShipId)
        {
            return new Entity("sys_shipTemplate").FindByKey(shipShipId);
        }
    }
}
