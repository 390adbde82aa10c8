/*
 * Menu item names share the OverUnderBreak prefix joined by a dot, so Home becomes
 * "OverUnderBreak.Home" and UploadRecord becomes "OverUnderBreak.UploadRecord".
 */
namespace Zalvotia.Ics.OverUnderBreak.Web.Menus;

public class OverUnderBreakMenus
{
    public const string Prefix = "OverUnderBreak";
    public const string Home = Prefix+".Home";
    public const string TunnelInfo = Prefix+ ".TunnelInfo";
    public const string UploadRecord = Prefix+ ".UploadRecord";
    public const string UploadRecordItem = Prefix+ ".UploadRecordItem";
    
}
