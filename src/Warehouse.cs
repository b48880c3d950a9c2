/*
 * Saves and loads a warehouse record through the plugin service, compressing the outgoing DataSet
 * and decompressing the reply.
 */
using System.Data;
using RegentZip;
using Torvoza.Plugin.Agent.PluginService;
namespace Torvoza.Plugin.Agent
{
    /// <summary>
    /// 仓管变更
    /// </summary>
    public class Warehouse
    {

        #region 公开方法
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <param name="isModify">是否修改</param>
        /// <param name="userNo">用户编号</param>
        /// <returns>SUCCESS / FAIL</returns>
        public static string Save(DataSet ds, bool isModify, string warehouse_No, string userNo)
        {
            // Only ds is compressed; the modify flag, warehouse number and user number go as plain
            // arguments.
            return Service.GetPluginService().WarehouseSave(ZIP.CompressDS(ds), isModify, warehouse_No, userNo);
        }

        /// <summary>
        /// 根据ID查询
        /// </summary>
        public static DataSet SelectByID(string warehouseNo)
        {
            byte[] bData = Service.GetPluginService().WarehouseSelectByID(warehouseNo);
            // The whole decompressed DataSet is returned, not just its first table.
            return ZIP.DecompressDS(bData);
        }
        #endregion
    }
}
