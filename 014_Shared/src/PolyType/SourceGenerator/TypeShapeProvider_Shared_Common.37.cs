/*
 * Describes five methods of the IApiHub interface to PolyType, so they can be inspected and
 * invoked through delegates rather than through reflection calls at each use. For each method, a
 * parameter factory returns one IParameterShape per argument. Each shape reads and writes its own
 * slot in a SmallArgumentState, which holds every argument either as a single value or as a tuple.
 * A method factory then builds the SourceGenMethodShape: it names the declaring and return shapes,
 * points at the parameter factory, creates an empty argument state and calls the interface method
 * with the filled-in arguments. Reflection lookups sit inside static lambdas, so GetMethod runs
 * only when something asks for the MethodBase or a ParameterInfo.
 */
#pragma warning disable

namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
#region IApiHub::ReportFile_AddAsync ReportFile type shape methods

        /// <summary>
        /// Describes the single ReportFile argument of ReportFile_AddAsync. With one argument the
        /// state's Arguments is the ReportFile itself rather than a tuple, so the Getter returns it
        /// as is and the Setter replaces it whole.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_425()
        {
            // A new array and new shape objects are built on every call, so two calls never hand
            // out the same instances.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.ReportFile>, global::Shared.Common.Entities.ReportFile>
                {
                    // Position 0 has to agree with the GetParameters()[0] index used below and
                    // with the argument's place in the call. The parameter is marked required and
                    // non-nullable, and HasDefaultValue is left unset, unlike the Role_GetAllAsync
                    // parameters. The reflection lookup asks for an exact one-argument signature
                    // of ReportFile. If no method matches, the ?. yields null and GetParameters is
                    // never reached.
                    Position = 0,
                    Name = "reportFile",
                    ParameterType = ReportFile,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref c) => c.Arguments,
                    Setter = static (ref c, v) => c.Arguments = v,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ReportFile_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ReportFile)], null)?.GetParameters()[0],
                }
            };
        }
#endregion IApiHub::ReportFile_AddAsync ReportFile type shape methods
#region IApiHub::ReportFile_UpdateAsync ReportFile type shape methods

        /// <summary>
        /// Parameter list for ReportFile_UpdateAsync. It has the same single-value layout as the
        /// AddAsync list; only the reported Name ("report" rather than "reportFile") and the method
        /// name in the reflection lookup differ.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_426()
        {
            // A fresh array is returned on each call, in the same way as the other parameter
            // factories in this class.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.ReportFile>, global::Shared.Common.Entities.ReportFile>
                {
                    // This shape and the method shape below must agree on the state type
                    // SmallArgumentState of ReportFile. Otherwise the Getter and Setter would not
                    // operate on the state the invoker reads.
                    Position = 0,
                    Name = "report",
                    ParameterType = ReportFile,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref c) => c.Arguments,
                    Setter = static (ref c, v) => c.Arguments = v,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ReportFile_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ReportFile)], null)?.GetParameters()[0],
                }
            };
        }
        /// <summary>
        /// Builds the method shape for ReportFile_UpdateAsync. ParametersFactory receives a method
        /// group, so the parameter array is only built when that delegate is invoked, not while
        /// this method runs.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_426_ReportFile_UpdateAsync()
        {
            // The generic arguments are the declaring interface, the argument state shared with
            // the parameter shapes, and the ReportFile result type that ReturnType describes.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.ReportFile>, global::Shared.Common.Entities.ReportFile>
            {
                // The ArgumentStateConstructor starts with a null ReportFile (default!), an
                // argument count of 1 and a mask of 0x1. In that mask, bit 0 lines up with the one
                // parameter marked IsRequired. The MethodInvoker uses target!, so it expects a
                // non-null hub, and it passes args.Arguments straight through as the only
                // argument.
                Name = "ReportFile_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = ReportFile,
                ParametersFactory = __CreateMethodParameters_IApiHub_426,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ReportFile_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ReportFile)], null),
                ArgumentStateConstructor = static () => new(default!, 1, 0x1UL),
