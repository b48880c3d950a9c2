using System.Data;

namespace Regent.Report.Define
{
    /// <summary>
    /// 报表宿主设定的语言、操作员和基础语言标签
    /// </summary>
    public class ReportHelper
    {
        /// <summary>语言，即 tn_locale.XML 中的列名</summary>
        public static string Locale { get; set; }

        /// <summary>操作员编号</summary>
        public static string Operator { get; set; }

        /// <summary>Rpt_Generic 的基础语言标签</summary>
        public static PropertyCollection PropertyForBaseLocale { get; set; }
    }
}
