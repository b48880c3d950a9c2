/*
 * Static wrappers check, save and read VIP grades through the plugin service, compressing DataSets
 * on the way out and unpacking replies on the way back. One read returns a single table; the other
 * returns the grade and upgrade-policy tables together under fixed names.
 */
using System.Data;
using RegentZip;
using Torvoza.Plugin.Agent.PluginService;

namespace Torvoza.Plugin.Agent
{
    public class VipGrade
    {        
        #region 检查是否存在 
        public static bool CheckExistVipGrade(string vipGrade)
        {
            return Service.GetPluginService().VipGradeCheckExistVipGrade(vipGrade);

        }
        #endregion 


        #region 保存
        public static void Save(DataSet ds, string userNo)
        {
            Service.GetPluginService().VipGradeSave(ZIP.CompressDS(ds), userNo);
        }
        #endregion

        #region 查询(字段授权)


        public static DataTable Select(string columnNames, string userNo)
        {
            byte[] bData = Service.GetPluginService().VipGradeSelect(columnNames, userNo);
            if (bData == null)
                return null;
            DataSet dsReturn = ZIP.DecompressDS(bData);
            return dsReturn.Tables[0];
        }

        public static DataSet Select(string userNo)
        {
            byte[] bData = Service.GetPluginService().VipGradeSelect("*", userNo);
            if (bData == null)
                return null;
            DataSet dsReturn = ZIP.DecompressDS(bData);

            // The reply must hold at least two tables, grades first and policy second; with fewer,
            // Tables[1] throws.
            DataTable dtVipGrade = dsReturn.Tables[0];
            DataTable dtVipGradeUpPolicy = dsReturn.Tables[1];

            dtVipGrade.TableName = "VipGrade";
            dtVipGradeUpPolicy.TableName = "VipGradeUpPolicy";
            // 将添加进去的表拷贝一份传出
            DataSet ds = new DataSet();
            // A DataTable still owned by the unpacked set cannot join another DataSet, so adding
            // the originals would throw ArgumentException; the copies keep the names set just
            // above.
            ds.Tables.Add(dtVipGrade.Copy());
            ds.Tables.Add(dtVipGradeUpPolicy.Copy());

            return ds;
        }
        #endregion
    }
}
