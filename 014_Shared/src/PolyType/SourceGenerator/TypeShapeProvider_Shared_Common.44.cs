/*
 * Describes the generic paginated result type to PolyType for two element types, one of the
 * partial slices of a shape provider. For EggProducerSite, a lazily cached object shape hands out
 * two factories: one yields five read-only property shapes, the other a constructor shape. The
 * constructor shape lets a consumer fill a five-slot argument state through parameter setters and
 * then build the object with an object initializer. For EggGrader, this slice holds the matching
 * constructor parameter list and per-property setter entry points that each cache a delegate on
 * first use.
 */
namespace PolyType.SourceGenerator;

using global::PolyType.Abstractions;
using global::PolyType.SourceGenModel;

using global::Shared.Common.Common;
using global::Shared.Common.Entities;
using global::System.Collections.Generic;
using global::System.Reflection;

internal sealed
    partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
{
    /// <summary>
    /// Builds the EggGrader constructor parameters, one per initializable property, in
    /// argument-tuple order: Items is Arg0 and the four ints are Arg1 to Arg4. Each parameter's
    /// Position must match its tuple slot, because the getter and setter index the tuple directly.
    /// </summary>
    private IParameterShape[] __CreateConstructorParameters_PaginatedResult_EggGrader() => new IParameterShape[]
    {
        new SourceGenParameterShape<
            SmallArgumentState<(List<EggGrader> Arg0, int Arg1, int Arg2, int Arg3, int Arg4)>,
            List<EggGrader>
        >
        {
            // Items is the only parameter marked IsRequired, and its DefaultValue is null. The
            // four int parameters carry no such flags, so any of them left unset keeps the zero of
            // the default tuple.
            Position = 0,
            Name = "Items",
            ParameterType = List_EggGrader,
            Kind = ParameterKind.MemberInitializer,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            DefaultValue = (List<EggGrader>?)null,
            Getter = static (ref state) => state.Arguments.Arg0,
            Setter = static (ref state, value) => state.Arguments.Arg0 = value,
            ReflectionInfoFactory = static () => typeof(PaginatedResult<EggGrader>).GetProperty("Items", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder)null, typeof(List<EggGrader>), global::System.Type.EmptyTypes, (ParameterModifier[])null),
        },
        new SourceGenParameterShape<
            SmallArgumentState<(List<EggGrader> Arg0, int Arg1, int Arg2, int Arg3, int Arg4)>,
            int
        >
        {
            // The setter takes the state by ref, so the value is written into the caller's
            // argument state and not into a copy. The reflection factory passes the property type
            // and empty index types, which selects the non-indexed TotalItems property of type
            // int; GetProperty yields null if none matches.
            Position = 1,
            Name = "TotalItems",
            ParameterType = Int32,
            Kind = ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Arg1,
            Setter = static (ref state, value) => state.Arguments.Arg1 = value,
            ReflectionInfoFactory = static () => typeof(PaginatedResult<EggGrader>).GetProperty("TotalItems", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder)null, typeof(int), global::System.Type.EmptyTypes, (ParameterModifier[])null),
        },
        new SourceGenParameterShape<
            SmallArgumentState<(List<EggGrader> Arg0, int Arg1, int Arg2, int Arg3, int Arg4)>,
            int
        >
        {
            // Same pattern as TotalItems, bound to tuple slot Arg2. PageSize is the third slot
            // because the constructor lists Items first.
            Position = 2,
            Name = "PageSize",
            ParameterType = Int32,
            Kind = ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Arg2,
            Setter = static (ref state, value) => state.Arguments.Arg2 = value,
            ReflectionInfoFactory = static () => typeof(PaginatedResult<EggGrader>).GetProperty("PageSize", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder)null, typeof(int), global::System.Type.EmptyTypes, (ParameterModifier[])null),
        },
        new SourceGenParameterShape<
            SmallArgumentState<(List<EggGrader> Arg0, int Arg1, int Arg2, int Arg3, int Arg4)>,
            int
        >
        {
            // Bound to Arg3. The slot number differs from the property shape's position, so code
            // must not assume parameter and property positions line up.
            Position = 3,
            Name = "TotalPages",
            ParameterType = Int32,
            Kind = ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Arg3,
            Setter = static (ref state, value) => state.Arguments.Arg3 = value,
            ReflectionInfoFactory = static () => typeof(PaginatedResult<EggGrader>).GetProperty("TotalPages", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder)null, typeof(int), global::System.Type.EmptyTypes, (ParameterModifier[])null),
        },
        new SourceGenParameterShape<
            SmallArgumentState<(List<EggGrader> Arg0, int Arg1, int Arg2, int Arg3, int Arg4)>,
            int
        >
        {
            // CurrentPage is the last slot, Arg4, giving five parameters in all. This matches the
            // five-element argument tuple type used for every parameter in this array.
            Position = 4,
            Name = "CurrentPage",
            ParameterType = Int32,
            Kind = ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref state) => state.Arguments.Arg4,
            Setter = static (ref state, value) => state.Arguments.Arg4 = value,
            ReflectionInfoFactory = static () => typeof(PaginatedResult<EggGrader>).GetProperty("CurrentPage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder)null, typeof(int), global::System.Type.EmptyTypes, (ParameterModifier[])null),
        },
    };

    /// <summary>
    /// Sets TotalItems through a cached delegate: on the first call the `??` finds the field null
    /// and stores the result of the _Create method, and later calls reuse it. The assignment is not
    /// locked, so two first calls on different threads may each create a delegate; either one is
    /// then used.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_EggGrader_TotalItems(PaginatedResult<EggGrader> obj, int value)
    {
        (__SetAccessor_PaginatedResult_EggGrader_TotalItems_Delegate ?? (__SetAccessor_PaginatedResult_EggGrader_TotalItems_Delegate = __SetAccessor_PaginatedResult_EggGrader_TotalItems_Create()))(obj, value);
    }
    /// <summary>
    /// Same lazy-delegate pattern, for PageSize.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_EggGrader_PageSize(PaginatedResult<EggGrader> obj, int value)
    {
        (__SetAccessor_PaginatedResult_EggGrader_PageSize_Delegate ?? (__SetAccessor_PaginatedResult_EggGrader_PageSize_Delegate = __SetAccessor_PaginatedResult_EggGrader_PageSize_Create()))(obj, value);
    }
    /// <summary>
    /// Same lazy-delegate pattern, for TotalPages.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_EggGrader_TotalPages(PaginatedResult<EggGrader> obj, int value)
    {
        (__SetAccessor_PaginatedResult_EggGrader_TotalPages_Delegate ?? (__SetAccessor_PaginatedResult_EggGrader_TotalPages_Delegate = __SetAccessor_PaginatedResult_EggGrader_TotalPages_Create()))(obj, value);
    }
    /// <summary>
    /// Same lazy-delegate pattern, for CurrentPage.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_EggGrader_CurrentPage(PaginatedResult<EggGrader> obj, int value)
    {
        (__SetAccessor_PaginatedResult_EggGrader_CurrentPage_Delegate ?? (__SetAccessor_PaginatedResult_EggGrader_CurrentPage_Delegate = __SetAccessor_PaginatedResult_EggGrader_CurrentPage_Create()))(obj, value);
    }
    /// <summary>
    /// Same pattern for Items. Its value type is the element list, not int, so it uses its own
    /// delegate field and its own factory.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_EggGrader_Items(PaginatedResult<EggGrader> obj, List<EggGrader> value)
    {
        (__SetAccessor_PaginatedResult_EggGrader_Items_Delegate ?? (__SetAccessor_PaginatedResult_EggGrader_Items_Delegate = __SetAccessor_PaginatedResult_EggGrader_Items_Create()))(obj, value);
    }

    /// <summary>
    /// Returns the cached shape if the backing field is set. Otherwise the new shape is built
    /// first, as an argument evaluated before the call, and the field is passed by ref to
    /// __Init_Singleton, which returns the shape to use. Callers should always go through this
    /// property and not call __Create directly.
    /// </summary>
    public ITypeShape<PaginatedResult<EggProducerSite>> PaginatedResult_EggProducerSite
        => this.__PaginatedResult_EggProducerSite ?? this.__Init_Singleton<ITypeShape<PaginatedResult<EggProducerSite>>>(ref this.__PaginatedResult_EggProducerSite, this.__Create_PaginatedResult_EggProducerSite());

    /// <summary>
    /// Builds the shape without calling either factory. Properties and the constructor are only
    /// created when a consumer asks for them, so building this shape costs just one object.
    /// </summary>
    private ITypeShape<PaginatedResult<EggProducerSite>> __Create_PaginatedResult_EggProducerSite()
    {
        // The factories are method groups bound to this provider. The properties and the
        // constructor can then reach back to this shape through PaginatedResult_EggProducerSite,
        // and to shared shapes such as Int32, when they run.
        return new SourceGenObjectTypeShape<PaginatedResult<EggProducerSite>>
        {
            PropertiesFactory = __CreateProperties_PaginatedResult_EggProducerSite,
            ConstructorFactory = __CreateConstructor_PaginatedResult_EggProducerSite,
            Provider = this,
        };
    }

    /// <summary>
    /// Gives five getter-only property shapes. Here Items is last (Position 4), while in the
    /// constructor it is the first argument; the two orderings are independent.
    /// </summary>
    private IPropertyShape[] __CreateProperties_PaginatedResult_EggProducerSite() => new IPropertyShape[]
    {
        new SourceGenPropertyShape<PaginatedResult<EggProducerSite>, int>
        {
            // DeclaringType casts the cached shape to the object shape interface. That cast holds
            // because __Create returns a SourceGenObjectTypeShape. The getter reads the property
            // from the instance passed by ref, and the reflection lookup matches by name and int
            // type.
            Position = 0,
            Name = "TotalItems",
            DeclaringType = (IObjectTypeShape<PaginatedResult<EggProducerSite>>)PaginatedResult_EggProducerSite,
            PropertyType = this.Int32,
            Getter = static (ref obj) => obj.TotalItems,
            MemberInfoFactory = static () => typeof(PaginatedResult<EggProducerSite>).GetProperty("TotalItems", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder)null, typeof(int), global::System.Type.EmptyTypes, (ParameterModifier[])null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new SourceGenPropertyShape<PaginatedResult<EggProducerSite>, int>
        {
            Position = 1,
            Name = "PageSize",
            DeclaringType = (IObjectTypeShape<PaginatedResult<EggProducerSite>>)PaginatedResult_EggProducerSite,
            PropertyType = this.Int32,
            Getter = static (ref obj) => obj.PageSize,
            MemberInfoFactory = static () => typeof(PaginatedResult<EggProducerSite>).GetProperty("PageSize", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder)null, typeof(int), global::System.Type.EmptyTypes, (ParameterModifier[])null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new SourceGenPropertyShape<PaginatedResult<EggProducerSite>, int>
        {
            Position = 2,
            Name = "TotalPages",
            DeclaringType = (IObjectTypeShape<PaginatedResult<EggProducerSite>>)PaginatedResult_EggProducerSite,
            PropertyType = this.Int32,
            Getter = static (ref obj) => obj.TotalPages,
            MemberInfoFactory = static () => typeof(PaginatedResult<EggProducerSite>).GetProperty("TotalPages", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder)null, typeof(int), global::System.Type.EmptyTypes, (ParameterModifier[])null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new SourceGenPropertyShape<PaginatedResult<EggProducerSite>, int>
        {
            Position = 3,
            Name = "CurrentPage",
            DeclaringType = (IObjectTypeShape<PaginatedResult<EggProducerSite>>)PaginatedResult_EggProducerSite,
            PropertyType = this.Int32,
            Getter = static (ref obj) => obj.CurrentPage,
            MemberInfoFactory = static () => typeof(PaginatedResult<EggProducerSite>).GetProperty("CurrentPage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder)null, typeof(int), global::System.Type.EmptyTypes, (ParameterModifier[])null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new SourceGenPropertyShape<PaginatedResult<EggProducerSite>, List<EggProducerSite>>
        {
            Position = 4,
            Name = "Items",
            DeclaringType = (IObjectTypeShape<PaginatedResult<EggProducerSite>>)PaginatedResult_EggProducerSite,
            PropertyType = this.List_EggProducerSite,
            Getter = static (ref obj) => obj.Items,
            MemberInfoFactory = static () => typeof(PaginatedResult<EggProducerSite>).GetProperty("Items", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder)null, typeof(List<EggProducerSite>), global::System.Type.EmptyTypes, (ParameterModifier[])null),
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
    };

    /// <summary>
    /// Describes construction as the public parameterless constructor plus an object initializer.
    /// For that reason every parameter in the matching list is of the MemberInitializer kind.
    /// </summary>
    private IConstructorShape __CreateConstructor_PaginatedResult_EggProducerSite() => new SourceGenConstructorShape<PaginatedResult<EggProducerSite>, SmallArgumentState<(List<EggProducerSite> Arg0, int Arg1, int Arg2, int Arg3, int Arg4)>>
    {
        // ArgumentStateConstructor starts each build from the default tuple, a null list and four
        // zeros. ParameterizedConstructor then copies each slot into its property: Arg0 to Items
        // and Arg1 to Arg4 to the ints. MethodBaseFactory looks up the constructor with empty
        // parameter types, matching the `new ... { }` form used here.
        DeclaringType = (IObjectTypeShape<PaginatedResult<EggProducerSite>>)PaginatedResult_EggProducerSite,
        ParametersFactory = this.__CreateConstructorParameters_PaginatedResult_EggProducerSite,
        ArgumentStateConstructor = static () => new(default, 5, 1),
        ParameterizedConstructor = static (ref state) => new PaginatedResult<EggProducerSite>
        {
            Items = state.Arguments.Arg0,
            TotalItems = state.Arguments.Arg1,
            PageSize = state.Arguments.Arg2,
            TotalPages = state.Arguments.Arg3,
            CurrentPage = state.Arguments.Arg4,
        },
        MethodBaseFactory = static () => typeof(PaginatedResult<EggProducerSite>).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, (Binder)null, global::System.Type.EmptyTypes, (ParameterModifier[])null),
        IsPublic = true
    };
}
