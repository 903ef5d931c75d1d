/*
 * Wraps a list of consign factory DTOs with a count, serializable by protobuf-net using all
 * fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ConsignFactoriesDto
    {
        public ConsignFactoriesDto()
        {
            Factories = new List<ConsignFactoryDto>();
        }

        /// <summary>
        /// Set on its own; nothing here ties it to the length of Factories.
        /// </summary>
        public int Count { get; set; }

        public IEnumerable<ConsignFactoryDto> Factories { get; set; }
    }
}
