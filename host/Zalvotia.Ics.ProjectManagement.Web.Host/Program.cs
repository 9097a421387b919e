/*
 * Builds the host from the ProjectManagementWebHostModule module tree and initializes the modules
 * once the service provider exists. It then serves static files, the npm packages under /libs,
 * Razor Pages and controllers. The public partial Program lets WebApplicationFactory<Program>
 * start it in the tests.
 */
using Microsoft.Extensions.FileProviders;
using Zalvotia.Ics.ProjectManagement.Web.Host;

var builder = WebApplication.CreateBuilder(args);
var application = builder.Services.AddApplication<ProjectManagementWebHostModule>();
var app = builder.Build();
application.Initialize(app.Services);

app.UseStaticFiles();
// The npm client libraries (npm install in this folder), under /libs.
var libs = Path.Combine(app.Environment.ContentRootPath, "node_modules");
if (Directory.Exists(libs))
{
    app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(libs), RequestPath = "/libs" });
}
app.MapRazorPages();
app.MapControllers();
app.Run();

public partial class Program;
