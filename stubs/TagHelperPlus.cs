// Stand-in for EasyAbp.Abp.TagHelperPlus and Bangle.Abp.TagHelperPlus, which no registry serves: the
// selector attribute keeps what it is given, for a selector to read.
using Volo.Abp.Modularity;

namespace EasyAbp.Abp.TagHelperPlus.EasySelector
{
    [AttributeUsage(AttributeTargets.Property)]
    public class EasySelectorAttribute(
        string getListedDataSourceUrl,
        string getSingleDataSourceUrl,
        string keyPropertyName,
        string textPropertyName,
        string alternativeTextPropertyName,
        string itemListPropertyName,
        string moduleName,
        string filterParamName,
        int maxResultCount,
        bool hideSubText,
        bool runScriptOnWindowLoad,
        int delay,
        int minimumInputLength,
        bool multiple) : Attribute
    {
        public string GetListedDataSourceUrl { get; } = getListedDataSourceUrl;
        public string GetSingleDataSourceUrl { get; } = getSingleDataSourceUrl;
        public string KeyPropertyName { get; } = keyPropertyName;
        public string TextPropertyName { get; } = textPropertyName;
        public string AlternativeTextPropertyName { get; } = alternativeTextPropertyName;
        public string ItemListPropertyName { get; } = itemListPropertyName;
        public string ModuleName { get; } = moduleName;
        public string FilterParamName { get; } = filterParamName;
        public int MaxResultCount { get; } = maxResultCount;
        public bool HideSubText { get; } = hideSubText;
        public bool RunScriptOnWindowLoad { get; } = runScriptOnWindowLoad;
        public int Delay { get; } = delay;
        public int MinimumInputLength { get; } = minimumInputLength;
        public bool Multiple { get; } = multiple;
    }
}

namespace Bangle.Abp.TagHelperPlus
{
    public class BangleAbpTagHelperPlusModule : AbpModule
    {
    }
}
