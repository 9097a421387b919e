// Stand-in for the zTree package of ABP contributors, which no registry serves: the files of the npm
// package @ztree/ztree_v3, which the host serves under /libs (jQuery is in the host's layout).
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.zTree;

public class zTreeScriptContributor : BundleContributor
{
    public override void ConfigureBundle(BundleConfigurationContext context)
    {
        context.Files.Add("/libs/@ztree/ztree_v3/js/jquery.ztree.all.min.js");
    }
}

public class zTreeStyleContributor : BundleContributor
{
    public override void ConfigureBundle(BundleConfigurationContext context)
    {
        context.Files.Add("/libs/@ztree/ztree_v3/css/zTreeStyle/zTreeStyle.css");
    }
}
