/*
 * Runs the current operation (CurOpe) of a shop automation step. It branches on the operation's
 * OperateType and carries out a page action: clicking, gathering text or images, uploading values
 * or files, judging, navigating, paging, or entering query conditions and verification codes.
 * Gathered values are stored in the step's TmpData under the content code and in OpeResult, and
 * TransGatherValue may then convert them through database lookups. Later operations read those
 * results: InputVeryCode uses the OpeResult of a 采集验证码 operation, and ExcNavigate and ExcJudge use
 * the value GatherData just produced. Subclasses change the behaviour by overriding the Vt* and
 * *Custom hooks, and a hook that returns false lets the default logic run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using csExWB;
using DataUtil;
using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// Base for platform-specific operators. The execution entry point and SavaGatherData are
    /// sealed, so subclasses can only plug in through the virtual hooks declared here.
    /// </summary>
    public class ParentOperater : BaseOperater
    {
        /// <summary>
        /// The constructor is protected, so only subclasses can create an instance. sysInfo goes to
        /// the base class and is later cast to int as the sysid filter in every system lookup
        /// query.
        /// </summary>
        protected ParentOperater(SysInfoEnum sysInfo) : base(sysInfo)
        {
        }

        /// <summary>
        /// 执行当前操作的虚方法
        /// </summary>
        protected sealed override Exception VtExcOperateFact()
        {
            // Any exception thrown by a handler, including the default VtOperateFact, is caught
            // and returned. A null return therefore means success, and the caller has to check the
            // returned value.
            try
            {
                // The operation is read into a local once, but several handlers read CurOpe again
                // themselves, so CurOpe must not change while the operation runs.
                var curOpe = CurOpe;
                var content = curOpe.OperateContent;

                // These cases count as having nothing to do and report success. They are a
                // TotalCount of zero or less, the 预留, 获取列表 and 获取元素 types, and 下载图片 when
                // IfExcuteGatherOpe is false.
                if (curOpe.TotalCount <= 0 ||
                    curOpe.OperateType==OperateTypeEnum.预留 ||
                    curOpe.OperateType == OperateTypeEnum.获取列表 ||
                    curOpe.OperateType == OperateTypeEnum.获取元素 ||
                    (curOpe.OperateType==OperateTypeEnum.下载图片&&!IfExcuteGatherOpe))
                    return null;

                // Branch order matters. The 选择类目 and 选择出售方式 branches also match on the content
                // (IsPrdSort, or the code "sp_csfs" in any case), but only for types not caught
                // earlier. For example, a 导航 operation whose content IsPrdSort goes to
                // VtSelectSort instead of ExcNavigate, while a 上传数据 operation with the same
                // content still uploads.
                if (curOpe.OperateType == OperateTypeEnum.点击按钮)
                {
                    JOperate.ClickHtmlElement(WB, curOpe.FrameUrl, curOpe.CssSelection, curOpe.OpeIndex,
                                              curOpe.GetKeyInSelected(), curOpe.NeedReplacePro,
                                              curOpe.ReplaceProName, curOpe.ReplaceProText,
                                              curOpe.NeedReplaceEvent, curOpe.ReplaceEventName,
                                              curOpe.ReplaceEventMethod, curOpe.CssOfOpeWhereInOneTr, 
                                              curOpe.KeyOfOpeWhereInOneTr, curOpe.IndexOfOpeWhereInOneTr);
                }
                else if (curOpe.OperateType == OperateTypeEnum.下载图片)
                {
                    // This branch is reached only when IfExcuteGatherOpe is true, because the skip
                    // check above returns early otherwise.
                    GatherData();
                }
                else if (curOpe.OperateType == OperateTypeEnum.上传数据)
                {
                    UploadData(curOpe);
                }
                else if (curOpe.OperateType == OperateTypeEnum.保存数据)
                {
                    // Saves the step held in CurStep, not curOpe.Step.
                    SavaGatherData(CurStep);
                }
                else if (curOpe.OperateType == OperateTypeEnum.判断 || curOpe.OperateType == OperateTypeEnum.判断继续循环 || curOpe.OperateType == OperateTypeEnum.判断跳出循环)
                {
                    // Gathers first so OpeResult holds the page value before comparing. In 采集 mode
                    // only that value is judged. In other modes GetUploadValue supplies the second
                    // operand, and it is null unless a subclass overrides it.
                    GatherData();
                    if (CurDataOpeType.OpeType == OpeTypeEnum.采集)
                        ExcJudge(curOpe.OpeResult, null);
                    else
                    {
                        ExcJudge(curOpe.OpeResult, GetUploadValue(curOpe, curOpe.OperateContent));
                    }
                }
                else if (curOpe.OperateType == OperateTypeEnum.选择类目 || (content != null && content.IsPrdSort))
                {
                    // Default VtSelectSort throws, so a subclass must override it before any sort
                    // content reaches this branch.
                    VtSelectSort();
                }
                else if (curOpe.OperateType == OperateTypeEnum.选择出售方式 || (content != null && content.Code.ToLower() == "sp_csfs"))
                {
                    VtSelectSellType(curOpe);
                }
                else if (curOpe.OperateType == OperateTypeEnum.页面跳转)
                {
                    TransferPage();
                }
                else if (curOpe.OperateType == OperateTypeEnum.导航)
                {
                    ExcNavigate();
                }
                else if (curOpe.OperateType == OperateTypeEnum.查询条件)
                {
                    // InputCondition returns without acting when no matching condition is
                    // configured.
                    InputCondition(curOpe as GatherOperate);
                }
                else if (curOpe.OperateType == OperateTypeEnum.采集验证码)
                {
                    // Shows a modal dialog and waits, so the operation blocks until the user
                    // closes the form.
                    GatherVeryCode(curOpe);
                }
                else if (curOpe.OperateType == OperateTypeEnum.输入验证码)
                {
                    // Needs an earlier 采集验证码 operation in the same child list or step. Otherwise
                    // InputVeryCode throws.
                    InputVeryCode(curOpe);
                }
                else
                    return VtOperateFact(curOpe);

                return null;
            }
            catch (Exception vEx)
            {
                // The exception is returned as the result, not rethrown.
                return vEx;
            }
        }

        /// <summary>
        /// 执行操作的子类方法，可通过覆盖来实现特定的子类实现
        /// </summary>
        protected virtual Exception VtOperateFact(BaseOperate ope)
        {
            // Reached for any operation type the dispatcher does not handle. Because it is called
            // inside the try block, the exception becomes the return value of VtExcOperateFact.
            throw new Exception("尚未实现操作类型" + ope.OperateType.ToString() + "的执行方法");
        }

        /// <summary>
        /// 采集验证码
        /// </summary>
        /// <param name="ope"></param>
        private void GatherVeryCode(BaseOperate ope)
        {
            // Gathers the image with no key, index 0 and most options empty, using
            // CurOpe.GroupIndex. Here ope and CurOpe are the same object when called from the
            // dispatcher. A null file name means no image was found and stops the operation with a
            // SysException.
            var fileName = JOperate.GatherImg(WB, ope.FrameUrl, ope.GatherWithRegular, ope.CssSelection, null, 0, false, 0, null, null, 0, false, null, null, null,CurOpe.GroupIndex, true);
            if (fileName == null)
                throw new SysException(OpeTypeEnum.采集, "未采集到验证码图片，请确保验证码图片元素配置正确");
            var frm = new InputVerifyForm(Shop, fileName);
            frm.ShowDialog();
            // The code typed by the user is kept in OpeResult, and InputVeryCode later types that
            // value into the page.
            ope.OpeResult = frm.GetVerifyCode();
        }

        /// <summary>
        /// 输入验证码
        /// </summary>
        /// <param name="ope"></param>
        private void InputVeryCode(BaseOperate ope)
        {
            // The sibling list under ParentOpe is searched first, then the whole step's
            // ListOperate. In each list the first 采集验证码 operation wins. Its OpeResult is used
            // as-is, so that operation must have run earlier for the code to be current.
            BaseOperate gatherVeryCodeOpe = null;
            IList<BaseOperate> list = null;
            if (ope.ParentOpe != null)
            {
                list = ope.ParentOpe.ChildOpeList;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].OperateType == OperateTypeEnum.采集验证码)
                    {
                        gatherVeryCodeOpe = list[i];
                        break;
                    }
                }
            }
            if (gatherVeryCodeOpe == null)
            {
                list = ope.Step.ListOperate;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].OperateType == OperateTypeEnum.采集验证码)
                    {
                        gatherVeryCodeOpe = list[i];
                        break;
                    }
                }
            }
            if (gatherVeryCodeOpe == null)
                throw new Exception("在输入验证码前，需要先采集验证码");
            // Types the code with null allowed, so an empty dialog result is still entered.
            JOperate.InputValue(WB, ope.FrameUrl, ope.CssSelection, gatherVeryCodeOpe.OpeResult, true);
        }

        /// <summary>
        /// 上传出售方式（用于自定义实现），有些平台中的数据设置很特殊
        /// </summary>
        protected virtual void VtSelectSellType(BaseOperate ope)
        {
            // Always uploads the content registered under "sp_csfs", whatever content the
            // operation itself points to.
            var content = OperateContentGetter.GetContentByCode("sp_csfs");
            UploadDataDefault(ope, content);
        }

        #region 保存数据

        /// <summary>
        /// 获取采集标记
        /// </summary>
        /// <param name="step">采集步骤</param>
        /// <param name="stateContent">采集标记的数据内容</param>
        /// <returns>采集标记值</returns>
        internal string GetGatherState(GatherStep step, out OperateContent stateContent)
        {
            // Looks up the content marked as the state field for the step's DataType. It throws a
            // SysException if there is none, and returns the trimmed value, or null when the value
            // is absent or blank.
            stateContent = OperateContentGetter.GetContentOfState(step.DataType);
            if (stateContent == null)
                throw new SysException(OpeTypeEnum.采集, "当前数据类型的所有数据内容中，没有设置数据的状态字段");
            return GetGatherValue(step, stateContent);
        }
     
        /// <summary>
        /// 获取采集的valueContent的值
        /// </summary>
        /// <param name="step"></param>
        /// <param name="opeContentCode">opeContent内容项代号</param>
        /// <param name="opeContent">获得的内容项</param>
        /// <returns>如果该步骤没有采集的值，返回null</returns>
        internal string GetGatherData(GatherStep step, string opeContentCode, out OperateContent opeContent)
        {
            // Unlike GetGatherState, an unknown code raises a plain Exception. The value rules are
            // the same as in GetGatherValue.
            opeContent = OperateContentGetter.GetContentByCode(opeContentCode);
            if(opeContent==null)
                throw new Exception("当前数据类型的所有数据内容中，没有代码为" + opeContentCode + "数据字段");
            
            return GetGatherValue(step, opeContent);
        }
        
        /// <summary>
        /// 获取采集关键字
        /// </summary>
        /// <param name="step">采集步骤</param>
        /// <param name="keyContent">采集关键字的数据内容</param>
        /// <returns>采集关键字</returns>
        protected string GetGatherKey(BaseStep step, out OperateContent keyContent)
        {
            // A null step returns null with keyContent null, which SavaGatherData treats as
            // nothing to save. If the step exists but its data type has no key content, this
            // throws instead.
            keyContent = null;
            if (step == null)
                return null;
            keyContent = OperateContentGetter.GetContentOfKey(step.DataType);
            if (keyContent == null)
                throw new Exception("当前数据类型的所有数据内容中，没有设置数据的关键字段");
            return GetGatherValue(step, keyContent);
        }

        /// <summary>
        /// Returns the trimmed string stored under the content code, or null when the field is
        /// missing or blank. For example, "  abc " gives "abc", and "   " gives null.
        /// </summary>
        protected string GetGatherValue(BaseStep step, OperateContent opeContent)
        {
            var cus = step.TmpData;
            if (cus[opeContent.Code] == null)
                return null;
            var keyValue = cus.GetString(opeContent.Code).Trim();
            if (keyValue.Length <= 0)
                return null;
            return keyValue;
        }
        #endregion

        #region 上传数据

        /// <summary>
        /// The subclass hook gets the first chance. The default upload runs only when the hook
        /// returns false.
        /// </summary>
        private void UploadData(BaseOperate curOpe)
        {
            var content = curOpe.OperateContent;
            if (!UploadDataCustom(curOpe, content))
                UploadDataDefault(curOpe, content);
        }
        
        /// <summary>
        /// 上传数据中，文本框中数据的自定义操作，如果返回false，则执行默认操作；返回true，不执行默认操作
        /// </summary>
        /// <param name="curOpe"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        protected virtual bool UploadDataCustom(BaseOperate curOpe, OperateContent content)
        {
            // Returning false here makes every upload use UploadDataDefault.
            return false;
        }

        /// <summary>
        /// Formats the value before typing it. A decimal or double becomes two decimals, so 12.5
        /// becomes "12.50". A DateTime becomes yyyy-MM-dd, and anything else is ToString() trimmed.
        /// A null value becomes "", so with the base GetUploadValue an empty string is entered.
        /// </summary>
        private void UploadDataDefault(BaseOperate curOpe, OperateContent content)
        {
            string inputValue = null;
            object uploadValue = GetUploadValue(curOpe, content);
            if (uploadValue != null && uploadValue is decimal)
                inputValue = ((decimal)uploadValue).ToString("0.00");
            else if (uploadValue != null && uploadValue is Double)
                inputValue = ((Double)uploadValue).ToString("0.00");
            else if (uploadValue != null)
            {
                if (uploadValue is DateTime)
                    inputValue = ((DateTime)uploadValue).ToString("yyyy-MM-dd");
                else
                    inputValue = uploadValue.ToString().Trim();
            }
            if (inputValue == null)
                inputValue = "";
            // With NeedSplit the value is split on '|' and empty pieces are dropped. For text
            // (DataType 0), each piece is typed in turn, keyed by the selected key or by the piece
            // itself when there is none. For example, "red|blue" with no key types "red" keyed
            // "red", then "blue" keyed "blue".
            if (content.NeedSplit)
            {
                var inputValues = inputValue.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                var index = 0;
                for (int i = 0; i < inputValues.Length; i++)
                {
                    if (curOpe.DataType == 0)
                    {
                        string key = curOpe.GetKeyInSelected();           
                        if (key == null)
                            key = inputValues[i];
                        UploadText(curOpe, inputValues[i], key, true);
                    }
                    else
                    {
                        // File pieces are relative to AppConfig.CurrentDomainDirectory. Missing
                        // files are skipped without using up an index.
                        var imgPath = AppConfig.CurrentDomainDirectory + inputValues[i];
                        if (System.IO.File.Exists(imgPath))
                        {
                            // Caps uploads at TotalCount. With TotalCount 3 and five existing
                            // files, only the first three go in, at indexes 0, 1 and 2.
                            if (index > curOpe.TotalCount - 1) break;
                            JOperate.InputFile(WB, curOpe.FrameUrl, curOpe.CssSelection, imgPath, index);
                            index++;
                        }
                    }
                }
            }
            else
            {
                // Without splitting, the whole string is typed as text, or uploaded as one file at
                // index 0.
                if (curOpe.DataType == 0)
                    UploadText(curOpe, inputValue, curOpe.GetKeyInSelected(), true);
                else
                    UploadFile(curOpe, inputValue, 0);
            }
        }

        private void UploadFile(BaseOperate curOpe, string inputValue, int index)
        {
            // The path is built by plain concatenation, so inputValue must be relative to
            // CurrentDomainDirectory. A missing file is skipped silently, with no exception.
            var imgPath = AppConfig.CurrentDomainDirectory + inputValue;
            if (!System.IO.File.Exists(imgPath)) return;
            JOperate.InputFile(WB, curOpe.FrameUrl, curOpe.CssSelection, imgPath, index);
        }

        private void UploadText(BaseOperate curOpe, string inputValue, string key, bool isAllowNull)
        {
            // Passes the operation's replacement and row-targeting settings along, so every typed
            // value uses the same element location rules.
            JOperate.InputValue(WB, curOpe.FrameUrl, curOpe.CssSelection, inputValue, isAllowNull, key,
                                                    curOpe.NeedReplacePro, curOpe.ReplaceProName, curOpe.ReplaceProText,
                                                    curOpe.NeedReplaceEvent, curOpe.ReplaceEventName,
                                                    curOpe.ReplaceEventMethod, curOpe.CssOfOpeWhereInOneTr, curOpe.KeyOfOpeWhereInOneTr, curOpe.IndexOfOpeWhereInOneTr);          
        }
      
        /// <summary>
        /// 获取上传的值
        /// </summary>
        /// <param name="curOpe"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        protected virtual object GetUploadValue(BaseOperate curOpe, OperateContent content)
        {
            // Returns null by default, so upload, judge and navigate see no upload value unless a
            // subclass overrides this.
            return null;
        }

        #endregion

        #region 其他操作
        private void InputCondition(GatherOperate ope)
        {
            // Returns without acting when there is no condition dictionary, no ConditionCode, or
            // no entry for that code.
            if (GatherConditionDic == null || string.IsNullOrEmpty(ope.ConditionCode) || !GatherConditionDic.ContainsKey(ope.ConditionCode))
                return;
            GatherCondition condition = GatherConditionDic[ope.ConditionCode];
            if (!VtInputConditionCustom(ope, condition))
            {
                string value = condition.ConditionValue;
                // Non-file conditions are typed as text. A file condition is uploaded only if the
                // path exists, and that path is used as given, without the CurrentDomainDirectory
                // prefix that UploadFile adds.
                if (condition.CompareDataType != CompareDataTypeEnum.文件类型)
                    JOperate.InputValue(WB, ope.FrameUrl, ope.CssSelection, value, true, null, ope.NeedReplacePro, ope.ReplaceProName, ope.ReplaceProText, ope.NeedReplaceEvent, ope.ReplaceEventName, ope.ReplaceEventMethod, ope.CssOfOpeWhereInOneTr, ope.KeyOfOpeWhereInOneTr, ope.IndexOfOpeWhereInOneTr);
                else
                {
                    if (System.IO.File.Exists(value))
                        JOperate.InputFile(WB, ope.FrameUrl, ope.CssSelection, value);
                }
            }
        }
        /// <summary>
        /// Return true to take over condition input and skip the default typing and file upload.
        /// </summary>
        protected virtual bool VtInputConditionCustom(GatherOperate ope, GatherCondition condition)
        {
            return false;
        }
        #endregion
        
        #region 采集数据
        private void GatherData()
        {
            // A null content means the gathered value is not stored in TmpData and only OpeResult
            // is set. NeedSpecialGather hands the whole job to GatherDataCustom, which skips both
            // the default gathering and TransGatherValue.
            var content = OperateContentGetter.GetContentById(CurOpe.OpeContentId);              
            if (content == null)//表明当前下载并不是商品的数据（如下载验证码）
            {
                GatherDataDefault(CurOpe, null);
                return;
            }
            string contentCode = content.Code;
            if (content.NeedSpecialGather)//使用子类的自定义方法
            {
                GatherDataCustom(content);
                return;
            }
            
            // The conversion must run after the default gather, because it reads the raw value
            // that GatherDataDefault just wrote into TmpData.
            GatherDataDefault(CurOpe, contentCode);
            TransGatherValue(CurOpe, content);
        }

        /// <summary>
        /// 采集数据的自定义操作，由子类实现
        /// </summary>
        protected virtual void GatherDataCustom(OperateContent content)
        {
            // Fails for every content marked NeedSpecialGather unless a subclass overrides this.
            throw new Exception("未定义" + content.Name + "(" + content.Code + ")的自定义采集方法");
        }

        /// <summary>
        /// Gathers text (DataType 0) or image file names (DataType 1). For any other DataType only
        /// DefaultValue can fill the result. The element index is reset to 0 when the operation has
        /// a row condition and targets 目标停靠元素. An empty result falls back to DefaultValue. The
        /// value goes into TmpData only for a non-blank content code, but OpeResult is always
        /// overwritten, even with null.
        /// </summary>
        protected void GatherDataDefault(BaseOperate curOpe,string contentCode)
        {
            string gatherValue=null;
            int index = curOpe.OpeIndex;
            if (curOpe.GetOpeWhereInOneTr() != null && curOpe.DesElementPos==DesElementPosEnum.目标停靠元素)
                index = 0;
            if (curOpe.DataType == 0)
                gatherValue = JOperate.GatherText(WB, curOpe.FrameUrl, curOpe.GatherWithRegular, curOpe.CssSelection, curOpe.GetKeyInSelected(), curOpe.DefaultValue, curOpe.Pos, curOpe.Property,
                                   curOpe.Prefix, curOpe.Suffix, index, curOpe.GatherFromParent, curOpe.ParentLevels, curOpe.CssOfOpeWhereInOneTr, curOpe.KeyOfOpeWhereInOneTr, curOpe.IndexOfOpeWhereInOneTr,curOpe.GatherAccordingIndex,curOpe.GroupIndex);
            else if (curOpe.DataType == 1)
            {
                gatherValue = TransPic(JOperate.GatherImg(WB, curOpe.FrameUrl, curOpe.GatherWithRegular, curOpe.CssSelection, curOpe.GetKeyInSelected(), index, curOpe.GatherFromParent, curOpe.ParentLevels, curOpe.CssOfOpeWhereInOneTr, curOpe.KeyOfOpeWhereInOneTr, curOpe.IndexOfOpeWhereInOneTr,curOpe.GatherAccordingIndex,curOpe.Property,curOpe.Prefix, curOpe.Suffix,curOpe.GroupIndex));
            }
            if (string.IsNullOrEmpty(gatherValue) && !string.IsNullOrEmpty(curOpe.DefaultValue))
                gatherValue = curOpe.DefaultValue;

            if (contentCode != null && contentCode.Trim().Length>0)
                curOpe.Step.TmpData[contentCode] = gatherValue;
            curOpe.OpeResult = gatherValue;
        }

        /// <summary>
        /// Applies GatherUtil.TransPic to each '|'-separated name and joins the results with '|'.
        /// For example, "a|b" gives "T(a)|T(b)", where T is GatherUtil.TransPic. TrimStart removes
        /// every leading '|', so empty results at the front leave no separators. A null input
        /// returns null.
        /// </summary>
        private string TransPic(string fileName)
        {
            if (fileName == null)
                return null;
            string result = "";
            var  files = fileName.Split(new char[]{'|'});
            for (int i=0;i<files.Length;i++)
            {
                result = result + "|" + GatherUtil.TransPic(files[i]);
            }
            return result.TrimStart(new char[]{'|'});
        }

        #endregion

        #region 选择类目
        protected virtual void VtSelectSort()
        {
            throw new Exception("未实现商品类目选择方法");
        }

        #endregion

        #region 其他

        /// <summary>
        /// Both values become trimmed strings, or stay null. The bool result from JOperate.Judge is
        /// stored as "True" or "False" in OpeResult.
        /// </summary>
        protected void ExcJudge(object gatherValue, object uploadValue)
        {
            string gatherStr = null;
            string uploadStr = null;
            if (gatherValue != null)
                gatherStr = gatherValue.ToString().Trim();
            if (uploadValue != null)
                uploadStr = uploadValue.ToString().Trim();
            bool result = JOperate.Judge(WB, CurOpe.FrameUrl ,CurOpe.JudgeCondition, gatherStr, uploadStr, CurOpe.CssSelection, CurOpe.OpeIndex, CurOpe.GetKeyInSelected(), CurOpe.CssOfOpeWhereInOneTr, CurOpe.KeyOfOpeWhereInOneTr, CurOpe.IndexOfOpeWhereInOneTr);
            CurOpe.OpeResult = result.ToString();
        }

        /// <summary>
        /// Tries the URL sources in order. First CssSelection itself if it is a valid URL. Then the
        /// value produced by GatherData. Then, in 上传 mode only, the upload value. Each URL passes
        /// through UrlUtil.AddParmToUrl before WB.Navigate. If none is valid, a SysException names
        /// the operation ID.
        /// </summary>
        protected void ExcNavigate()
        {            
            string url = null;
            if (!string.IsNullOrEmpty(CurOpe.CssSelection))
            {
                url = CurOpe.CssSelection.Trim();
                if (DataDetect.IsValidUrl(url, false))
                {
                    url = UrlUtil.AddParmToUrl(url);
                    WB.Navigate(url);
                    return;
                }
            }
            // Runs only when CssSelection is not a usable URL. This can run a custom gather or
            // TransGatherValue and overwrite TmpData before navigating.
            GatherData();
            var ope = CurOpe;
            if (!string.IsNullOrEmpty(ope.OpeResult))
            {
                url = ope.OpeResult.Trim();  
             
                if (DataDetect.IsValidUrl(url,false))
                {                    
                    url = UrlUtil.AddParmToUrl(url);
                    WB.Navigate(url);
                    return;
                }
            }
            if (CurDataOpeType.OpeType == OpeTypeEnum.上传)
            {
                var uploadValue = GetUploadValue(ope, ope.OperateContent);
                if (uploadValue != null)
                {
                    url = uploadValue.ToString().Trim();
                    if (DataDetect.IsValidUrl(url,false))
                    {
                        url = UrlUtil.AddParmToUrl(url);
                        WB.Navigate(url);
                        return;
                    }
                }
            }
            throw new SysException(CurDataOpeType.OpeType, "操作" + ope.ID + "没有合适的地址可以导航");
        }
        
        protected void TransferPage()
        {
            // Does nothing unless InOperate is set.
            if (!InOperate) return;
            var pageOpeIndex = 0;//指定的分页的Tr的Index，如果为0，可能不是分页的,但有可能也是，只是分页下的ul没有tr标签
            var listOpe = BaseOperate.GetOperateListOpe(CurOpe);
            if (listOpe != null)
            {
                pageOpeIndex = listOpe.OpeIndex;
            }
            // A list OpeIndex of 1 or less means no page change. For example, OpeIndex 3 calls
            // VtTransferPage(3), and if that returns false, the element in CssSelection is
            // clicked.
            if (pageOpeIndex <= 1)
                return;

            if (!VtTransferPage(pageOpeIndex))
            {
                if (CurOpe.CssSelection != null && CurOpe.CssSelection.Trim().Length > 0)
                {
                    JOperate.ClickHtmlElement(WB, CurOpe.FrameUrl, CurOpe.CssSelection, null);
                }
            }
        }

        protected virtual bool VtTransferPage(int pageNum)
        {
            return false;
        }
        #endregion

        #region 转化采集的数据

        /// <summary>
        /// Finds the first TmpData field whose name equals the content code and replaces its value
        /// with the converted value. When the content has Tablename and Fieldname, the value is
        /// also copied there through SaveToTableField. OpeResult is then set to the converted
        /// value, or null. If no field matches, nothing changes.
        /// </summary>
        private void TransGatherValue(BaseOperate curOpe, OperateContent content)
        {
            if (content == null || content.NeedSpecialGather) return;
            string fieldName = "";

            Field field = null;
            object afterTranValue = null;

            EntityCustom cus = curOpe.Step.TmpData;
            IList<Field> fields = cus.Fields;

            //每次只能修改一个tmpData，所以只需要考虑fields的长度是一个
            //如果OperateResult中存储有多个采集的值（比如同时采集一个订单的商品名称和颜色），但是只有一个会被修改
            for (int i = 0; i < fields.Count; i++)
            {
                field = fields[i];
                fieldName = field.FieldName;
                if (fieldName == content.Code)
                {                  
                    afterTranValue = TransGatherValue(cus, content);
                    if (content.Tablename != null && content.Fieldname != null)
                        SaveToTableField(content.Tablename, content.Fieldname, afterTranValue);
                    field.FieldValue = afterTranValue;
                    if (afterTranValue == null)
                        curOpe.OpeResult = null;
                    else
                        curOpe.OpeResult = afterTranValue.ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// 转化采集值（如将采集到的枚举名称转化为“1”保存入数据库），如果该内容不需要转化，直接返回原值即可
        /// </summary>
        /// <param name="cus">临时保存的数据</param>
        /// <param name="content">该数据的OperateContent</param>
        /// <returns>返回转化后的值，用于保存入数据库</returns>
        private object TransGatherValue(EntityCustom cus, OperateContent content)
        {
            // Order of precedence: first the code switch returns at once. Then VtTransGatherValue,
            // then the true/false codes, then Enumcode (non-empty and not "-999"), then IsPrdSort,
            // IsAddr, IsDistrict and NeedSpecialOpe. Anything left returns the raw value. For
            // example, "sp_sfbt" holding "1" becomes "true", while "yes" falls through to the
            // later checks.
            if (content == null) //在系统中没有设置过的数据项，将不转换
                return null;
            object transformedValue;
            switch (content.Code)
            {
                case "wd_wdffl":
                    return TransGatherShopSortParent(cus, content);
                case "sp_dplm":
                    return TransGatherPrdShopSort(cus, content);
                case "dd_sponlinekey":
                    return TransGatherOrderPrd(cus, content);
                case "dd_wlgs":
                    return TransGatherOrderShipCompany(cus, content);
                case "dd_ddzt":
                    return VtTransGatherOrderState(cus, content);
                case "dd_wllx":
                    return VtTransGatherOrderShipType(cus, content);
                case "dd_tkzt":
                    return VtTransGatherOrderRefundState(cus, content);
                case "dd_sfxypj":
                    return VtTransGatherOrderNeedAppraise(cus, content);
                case "dd_spzt":
                    return VtTransGatherOrderProductStatus(cus, content);
            }
            if(VtTransGatherValue(cus, content, out transformedValue))
                return transformedValue;
            if (content.Code == "sp_sftj"
                || content.Code == "sp_zdcf"
                || content.Code == "sp_sfbt"
                || content.Code == "sp_zchdfk")
                if(TranGatherValue(cus, content, out transformedValue))
                    return transformedValue;
            // Deletes refund rows as a side effect, then continues down the chain, so the value is
            // still converted by the remaining checks.
            if (content.Code == "dd_sctkxx")
                DeleteRefundment(cus, content);
            if (!string.IsNullOrEmpty(content.Enumcode) && content.Enumcode != "-999")
                return TransGatherEnum(cus, content);
            if (content.IsPrdSort)//如果是需要转化为类目ID的数据
                return VtTransGatherPrdSort(cus, content);
            if (content.IsAddr)//如果是需要转化为地址ID的数据
                return TransGatherAddr(cus, content);
            if (content.IsDistrict)//如果是需要转化为地址ID的数据
                return TransGatherDistrict(cus, content);
            if (content.NeedSpecialOpe)
                return TransGatherValueSpecial(cus, content);
            return cus[content.Code];
        }

        /// <summary>
        /// 保存待入数据库表中某个字段的值，以便于后来获取
        /// </summary>
        /// <param name="tableName">表名，如果是数据主表GatherShop.TableName,可以为NULL</param>
        /// <param name="fieldName">字段名,该字段名的取法：如采集数据时，在上一个表中的id保存为da_agentId，取数时，该方法的调用：SaveToTableField(ContentCodeMap.Spsku, "da_agentId", GetGatherValue(cus, content));</param>
        /// <param name="gatherRs"></param>
        protected void SaveToTableField(string tableName, string fieldName, object gatherRs)
        {
            // Writes into the current step's TmpData through BaseDataOperate, so the value travels
            // with the gathered record.
            var cus = CurOpe.Step.TmpData;
            BaseDataOperate.SaveToTableField(cus, tableName, fieldName, gatherRs);
        }

         /// <summary>
        /// 获取trans时需要的值
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        protected object GetFromTableField(string tableName, string fieldName)
        {
            // Reads the TmpData entry keyed "table:field", with both parts lowercased and trimmed.
            // For example, ("Bill_Order", "logisticsCompanyId") reads
            // "bill_order:logisticscompanyid".
            if (tableName == null || fieldName == null)
                throw new Exception("参数tableName和fieldName不能为空");
            var cus = CurOpe.Step.TmpData;
            return cus[tableName.ToLower().Trim() + ":" + fieldName.ToLower().Trim()];
        }
        private void DeleteRefundment(EntityCustom cus, OperateContent content)
        {
            // Uses the gathered value, trimmed and lowercased, as an order code. It collects the
            // ids of refund rows whose bill_order has that orderCode and deletes them in one call.
            // When no row matches, nothing is deleted.
            var code = content.Code.Trim().ToLower();
            var keyInShop = cus.GetString(content.Code).Trim().ToLower();
            var findRefundSql = "select id from bill_refundment where bill_order_id in (select id from bill_order where orderCode='" + keyInShop.Replace("'", "''") + "')";
            var dt = DbUtil.FindBySql(findRefundSql);
            var ids = DbUtil.ConnectValuesWithComma(dt, "id", WrapCharType.None, true);
            if (!string.IsNullOrEmpty(ids))
            {
                var entity = new Entity("bill_refundment");
                entity.DeleteByWhere(" id in (" + ids + ")");
            }
        }

        /// <summary>
        /// Maps "true" to "1", and "false" or empty to "0", returning true. Any other text is
        /// returned lowercased with false.
        /// </summary>
        private bool TransGatherBoolValue(EntityCustom cus, OperateContent content, out object afterTranValue)
        {
            afterTranValue = null;
            var code = content.Code.Trim().ToLower();
            var keyInShop = cus.GetString(content.Code).Trim().ToLower();
            if (keyInShop.ToString().ToLower() == "true")
            {
                afterTranValue = "1";
                return true;
            }
            if (keyInShop.ToString().ToLower() == "false")
            {
                afterTranValue = "0";
                return true;
            }
            if (keyInShop.ToString().ToLower() == "")
            {
                afterTranValue = "0";
                return true;
            }
            afterTranValue = keyInShop;
            return false;
        }

        /// <summary>
        /// Maps "true" or "1" to "true", and "false", "0" or empty to "false". Any other value
        /// returns false, so the caller continues to the enum and later checks.
        /// </summary>
        private bool TranGatherValue(EntityCustom cus, OperateContent content, out object afterTranValue)
        {
            afterTranValue = null;
            var code = content.Code.Trim().ToLower();
            var keyInShop = cus.GetString(content.Code).Trim().ToLower();
            if (keyInShop.ToString().ToLower() == "true" || keyInShop.ToString() == "1")
            {
                afterTranValue = "true";
                return true;
            }
            if (keyInShop.ToString().ToLower() == "false" || keyInShop.ToString() == "0")
            {
                afterTranValue = "false";
                return true;
            }
            if (keyInShop.ToString().ToLower() == "")
            {
                afterTranValue = "false";
                return true;
            }
            afterTranValue = keyInShop;
            return false;    
        }

        #region trans数据专指函数listEx
        /// <summary>
        /// Throws for any content marked NeedSpecialOpe unless a subclass overrides this.
        /// </summary>
        protected virtual object TransGatherValueSpecial(EntityCustom cus, OperateContent content)
        {
            throw new Exception("未定义数据“" + content.Name + "(" + content.Code + ")”特殊的转换方法");
        }

        /// <summary>
        /// Maps a value to the system enum value for this SysInfo, matching enumValue against
        /// either the item name or the item value of enum type enumCode. DbUtil.GetStringBySql
        /// fills the placeholders {0} to {3} from the arguments. An empty enumCode, or no match,
        /// returns enumValue unchanged.
        /// </summary>
        private string TransGatherSysEnumToSysEnum(string enumCode, string enumValue)
        {
            if (string.IsNullOrEmpty(enumCode))
                return enumValue;
            var findSql =
                    @"select se.value from sys_sysEnumItem se,sys_enumitemRel r ,sys_enumItem e
                            where se.id=r.sysEnumItemId and r.enumItemId=e.id 
                            and e.del=0 and r.del=0 and se.del=0 and se.sysid={0} and e.enumTypeCode={1}
                            and (e.enumItemName={2} or e.value={3})";
            var newValue = DbUtil.GetStringBySql(findSql, (int)SysInfo, enumCode, enumValue, enumValue);
            if (newValue!=null && newValue.Length>0)
                return newValue;
            return enumValue;
        }

        /// <summary>
        /// Returns the stored value as a string, or null when absent. No mapping is applied here.
        /// </summary>
        private string TransGatherEnum(EntityCustom cus, OperateContent content)
        {
            string enumCode = content.Code;
            if (cus[enumCode] == null)
                return null;
            return cus[enumCode].ToString();
        }
             
        /// <summary>
        /// Looks up the addrCode at content.AddrLevel for this SysInfo, matching either the address
        /// text or the code itself. A missing value gives null, and a value with no match gives
        /// "0".
        /// </summary>
        private string TransGatherAddr(EntityCustom cus, OperateContent content)
        {
            string code = content.Code;
            if (cus[code] == null)
                return null;
            var addr = cus[code].ToString();
            var level = content.AddrLevel;
            string findSql = @" select addrCode from sys_sysAddress  where del =0 and sysid = {0} 
                and levels = {1} and (address={2} or addrCode={3})";
            var result = DbUtil.GetObjectBySql(findSql, (int)SysInfo, level, addr, addr);
            if (result != null)
                return result.ToString();
            return "0";
        }
     
        /// <summary>
        /// Same pattern as TransGatherAddr, using sys_sysDistrict and content.DistrictLevel. A
        /// missing value gives null and no match gives "0".
        /// </summary>
        private string TransGatherDistrict(EntityCustom cus, OperateContent content)
        {
            string code = content.Code;
            if (cus[code] == null)
                return null;
            var district = cus[code].ToString();
            var levels = content.DistrictLevel;
            string findSql =
                @"select districtCode from sys_sysDistrict where del=0 and sysid={0} and levels ={1} and (district={2} or districtCode={3})";
            var result = DbUtil.GetObjectBySql(findSql, (int)SysInfo, levels, district, district);              
            if (result != null)
                return result.ToString();
            return "0";
        }

        /// <summary>
        /// 转化采集值，如果是订单的状态，将其转化为0，1，2，3
        /// </summary>
        /// <returns>如果转化错误，将返回0</returns>
        protected virtual int VtTransGatherOrderProductStatus(EntityCustom cus, OperateContent content)
        {
            // Base implementation converts every product status to 0.
            return 0;
        }

        /// <summary>
        /// 获取某个类目信息，这两个返回参数为类目信息，如果获取不到类目信息，直接抛出异常
        /// </summary>
        /// <param name="sortNameStr"></param>
        /// <param name="sortName"></param>
        /// <param name="sortPath"></param>
        protected virtual void VtGetPrdSortNameAndPath(string sortNameStr,out string sortName,out string sortPath)
        {
            // With the default null outputs, VtTransGatherPrdSort searches for rows whose name and
            // path are both null or empty.
            sortName = null;
            sortPath = null;
        }
        /// <summary>
        /// Builds the sort query from the name and path that VtGetPrdSortNameAndPath returns. A
        /// blank part matches rows where that column is null or empty. Returns the id of the first
        /// row, or 0 when the value is missing or nothing matches.
        /// </summary>
        protected virtual int VtTransGatherPrdSort(EntityCustom cus, OperateContent content)
        {
            if (cus[content.Code] == null)
                return 0;
            var sortNameStr = cus[content.Code].ToString();

            string sortName;
            string sortPath;
            VtGetPrdSortNameAndPath(sortNameStr, out sortName, out sortPath);

            var findSql = @"select id from sys_sysSort ss where del=0 and sysid=" + (int)SysInfo;

            if (sortName != null && sortName.Length > 0)
                findSql = findSql + " and  name='" + sortName.Replace("'", "''") + "'";
            else
            {
                findSql = findSql + " and ( name is null or name='')";
            }
            if (sortPath != null && sortPath.Length > 0)
                findSql = findSql + " and  path='" + sortPath.Replace("'", "''") + "'";
            else
            {
                findSql = findSql + " and ( path is null or path='')";
            }

            var dt = DbUtil.FindDtBySql(findSql);
            if (dt.Rows.Count <= 0)
                return 0;
            return DataConvert.ToInt(dt.Rows[0]["id"]);
        }

        /// <summary>
        /// 获得店内类目ID，ID用'|'隔开，如果没有，返回0.
        /// </summary>       
        private string TransGatherPrdShopSort(EntityCustom cus, OperateContent content)
        {
            // Splits the "sp_dplm" value on '|' and looks up each key in this shop's non-deleted
            // sys_shopSort rows. Unmatched keys are skipped. Ids are returned and names saved to
            // sp_shopSort/shopSort, each joined by '|'. For example, "k1|k2" where only k2 exists
            // with id 7 returns "7". Empty input returns "".
            string result = "";
            string sortName = "";
            var shopSortStr = cus.GetString("sp_dplm");
            if (shopSortStr == null || shopSortStr.Length <= 0)
                return result;
            Entity entity = null;
            var keys = shopSortStr.Split(new char[] {'|'});
            for (int i = 0; i < keys.Length; i++)
            {
                entity = new Entity("sys_shopSort").GetFirstByWhere("shopId=" + ShopId + " and isDelete = 0 and keyInShop='" + keys[i].Replace("'", "''") + "'");
                if (entity != null)
                {
                    result = result + "|" + entity.GetInt("id");
                    sortName = sortName + "|" + entity.GetString("sortName");
                }
            }

            result = result.TrimStart(new char[] { '|' });
            sortName = sortName.TrimStart(new char[] { '|' });
            SaveToTableField("sp_shopSort", "shopSort", sortName);
            return result;
        }

        /// <summary>
        /// 获得店铺类目的父ID，同时将 shopSortName和shopSortPath保存至数据库中，如果没有，返货0
        /// </summary>
        private int TransGatherShopSortParent(EntityCustom cus, OperateContent content)
        {
            // The value stored under "wd_wdflgjz" must be gathered first, or a SysException stops
            // the conversion.
            var keyInShop = cus.GetString("wd_wdflgjz").Trim();
            if (keyInShop == null || keyInShop.Length <= 0)
                throw new SysException(OpeTypeEnum.采集, "请先采集店铺类目关键字，再采集店铺类目的父分类");

            string valueInShop = cus.GetString("wd_wdffl").Trim();
            var parentId = 0;
            var levels = 1;
            var parentName = "";
            var path = "";
            // A non-empty parent key that differs from the sort's own key is looked up in this
            // shop. If found, parentId, level 2, and the parent's sortName as both parent and path
            // are used. Otherwise the defaults are 0, 1, "" and "". All four values are always
            // saved.
            if (valueInShop.Length > 0 && valueInShop != keyInShop)//表示是二级分类
            {
                var entity = new Entity("sys_shopSort").GetFirstByWhere("shopId=" + ShopId + " and isDelete = 0 and keyInShop='" + valueInShop.Replace("'", "''") + "'");
                if (entity != null)
                {
                    parentId = entity.GetInt("id");
                    levels = 2;
                    parentName = entity.GetString("sortName");
                    path = entity.GetString("sortName");
                }
            }
            SaveToTableField("sys_shopSort", "parentId", parentId);
            SaveToTableField("sys_shopSort", "sortLevels", levels);
            SaveToTableField("sys_shopSort", "parent", parentName);
            SaveToTableField("sys_shopSort", "path", path);
            return parentId;
        }

        /// <summary>
        ///转化采集值，如果是订单的状态，将其转化为0，1，2，3
        /// </summary>
        /// <returns>如果转化错误，将返回0</returns>
        protected virtual int VtTransGatherOrderState(EntityCustom cus, OperateContent content)
        {
            // Base implementation converts every order state to 0.
            return 0;
        }

        /// <summary>
        ///转化采集值，如果是商品的在线关键字，将其转化为ID,若转化不成功，返回0
        /// </summary>
        /// <returns>如果转化错误，抛出异常,子类需要判断keyInShop是否与之一致,或者ID是否小于等于0</returns>
        protected virtual string TransGatherOrderPrd(EntityCustom cus, OperateContent content)
        {         
            // Returns null by default, so the order product field is cleared unless a subclass
            // overrides this.
            return null;
        }

        /// <summary>
        /// 转化采集值，如果是物流公司，将其转化为ID,若转化不成功，返回"其他"的物流ID
        /// </summary>
        /// <returns>如果转化错误，将返回0</returns>
        private string TransGatherOrderShipCompany(EntityCustom cus, OperateContent content)
        {
            // Matches the gathered name against system ship company names through the relation
            // table. On a match, the linked company's id is saved and its name is returned.
            // Otherwise the id of the company named "其他" is saved and the gathered text is
            // returned.
            string keyInShop = cus.GetString(content.Code).Trim();
            keyInShop = keyInShop.Replace("'", "''");
            var id = 0;
            var findSql =
                @"select sc.id,sc.name from sys_shipCompany sc
                        inner join
                        (
	                        sys_shipCompanyRel r inner join sys_sysShipCompany ssc on r.sysShipCompanyId=ssc.id
                        )
                        on r.shipCompanyId=sc.id
                        where sc.del=0 and r.del=0 and ssc.del=0 and ssc.name='" + keyInShop + "'";

            IList<EntityCustom> cs = DbUtil.FindBySql(findSql);
            if (cs.Count > 0)
            {
                id = cs[0].GetInt("id");
                keyInShop=cs[0].GetString("name");
            }
            else
            {
                var entity = new Entity("sys_shipCompany");
                id = entity.FindFirstIdByWhere("name='其他'");    
            }
            SaveToTableField("bill_order", "logisticsCompanyId", id);
            return keyInShop;           
        }

        /// <summary>
        /// 转化采集值，如果是物流类型，将其转化为0，1，0代表默认物流，1：无需物流
        /// </summary>
        /// <returns>如果转化错误，将返回0</returns>
        protected virtual int VtTransGatherOrderShipType(EntityCustom cus, OperateContent content)
        {
            // Returns 1 when the text contains either phrase, and 0 for anything else, including
            // empty text.
            var logisticsCompany = cus.GetString(content.Code).Trim();
            if (logisticsCompany.Contains("无需物流") || logisticsCompany.Contains("不需要物流"))
            {
                return 1;
            }
            return 0;
        }

        protected virtual int VtTransGatherOrderRefundState(EntityCustom cus, OperateContent content)
        {
            // Converts the raw stored value with DataConvert.ToInt.
            return DataConvert.ToInt(cus[content.Code]);
        }

        protected virtual bool VtTransGatherOrderNeedAppraise(EntityCustom cus, OperateContent content)
        {
            // Base answer is false for every order.
            return false;
        }
        protected virtual int VtTransGatherAppraiseStatus(EntityCustom cus, OperateContent content)
        {
            return 0;
        }
        protected virtual bool VtTransGatherValue(EntityCustom cus, OperateContent content, out object afterTranValue)
        {
            // Returning false lets TransGatherValue continue with its built-in conversions. A
            // subclass returns true with its own value to override them.
            afterTranValue = null;
            return false;
        }
        #endregion

        #endregion

        #region 保存数据

        /// <summary>
        /// 保存采集数据至临时数据表中（如果不是提交采集的数据，不保存）
        /// </summary>
        /// <param name="step">当前执行的step</param>
        public sealed override void SavaGatherData(BaseStep step)
        {
            // Nothing is saved when there is no DataOperate, or when the step has no non-blank key
            // value. GetGatherKey throws if the step's data type defines no key content. Otherwise
            // the whole TmpData is passed with the shop, the key value and its content.
            if (DataOperate == null)
            {
                return;
            }
            OperateContent keyContent;
            var keyInShop = GetGatherKey(step, out keyContent);
            if (keyInShop == null)
            {
                return;
            }
            DataOperate.SaveGatherData(step.TmpData, Shop, keyInShop, keyContent);
        }

        /// <summary>
        /// 执行操作的虚方法
        /// </summary>
        protected override void VtBeforeExcOperate()
        {

        }

        /// <summary>
        /// 执行操作的虚方法
        /// </summary>
        protected override void VtAfterExcOperate()
        {

        }

        #endregion
    }
}
