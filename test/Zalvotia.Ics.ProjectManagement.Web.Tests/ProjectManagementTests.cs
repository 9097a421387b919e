/*
 * Integration tests that start the host with WebApplicationFactory and drive it as a browser
 * would. Data go in through the Razor modal pages and are read back through the JSON API; the menu
 * and the tree cards are exercised through services directly. Through IClassFixture, all tests
 * share one HostFactory, and so one server and one database file. Each test therefore uses its own
 * codes and looks rows up by its own ids.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.UI.Navigation;
using Xunit;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeCardWidget;
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeCardWidget;
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeCardWidget;
using Zalvotia.Ics.ProjectManagement.Web.Selectors;

namespace Zalvotia.Ics.ProjectManagement.Web.Tests;

/// <summary>
/// The example host, each on a database of its own.
/// </summary>
public class HostFactory : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        // GetTempFileName creates a new empty file for each host, and EnsureCreated adds the
        // tables because that file has none.
        builder.UseSetting("ConnectionStrings:ProjectManagement", $"Data Source={Path.GetTempFileName()}");
    }
}

public class ProjectManagementTests(HostFactory factory) : IClassFixture<HostFactory>
{
    private const string Api = "/api/ics/project-management/projects/";
    private const string Pages = "/ProjectManagement/Projects/";

    /// <summary>
    /// Factory clients handle cookies by default, which keeps the antiforgery cookie between a
    /// form's GET and its POST.
    /// </summary>
    private readonly HttpClient _client = factory.CreateClient();

    /// <summary>
    /// Matches the { items: [...] } list answers. GetFromJsonAsync uses web defaults, which ignore
    /// the case of property names.
    /// </summary>
    private record ListResult<T>(List<T> Items);

    [Fact]
    public async Task Host_starts_and_labels_come_from_the_resource()
    {
        // Fetching a page proves that the host started. The label shows the resource's text rather
        // than a property name.
        var html = await _client.GetStringAsync(Pages + "ProjectInfo?SysNo=Default");

        Assert.Contains("<label for=\"Filter_Name\">Project name</label>", html);
        Assert.Contains("<a href=\"/ProjectManagement/Projects/ProjectInfo?SysNo=Default\">Projects</a>", html);
    }

    [Theory]
    [InlineData(new string[0], "ProjectManagement.ProjectInfo ProjectManagement.UnitProject ProjectManagement.PartProject")]
    [InlineData(new[] { "ProjectManagement.UnitProject" }, "ProjectManagement.ProjectInfo ProjectManagement.PartProject")]
    [InlineData(new[] { "ProjectManagement.ProjectInfo", "ProjectManagement.UnitProject", "ProjectManagement.PartProject" }, null)]
    public async Task Main_menu_shows_the_granted_links_and_the_subsystem_group(string[] denied, string defaultLinks)
    {
        // Builds a derived host whose settings are added to the fixture's. IsGrantedAsync grants a
        // permission only when configuration reads true for it, so the value false denies it.
        var host = factory.WithWebHostBuilder(builder =>
        {
            foreach (var permission in denied)
            {
                builder.UseSetting("Permissions:" + permission, "false");
            }
        });

        var menu = await host.Services.GetRequiredService<IMenuManager>().GetAsync("Main");

        var groups = menu.Items.ToDictionary(group => group.Name, group => group.Items);
        // When every link is denied, the group must be absent. Aggregate on an empty list would
        // throw instead of giving the expected null.
        Assert.Equal(defaultLinks, groups.GetValueOrDefault("ProjectManagement")?.Select(item => item.Name).Aggregate((a, b) => a + " " + b));
        // The Demo group keeps all three links whatever is denied.
        var demo = groups["ProjectManagement.Demo"];
        Assert.Equal("Demo subsystem", menu.Items.Last().DisplayName);
        // Splitting on / and ? leaves the page name at index 3. For example,
        // /ProjectManagement/Projects/ProjectInfo?SysNo=Demo gives an empty string,
        // ProjectManagement, Projects, ProjectInfo and SysNo=Demo.
        Assert.Equal(["ProjectInfo", "UnitProject", "PartProject"], demo.Select(item => item.Url.Split('/', '?')[3]));
        Assert.All(demo, item => Assert.EndsWith("?SysNo=Demo", item.Url));
    }

    [Fact]
    public async Task Selector_urls_search_projects_of_the_sys_no_and_get_one_by_id()
    {
        // Three projects go into Default and one into Demo; only two Default names contain
        // Selector.
        await CreateProjectAsync("Default", "Selector river", "SEL-1");
        await CreateProjectAsync("Default", "Selector lake", "SEL-2");
        await CreateProjectAsync("Default", "Other", "SEL-3");
        await CreateProjectAsync("Demo", "Selector sea", "SEL-4");
        var selector = new ProjectInfoSelectorAttribute();

        // Filter Selector matches Selector river and Selector lake by name, sorted by name. The
        // Demo project is left out by sysNo.
        var found = await _client.GetFromJsonAsync<ListResult<ProjectInfoDto>>(
            $"{selector.GetListedDataSourceUrl}?sysNo=Default&{selector.FilterParamName}=Selector&maxResultCount={selector.MaxResultCount}");
        // SEL-3 matches only Other's code, which shows that the filter also searches codes.
        var byCode = await _client.GetFromJsonAsync<ListResult<ProjectInfoDto>>(
            $"{selector.GetListedDataSourceUrl}?sysNo=Default&{selector.FilterParamName}=SEL-3&maxResultCount=1");
        // SEL matches all three Default codes, and maxResultCount 1 keeps only the first.
        var first = await _client.GetFromJsonAsync<ListResult<ProjectInfoDto>>(
            $"{selector.GetListedDataSourceUrl}?sysNo=Default&{selector.FilterParamName}=SEL&maxResultCount=1");

        Assert.Equal(["Selector lake", "Selector river"], found.Items.Select(p => p.Name));
        Assert.Equal("Other", Assert.Single(byCode.Items).Name);
        Assert.Single(first.Items);
        // found.Items[0] is Selector lake, created with code SEL-2. It is fetched through the
        // single-item URL once {id} is replaced.
        var single = await _client.GetFromJsonAsync<ProjectInfoDto>(selector.GetSingleDataSourceUrl.Replace("{id}", found.Items[0].Id.ToString()));
        Assert.Equal("SEL-2", single.Code);
    }

    [Fact]
    public async Task Project_is_created_with_its_sys_no_and_edited()
    {
        var form = await _client.GetStringAsync(Pages + "ProjectInfo/CreateModal?SysNo=Demo");
        // The create form fills the start date with today in yyyy-MM-dd form.
        Assert.Contains($"value=\"{DateTime.Today:yyyy-MM-dd}\"", form);
        var project = await CreateProjectAsync("Demo", "Harbour", "H-1");
        Assert.Equal("Demo", project.SysNo);

        var edit = await PostAsync(Pages + "ProjectInfo/EditModal", "?Id=" + project.Id, new()
        {
            ["Id"] = project.Id.ToString(), ["ViewModel.Name"] = "Harbour II", ["ViewModel.Code"] = "H-2",
            ["ViewModel.StartTime"] = "2026-03-04", ["ViewModel.State"] = "2", ["ViewModel.SysNo"] = "Demo"
        });

        // PostAsync returns the form read before the post, so this form still shows the old name.
        Assert.Contains("value=\"Harbour\"", edit);
        var edited = await _client.GetFromJsonAsync<ProjectInfoDto>(Api + "project-info/" + project.Id);
        // State 2, posted as a number, binds to Completed.
        Assert.Equal(("Harbour II", "H-2", new DateTime(2026, 3, 4), Enums.ProjectInfoState.Completed, "Demo"),
            (edited.Name, edited.Code, edited.StartTime, edited.State, edited.SysNo));
    }

    [Fact]
    public async Task Unit_project_is_created_under_the_picked_project_and_edited()
    {
        var project = await CreateProjectAsync("Default", "Dam", "D-1");
        var page = await _client.GetStringAsync(Pages + "UnitProject?SysNo=Default");
        // The unit project page holds the project tree of its sysNo, and the tree's id ends with
        // _Default.
        Assert.Contains("<ul id=\"ProjectTree_Default\"", page);

        var unitProject = await CreateUnitProjectAsync(project, "Spillway");
        // ProjectName is flattened from the parent, and SysNo was posted from the parent project.
        Assert.Equal(("Dam", "Default"), (unitProject.ProjectName, unitProject.SysNo));

        var edit = await PostAsync(Pages + "UnitProject/EditModal", "?Id=" + unitProject.Id, new()
        {
            ["Id"] = unitProject.Id.ToString(), ["ViewModel.Name"] = "Spillway II", ["ViewModel.Code"] = "S-2",
            ["ViewModel.State"] = "2"
        });

        // The edit form, read before posting, shows the parent project read-only. It carries State
        // 2, stored at creation, in a hidden field.
        Assert.Matches("readonly [^>]*value=\"Dam\"", edit);
        Assert.Matches("type=\"hidden\"[^>]*name=\"ViewModel.State\" value=\"2\"", edit);
        // Single holds because the project is new and UnitProjectsAsync lists only that project's
        // children.
        var edited = Assert.Single(await UnitProjectsAsync(project.Id));
        Assert.Equal(("Spillway II", "S-2", 2, project.Id), (edited.Name, edited.Code, edited.State, edited.ProjectId));
    }

    [Fact]
    public async Task Part_project_is_created_under_the_picked_unit_project_and_edited()
    {
        var unitProject = await CreateUnitProjectAsync(await CreateProjectAsync("Default", "Bridge", "B-1"), "Pier");
        var page = await _client.GetStringAsync(Pages + "PartProject?SysNo=Default");
        Assert.Contains("<ul id=\"UnitProjectTree_Default\"", page);

        // The query's UnitProjectId makes the create form show the parent project and then the
        // unit project, both read-only, in the order the regex requires.
        var create = await PostAsync(Pages + "PartProject/CreateModal", $"?UnitProjectId={unitProject.Id}&SysNo=Default", new()
        {
            ["ViewModel.ProjectId"] = unitProject.ProjectId.ToString(), ["ViewModel.UnitProjectId"] = unitProject.Id.ToString(),
            ["ViewModel.SysNo"] = "Default", ["ViewModel.Name"] = "Footing", ["ViewModel.State"] = "0"
        });
        Assert.Matches("readonly [^>]*value=\"Bridge\" /></p>\\s*<p><label[^>]*>Unit project</label> <input readonly [^>]*value=\"Pier\"", create);
        var partProject = Assert.Single(await PartProjectsAsync(unitProject.Id));
        Assert.Equal(("Bridge", "Pier", "Default"), (partProject.ProjectName, partProject.UnitProjectName, partProject.SysNo));

        // The parent ids and SysNo are posted again with the edit; the read-back checks that
        // UnitProjectId is unchanged.
        await PostAsync(Pages + "PartProject/EditModal", "?Id=" + partProject.Id, new()
        {
            ["Id"] = partProject.Id.ToString(), ["ViewModel.ProjectId"] = unitProject.ProjectId.ToString(),
            ["ViewModel.UnitProjectId"] = unitProject.Id.ToString(), ["ViewModel.SysNo"] = "Default",
            ["ViewModel.Name"] = "Footing II", ["ViewModel.Description"] = "deep", ["ViewModel.State"] = "0"
        });

        var edited = Assert.Single(await PartProjectsAsync(unitProject.Id));
        Assert.Equal(("Footing II", "deep", unitProject.Id), (edited.Name, edited.Description, edited.UnitProjectId));
    }

    [Theory]
    [InlineData(typeof(ProjectTreeCardWidgetViewComponent), "ProjectTree")]
    [InlineData(typeof(UnitProjectTreeCardWidgetViewComponent), "UnitProjectTree")]
    [InlineData(typeof(PartProjectTreeCardWidgetViewComponent), "PartProjectTree")]
    public async Task Tree_card_renders_its_tree_with_ztree_and_index_js(Type card, string tree)
    {
        // View components need scoped services, so a scope's provider stands in for a request's.
        using var scope = factory.Services.CreateScope();
        var httpContext = new DefaultHttpContext { RequestServices = scope.ServiceProvider, Response = { Body = new MemoryStream() } };

        // Renders the card the way an action result would, with sysNo Demo as its argument.
        await new ViewComponentResult { ViewComponentType = card, Arguments = new { sysNo = "Demo" } }
            .ExecuteResultAsync(new ActionContext(httpContext, new RouteData(), new ActionDescriptor()));

        // The write leaves the stream at its end, so it is rewound before reading.
        httpContext.Response.Body.Position = 0;
        var html = await new StreamReader(httpContext.Response.Body).ReadToEndAsync();
        Assert.Matches("<div class=\"card\">\\s*<div class=\"card-body\">", html);
        Assert.Contains("<script src=\"/libs/@ztree/ztree_v3/js/jquery.ztree.all.min.js\"></script>", html);
        Assert.Contains("href=\"/libs/@ztree/ztree_v3/css/zTreeStyle/zTreeStyle.css\"", html);
        // The widget helper writes style links, then scripts, then the component's output with
        // nothing between them. So the last script sits right before the tree's ul, whose id ends
        // with the sysNo.
        Assert.Contains($"<script src=\"/Components/ProjectManagement/{tree}Widget/index.js\"></script><ul id=\"{tree}_Demo\"", html);
        Assert.Contains("data-sys-no=\"Demo\"", html);
        // The script that the card references must also be served by the host.
        Assert.Equal(HttpStatusCode.OK, (await _client.GetAsync($"/Components/ProjectManagement/{tree}Widget/index.js")).StatusCode);
    }

    /// <summary>
    /// Creates a project through its create modal and reads it back by code. The code filter is a
    /// substring match within the sysNo, so SEL-1 would also find SEL-10; codes must not contain
    /// one another there.
    /// </summary>
    private async Task<ProjectInfoDto> CreateProjectAsync(string sysNo, string name, string code)
    {
        await PostAsync(Pages + "ProjectInfo/CreateModal", "?SysNo=" + sysNo, new()
        {
            ["ViewModel.SysNo"] = sysNo, ["ViewModel.Name"] = name, ["ViewModel.Code"] = code,
            ["ViewModel.StartTime"] = "2026-01-02", ["ViewModel.State"] = "0"
        });
        var projects = await _client.GetFromJsonAsync<ListResult<ProjectInfoDto>>($"{Api}project-info?sysNo={sysNo}&code={code}");
        return Assert.Single(projects.Items);
    }

    private async Task<UnitProjectDto> CreateUnitProjectAsync(ProjectInfoDto project, string name)
    {
        // The query picks the parent so that the form shows it. State 2 is what the unit project
        // test later finds in the hidden field.
        var form = await PostAsync(Pages + "UnitProject/CreateModal", $"?ProjectId={project.Id}&SysNo={project.SysNo}", new()
        {
            ["ViewModel.ProjectId"] = project.Id.ToString(), ["ViewModel.SysNo"] = project.SysNo,
            ["ViewModel.Name"] = name, ["ViewModel.State"] = "2"
        });
        Assert.Matches($"readonly [^>]*value=\"{project.Name}\"", form);
        // This works only for a new project of sysNo Default, the only sysNo that
        // UnitProjectsAsync asks for.
        return Assert.Single(await UnitProjectsAsync(project.Id));
    }

    private async Task<List<UnitProjectDto>> UnitProjectsAsync(Guid projectId)
    {
        return (await _client.GetFromJsonAsync<ListResult<UnitProjectDto>>($"{Api}unit-project?sysNo=Default&projectId={projectId}")).Items;
    }

    private async Task<List<PartProjectDto>> PartProjectsAsync(Guid unitProjectId)
    {
        return (await _client.GetFromJsonAsync<ListResult<PartProjectDto>>($"{Api}part-project?sysNo=Default&unitProjectId={unitProjectId}")).Items;
    }

    /// <summary>
    /// Opens the modal page as the modal manager does and posts its form with the page's token; returns
    /// the form.
    /// </summary>
    private async Task<string> PostAsync(string url, string query, Dictionary<string, string> fields)
    {
        var form = await _client.GetStringAsync(url + query);
        // Copies the page's antiforgery token into the fields. A form without the token yields an
        // empty string, and the post then fails the status check below.
        fields["__RequestVerificationToken"] = Regex.Match(form, "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
        // The post goes to the bare URL, so any value the query gave the form must also be in the
        // fields.
        var response = await _client.PostAsync(url, new FormUrlEncodedContent(fields));
        // A page that saves answers 204 No Content; a form shown again with errors returns another
        // status and fails here.
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        return form;
    }
}
