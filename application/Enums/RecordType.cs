/*
 * Kinds of upload record; by enum order OverBreak is 0 and UnderBreak is 1.
 */
namespace Zalvotia.Ics.OverUnderBreak.Enums;

public enum RecordType
{
    OverBreak,
    UnderBreak
}
