/*
 * Describes several IApiHub methods to PolyType as method and parameter shapes, so a caller can
 * inspect them and call them through typed delegates. The creators come in numbered pairs: a
 * method creator fills a SourceGenMethodShape, and its ParametersFactory points to the creator of
 * the parameter array with the same number. Both sides share one argument-state value. Parameter
 * Setter lambdas write arguments into its positional slots, and MethodInvoker reads those slots to
 * call the interface method on a target. Type shapes come from properties of this provider, such
 * as this.IApiHub and this.Array_String. Reflection lookups stay inside factory lambdas and run
 * only when they are asked for.
 */
namespace PolyType.SourceGenerator
{
    using Abstractions;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.CodeDom.Compiler;
    using System.Reflection;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the single parameter shape for ProductionBatch_SaveAsync. The method has only one
        /// argument, so the state is SmallArgumentState of ProductionBatch itself rather than a
        /// tuple. Getter and Setter therefore use state.Arg0 directly instead of an Item field. The
        /// parameter is required and non-nullable, and it has no default value.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_269()
        => new IParameterShape[]
        {
            new SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.ProductionBatch>, global::Shared.Common.Entities.ProductionBatch>() { Position = 0, Name = "productionBatch", ParameterType = this.ProductionBatch, Kind = ParameterKind.Parameter, IsRequired = true, IsNonNullable = true, IsPublic = true, DefaultValue = null, Getter = static (ref state) => state.Arg0, Setter = static (ref state, value) => state.Arg0 = value!, ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionBatch_SaveAsync", (BindingFlags)60, null, [typeof(global::Shared.Common.Entities.ProductionBatch)], null)?.GetParameters()[0] },
        };

        /// <summary>
        /// Shapes ProductPackaging_GetAllAsync as an async method whose result type is the list
        /// itself, which matches the third generic argument. Its arguments live in a ValueTuple of
        /// (string[]?, bool) inside the state. That tuple type must stay the same in this shape, in
        /// the parameter array 270 and in the invoker lambda, or the ref state signatures stop
        /// lining up.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_270_ProductPackaging_GetAllAsync()
        => new SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String[]?, global::System.Boolean>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging>>()
        {
            // Name must match the interface member exactly, because MethodBaseFactory and every
            // ReflectionInfoFactory look the method up by this same string plus the parameter type
            // list. (BindingFlags)60 is Instance, Static, Public and NonPublic combined. The
            // lookup returns null if the name or the type list drifts from the interface.
            Name = "ProductPackaging_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = this.IApiHub,
            ReturnType = this.List_ProductPackaging,
            ParametersFactory = this.__CreateMethodParameters_IApiHub_270,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductPackaging_GetAllAsync", (BindingFlags)60, null, [typeof(global::System.String[]), typeof(global::System.Boolean)], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String[]?, global::System.Boolean>>(new global::System.ValueTuple<global::System.String[]?, global::System.Boolean>(default, default), 2, 0),
            MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String[]?, global::System.Boolean>> state) => target.ProductPackaging_GetAllAsync(state.Arg0.Item1, state.Arg0.Item2),
        };

