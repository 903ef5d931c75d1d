using System.Collections.Generic;

namespace TALVERIO.Mobi.Models
{
    /// <summary>
    /// 详细数据视图模型
    /// </summary>
    public class ConsignModelDto
    {
        public List<ConsignDetail> Details { get; set; }
    }
}
