namespace TALVERIO.Mobi.Models
{
    /// <summary>
    /// 跳转页面
    /// </summary>
    public enum NavigationPageEnum
    {
        NotNavigation,
        None,
        PushCostAsync,
        OrderReview,
        ConsignCostEdit,
        Track,
        CustomerView,
        CarriereInfo,
        BizEdit,
        SoEdit,
        GoodsList,
        CustomsEdit,
        ConsignCost
    }
}
