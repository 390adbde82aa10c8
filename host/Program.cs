using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.OverUnderBreak;
using Zalvotia.Ics.OverUnderBreak.Enums;
using Zalvotia.Ics.OverUnderBreak.Infos;
using Zalvotia.Ics.OverUnderBreak.Records;
using Zalvotia.Ics.OverUnderBreak.Web;

var builder = WebApplication.CreateBuilder(args);
var abpApplication = builder.Services.AddApplication<OverUnderBreakHostModule>();
var app = builder.Build();
abpApplication.Initialize(app.Services);
var fileSets = app.Services.GetRequiredService<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets;
app.UseStaticFiles(new StaticFileOptions { FileProvider = new CompositeFileProvider(fileSets) });
app.MapRazorPages();
// The lists' data requests, as ABP's API controllers would serve them.
var api = app.MapGroup("/api/over-under-break");
api.MapGet("tunnel-infos", (string name, string sortName, ITunnelInfoAppService service) => service.GetListAsync(name, sortName));
api.MapGet("upload-records", (DateTime? startDate, DateTime? endDate, Guid? tunnelId, RecordType? type, IUploadRecordSuperAppService service) =>
    service.GetListAsync(startDate, endDate, tunnelId, type));
api.MapGet("upload-record-items", (IUploadRecordSuperAppService service) => service.GetItemListAsync());
app.Run();

// In-memory repositories take the place of a database provider.
[DependsOn(typeof(OverUnderBreakWebModule), typeof(OverUnderBreakApplicationModule))]
public class OverUnderBreakHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context) =>
        context.Services.AddSingleton(typeof(IRepository<,>), typeof(InMemoryRepository<,>));
}
