/*
 * Maps a QQBatchEditContontTypeEnum value to the Chinese label for that description section
 * through a switch over seven types. Any value not listed returns an empty string.
 */
using System.Windows.Forms;
using NetShop.OperateUtil;

namespace NetShop.OperateUtil
{
   /// <summary>
   /// 获取批量更新描述类型枚举量的值
   /// </summary>
   public class QQBatchEditContentTypGetter
   {
       /// <summary>
       /// For example, SkuDetail gives 详情说明 and SkuComment gives 备注. The local variable name does
       /// not matter to the result, and an unlisted value returns string.Empty.
       /// </summary>
       public static string GetBatchEditContentTypName(QQBatchEditContontTypeEnum state)
       {
           string nodeProductStateName = string.Empty;
           switch (state)
           {
               case QQBatchEditContontTypeEnum.SkuDetail:
                   nodeProductStateName = "详情说明";
                   break;
               case QQBatchEditContontTypeEnum.SkuPerformance:
                   nodeProductStateName = "规格参数";
                   break;
               case QQBatchEditContontTypeEnum.SkuRepair:
                   nodeProductStateName = "保修条款";
                   break;
               case QQBatchEditContontTypeEnum.SkuPackage:
                   nodeProductStateName = "包装清单";
                   break;
               case QQBatchEditContontTypeEnum.SkuNotice:
                   nodeProductStateName = "注意事项";
                   break;
               case QQBatchEditContontTypeEnum.SkuUse:
                   nodeProductStateName = "使用方法";
                   break;
               case QQBatchEditContontTypeEnum.SkuComment:
                   nodeProductStateName = "备注";
                   break;
           }
           return nodeProductStateName;
       }
   }
}
