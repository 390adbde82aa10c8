namespace Zalvotia.Ics.OverUnderBreak.Localization;

// Its English texts are in OverUnderBreakResource.resx.
public class OverUnderBreakResource;
