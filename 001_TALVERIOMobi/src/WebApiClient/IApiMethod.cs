namespace TALVERIO.Mobi.WebApiClient
{
    /// <summary>
    /// API方法,T为其结果类型
    /// </summary>
    public interface IApiMethod<T>
    {
    }
}
