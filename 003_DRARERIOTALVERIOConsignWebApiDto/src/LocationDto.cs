using System;
using System.ComponentModel.DataAnnotations;
using ProtoBuf;

namespace DRARERIO.TALVERIO.Consign.WebApi.Dtos
{
	 /// <summary>
	 /// Serialized by protobuf-net with implicit field tags. Every field, including the hidden
	 /// backing field of each auto-property, is numbered in alphabetical order of its name. Adding,
	 /// removing or renaming a property can therefore renumber the others, and data written before
	 /// the change would then read into the wrong members, so both ends must change together.
	 /// Validation comes from the DataAnnotations attributes. [Required] rejects a null, empty or
	 /// whitespace-only string, while [StringLength] only caps the length and lets null through, so
	 /// the optional codes and names may be absent. On the decimal and bool properties [Required]
	 /// can never fail, because a value type is never null, so zero ids and false flags still pass.
	 /// The four flags are separate values, and nothing here stops a location being marked as more
	 /// than one kind or as none.
	 /// </summary>
	 [Serializable]
	 [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
	 public class LocationDto
	 {

        #region 属性

            
                /// <summary>
	            /// LocationsId
	            /// 备注：
	            ///</summary>
	            [Required]
                public decimal LocationsId { get; set; }

            
                /// <summary>
	            /// 城市国家代码
	            /// 备注：
	            ///</summary>
                public decimal LocationCountryId { get; set; }

            
                /// <summary>
	            /// 城市省份code 
	            /// 备注：
	            ///</summary>
                public decimal LocationProvincesId { get; set; }

            
                /// <summary>
	            /// 城市Id
	            /// 备注：
	            ///</summary>
                public decimal LocationCitysId { get; set; }

            
                /// <summary>
	            /// 租户Id
	            /// 备注：
	            ///</summary>
	            [Required]
                public decimal OwnerId { get; set; }

            
                /// <summary>
	            /// 国家代码
	            /// 备注：
	            ///</summary>
	            [StringLength(30)]
	            [Required]
                public string CountryCode { get; set; }

            
                /// <summary>
	            /// 国家英文名
	            /// 备注：
	            ///</summary>
	            [StringLength(200)]
	            [Required]
                public string CountryNameEn { get; set; }

            
                /// <summary>
	            /// 国家中文名
	            /// 备注：
	            ///</summary>
	            [StringLength(200)]
	            [Required]
                public string CountryNameCn { get; set; }

            
                /// <summary>
	            /// 省份代码
	            /// 备注：
	            ///</summary>
	            [StringLength(30)]
                public string ProvinceCode { get; set; }

            
                /// <summary>
	            /// 省份英文名
	            /// 备注：
	            ///</summary>
	            [StringLength(200)]
                public string ProvinceNameEn { get; set; }

            
                /// <summary>
	            /// 省份中文名
	            /// 备注：
	            ///</summary>
	            [StringLength(200)]
                public string ProvinceNameCn { get; set; }

            
                /// <summary>
	            /// 城市英文名
	            /// 备注：
	            ///</summary>
	            [StringLength(200)]
                public string CityNameEn { get; set; }

            
                /// <summary>
	            /// 城市中文名
	            /// 备注：
	            ///</summary>
	            [StringLength(200)]
                public string CityNameCn { get; set; }

            
                /// <summary>
	            /// 城市繁体名
	            /// 备注：
	            ///</summary>
	            [StringLength(200)]
                public string CityNameTw { get; set; }

            
                /// <summary>
	            /// 城市唯一标识编码
	            /// 备注：
	            ///</summary>
	            [StringLength(20)]
	            [Required]
                public string LocationCode { get; set; }

            
                /// <summary>
	            /// 城市英文名称
	            /// 备注：
	            ///</summary>
	            [Required]
	            [StringLength(150)]
                public string LocationNameEn { get; set; }

            
                /// <summary>
	            /// 城市中文名称
	            /// 备注：
	            ///</summary>
	            [Required]
	            [StringLength(150)]
                public string LocationNameCn { get; set; }

            
                /// <summary>
	            /// 区域唯一编码
	            /// 备注：
	            ///</summary>
	            [StringLength(50)]
                public string AreaCode { get; set; }

            
                /// <summary>
	            /// 区域中文名称
	            /// 备注：
	            ///</summary>
	            [StringLength(200)]
                public string AreaNameCn { get; set; }

            
                /// <summary>
	            /// 区域英文名称
	            /// 备注：
	            ///</summary>
	            [StringLength(200)]
                public string AreaNameEn { get; set; }

            
                /// <summary>
	            /// 类型唯一编码
	            /// 备注：
	            ///</summary>
                public decimal PortTypeCode { get; set; }

            
                /// <summary>
	            /// 类型名称
	            /// 备注：
	            ///</summary>
	            [StringLength(200)]
                public string PortTypeName { get; set; }

            
                /// <summary>
	            /// 是否为口岸
	            /// 备注：
	            ///</summary>
	            [Required]
                public bool IsIso { get; set; }

            
                /// <summary>
	            /// 是否是港口
	            /// 备注：
	            ///</summary>
	            [Required]
                public bool IsPort { get; set; }

            
                /// <summary>
	            /// 是否是空运机场
	            /// 备注：
	            ///</summary>
	            [Required]
                public bool IsAirport { get; set; }

            
                /// <summary>
	            /// 是否是内陆
	            /// 备注：
	            ///</summary>
	            [Required]
                public bool IsInland { get; set; }

		#endregion
	 }
}