#pragma warning disable IL3050 // Calling members annotated with 'RequiresDynamicCodeAttribute'. Suppression is safe since all reflection-based code has been trimmed away.
                MethodInvoker = static (ref target, ref args) => new(target!.ReportFile_UpdateAsync(args.Arguments)),
#pragma warning restore IL3050
            };
        }
#endregion IApiHub::ReportFile_UpdateAsync ReportFile type shape methods
#region IApiHub::ReportFile_RenameAsync ReportFile type shape methods

        /// <summary>
        /// Parameter list for ReportFile_RenameAsync. The two string arguments are held together in
        /// an (Item1, Item2) tuple. Each Getter picks its item, and each Setter builds a new tuple
        /// that carries the other item across unchanged. For example, with state ("a", "b"),
        /// setting name to "c" gives ("a", "c").
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_427()
        {
            // The order of the array entries matches the Position values 0 and 1.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(string Item1, string Item2)>, string>
                {
                    // id maps to Item1, Position 0 and GetParameters()[0]. The lookup passes
                    // [string, string], so only an overload with exactly two string parameters
                    // matches.
                    Position = 0,
                    Name = "id",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref c) => c.Arguments.Item1,
                    Setter = static (ref c, v) => c.Arguments = (v, c.Arguments.Item2),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ReportFile_RenameAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string)], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string Item1, string Item2)>, string>
                {
                    // name maps to Item2, Position 1 and GetParameters()[1]. If these pairings
                    // were swapped, the invoker would pass id and name in each other's places.
                    Position = 1,
                    Name = "name",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref c) => c.Arguments.Item2,
                    Setter = static (ref c, v) => c.Arguments = (c.Arguments.Item1, v),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ReportFile_RenameAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string)], null)?.GetParameters()[1],
                }
            };
        }
        /// <summary>
        /// Builds the method shape for ReportFile_RenameAsync, which takes two strings and has a
        /// ReportFile result shape.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_427_ReportFile_RenameAsync()
        {
            // The state type here must be the same two-string tuple state used by
            // __CreateMethodParameters_IApiHub_427.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(string Item1, string Item2)>, global::Shared.Common.Entities.ReportFile>
            {
                // The ArgumentStateConstructor starts with (null, null), a count of 2 and a mask
                // of 0x3. In binary 0x3 is 11, which sets bits 0 and 1 for the two parameters
                // marked IsRequired. The invoker spreads Item1 and Item2 into the call in that
                // order.
                Name = "ReportFile_RenameAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = ReportFile,
                ParametersFactory = __CreateMethodParameters_IApiHub_427,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ReportFile_RenameAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string)], null),
                ArgumentStateConstructor = static () => new((null!, null!), 2, 0x3UL),
#pragma warning disable IL3050 // Calling members annotated with 'RequiresDynamicCodeAttribute'. Suppression is safe since all reflection-based code has been trimmed away.
                MethodInvoker = static (ref target, ref args) => new(target!.ReportFile_RenameAsync(args.Arguments.Item1, args.Arguments.Item2)),
#pragma warning restore IL3050
            };
        }
