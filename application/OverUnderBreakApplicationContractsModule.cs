using Volo.Abp.Modularity;

namespace Zalvotia.Ics.OverUnderBreak;

public class OverUnderBreakApplicationContractsModule : AbpModule;