        /// <summary>
        /// Parameters for ProductPackaging_GetAllAsync, in the same order as the tuple items:
        /// Position 0 reads and writes Item1, and Position 1 reads and writes Item2. Neither
        /// parameter is marked IsRequired, which fits the 0 passed as the last constructor argument
        /// in ArgumentStateConstructor. The includes array is nullable and defaults to null. The
        /// includeDeleted flag is marked non-nullable and has a default, so a caller may leave
        /// either one unset. Each ReflectionInfoFactory repeats the method lookup and then indexes
        /// GetParameters() by its own position. The ?. yields null only when the method is not
        /// found.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_270()
        => new IParameterShape[]
        {
            new SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String[]?, global::System.Boolean>>, global::System.String[]?>() { Position = 0, Name = "includes", ParameterType = this.Array_String, Kind = ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static (ref state) => state.Arg0.Item1, Setter = static (ref state, value) => state.Arg0.Item1 = value!, ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductPackaging_GetAllAsync", (BindingFlags)60, null, [typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[0] },
            new SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String[]?, global::System.Boolean>>, global::System.Boolean>() { Position = 1, Name = "includeDeleted", ParameterType = this.Boolean, Kind = ParameterKind.Parameter, IsNonNullable = true, IsPublic = true, HasDefaultValue = true, Getter = static (ref state) => state.Arg0.Item2, Setter = static (ref state, value) => state.Arg0.Item2 = value!, ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductPackaging_GetAllAsync", (BindingFlags)60, null, [typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[1] },
        };

        /// <summary>
        /// Shapes ProductPackaging_GetUpdatedSinceAsync, which has three arguments packed as
        /// (DateTime, string[]?, bool). The state is built as (default, default, default) with 3
        /// and 1, which match this method's parameter count and the one parameter marked IsRequired
        /// in array 271. The invoker passes Item1, Item2 and Item3 in that order, so reordering the
        /// tuple would change which value reaches which interface parameter.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_271_ProductPackaging_GetUpdatedSinceAsync()
        => new SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[]?, global::System.Boolean>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging>>()
        {
            // Reused as a literal in MethodBaseFactory and in all three ReflectionInfoFactory
            // lambdas. Renaming the interface method means changing all four strings along with
            // this one.
            Name = "ProductPackaging_GetUpdatedSinceAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = this.IApiHub,
            ReturnType = this.List_ProductPackaging,
            ParametersFactory = this.__CreateMethodParameters_IApiHub_271,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductPackaging_GetUpdatedSinceAsync", (BindingFlags)60, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[]?, global::System.Boolean>>(new global::System.ValueTuple<global::System.DateTime, global::System.String[]?, global::System.Boolean>(default, default, default), 3, 1),
            MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[]?, global::System.Boolean>> state) => target.ProductPackaging_GetUpdatedSinceAsync(state.Arg0.Item1, state.Arg0.Item2, state.Arg0.Item3),
        };

        /// <summary>
        /// Parameter shapes for ProductPackaging_GetUpdatedSinceAsync. dateTime, at Position 0, is
        /// the only required argument and has no default. includes and includeDeleted are optional,
        /// as in the GetAll variant, but sit one slot later, at Item2 and Item3. The Setter uses
        /// value! to assign into the tuple item. For the nullable includes slot, null passes
        /// straight through.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_271()
        => new IParameterShape[]
        {
            new SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[]?, global::System.Boolean>>, global::System.DateTime>() { Position = 0, Name = "dateTime", ParameterType = this.DateTime, Kind = ParameterKind.Parameter, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arg0.Item1, Setter = static (ref state, value) => state.Arg0.Item1 = value!, ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductPackaging_GetUpdatedSinceAsync", (BindingFlags)60, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[0] },
            new SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[]?, global::System.Boolean>>, global::System.String[]?>() { Position = 1, Name = "includes", ParameterType = this.Array_String, Kind = ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static (ref state) => state.Arg0.Item2, Setter = static (ref state, value) => state.Arg0.Item2 = value!, ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductPackaging_GetUpdatedSinceAsync", (BindingFlags)60, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[1] },
            new SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::System.String[]?, global::System.Boolean>>, global::System.Boolean>() { Position = 2, Name = "includeDeleted", ParameterType = this.Boolean, Kind = ParameterKind.Parameter, IsNonNullable = true, IsPublic = true, HasDefaultValue = true, Getter = static (ref state) => state.Arg0.Item3, Setter = static (ref state, value) => state.Arg0.Item3 = value!, ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductPackaging_GetUpdatedSinceAsync", (BindingFlags)60, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[2] },
        };

        /// <summary>
        /// Shapes ProductionRun_FindByIdAsync as an async method that returns a single
        /// ProductionRun rather than a list. Its arguments are (Guid, string[]?). The constructor's
        /// 2 and 1 match two parameters, one of them the required id. The default Guid placed in
        /// the fresh state stays there until a Setter overwrites it.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_272_ProductionRun_FindByIdAsync()
        => new SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]?>>, global::Shared.Common.Entities.ProductionRun>()
        {
            // The name and the [Guid, string[]] type list together pick the overload for
            // MethodBaseFactory. Reflection lookup needs both to agree with the interface
            // declaration.
            Name = "ProductionRun_FindByIdAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = this.IApiHub,
            ReturnType = this.ProductionRun,
            ParametersFactory = this.__CreateMethodParameters_IApiHub_272,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_FindByIdAsync", (BindingFlags)60, null, [typeof(global::System.Guid), typeof(global::System.String[])], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]?>>(new global::System.ValueTuple<global::System.Guid, global::System.String[]?>(default, default), 2, 1),
            MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]?>> state) => target.ProductionRun_FindByIdAsync(state.Arg0.Item1, state.Arg0.Item2),
        };

        /// <summary>
        /// Parameter shapes for ProductionRun_FindByIdAsync. id is required and non-nullable, and
        /// it maps to Item1. includes is optional, defaults to null and maps to Item2. Each
        /// position here must equal the index used in GetParameters()[n], so that the reflection
        /// info describes the same parameter as the shape.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_272()
        => new IParameterShape[]
        {
            new SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]?>>, global::System.Guid>() { Position = 0, Name = "id", ParameterType = this.Guid, Kind = ParameterKind.Parameter, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arg0.Item1, Setter = static (ref state, value) => state.Arg0.Item1 = value!, ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_FindByIdAsync", (BindingFlags)60, null, [typeof(global::System.Guid), typeof(global::System.String[])], null)?.GetParameters()[0] },
            new SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]?>>, global::System.String[]?>() { Position = 1, Name = "includes", ParameterType = this.Array_String, Kind = ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static (ref state) => state.Arg0.Item2, Setter = static (ref state, value) => state.Arg0.Item2 = value!, ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_FindByIdAsync", (BindingFlags)60, null, [typeof(global::System.Guid), typeof(global::System.String[])], null)?.GetParameters()[1] },
        };

        /// <summary>
        /// Same shape as FindByIdAsync, with the same (Guid, string[]?) state, the same 2 and 1
        /// constructor values and the same ProductionRun result type. Only the method name and the
        /// invoked member differ. Sharing the tuple type does not share state instances, because
        /// each call to ArgumentStateConstructor builds a new one.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_273_ProductionRun_FindUnfinishedAsync()
        => new SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]?>>, global::Shared.Common.Entities.ProductionRun>()
        {
            // Looked up with the same parameter types as FindByIdAsync. The name string alone
            // tells the two reflection lookups apart.
            Name = "ProductionRun_FindUnfinishedAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = this.IApiHub,
            ReturnType = this.ProductionRun,
            ParametersFactory = this.__CreateMethodParameters_IApiHub_273,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_FindUnfinishedAsync", (BindingFlags)60, null, [typeof(global::System.Guid), typeof(global::System.String[])], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]?>>(new global::System.ValueTuple<global::System.Guid, global::System.String[]?>(default, default), 2, 1),
            MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]?>> state) => target.ProductionRun_FindUnfinishedAsync(state.Arg0.Item1, state.Arg0.Item2),
        };

        /// <summary>
        /// Parameter shapes for ProductionRun_FindUnfinishedAsync. The required Guid here is named
        /// eggGraderId rather than id, and this name is what the shape exposes to callers. The
        /// optional includes array in slot Item2 behaves as in the other methods.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_273()
        => new IParameterShape[]
        {
            new SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]?>>, global::System.Guid>() { Position = 0, Name = "eggGraderId", ParameterType = this.Guid, Kind = ParameterKind.Parameter, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static (ref state) => state.Arg0.Item1, Setter = static (ref state, value) => state.Arg0.Item1 = value!, ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_FindUnfinishedAsync", (BindingFlags)60, null, [typeof(global::System.Guid), typeof(global::System.String[])], null)?.GetParameters()[0] },
            new SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String[]?>>, global::System.String[]?>() { Position = 1, Name = "includes", ParameterType = this.Array_String, Kind = ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static (ref state) => state.Arg0.Item2, Setter = static (ref state, value) => state.Arg0.Item2 = value!, ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_FindUnfinishedAsync", (BindingFlags)60, null, [typeof(global::System.Guid), typeof(global::System.String[])], null)?.GetParameters()[1] },
        };

        /// <summary>
        /// Shapes ProductionRun_GetAllAsync, which mirrors ProductPackaging_GetAllAsync: the same
        /// (string[]?, bool) state, the same 2 and 0 constructor values and the same invoker
        /// pattern. The return shape is this.List_ProductionRun, so callers receive a list of
        /// ProductionRun.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_274_ProductionRun_GetAllAsync()
        => new SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String[]?, global::System.Boolean>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRun>>()
        {
            // Also used by the two ReflectionInfoFactory lambdas in array 274. Keep the three
            // strings identical.
            Name = "ProductionRun_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = this.IApiHub,
            ReturnType = this.List_ProductionRun,
            ParametersFactory = this.__CreateMethodParameters_IApiHub_274,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_GetAllAsync", (BindingFlags)60, null, [typeof(global::System.String[]), typeof(global::System.Boolean)], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String[]?, global::System.Boolean>>(new global::System.ValueTuple<global::System.String[]?, global::System.Boolean>(default, default), 2, 0),
            MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String[]?, global::System.Boolean>> state) => target.ProductionRun_GetAllAsync(state.Arg0.Item1, state.Arg0.Item2),
        };

        /// <summary>
        /// Parameter shapes for ProductionRun_GetAllAsync. Both arguments are optional, which fits
        /// the 0 passed when the state is built. includes, at Position 0 and Item1, defaults to
        /// null. includeDeleted, at Position 1 and Item2, is non-nullable. A caller that sets
        /// neither still gets a valid state, holding the tuple's default values.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_274()
        => new IParameterShape[]
        {
            new SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String[]?, global::System.Boolean>>, global::System.String[]?>() { Position = 0, Name = "includes", ParameterType = this.Array_String, Kind = ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static (ref state) => state.Arg0.Item1, Setter = static (ref state, value) => state.Arg0.Item1 = value!, ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_GetAllAsync", (BindingFlags)60, null, [typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[0] },
            new SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.String[]?, global::System.Boolean>>, global::System.Boolean>() { Position = 1, Name = "includeDeleted", ParameterType = this.Boolean, Kind = ParameterKind.Parameter, IsNonNullable = true, IsPublic = true, HasDefaultValue = true, Getter = static (ref state) => state.Arg0.Item2, Setter = static (ref state, value) => state.Arg0.Item2 = value!, ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_GetAllAsync", (BindingFlags)60, null, [typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[1] },
        };
    }
}
