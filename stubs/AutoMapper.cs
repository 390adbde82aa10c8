// Stand-in for ABP's AutoMapper integration: one mapper of the modules' profiles, made and validated at start.
using System.Reflection;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperOptions
{
    public List<(Assembly Assembly, bool Validate)> Maps { get; } = [];

    public void AddMaps<TModule>(bool validate = false) => Maps.Add((typeof(TModule).Assembly, validate));
}

public class AbpAutoMapperModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context) => context.Services.AddSingleton(provider =>
    {
        var maps = provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.Maps;
        var configuration = new MapperConfiguration(expression => expression.AddMaps(maps.Select(map => map.Assembly)));
        // Validates all profiles once any assembly asks for it, whereas ABP validates only the
        // profiles added with validate set.
        if (maps.Any(map => map.Validate)) configuration.AssertConfigurationIsValid();
        return configuration.CreateMapper();
    });

    public override void OnApplicationInitialization(ApplicationInitializationContext context) => context.ServiceProvider.GetRequiredService<IMapper>();
}

public static class AbpAutoMapperServiceCollectionExtensions
{
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services) =>
        services.AddKeyedSingleton(typeof(TContext), (provider, _) => provider.GetRequiredService<IMapper>());
}
