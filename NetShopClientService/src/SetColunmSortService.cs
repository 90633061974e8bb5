/*
 * Reads and saves the sort-column settings of a grid. A grid is looked up in grd_gridView by
 * control name and file name, skipping deleted rows. GetSortColunms returns the sortable columns
 * that are not yet selected, and GetSelectSortColunms returns the selected ones, both ordered by
 * sequence. Save replaces the selected set from strings of the form
 * "fieldShowName,sortType,sequence" inside one transaction.
 */
using System;
using System.Data;
using System.Text;
using DataUtil;

namespace NetShop.Client.Service
{
   public class SetColunmSortService:BaseService
    {
       /// <summary>
       /// 找到系统列
       /// </summary>
       public System.Data.DataTable GetSortColunms(string controlName, string fileName)
       {
           // If no grid matches, gridViewId stays 0 and the query still runs with that id.
           int gridViewId = 0;
           Entity enGrid = new Entity("grd_gridView");
           enGrid = enGrid.GetFirstByWhere("del=0 and controlName={0} and fileName={1}", controlName, fileName);
           if (enGrid != null)
           {
               gridViewId = enGrid.GetInt("id");
           }
           // The subquery leaves out any column whose display name is already in
           // grd_selectedSortColumn for the same grid, so each column appears in only one of the
           // two lists.
           DataTable dt = new Entity("grd_sortableColunms").FindDtByWhere("gridViewId ="+gridViewId+" and fieldShowName NOT IN (SELECT fieldShowName FROM grd_selectedSortColumn where gridViewId ="+gridViewId+")  order by sequence");
           return dt;
       }

       /// <summary>
       /// 找到要显示的排序列
       /// </summary>
       public System.Data.DataTable GetSelectSortColunms(string controlName, string fileName)
       {
           int gridViewId = 0;
           Entity enGrid = new Entity("grd_gridView");
           enGrid = enGrid.GetFirstByWhere("del=0 and controlName={0} and fileName={1}", controlName, fileName);
           if (enGrid != null)
           {
               gridViewId = enGrid.GetInt("id");
           }
           DataTable dt = new EntityCustom().FindDtBySql("select * from grd_selectedSortColumn  where (gridViewId =" + gridViewId + ") order by sequence");
           return dt;
       }

       /// <summary>
       /// 保存排序列
       /// </summary>
       public void Save(string[] str, int gridViewId)
       {
           // Each entry such as "Price,1,2" gives fieldShowName "Price", sortType 1 and sequence
           // 2. A missing part or a non-numeric part throws, and the whole save is rolled back.
           IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
           string delId = null;
           try
           {
               dbHelper.BeginTransaction();
               if (str != null)
               {
                   if (str.Length > 0)
                   {
                       for (int i = 0; i < str.Length; i++)
                       {
                           string[] stra = str[i].ToString().Split(',');
                           // Builds a quoted list of the names to keep, with single quotes
                           // doubled, for example 'Price','Name'. After the loop it is used to
                           // delete every other selection of this grid.
                           if (delId == null)
                           {
                               delId = "'" + stra[0].ToString().Replace("'", "''") + "'";
                           }
                           else
                           {
                               delId = delId + ",'" + stra[0].ToString().Replace("'", "''") + "'";
                           }
                           Entity enSelect = new Entity("grd_selectedSortColumn", dbHelper);
                           enSelect = enSelect.GetFirstByWhere("fieldShowName={0} and gridViewId={1}", stra[0].ToString(), gridViewId);
                           // A new selection copies the table name, field name and id from the
                           // matching grd_sortableColunms row. A name with no sortable row is not
                           // inserted, but it still stays in the keep list.
                           if (enSelect == null)
                           {
                               Entity enUnSelect = new Entity("grd_sortableColunms").GetFirstByWhere("fieldShowName={0} and gridViewId={1}", stra[0].ToString(), gridViewId);
                               if (enUnSelect != null)
                               {
                                   enSelect = new Entity("grd_selectedSortColumn", dbHelper);
                                   enSelect["gridViewId"] = enUnSelect.GetInt("gridViewId");
                                   enSelect["sortableColunmsId"] = enUnSelect.GetInt("id");
                                   enSelect["tableName"] = enUnSelect.GetString("tableName");
                                   enSelect["sortType"] = int.Parse(stra[1].ToString());
                                   enSelect["fieldName"] = enUnSelect.GetString("fieldName");
                                   enSelect["fieldShowName"] = stra[0].ToString();
                                   enSelect["sequence"] = int.Parse(stra[2].ToString());
                                   enSelect["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                   enSelect.Insert();
                               }
                           }
                           else
                           {
                               enSelect["sortType"] = int.Parse(stra[1].ToString());
                               enSelect["sequence"] = int.Parse(stra[2].ToString());
                               enSelect.UpdateByKey();
                           }
                       }
                       if (delId != null)
                       {
                           Entity enDel = new Entity("grd_selectedSortColumn", dbHelper);
                           enDel.DeleteByWhere("fieldShowName not in ("+delId+") and gridViewId="+gridViewId);
                       }
                   }
                   else
                   {
                       // An empty array clears every selected sort column of the grid, and so does
                       // a null array further down.
                       Entity enDel = new Entity("grd_selectedSortColumn", dbHelper);
                       enDel.DeleteByWhere("gridViewId=" + gridViewId);
                   }
               }
               else
               {
                   Entity enDel = new Entity("grd_selectedSortColumn", dbHelper);
                   enDel.DeleteByWhere("gridViewId=" + gridViewId);
               }
               dbHelper.Commit();
           }
           catch (Exception ex)
           {
               // Rolls back every insert, update and delete from this call, then rethrows.
               dbHelper.Rollback();
               throw ex;
           }
       }




    }
}
