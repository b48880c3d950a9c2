/*
 * VIP customer calls that wrap plugin service methods, packing DataSets with
 * ZipService.CompressFromDataSet and unpacking replies with ZipService.Decompress2DataSet. Find
 * and SelectByID turn a null reply into a null result instead of decompressing it. Save and the
 * two imports send compressed DataSets and return the service's answer or nothing.
 */
using System.Data;
using Torvoza.Core;

namespace Torvoza.Plugin.Agent
{
    /// <summary>
    /// VIP代理商
    /// </summary>
    public class CustomerVip
    {
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="dsCondition">查询条件</param>
        /// <returns>查询数据集</returns>
        public static DataSet Find(DataSet dsCondition)
        {
            byte[] zipCondition = null;
            // A null condition is sent to the service as null rather than being compressed.
            if (dsCondition != null)
                zipCondition = ZipService.CompressFromDataSet(dsCondition);

            byte[] ret = Service.GetPluginService().CustomerVipFind(zipCondition);
            // A null reply is returned as null before any decompression is attempted.
            if (ret == null)
                return null;

            return ZipService.Decompress2DataSet(ret);
        }

        /// <summary>
        /// 根据编号查询数据
        /// </summary>
        public static DataSet SelectByID(string vip)
        {
            byte[] bData = Service.GetPluginService().CustomerVipSelectByID(vip);
            if (bData == null)
                return null;

            return ZipService.Decompress2DataSet(bData);
        }

        /// <summary>
        /// 保存VIP代理商
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <param name="isModify">是否修改</param>
        /// <param name="vip">Customer_ID</param>
        /// <param name="autoNo">是否自动编号</param>
        /// <param name="userNo">用户编号</param>
        public static string Save(DataSet ds, bool isModify, string vip, bool autoNo, string userNo)
        {
            // autoNo travels unchanged next to the vip number, and the service's string is
            // returned as is.
            return Service.GetPluginService().CustomerVipSave(ZipService.CompressFromDataSet(ds), isModify, vip, autoNo, userNo);
        }

        /// <summary>
        /// 导入所有VIP代理商
        /// </summary>
        /// <param name="dsVip">代理商数据集</param>
        public static void ImportAllVip(DataSet dsVip)
        {
            // ImportAllVip and ImportNewVip differ only in the service method they call:
            // CustomerVipImportVip here and CustomerVipImportNewVip below.
            Service.GetPluginService().CustomerVipImportVip(ZipService.CompressFromDataSet(dsVip));
        }

        /// <summary>
        /// 导入新VIP代理商
        /// </summary>
        /// <param name="dsVip">新VIP代理商数据集</param>
        public static void ImportNewVip(DataSet dsVip)
        {
            Service.GetPluginService().CustomerVipImportNewVip(ZipService.CompressFromDataSet(dsVip));
        }

    }
}
