using System.Configuration;

namespace Torvoza.Plugin.Agent
{
    /// <summary>
    /// 插件服务定位：地址取自调用程序配置文件 appSettings 的 PluginServiceUrl
    /// </summary>
    public class Service
    {
        /// <summary>
        /// Read once, before the first proxy is made: under Mono, making a proxy in a domain with no
        /// entry assembly hands appSettings over to System.Web's configuration.
        /// </summary>
        private static string url;

        #region 公开方法
        /// <summary>
        /// 取得插件 Web 服务代理
        /// </summary>
        public static PluginService.PluginService GetPluginService()
        {
            if (url == null)
            {
                url = ConfigurationManager.AppSettings["PluginServiceUrl"];
            }
            PluginService.PluginService service = new PluginService.PluginService();
            service.Url = url;
            return service;
        }
        #endregion
    }
}
