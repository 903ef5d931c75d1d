using System;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos.PCL
{
    /// <summary>
    /// 货物清单项
    /// </summary>
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class GoodsListInfo_Item_Dto
    {
    }
}
