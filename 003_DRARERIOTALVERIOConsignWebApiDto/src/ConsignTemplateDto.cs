/*
 * Adds a required title and an optional prompt remark to ConsignDto for consign templates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class ConsignTemplateDto : ConsignDto
    {
        /// <summary>
        ///     模板标题
        /// </summary>
        [Required]
        public string Title { get; set; }

        /// <summary>
        ///     提示
        /// </summary>
        public string Remark { get; set; }
    }
}
