// Stand-in for the phone's screen: shows the app's current page as text, numbering each thing a
// person can tap or type into, and takes their actions (tap N, type N text, back, refresh N, end N).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class Screen
    {
        class Item
        {
            public Action Tap;
            public Action<string> Type;
            public ListView List;
        }

        readonly List<Item> items = new List<Item>();
        readonly List<AlertArguments> alerts = new List<AlertArguments>();
        Page shown;

        Screen(FormsApplicationActivity activity, Application application)
        {
            Activity = activity;
            Application = application;
            // Only alerts are caught here. Action sheets and prompts, which Xamarin.Forms' Android
            // platform shows as dialogs, are never shown or answered.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => alerts.Add(alert));
            // A new main page starts with no modal pages, as on Android.
            application.PropertyChanged += (sender, e) =>
            {
                while (e.PropertyName == nameof(Application.MainPage) && application.NavigationProxy.ModalStack.Count > 0) application.NavigationProxy.PopModalAsync(false);
            };
        }

        public static Looper Looper { get; private set; }

        public static Screen Current { get; private set; }

        public FormsApplicationActivity Activity { get; }

        public Application Application { get; }

        /// <summary>The screen as last shown.</summary>
        public string Text { get; private set; }

        public bool Ended => Activity.IsFinishing;

        /// <summary>
        /// Starts the app's launcher activity on this thread, which becomes its main thread.
        /// </summary>
        public static Screen Launch(Assembly app)
        {
            Looper = new Looper();
            SynchronizationContext.SetSynchronizationContext(Looper);
            var launcher = app.GetTypes().First(t => t.GetCustomAttribute<global::Android.App.ActivityAttribute>()?.MainLauncher == true);
            global::Android.App.Activity.Start(launcher);
            Current.Settle();
            return Current;
        }

        internal static void Load(FormsApplicationActivity activity, Application application)
        {
            if (Current != null) MessagingCenter.Unsubscribe<Page, AlertArguments>(Current, Page.AlertSignalName);
            Current = new Screen(activity, application);
        }

        /// <summary>The page in front: the top modal page, else the main page, down through navigation and tabs.</summary>
        public Page Page => Chain().Last();

        IEnumerable<Page> Chain()
        {
            var page = Application.MainPage.Navigation.ModalStack.LastOrDefault() ?? Application.MainPage;
            while (page != null)
            {
                yield return page;
                page = page is NavigationPage navigation ? navigation.CurrentPage : page is TabbedPage tabs ? tabs.CurrentPage : null;
            }
        }

        public void Do(string action)
        {
            var parts = action.Trim().Split(' ', 3);
            var item = parts.Length > 1 ? items[int.Parse(parts[1]) - 1] : null;
            switch (parts[0])
            {
                case "tap":
                    item.Tap?.Invoke();
                    break;
                case "type":
                    item.Type?.Invoke(parts.Length > 2 ? parts[2] : "");
                    break;
                case "refresh":
                    // The refresh is sent even when IsPullToRefreshEnabled is false, which a list
                    // on Android would not allow.
                    item.List.SendRefreshing();
                    break;
                case "end":
                    var cells = item.List.TemplatedItems;
                    // Only the last row gets ItemAppearing, whereas scrolling a real list sends it
                    // for each row that comes into view.
                    if (cells.Count > 0) item.List.SendCellAppearing(cells[cells.Count - 1]);
                    break;
                case "back":
                    Back();
                    break;
                default:
                    throw new FormatException(action);
            }
            Settle();
        }

        void Back()
        {
            if (alerts.Count > 0)
            {
                Answer(alerts[0], false);
                return;
            }
            var modal = Application.MainPage.Navigation.ModalStack.LastOrDefault();
            if (modal != null)
            {
                if (!modal.SendBackButtonPressed()) modal.Navigation.PopModalAsync();
            }
            else if (!Application.MainPage.SendBackButtonPressed())
            {
                Activity.Finish();
            }
        }

        void Answer(AlertArguments alert, bool result)
        {
            alerts.Remove(alert);
            alert.SetResult(result);
        }

        /// <summary>
        /// Runs the app until it is idle, sending Appearing and Disappearing as the page in front changes.
        /// </summary>
        public void Settle()
        {
            var quiet = 300;
            while (true)
            {
                Looper.Settle(() => alerts.Count > 0, quiet);
                var page = Page;
                if (page == shown) break;
                shown?.SendDisappearing();
                shown = page;
                page.SendAppearing();
                // pages start loading a while after they appear
                quiet = 1500;
            }
            Text = Render();
        }

        string Render()
        {
            items.Clear();
            var text = new StringBuilder();
            if (alerts.Count > 0)
            {
                var alert = alerts[0];
                text.AppendLine($"[{alert.Title}] {alert.Message}");
                if (alert.Accept != null) Add(text, $"({alert.Accept})", new Item { Tap = () => Answer(alert, true) });
                if (alert.Cancel != null) Add(text, $"({alert.Cancel})", new Item { Tap = () => Answer(alert, false) });
                return text.ToString();
            }
            var chain = Chain().ToList();
            chain.ForEach(Platform.Show);
            text.AppendLine($"== {chain.Last().Title} ==");
            foreach (var tabs in chain.OfType<TabbedPage>())
            {
                foreach (var child in tabs.Children)
                    Add(text, child == tabs.CurrentPage ? $"<{child.Title}>" : child.Title, new Item { Tap = () => tabs.CurrentPage = child });
            }
            foreach (var toolbarItem in chain.SelectMany(p => p.ToolbarItems))
                Add(text, $"({toolbarItem.Text})", new Item { Tap = ((IMenuItemController)toolbarItem).Activate });
            Walk(chain.Last(), text);
            if (XHUD.HUD.Message != null) text.AppendLine($"(HUD) {XHUD.HUD.Message}");
            return text.ToString();
        }

        void Add(StringBuilder text, string line, Item item)
        {
            items.Add(item);
            text.AppendLine($"[{items.Count}] {line}");
        }

        void Walk(Element element, StringBuilder text)
        {
            if (element is VisualElement visual)
            {
                if (!visual.IsVisible) return;
                Platform.Show(visual);
            }
            // Elements of any other kind, such as images or switches, show nothing and take no
            // input here.
            switch (element)
            {
                case CarouselPage carousel:
                    for (var i = 0; i < carousel.Children.Count; i++)
                    {
                        text.AppendLine($"-- {i + 1}/{carousel.Children.Count} --");
                        Walk(carousel.Children[i], text);
                    }
                    break;
                case ContentPage page:
                    Walk(page.Content, text);
                    break;
                case Label label:
                    text.AppendLine(label.Text);
                    break;
                case SearchBar search:
                    Add(text, $"搜索: {search.Text}", new Item { Tap = search.OnSearchButtonPressed, Type = t => search.Text = t });
                    break;
                case Entry entry:
                    Add(text, $"{entry.Placeholder}: {(entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text)}", new Item { Type = t => entry.Text = t });
                    break;
                case Button button:
                    Add(text, $"({button.Text})", new Item { Tap = button.SendClicked });
                    break;
                case ListView list:
                    ShowList(list, text);
                    break;
                case TableView table:
                    ShowTable(table, text);
                    break;
                case ContentView content:
                    Walk(content.Content, text);
                    break;
                case ScrollView scroll:
                    Walk(scroll.Content, text);
                    break;
                case Layout layout:
                    foreach (var child in ((IElementController)layout).LogicalChildren) Walk(child, text);
                    break;
            }
        }

        void ShowList(ListView list, StringBuilder text)
        {
            ITemplatedItemsList<Cell> cells = list.TemplatedItems;
            var groups = Enumerable.Range(0, cells.Count).Select(g => list.IsGroupingEnabled ? cells.GetGroup(g) : null).ToList();
            // Every row is listed at once, not only those that would fit on a screen, and the
            // list's header is never shown, only its footer.
            Add(text, $"列表 {(list.IsGroupingEnabled ? groups.Sum(g => g.Count) : cells.Count)} 行", new Item { List = list });
            for (var g = 0; g < cells.Count; g++)
            {
                var group = groups[g];
                if (group == null)
                {
                    var index = g;
                    var cell = cells[g];
                    Add(text, CellText(cell), new Item { Tap = () => list.NotifyRowTapped(index, cell) });
                    continue;
                }
                text.AppendLine($"# {CellText(group.HeaderContent)}");
                for (var i = 0; i < group.Count; i++)
                {
                    int groupIndex = g, index = i;
                    var cell = group[i];
                    Add(text, CellText(cell), new Item { Tap = () => list.NotifyRowTapped(groupIndex, index, cell) });
                }
            }
            if (list.FooterElement != null) Walk(list.FooterElement, text);
        }

        void ShowTable(TableView table, StringBuilder text)
        {
            var model = ((ITableViewController)table).Model;
            for (var s = 0; s < model.GetSectionCount(); s++)
            {
                var title = model.GetSectionTitle(s);
                if (!string.IsNullOrEmpty(title)) text.AppendLine($"# {title}");
                for (var r = 0; r < model.GetRowCount(s); r++)
                {
                    int section = s, row = r;
                    var cell = model.GetCell(s, r);
                    var item = new Item { Tap = () => model.RowSelected(section, row) };
                    if (cell is EntryCell entry) item.Type = t => entry.Text = t;
                    Add(text, CellText(cell), item);
                }
            }
        }

        string CellText(Cell cell)
        {
            Platform.Show(cell);
            switch (cell)
            {
                case TextCell textCell:
                    return string.Join("  ", new[] { textCell.Text, textCell.Detail }.Where(t => !string.IsNullOrEmpty(t)));
                case EntryCell entry:
                    return $"{entry.Label}: {entry.Text}";
                case ViewCell viewCell:
                    var texts = new List<string>();
                    Texts(viewCell.View, texts);
                    return string.Join("  ", texts);
            }
            return "";
        }

        static void Texts(Element element, List<string> texts)
        {
            if (element is VisualElement visual)
            {
                if (!visual.IsVisible) return;
                Platform.Show(visual);
            }
            // A view cell shows only the text of its labels; other views inside it show nothing.
            if (element is Label label && !string.IsNullOrEmpty(label.Text)) texts.Add(label.Text);
            foreach (var child in ((IElementController)element).LogicalChildren) Texts(child, texts);
        }
    }
}
