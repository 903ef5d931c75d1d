using TALVERIO.Mobi.Base;
using Xamarin.Forms;

namespace TALVERIO.Mobi.Controls
{
    /// <summary>
    /// 标题、描述一行,有详情时显示箭头
    /// </summary>
    public class RowCellCommon : BaseViewCell
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(RowCellCommon), "");
        public static readonly BindableProperty DescProperty = BindableProperty.Create("Desc", typeof(string), typeof(RowCellCommon), "");
        public static readonly BindableProperty HasDetailProperty = BindableProperty.Create("HasDetail", typeof(bool), typeof(RowCellCommon), false);

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Desc
        {
            get { return (string)GetValue(DescProperty); }
            set { SetValue(DescProperty, value); }
        }

        public bool HasDetail
        {
            get { return (bool)GetValue(HasDetailProperty); }
            set { SetValue(HasDetailProperty, value); }
        }

        public RowCellCommon()
        {
            var title = new Label();
            title.SetBinding(Label.TextProperty, new Binding("Title", source: this));
            var desc = new Label { HorizontalOptions = LayoutOptions.EndAndExpand };
            desc.SetBinding(Label.TextProperty, new Binding("Desc", source: this));
            var arrow = new Label { Text = ">" };
            arrow.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDetail", source: this));
            View = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { title, desc, arrow } };
        }
    }
}
