/*
 * A list cell built on BaseViewCell that holds one goods item as a GoodsListInfo_Item_Dto through
 * Item.
 */
using DRARERIO.TALVERIO.Consign.WebApi.Dtos.PCL;
using Xamarin.Forms;
using TALVERIO.Mobi.Base;

namespace TALVERIO.Mobi.Controls
{
    public partial class GoodsListSendedAndSendingCell : BaseViewCell
    {
        public GoodsListInfo_Item_Dto Item
        {
            get { return (GoodsListInfo_Item_Dto)GetValue(ItemProperty); }
            set
            {
                // Setting the same item again skips SetValue and the change notice; equality is
                // whatever == means for the dto.
                if (Item == value)
                { return; }
                SetValue(ItemProperty, value);
                OnPropertyChanged("Item");
            }
        }

        public GoodsListSendedAndSendingCell()
        {

        }
    }
}
