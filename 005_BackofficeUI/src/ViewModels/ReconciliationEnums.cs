namespace Backoffice.UI.ViewModels;

// The categories, modes and states the reconciliation and mass-balance screens share.

/// <summary>How an output quantity was spread over the production batches.</summary>
public enum AllocationMethod
{
    None,
    Manual,
    Fifo,
    Proportional,
    SystemAdjustment
}

/// <summary>How the mass-balance screen spreads the grader's output over the batches.</summary>
public enum AllocationMode
{
    Manual,
    ProportionalByBatchUsableEggs,
    SequentialByBatchBalance
}

/// <summary>Where an allocated output quantity ends up.</summary>
public enum AllocationOutputCategory
{
    FinishedProduct,
    ByProduct,
    Breakage,
    Waste,
    ClosingWip
}

public enum BalanceSeverity
{
    Ok,
    Warning,
    Error
}

/// <summary>The kinds of eggs a collection is counted in.</summary>
public enum EggCollectionCategory
{
    CatA,
    Cracked,
    Dirty
}

/// <summary>The grader's output classes a supplier's eggs are reconciled in.</summary>
public enum EggReconciliationCategory
{
    XLarge,
    Large,
    Medium,
    Small,
    Peewee,
    Cracked,
    Dirty,
    Loss
}

/// <summary>The grader's output classes.</summary>
public enum OutputCategory
{
    XLarge,
    Large,
    Medium,
    Small,
    Peewee,
    Cracked,
    Dirty,
    OffGrade
}

public enum ProductionOutputKind
{
    FinishedGoods,
    Byproduct,
    Waste
}

public enum ReconciliationSeverity
{
    Warning,
    Error
}

public enum ReconciliationStatus
{
    Open,
    InReview,
    ReadyToClose,
    Closed
}

/// <summary>Which way the traceability screen follows a lot: to its origins or to where it went.</summary>
public enum TraceDirection
{
    Backward,
    Forward
}
