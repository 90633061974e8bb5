/*
 * Hands out the next business code of a given rule type for the logged-in user. Per-user counters
 * are kept in kc_codeRule rows, and a history of issued codes is kept in kc_codeRecord.
 * GetNextCode loops under a static lock: GetCode builds a candidate from the rule row and saves
 * the advanced counter at once, then HasCodeUsed checks the candidate against kc_codeRecord, and
 * once a free code is found SaveCode records it. When the user has no rule row, GetCode first
 * seeds one, either by copying the system user's rules or, for the print-number type, by inserting
 * a fixed rule. Codes are a prefix, date or parent code, then a dash and a zero-padded counter.
 */
using System;
using System.Text;
using NetShop.OperateUtil;
using System.Data;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Common
{
    public class CodeGenerator
    {
        /// <summary>
        /// Serializes GetNextCode within this process, so reading a rule's counter, advancing it
        /// and recording the result are not interleaved between threads.
        /// </summary>
        private static object lockObject = new object();

        /// <summary>
        /// 取得下一个编码
        /// </summary>
        /// <param name="codeRuleEnum"></param>
        /// <returns></returns>
        public static string GetNextCode(CodeRuleEnum codeRuleEnum)
        {
            // Without a parent code, an ItemSku rule that numbers by parent falls back to the
            // rule's stored lastCode as the parent.
            return GetNextCode(codeRuleEnum, string.Empty);
        }


        /// <summary>
        /// Returns a code not yet recorded for this user and rule type. Each attempt calls GetCode,
        /// which has already saved the advanced counter, so candidates rejected as duplicates are
        /// skipped for good and not offered again.
        /// </summary>
        public static string GetNextCode(CodeRuleEnum codeRuleEnum, string parentCode)
        {
            string code = string.Empty;

            lock (lockObject)
            {
            bool isUsed = true;
            int index = 0;
            // Allows up to 20000 attempts. An empty candidate counts as used, so when GetCode
            // cannot find or create a rule, every attempt fails and the exception below is raised.
            while (isUsed && index < 20000)
            {
                //获取编码
                code = GetCode(codeRuleEnum, parentCode);
                //看是否被使用
                isUsed = HasCodeUsed(codeRuleEnum, code);
                index++;
            }
            // Both checks are needed because the loop can end with index at 20000 on a final
            // attempt that did find a free code, and that code is still returned.
            if (index >= 20000)
            {
                if (isUsed)
                {
                    throw new Exception("重试次数超过20000次，仍然获取编码失败");
                }
            }

            // Recording the code here is what makes later HasCodeUsed calls reject it.
            SaveCode(codeRuleEnum, code);
            return code;
            }
        }

        /// <summary>
        /// 是否在编码记录表中被使用
        /// </summary>
        /// <param name="codeRuleEnum"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        private static bool HasCodeUsed(CodeRuleEnum codeRuleEnum, string code)
        {
            // Treating an empty code as used keeps GetNextCode retrying instead of returning an
            // empty string.
            if (String.IsNullOrEmpty(code))
            {
                return true;
            }

            // The count covers only the current user's records of this rule type, so the same code
            // may exist for other users or other types.
            string sql = "select count(*) from kc_codeRecord where renrafenUserName={0} and codeRuleType="
            + (short)codeRuleEnum + " and code={1}";
            int usedCount = DbUtil.GetIntBySql(sql, LoginOnLine.CurLoginUser.UserName, code);
            if (usedCount > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 保存生成的编码记录，以便以后查重使用
        /// </summary>
        /// <param name="codeRuleEnum"></param>
        /// <param name="code"></param>
        private static void SaveCode(CodeRuleEnum codeRuleEnum, string code)
        {
            if (String.IsNullOrEmpty(code))
            {
                return;
            }
            // Writes one kc_codeRecord row per issued code, with the user, rule type and code that
            // HasCodeUsed counts.
            Entity e = new Entity("kc_codeRecord");
            e["codeRuleType"] = (int)codeRuleEnum;
            e["code"] = code;
            e["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
            e["modifytime"] = DateTime.Now;
            e.Insert();
        }

        /// <summary>
        /// 删除生成的编码记录
        /// </summary>
        /// <param name="codeRuleEnum"></param>
        /// <param name="code"></param>
        private static void DeleteCode(CodeRuleEnum codeRuleEnum, string code)
        {
            if (String.IsNullOrEmpty(code))
            {
                return;
            }
            // Matches on rule type and code only.
            string sql = "delete kc_codeRecord  where codeRuleType=" + (short)codeRuleEnum + " and code={0}";
            DbUtil.GetObjectBySql(sql, code);
        }

        /// <summary>
        /// 获取编码
        /// </summary>
        /// <param name="codeRuleEnum"></param>
        /// <param name="parentCode"></param>
        /// <returns></returns>
        private static string GetCode(CodeRuleEnum codeRuleEnum, string parentCode)
        {
            string code = string.Empty;

            // ItemSku codes share the Item rule row, so the SKU counters (byParent,
            // currentParentValue, lastChildCode) live on the same row as the item counters.
            CodeRuleEnum combineCodeRole = codeRuleEnum;
            if (codeRuleEnum == CodeRuleEnum.ItemSku)
            {
                combineCodeRole = CodeRuleEnum.Item;
            }
            Entity codeRuleEntity = new Entity("kc_codeRule");
            Entity e = codeRuleEntity.GetFirstByWhere("renrafenUserName={0} and codeType={1}"
                , LoginOnLine.CurLoginUser.UserName, (int)combineCodeRole);
            // No rule row exists for this user. The print-number type gets a fresh rule built
            // here; every other type copies the system user's rules and looks the row up again.
            if (e == null)
            {
                if (codeRuleEnum == CodeRuleEnum.DelivertPrintNo)
                {
                    // The new id is one above the current maximum id across all rows of the table.
                    // The rule counts with 10 digits and no prefix; see the DelivertPrintNo branch
                    // below.
                    int maxCodeId = DbUtil.GetIntBySql("select max(id) from kc_coderule") + 1;
                    e = new Entity("kc_coderule");
                    e["id"] = maxCodeId;
                    e["codeType"] = (int)codeRuleEnum;
                    e["name"] = GetCodeRuleName(codeRuleEnum);
                    e["byDate"] = true;
                    e["byDateSize"] = 10;
                    e["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                    e["modifyTime"] = DateTime.Now;
                    e.Insert();
                }
                else
                {
                    CreateUserCodeRules();
                    Entity codeRuleEntity2 = new Entity("kc_codeRule");
                    e = codeRuleEntity2.GetFirstByWhere("renrafenUserName={0} and codeType={1}"
                   , LoginOnLine.CurLoginUser.UserName, (int)combineCodeRole);
                }

            }
            // Still no row, for example when the system user has no rule of this type. The method
            // logs and returns empty, which GetNextCode treats as a used code.
            if (e == null)
            {
                Log.WriteLog("获取编码失败，原始数据脚本未执行正确");
                return string.Empty;
            }
            // For ItemSku with byParent set, the code is the parent code, a dash and a counter
            // that restarts whenever the parent differs from the stored lastCode. Example:
            // byParentSize 3, lastCode A100 and parentCode A200, so the counter resets to 0 and
            // becomes 1, giving A200-001; a second call with A200 gives A200-002. With byParent
            // off, the SKU falls through to the Item rule's date or prefix numbering.
            if (codeRuleEnum == CodeRuleEnum.ItemSku)
            {
                bool idByParent = e.GetBoolean("byParent");
                if (idByParent)
                {
                    string lastCode = e.GetString("lastCode");
                    if (String.IsNullOrEmpty(parentCode))
                    {
                        parentCode = lastCode;
                    }
                    else if (lastCode != parentCode)
                    {
                        e["lastCode"] = parentCode;
                        e["currentParentValue"] = 0;
                    }
                    int byParentSize = e.GetInt("byParentSize");
                    int currentParentValue = e.GetInt("currentParentValue") + 1;
                    string preValue = string.Empty;
                    // Pads with zeros up to byParentSize digits. A counter as long as or longer
                    // than the size gets no padding, so size 3 and value 1234 give 1234.
                    for (int i = 0; i < byParentSize - currentParentValue.ToString().Length; i++)
                    {
                        preValue += "0";
                    }
                    code = parentCode + "-" + preValue + currentParentValue;

                    e["currentParentValue"] = currentParentValue;
                    e["lastChildCode"] = code;
                    // The advanced counter is saved before GetNextCode checks the candidate for
                    // duplicates.
                    e.UpdateByKey();
                    return code;
                }
            }
            // Print numbers use the date counter fields but add no date and no dash. With
            // byDateSize 10, counter value 42 gives 0000000042.
            if (codeRuleEnum == CodeRuleEnum.DelivertPrintNo)
            {
                int byParentSize = e.GetInt("byDateSize");
                int currentParentValue = e.GetInt("currentDateValue") + 1;
                string preValue = string.Empty;
                for (int i = 0; i < byParentSize - currentParentValue.ToString().Length; i++)
                {
                    preValue += "0";
                }
                code = preValue + currentParentValue;

                e["currentDateValue"] = currentParentValue;
                e["lastCode"] = code;
                e["currentParentValue"] = 0;
                e.UpdateByKey();
                return code;
            }
            // Date rules put today's date as yyMMdd in front and pad currentDateValue to
            // byDateSize digits, so size 4 and counter 7 give the six-digit date, a dash and 0007.
            // The counter comes from the row plus one; it is not derived from the date.
            bool byDate = e.GetBoolean("byDate");
            if (byDate)
            {
                DateTime nowDate = DateTime.Today;
                string prefix = nowDate.ToString("yyMMdd");
                int byDateSize = e.GetInt("byDateSize");
                int currentDateValue = e.GetInt("currentDateValue") + 1;
                string preValue = string.Empty;
                for (int i = 0; i < byDateSize - currentDateValue.ToString().Length; i++)
                {
                    preValue += "0";
                }
                code = prefix + "-" + preValue + currentDateValue;

                e["currentDateValue"] = currentDateValue;
                e["lastCode"] = code;
                // Resetting currentParentValue means SKU numbering for an unchanged parent
                // restarts at 1 after an item code is issued. Any repeats that follow are passed
                // over by GetNextCode's retry loop.
                e["currentParentValue"] = 0;
                e.UpdateByKey();
            }
            else
            {
                // Otherwise the stored prefix is joined to the padded suffix counter. Prefix PO
                // with suffixSize 5 and counter 12 gives PO-00012.
                string prefix = e.GetString("prefix");

                int suffixSize = e.GetInt("suffixSize");
                int currentSuffixValue = e.GetInt("currentSuffixValue") + 1;
                string preValue = string.Empty;
                for (int i = 0; i < suffixSize - currentSuffixValue.ToString().Length; i++)
                {
                    preValue += "0";
                }
                code = prefix + "-" + preValue + currentSuffixValue;

                e["currentSuffixValue"] = currentSuffixValue;
                e["lastCode"] = code;
                e["currentParentValue"] = 0;
                e.UpdateByKey();
            }

            return code;
        }

        /// <summary>
        /// 创建用户编码规则
        /// </summary>
        private static void CreateUserCodeRules()
        {
            // Copies the system user's rule rows to the current user, but only when the user has
            // none. codeType 19 is left out of both the check and the copy.
            string querySql = "select * from kc_coderule where renrafenUserName={0} and codeType<>{1}";
            int excludedCodeType = 19;
            DataTable dt = DbUtil.FindDtBySql(querySql, LoginOnLine.CurLoginUser.UserName, excludedCodeType);
            if (dt == null || dt.Rows.Count <= 0)
            {
                dt = DbUtil.FindDtBySql(querySql, "system", excludedCodeType);
                // A null table stops here. An empty one copies nothing, and GetCode then logs the
                // missing rule.
                if (dt == null)
                {
                    return;
                }
                // Ids are assigned by hand, starting one above the table's current maximum and
                // increasing by one per copied row.
                int maxCodeId = DbUtil.GetIntBySql("select max(id) from kc_coderule") + 1;
                foreach (DataRow sysRow in dt.Rows)
                {
                    Entity newRuleEntity = new Entity("kc_coderule");
                    newRuleEntity["id"] = maxCodeId++;
                    newRuleEntity["codeType"] = sysRow["codeType"];
                    newRuleEntity["name"] = sysRow["name"];
                    newRuleEntity["prefix"] = sysRow["prefix"];
                    newRuleEntity["suffixSize"] = sysRow["suffixSize"];
                    newRuleEntity["initialValue"] = sysRow["initialValue"];
                    // Counters and last codes are copied as they stand on the system rows, so the
                    // new user's numbering continues from those values.
                    newRuleEntity["currentSuffixValue"] = sysRow["currentSuffixValue"];
                    newRuleEntity["byDate"] = sysRow["byDate"];
                    newRuleEntity["byDateSize"] = sysRow["byDateSize"];
                    newRuleEntity["currentDateValue"] = sysRow["currentDateValue"];
                    newRuleEntity["lastCode"] = sysRow["lastCode"];
                    newRuleEntity["byParent"] = sysRow["byParent"];
                    newRuleEntity["byParentSize"] = sysRow["byParentSize"];
                    newRuleEntity["currentParentValue"] = sysRow["currentParentValue"];
                    newRuleEntity["lastChildCode"] = sysRow["lastChildCode"];
                    newRuleEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName;
                    newRuleEntity["remark"] = sysRow["remark"];
                    newRuleEntity["modifyTime"] = DateTime.Now;

                    newRuleEntity.Insert();
                }
            }
        }

        /// <summary>
        /// Maps a rule type to the display name stored in a new rule row; any type not listed
        /// returns an empty string. In this class it is called from the DelivertPrintNo branch of
        /// GetCode.
        /// </summary>
        private static string GetCodeRuleName(CodeRuleEnum coderule)
        {
            string result = string.Empty;
            switch (coderule)
            {
                case CodeRuleEnum.Item:
                    result = "货品";
                    break;
                case CodeRuleEnum.ItemSku:
                    result = "货品规格";
                    break;
                case CodeRuleEnum.Brand:
                    result = "品牌";
                    break;
                case CodeRuleEnum.BaseInfo:
                    result = "单位";
                    break;
                case CodeRuleEnum.Warehouse:
                    result = "仓库";
                    break;
                case CodeRuleEnum.StockLocation:
                    result = "库位";
                    break;
                case CodeRuleEnum.Provider:
                    result = "供应商";
                    break;
                case CodeRuleEnum.Customer:
                    result = "会员";
                    break;
                case CodeRuleEnum.Role:
                    result = "角色";
                    break;
                case CodeRuleEnum.Empolyee:
                    result = "员工";
                    break;
                case CodeRuleEnum.Purchase:
                    result = "采购单";
                    break;
                case CodeRuleEnum.PurchaseCheckIn:
                    result = "采购入库单";
                    break;
                case CodeRuleEnum.PurchaseCheckOut:
                    result = "采购退货单";
                    break;
                case CodeRuleEnum.SaleCheckOut:
                    result = "发货出库单";
                    break;
                case CodeRuleEnum.SaleCheckIn:
                    result = "退货入库单";
                    break;
                case CodeRuleEnum.StockTake:
                    result = "库存盘点";
                    break;
                case CodeRuleEnum.StockAdjust:
                    result = "货品移仓";
                    break;
                case CodeRuleEnum.WarehouseType:
                    result = "仓库类别";
                    break;
                case CodeRuleEnum.DelivertPrintNo:
                    result = "快递单打印编号";
                    break;
            }

            return result;
        }
    }
}