#endregion IApiHub::ReportFile_RenameAsync ReportFile type shape methods
#region IApiHub::ReportFile_DuplicateAsync ReportFile type shape methods

        /// <summary>
        /// Parameter list for ReportFile_DuplicateAsync. It uses the same two-string tuple layout
        /// as the RenameAsync list; only the method name in each reflection lookup differs.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_428()
        {
            // As in the other factories, the array order follows the Position values.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(string Item1, string Item2)>, string>
                {
                    // id is Item1 at Position 0. Its Setter copies Item2 forward so the name
                    // survives the update.
                    Position = 0,
                    Name = "id",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref c) => c.Arguments.Item1,
                    Setter = static (ref c, v) => c.Arguments = (v, c.Arguments.Item2),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ReportFile_DuplicateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string)], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string Item1, string Item2)>, string>
                {
                    // name is Item2 at Position 1. Its Setter copies Item1 forward so the id
                    // survives the update.
                    Position = 1,
                    Name = "name",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref c) => c.Arguments.Item2,
                    Setter = static (ref c, v) => c.Arguments = (c.Arguments.Item1, v),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ReportFile_DuplicateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string)], null)?.GetParameters()[1],
                }
            };
        }
        /// <summary>
        /// Builds the method shape for ReportFile_DuplicateAsync. Apart from the method name, it
        /// matches the RenameAsync shape, including the ReportFile result.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_428_ReportFile_DuplicateAsync()
        {
            // The tuple state type must match __CreateMethodParameters_IApiHub_428 so that the
            // parameter Setters fill the state the invoker reads.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(string Item1, string Item2)>, global::Shared.Common.Entities.ReportFile>
            {
                // The initial state is (null, null) with a count of 2 and mask 0x3, the same as
                // for RenameAsync, because both id and name are marked IsRequired.
                Name = "ReportFile_DuplicateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = ReportFile,
                ParametersFactory = __CreateMethodParameters_IApiHub_428,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ReportFile_DuplicateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(string)], null),
                ArgumentStateConstructor = static () => new((null!, null!), 2, 0x3UL),
#pragma warning disable IL3050 // Calling members annotated with 'RequiresDynamicCodeAttribute'. Suppression is safe since all reflection-based code has been trimmed away.
                MethodInvoker = static (ref target, ref args) => new(target!.ReportFile_DuplicateAsync(args.Arguments.Item1, args.Arguments.Item2)),
#pragma warning restore IL3050
            };
        }
#endregion IApiHub::ReportFile_DuplicateAsync ReportFile type shape methods
#region IApiHub::ReportFile_DeleteAsync ReportFile type shape methods

        /// <summary>
        /// Parameter list for ReportFile_DeleteAsync. It has the same single ReportFile layout as
        /// the AddAsync list, with Getter and Setter working on Arguments directly.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_429()
        {
            // The single entry sits at Position 0.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.ReportFile>, global::Shared.Common.Entities.ReportFile>
                {
                    // Marked required and non-nullable. The reflection lookup resolves
                    // ReportFile_DeleteAsync(ReportFile) and takes its parameter at index 0.
                    Position = 0,
                    Name = "reportFile",
                    ParameterType = ReportFile,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref c) => c.Arguments,
                    Setter = static (ref c, v) => c.Arguments = v,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ReportFile_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ReportFile)], null)?.GetParameters()[0],
                }
            };
        }
        /// <summary>
        /// Builds the method shape for ReportFile_DeleteAsync. This is the one method in this class
        /// whose result is bool, so the third generic argument is bool and ReturnType uses the
        /// Boolean shape.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_429_ReportFile_DeleteAsync()
        {
            // The ReportFile state type matches __CreateMethodParameters_IApiHub_429.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.ReportFile>, bool>
            {
                // The initial state is a null ReportFile with a count of 1 and mask 0x1, as for
                // UpdateAsync. The invoker passes Arguments as the single argument.
                Name = "ReportFile_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_429,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ReportFile_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ReportFile)], null),
                ArgumentStateConstructor = static () => new(default!, 1, 0x1UL),
#pragma warning disable IL3050 // Calling members annotated with 'RequiresDynamicCodeAttribute'. Suppression is safe since all reflection-based code has been trimmed away.
                MethodInvoker = static (ref target, ref args) => new(target!.ReportFile_DeleteAsync(args.Arguments)),
#pragma warning restore IL3050
            };
        }
