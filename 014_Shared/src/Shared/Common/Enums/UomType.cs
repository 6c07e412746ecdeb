namespace Shared.Common.Enums;

public enum UomType
{
    Global,
    Product
}
