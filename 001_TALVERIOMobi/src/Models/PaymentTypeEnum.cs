namespace TALVERIO.Mobi.Models
{
    /// <summary>
    /// 应收/应付
    /// </summary>
    public enum PaymentTypeEnum
    {
        YS,
        YF
    }
}
