/*
 * Carries one packaging kind record as a plain data object: an id, a code, a short name, and
 * English and Chinese names. Its validation attributes mark every member required, cap the code
 * and short name at 35 characters and cap both names at 200.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
	 /// <summary>
	 /// ImplicitFields.AllFields makes protobuf-net serialize every field, here the auto-property
	 /// backing fields, so adding, removing or renaming a property can change the tags other ends
	 /// expect.
	 /// </summary>
	 [Serializable]
	 [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
	 public class PackageKindDto
	 {

        #region 属性

            
                /// <summary>
	            /// PackagesId
	            /// 备注：
	            ///</summary>
	            [Required]
                public decimal PackagesId { get; set; }

            
                /// <summary>
	            /// 包装编码
	            /// 备注：
	            ///</summary>
	            [StringLength(35)]
	            [Required]
                public string PackagesCode { get; set; }

            
                /// <summary>
	            /// 包装类中文简称
	            /// 备注：
	            ///</summary>
	            [StringLength(35)]
	            [Required]
                public string PackagesShortname { get; set; }

            
                /// <summary>
	            /// 包装类英文名称
	            /// 备注：
	            ///</summary>
	            [StringLength(200)]
	            [Required]
                public string PackagesNameEn { get; set; }

            
                /// <summary>
	            /// 包装类中文名称
	            /// 备注：
	            ///</summary>
	            [StringLength(200)]
	            [Required]
                public string PackagesNameCn { get; set; }

		#endregion
	 }
}
