// Stand-in for ABP's navigation: the main menu that menu contributors fill.
namespace Volo.Abp.UI.Navigation;

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = [];
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public record MenuConfigurationContext(ApplicationMenu Menu, IServiceProvider ServiceProvider);

public class ApplicationMenu
{
    public List<ApplicationMenuItem> Items { get; } = [];
}

public record ApplicationMenuItem(string DisplayName, string Url);
