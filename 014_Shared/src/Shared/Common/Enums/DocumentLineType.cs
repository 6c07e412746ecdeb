/*
 * Kinds of line a document can hold; the first eleven take 0 to 10, and Byproduct is only another
 * name for ByProduct (7).
 */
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
    TransformationOutput,

    // Names the document screens use for their own line kinds.
    Byproduct = ByProduct,
    /// <summary>
    /// Without this explicit start, Comment would follow Byproduct as 8 and collide with Breakage;
    /// set to 11, it and each later member get a value of their own.
    /// </summary>
    Comment = TransformationOutput + 1,
    CommentOnly,
    Document,
    ExpectedProduction,
    Information,
    MalePullets,
    Message,
    Observation,
    PackAllLines,
    Picking,
    PrimaryComponent,
    ProductionByproduct,
    ProductionInput,
    ProductionOutput,
    ProductionPackaging,
    SecondaryComponent,
    Standard,
    Text,
    TextLine,
    Undefined
}
