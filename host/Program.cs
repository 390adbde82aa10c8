/*
 * Hosts the module as a web app. Repositories are kept in memory, ABP modules are configured and
 * initialized, Razor pages and virtual files are served, and three read-only JSON endpoints expose
 * tunnels, records and items.
 */
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.OverUnderBreak;
using Zalvotia.Ics.OverUnderBreak.Infos;
using Zalvotia.Ics.OverUnderBreak.Records;
using Zalvotia.Ics.OverUnderBreak.Web;

var builder = WebApplication.CreateBuilder(args);
// Registered as a singleton over the open generic, so each entity type has one list shared by all
// requests for the app's lifetime.
builder.Services.AddSingleton(typeof(IRepository<,>), typeof(InMemoryRepository<,>));
var abpApplication = builder.Services.AddApplication<OverUnderBreakHostModule>();
var app = builder.Build();
// Runs the modules' initialization on the built provider, such as AbpAutoMapperModule building the
// mapper.
abpApplication.Initialize(app.Services);
app.UseStaticFiles(new StaticFileOptions { FileProvider = new CompositeFileProvider(app.Services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets) });
app.MapRazorPages();
// Resolved once from the root provider, so these transient services live as long as the app.
var (tunnels, records) = (app.Services.GetRequiredService<ITunnelInfoAppService>(), app.Services.GetRequiredService<IUploadRecordSuperAppService>());
var api = app.MapGroup("/api/over-under-break");
// Query-string keys bind to the method parameters by name, ignoring case, so ?SortName=x reaches
// sortName.
api.MapGet("tunnel-infos", tunnels.GetListAsync);
api.MapGet("upload-records", records.GetListAsync);
api.MapGet("upload-record-items", records.GetItemListAsync);
app.Run();

[DependsOn(typeof(OverUnderBreakWebModule), typeof(OverUnderBreakApplicationModule))]
public class OverUnderBreakHostModule : AbpModule;
