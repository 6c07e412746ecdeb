namespace Shared.Common.ValueObjects;

public enum PrinterType
{
    /// <summary>
    /// Printer attached to the same PC
    /// </summary>
    Local,
    
    /// <summary>
    /// Printer attached to another device (e.g., another hand held device or PC)
    /// </summary>
    Remote
}
