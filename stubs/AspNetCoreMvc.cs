// Stand-in for ABP's ASP.NET Core MVC and UI packages, and the maker's theme (layout: Pages/Shared/_Layout.cshtml).
using System.Reflection;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        protected Type LocalizationResourceType { get; set; }
        protected Type ObjectMapperContext { get; set; }
        /// <summary>
        /// Resolved from the request services on each access, whereas ABP's AbpPageModel sets this
        /// by property injection.
        /// </summary>
        public IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();
        /// <summary>
        /// Gives AutoMapper's IMapper keyed by ObjectMapperContext, whereas ABP's AbpPageModel
        /// gives its own IObjectMapper here.
        /// </summary>
        protected IMapper ObjectMapper => LazyServiceProvider.GetRequiredKeyedService<IMapper>(ObjectMapperContext);
        protected NoContentResult NoContent() => new();
    }

    public static class AbpFormFileExtensions
    {
        public static async Task<byte[]> GetAllBytesAsync(this IFormFile file)
        {
            using var stream = new MemoryStream();
            await file.CopyToAsync(stream);
            return stream.ToArray();
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = [];

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies) =>
            assemblies.ToList().ForEach(assembly => AssemblyResources[assembly] = resourceType);
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var resources = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>().AssemblyResources;
            context.Services.AddLocalization();
            context.Services.ExecutePreConfiguredActions(context.Services.AddRazorPages()
                .AddMvcOptions(options => options.Filters.Add<AbpExceptionFilter>())
                .AddDataAnnotationsLocalization(options => options.DataAnnotationLocalizerProvider =
                    (type, factory) => factory.Create(resources.GetValueOrDefault(type.Assembly) ?? type)));
        }
    }

    public class AbpExceptionFilter : IExceptionFilter
    {
        public void OnException(ExceptionContext context)
        {
            if (context.Exception is not UserFriendlyException exception) return;
            context.Result = new ContentResult { Content = exception.Message, StatusCode = 403 };
            context.ExceptionHandled = true;
        }
    }

    public static class AbpMvcBuilderExtensions
    {
        public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly) =>
            builder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly) ? builder : builder.AddApplicationPart(assembly);
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    public class TextAreaAttribute : Attribute
    {
        public int Rows { get; set; }
    }
}

namespace Zalvotia.Ics.Theme.Home
{
    public class ZalvotiaIcsThemeHomeModule : AbpModule;
}

namespace Zalvotia.Abp.AspNetCore.Mvc.UI.Packages
{
    public class ZalvotiaAbpAspNetCoreMvcUiPackagesSharedModule : AbpModule;
}
