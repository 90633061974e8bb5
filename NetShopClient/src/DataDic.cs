/*
 * Holds seven static string-to-int dictionaries shared within the assembly. None is initialized
 * here, so each stays null until it is assigned, and a lookup before that throws
 * NullReferenceException.
 */
using Renrafen.CommonUtil;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Common;
using NetShop.OperateUtil;
using DataUtil;


/// <summary>
/// 字典加载类
/// </summary>
internal class DataDic
{
    internal static Dictionary<string, int> Dic1;
    internal static Dictionary<string, int> Dic2;
    internal static Dictionary<string, int> Dic3;
    internal static Dictionary<string, int> Dic4;
    internal static Dictionary<string, int> Dic5;
    internal static Dictionary<string, int> Dic6;
    internal static Dictionary<string, int> Dic7;
}
