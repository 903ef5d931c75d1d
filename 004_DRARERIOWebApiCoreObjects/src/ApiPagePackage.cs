/*
 * Carries one page of items plus a total count, serialized by protobuf-net over all its fields;
 * the constructors differ in whether the total is counted from the items or supplied.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRARERIO.WebApi.Core.Objects
{
    /// <summary>
    /// 分页数据包
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllFields)]
    public class ApiPagePackage<T>
    {
        public ApiPagePackage()
        {

        }

        public ApiPagePackage(IEnumerable<T> datas)
        {
            this.Items = datas;
            // Count() enumerates the sequence once to get the total; a null sequence gives 0 while
            // Items stays null.
            this.TotalCount = datas == null ? 0 : datas.Count();
        }

        public ApiPagePackage(IEnumerable<T> datas, int totalCount)
        {
            this.Items = datas;
            this.TotalCount = totalCount;
        }

        /// <summary>
        /// 总数量
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// 请求结果
        /// </summary>
        public IEnumerable<T> Items { get; set; }
    }
}
