namespace Shared.Common.Enums;

public enum HandlingUnitIdentifierScheme
{
    Lpn,   // by default or if not specified, GSI-128
    Sscc   // if it was selected in the Settings
}
