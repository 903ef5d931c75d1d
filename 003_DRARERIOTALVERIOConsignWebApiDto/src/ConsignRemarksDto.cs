/*
 * Wraps a list of consign remark DTOs with a count, serializable by protobuf-net using all fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ConsignRemarksDto
    {
        public ConsignRemarksDto()
        {
            Remarks = new List<ConsignRemarkDto>();
        }

        public int Count { get; set; }

        /// <summary>
        /// Count is set separately, so it can disagree with this list's length.
        /// </summary>
        public IEnumerable<ConsignRemarkDto> Remarks { get; set; }
    }
}
