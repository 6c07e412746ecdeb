namespace Shared.Common.Enums;

public enum DocumentLineType
{
    Section,
    Note,
    Item,
    Consumable,
    Component,
    EggInputComponent,
    FinishedProduct,
    ByProduct,
    Breakage,
    TransformationInput,
    TransformationOutput
}