#endregion IApiHub::ReportFile_DeleteAsync ReportFile type shape methods
#region IApiHub::Role_GetAllAsync List<Role> type shape methods

        /// <summary>
        /// Parameter list for Role_GetAllAsync. The four arguments are held in a named tuple
        /// (search, filter, includes, includeDeleted). Every entry sets HasDefaultValue and none
        /// sets IsRequired. Each Setter rebuilds all four fields and replaces only its own one. For
        /// example, setting includes on (s, f, i, d) gives (s, f, v, d).
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_430()
        {
            // The array order matches the tuple field order and Positions 0 to 3.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(string search, global::Shared.Common.Filters.RoleFilter filter, string[] includes, bool includeDeleted)>, string>
                {
                    // search is not marked IsNonNullable, so the shape allows null. DefaultValue
                    // is default, which is null for a string.
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref c) => c.Arguments.search,
                    Setter = static (ref c, v) => c.Arguments = (v, c.Arguments.filter, c.Arguments.includes, c.Arguments.includeDeleted),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Role_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(global::Shared.Common.Filters.RoleFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string search, global::Shared.Common.Filters.RoleFilter filter, string[] includes, bool includeDeleted)>, global::Shared.Common.Filters.RoleFilter>
                {
                    // filter uses the provider's RoleFilter shape. Like search, it is nullable in
                    // this description and defaults to null.
                    Position = 1,
                    Name = "filter",
                    ParameterType = RoleFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref c) => c.Arguments.filter,
                    Setter = static (ref c, v) => c.Arguments = (c.Arguments.search, v, c.Arguments.includes, c.Arguments.includeDeleted),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Role_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(global::Shared.Common.Filters.RoleFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(string search, global::Shared.Common.Filters.RoleFilter filter, string[] includes, bool includeDeleted)>, string[]>
                {
                    // includes is a string array described by the Array_String shape. It is
                    // nullable and defaults to null.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref c) => c.Arguments.includes,
                    Setter = static (ref c, v) => c.Arguments = (c.Arguments.search, c.Arguments.filter, v, c.Arguments.includeDeleted),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Role_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(global::Shared.Common.Filters.RoleFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[2],
                },
                new SourceGenParameterShape<SmallArgumentState<(string search, global::Shared.Common.Filters.RoleFilter filter, string[] includes, bool includeDeleted)>, bool>
                {
                    // includeDeleted is the only one of the four marked IsNonNullable, since it is
                    // a bool. No DefaultValue is assigned here; the state constructor below seeds
                    // it with false.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref c) => c.Arguments.includeDeleted,
                    Setter = static (ref c, v) => c.Arguments = (c.Arguments.search, c.Arguments.filter, c.Arguments.includes, v),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Role_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(global::Shared.Common.Filters.RoleFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[3],
                }
            };
        }
        /// <summary>
        /// Builds the method shape for Role_GetAllAsync, whose result is described by the List_Role
        /// shape.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_430_Role_GetAllAsync()
        {
            // The generic arguments are the interface, the four-field named tuple state shared
            // with __CreateMethodParameters_IApiHub_430, and a List of Role for the result.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(string search, global::Shared.Common.Filters.RoleFilter filter, string[] includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Role>>
            {
                // The ArgumentStateConstructor seeds (null, null, null, false), which matches the
                // defaults the parameter shapes declare. It sets a count of 4 and a mask of 0x0,
                // with no bits set because no parameter is marked IsRequired. The invoker passes
                // the tuple fields by name in the method's parameter order.
                Name = "Role_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Role,
                ParametersFactory = __CreateMethodParameters_IApiHub_430,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Role_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(global::Shared.Common.Filters.RoleFilter), typeof(string[]), typeof(bool)], null),
                ArgumentStateConstructor = static () => new((null!, null!, null!, false), 4, 0x0UL),
#pragma warning disable IL3050 // Calling members annotated with 'RequiresDynamicCodeAttribute'. Suppression is safe since all reflection-based code has been trimmed away.
                MethodInvoker = static (ref target, ref args) => new(target!.Role_GetAllAsync(args.Arguments.search, args.Arguments.filter, args.Arguments.includes, args.Arguments.includeDeleted)),
#pragma warning restore IL3050
            };
        }
#endregion IApiHub::Role_GetAllAsync List<Role> type shape methods
    }
}
