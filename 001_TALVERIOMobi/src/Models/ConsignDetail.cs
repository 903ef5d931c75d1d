using System.Collections.Generic;

namespace TALVERIO.Mobi.Models
{
    /// <summary>
    /// 详细数据行
    /// </summary>
    public class ConsignDetail
    {
        public ConsignDetail(string group, string key, string value)
            : this(group, key, value, false, NavigationPageEnum.NotNavigation)
        {
        }

        public ConsignDetail(string group, string key, string value, bool hasDetail, NavigationPageEnum target, List<string> @params = null)
        {
            Group = group;
            Key = key;
            Value = value;
            HasDetail = hasDetail;
            TargetPage = target;
            Params = @params;
        }

        public string Group { get; set; }

        public string Key { get; set; }

        public string Value { get; set; }

        public bool HasDetail { get; set; }

        public NavigationPageEnum TargetPage { get; set; }

        public List<string> Params { get; set; }
    }
}
