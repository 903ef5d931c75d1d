/*
 * Wraps a single result value for protobuf-net serialization; Result can only be set through the
 * public constructor.
 */
using ProtoBuf;

namespace DRARERIO.WebApi.Core.Objects
{
    [ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllFields)]
    public class ApiResult<T>
    {
        private ApiResult()
        {
        }

        public ApiResult(T result)
        {
            Result = result;
        }

        public T Result { get; private set; }
    }
}
