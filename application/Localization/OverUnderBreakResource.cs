/*
 * Empty marker type naming the localization resource used for the menu titles.
 */
namespace Zalvotia.Ics.OverUnderBreak.Localization;

public class OverUnderBreakResource;
