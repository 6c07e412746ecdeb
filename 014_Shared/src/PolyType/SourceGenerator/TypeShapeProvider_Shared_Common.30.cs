/*
 * Describes five supplier operations of IApiHub as PolyType method shapes, so code that works with
 * shapes can read each operation's name, parameters and result type, and call it on an IApiHub
 * instance without hand-written code for each method. Each operation has a method-shape factory
 * that names a parameter-shape factory, and the two agree on one argument-state type: a
 * SmallArgumentState over a named tuple whose fields follow the parameters in order. A caller
 * builds fresh state with ArgumentStateConstructor, fills fields through each parameter's Setter,
 * then runs MethodInvoker, which reads the tuple fields back and calls the interface method. The
 * reflection factories find the real method by name and exact parameter types, and run only when
 * those delegates are called.
 */
namespace PolyType.SourceGenerator
{
    using PolyType;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    
    /// <summary>
    /// A source-generated type shape provider for <see cref="global::Shared.Common.Interfaces.IApiHub"/>, <see cref="global::Shared.Common.Entities.Supplier"/>, <see cref="global::Shared.Common.Filters.SupplierFilter"/>, <see cref="global::Shared.Common.Common.PaginatedResult{T}"/>.
    /// </summary>
#pragma warning disable SA1649
#pragma warning disable SA1402
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the shape for looking up a supplier by Guid id, with an optional includes array.
        /// The generic arguments fix the owner as IApiHub, the state as a two-field tuple and the
        /// result as Supplier. Its parameter shapes come from __CreateMethodParameters_IApiHub_326,
        /// which must use exactly the same tuple type, because its getters and setters work on the
        /// state this shape's constructor creates.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_326_Supplier_FindByIdAsync()
        {
            // IsAsync is set and MethodInvoker hands the interface call's result to a
            // ValueTask<Supplier>, so consumers await the invoker's result instead of reading a
            // Supplier directly.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::Shared.Common.Entities.Supplier>
            {
                // The same name literal appears again in MethodBaseFactory and in both
                // ReflectionInfoFactory lambdas. GetMethod returns null when no member matches the
                // name and type list, so renaming the interface method without updating every copy
                // breaks those lookups.
                Name = "Supplier_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Supplier,
                ParametersFactory = __CreateMethodParameters_IApiHub_326,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::System.String[])], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>((default(global::System.Guid), default(global::System.String[])), 2, 1UL),
                MethodInvoker = static (ref __this, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Supplier>(__this.Supplier_FindByIdAsync(state.value.id, state.value.includes)),
            };
        }

        /// <summary>
        /// Returns the shapes in Position order. Each Position is also the index passed to
        /// GetParameters(), and it matches the tuple field that the shape's Getter and Setter
        /// touch. Example: the Position 1 setter writes state.value.includes, which MethodInvoker
        /// passes as the second argument to Supplier_FindByIdAsync.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_326()
        {
            // Every call creates a new array and new shape objects; nothing in this method caches
            // them.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.Guid>
                {
                    // id is marked IsRequired. The method's ArgumentStateConstructor passes mask
                    // 1UL, which sets only bit 0, the same position. As a Guid it cannot be null,
                    // and it declares no default.
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.value.id,
                    Setter = static (ref state, value) => state.value.id = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::System.String[])], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.String[]>
                {
                    // includes is optional: HasDefaultValue with a null DefaultValue and no
                    // IsRequired flag. If the caller never sets it, the field keeps
                    // default(String[]), which is null, and that null goes to the interface
                    // method. The ?. in ReflectionInfoFactory yields null instead of throwing when
                    // the method lookup fails.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.value.includes,
                    Setter = static (ref state, value) => state.value.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::System.String[])], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// The same pattern for looking up a supplier by a String code, again with optional
        /// includes. The state tuple is (code, includes), with count 2 and mask 1UL, so bit 0 marks
        /// code, the one parameter flagged IsRequired.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_327_Supplier_FindByCodeAsync()
        {
            // The Supplier result type argument means MethodInvoker produces a
            // ValueTask<Supplier>, the same as the id lookup.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String code, global::System.String[] includes)>, global::Shared.Common.Entities.Supplier>
            {
                // The type array [String, String[]] passed to GetMethod must match the interface
                // signature exactly. Any change to that signature has to be copied here and into
                // both ReflectionInfoFactory lambdas, or the reflection lookups return null.
                Name = "Supplier_FindByCodeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Supplier,
                ParametersFactory = __CreateMethodParameters_IApiHub_327,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_FindByCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.String), typeof(global::System.String[])], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String code, global::System.String[] includes)>((default(global::System.String), default(global::System.String[])), 2, 1UL),
                MethodInvoker = static (ref __this, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Supplier>(__this.Supplier_FindByCodeAsync(state.value.code, state.value.includes)),
            };
        }

        /// <summary>
        /// Pairs with the FindByCode method shape. Both must name the tuple type (String code,
        /// String[] includes), because the Getter and Setter lambdas are typed against it and would
        /// not compile against a different field list.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_327()
        {
            // Array order follows Position, 0 then 1.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String code, global::System.String[] includes)>, global::System.String>
                {
                    // code is flagged both IsRequired and IsNonNullable, telling consumers that a
                    // non-null string is expected. Unlike the Guid id it is a reference type, so
                    // if it is never set the field stays null from default(String), and that null
                    // reaches the interface call.
                    Position = 0,
                    Name = "code",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.value.code,
                    Setter = static (ref state, value) => state.value.code = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_FindByCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String code, global::System.String[] includes)>, global::System.String[]>
                {
                    // Same optional includes shape as in the id lookup: Position 1,
                    // GetParameters()[1], and a null default that holds when the setter is never
                    // called.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.value.includes,
                    Setter = static (ref state, value) => state.value.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_FindByCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Shape for listing suppliers from search text, a SupplierFilter, includes and an
        /// includeDeleted flag, returning List&lt;Supplier&gt;. ArgumentStateConstructor passes
        /// count 4 and mask 0UL, with no bits set, which agrees with none of the four parameter
        /// shapes being IsRequired. Traced: a state built and invoked with no setter calls passes
        /// null, null, null and false.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_328_Supplier_GetAllAsync()
        {
            // The third generic argument is List<Supplier>, so the invoker's ValueTask carries a
            // list and not a single Supplier.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String search, global::Shared.Common.Filters.SupplierFilter filter, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier>>
            {
                // ReturnType is the list shape to match that type argument; pointing it at the
                // Supplier shape would describe the wrong result.
                Name = "Supplier_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Supplier,
                ParametersFactory = __CreateMethodParameters_IApiHub_328,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.String), typeof(global::Shared.Common.Filters.SupplierFilter), typeof(global::System.String[]), typeof(global::System.Boolean)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String search, global::Shared.Common.Filters.SupplierFilter filter, global::System.String[] includes, global::System.Boolean includeDeleted)>((default(global::System.String), default(global::Shared.Common.Filters.SupplierFilter), default(global::System.String[]), default(global::System.Boolean)), 4, 0UL),
                MethodInvoker = static (ref __this, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier>>(__this.Supplier_GetAllAsync(state.value.search, state.value.filter, state.value.includes, state.value.includeDeleted)),
            };
        }

        /// <summary>
        /// Four shapes, Positions 0 to 3. Each reads and writes its own field of the four-field
        /// tuple, and each reflection index equals its Position.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_328()
        {
            // Order here must follow the tuple and the Supplier_GetAllAsync parameter list.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String search, global::Shared.Common.Filters.SupplierFilter filter, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String>
                {
                    // search is optional with a null default, so when no search text is set, null
                    // is what Supplier_GetAllAsync receives.
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.value.search,
                    Setter = static (ref state, value) => state.value.search = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.String), typeof(global::Shared.Common.Filters.SupplierFilter), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String search, global::Shared.Common.Filters.SupplierFilter filter, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::Shared.Common.Filters.SupplierFilter>
                {
                    // filter is an optional SupplierFilter with a null default. Its ParameterType
                    // links to the SupplierFilter shape, so consumers can go on to describe the
                    // filter's own members.
                    Position = 1,
                    Name = "filter",
                    ParameterType = SupplierFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.value.filter,
                    Setter = static (ref state, value) => state.value.filter = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.String), typeof(global::Shared.Common.Filters.SupplierFilter), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String search, global::Shared.Common.Filters.SupplierFilter filter, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]>
                {
                    // includes sits at Position 2 in this method, so its reflection index is 2,
                    // not the 1 used by the two lookup methods.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.value.includes,
                    Setter = static (ref state, value) => state.value.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.String), typeof(global::Shared.Common.Filters.SupplierFilter), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String search, global::Shared.Common.Filters.SupplierFilter filter, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    // includeDeleted sets HasDefaultValue but assigns no DefaultValue. An unset
                    // field keeps default(Boolean), which is false, and that is what the invoker
                    // passes.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.value.includeDeleted,
                    Setter = static (ref state, value) => state.value.includeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.String), typeof(global::Shared.Common.Filters.SupplierFilter), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[3],
                },
            ];
        }

        /// <summary>
        /// Shape for suppliers changed after a given DateTime, with includes and includeDeleted,
        /// returning List&lt;Supplier&gt;. Count 3 and mask 1UL set bit 0 for dateTime, the only
        /// parameter marked IsRequired; the other two fall back to null and false when unset.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_329_Supplier_GetUpdatedSinceAsync()
        {
            // The state tuple is (dateTime, includes, includeDeleted), and the parameter factory
            // below must name this exact type.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier>>
            {
                // The name literal is repeated in MethodBaseFactory and in the three
                // ReflectionInfoFactory lambdas, and all of these must stay in sync with the
                // interface.
                Name = "Supplier_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Supplier,
                ParametersFactory = __CreateMethodParameters_IApiHub_329,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>((default(global::System.DateTime), default(global::System.String[]), default(global::System.Boolean)), 3, 1UL),
                MethodInvoker = static (ref __this, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier>>(__this.Supplier_GetUpdatedSinceAsync(state.value.dateTime, state.value.includes, state.value.includeDeleted)),
            };
        }

        /// <summary>
        /// Three shapes at Positions 0 to 2. Each index into GetParameters() matches its Position
        /// and its tuple field.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_329()
        {
            // Order follows the tuple: dateTime, includes, includeDeleted.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.DateTime>
                {
                    // dateTime is required and, as a value type, non-nullable with no default. If
                    // never set, the field keeps default(DateTime), and the invoker forwards that
                    // value.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.value.dateTime,
                    Setter = static (ref state, value) => state.value.dateTime = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]>
                {
                    // includes is optional with a null default and sits at index 1 in this method.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.value.includes,
                    Setter = static (ref state, value) => state.value.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    // includeDeleted is handled as in GetAll: HasDefaultValue with no DefaultValue
                    // assigned, and false whenever it is left unset.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.value.includeDeleted,
                    Setter = static (ref state, value) => state.value.includeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[2],
                },
            ];
        }

        /// <summary>
        /// Shape for a paged supplier query taking pageNumber, pageSize, search, filter and
        /// includes, and returning PaginatedResult&lt;Supplier&gt;. Its parameters come from
        /// __CreateMethodParameters_IApiHub_330 and must use the same five-field tuple. Count 5 and
        /// mask 3UL, binary 11, set bits 0 and 1, which cover pageNumber and pageSize.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_330_Supplier_GetPaginatedAsync()
        {
            // The closed generic PaginatedResult<Supplier> fixes the invoker's ValueTask type and
            // matches the PaginatedResult_Supplier return shape.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.SupplierFilter filter, global::System.String[] includes)>, global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Supplier>>
            {
                // MethodInvoker passes the fields in tuple order. Because pageNumber and pageSize
                // are both Int32, swapping their order in the tuple or in the call would still
                // compile but would pass each value to the wrong parameter, and reordering the
                // other fields would misroute them the same way.
                Name = "Supplier_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_Supplier,
                ParametersFactory = __CreateMethodParameters_IApiHub_330,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::Shared.Common.Filters.SupplierFilter), typeof(global::System.String[])], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.SupplierFilter filter, global::System.String[] includes)>((default(global::System.Int32), default(global::System.Int32), default(global::System.String), default(global::Shared.Common.Filters.SupplierFilter), default(global::System.String[])), 5, 3UL),
                MethodInvoker = static (ref __this, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Supplier>>(__this.Supplier_GetPaginatedAsync(state.value.pageNumber, state.value.pageSize, state.value.search, state.value.filter, state.value.includes)),
            };
        }
    }
}
