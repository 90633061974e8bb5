/*
 * Declares a refresh contract for tab controls and three option enums, one of them a flags set.
 */
using System;
using Renrafen.CommonUtil;
using System.Data.OleDb;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace NetShop.Common 
{
    public interface ITabUCL
    {
        /// <summary>
        /// 刷新Tab
        /// </summary>
        void RefreshTab();
    }   

    [Flags]
    public enum ValueTrimmingOptions
    {
        None =          0x0,
        UnquotedOnly =  0x1,
        QuotedOnly =    0x2,
        /// <summary>
        /// With the Flags attribute, All equals 0x1 | 0x2 = 3, so test single options with a
        /// bitwise AND rather than equality.
        /// </summary>
        All =           UnquotedOnly | QuotedOnly
    }


    public enum ParseErrorAction
    {
       
        /// <summary>
        /// Values are fixed explicitly as 0, 1 and 2.
        /// </summary>
        RaiseEvent = 0,
        
        AdvanceToNextLine = 1,
        
        ThrowException = 2
    }

    public enum MissingFieldAction
    {
        
        ParseError = 0,

        ReplaceByEmpty = 1,

        ReplaceByNull = 2
    }

}
