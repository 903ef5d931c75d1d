using System;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    /// <summary>
    /// S/O及提单
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ConsignBookingBLDto
    {
        /// <summary>
        /// S/O号码
        /// </summary>
        public string SoNo { get; set; }

        /// <summary>
        /// 订舱人
        /// </summary>
        public string BookingUserName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? BookingDate { get; set; }

        /// <summary>
        /// 放舱时间
        /// </summary>
        public DateTime? BookingSoDate { get; set; }

        /// <summary>
        /// 提单种类
        /// </summary>
        public int? BillType { get; set; }

        /// <summary>
        /// 船东单数量
        /// </summary>
        public int? MblQty { get; set; }

        /// <summary>
        /// 提单数量
        /// </summary>
        public int? HblQty { get; set; }

        /// <summary>
        /// 船东单号
        /// </summary>
        public string MblNo { get; set; }

        /// <summary>
        /// 船东电放单号
        /// </summary>
        public string MblTxNo { get; set; }

        /// <summary>
        /// 船东水路提单号
        /// </summary>
        public string MblSwbNo { get; set; }

        /// <summary>
        /// 船东单状态
        /// </summary>
        public string MblStatus { get; set; }

        /// <summary>
        /// 提单号
        /// </summary>
        public string HblNo { get; set; }

        /// <summary>
        /// 电放单号
        /// </summary>
        public string HblTxNo { get; set; }

        /// <summary>
        /// 水路提单号
        /// </summary>
        public string HblSwbNo { get; set; }

        /// <summary>
        /// 提单状态
        /// </summary>
        public string HblStatus { get; set; }
    }
}
