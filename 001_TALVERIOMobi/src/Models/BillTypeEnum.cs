using System.ComponentModel;

namespace TALVERIO.Mobi.Models
{
    /// <summary>
    /// 提单种类
    /// </summary>
    public enum BillTypeEnum
    {
        [Description("正本提单")]
        Original = 1,
        [Description("电放提单")]
        Telex = 2,
        [Description("海运单")]
        SeaWaybill = 3
    }
}
