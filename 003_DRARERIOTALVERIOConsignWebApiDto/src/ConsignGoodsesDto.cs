/*
 * Wraps a list of consign goods DTOs with a count, serializable by protobuf-net using all fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ConsignGoodsesDto
    {
        public ConsignGoodsesDto()
        {
            // Starts as an empty list, so Goodses is non-null unless a caller replaces it.
            Goodses = new List<ConsignGoodsDto>();
        }

        public int Count { get; set; }

        public IEnumerable<ConsignGoodsDto> Goodses { get; set; }
    }
}
