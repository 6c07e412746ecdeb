/*
 * Supplies lazily built PolyType shapes for several framework types and the TerminalType,
 * TerminalTemplateScreen and TradeLot entities, so shape consumers such as serializers can read
 * and write their properties and create instances through delegates. Each public shape property
 * returns a cached instance built on first access, either through the C# field keyword with ??= or
 * through __Init_Singleton with a named backing field and a __Create_ method. Shapes point at one
 * another through these same properties, for example a TerminalType property shape using String or
 * Nullable_Guid as its type. Property and constructor lists are passed as factory delegates, so
 * building one shape does not immediately build every shape it mentions.
 */
namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Backing cache for the TerminalType shape; it stays null until the first read of
        /// TerminalType, and that property checks it before calling __Create_TerminalType again.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TerminalType>? __TerminalType;

        /// <summary>
        /// Backing cache for the TimeSpan shape, read and filled through the TimeSpan property in
        /// the same way as __TerminalType.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::System.TimeSpan>? __TimeSpan;

        /// <summary>
        /// Backing cache for the TradeLot shape; only the TradeLot property reads it or passes it
        /// by ref to __Init_Singleton.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TradeLot>? __TradeLot;

        /// <summary>Gets a configured <see cref="global::PolyType.Abstractions.ITypeShape{T}"/> instance for the type <see cref="bool"/>. </summary>
        public global::PolyType.Abstractions.ITypeShape<bool> Boolean => field ??= new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<bool>
        {
            // The factories are assigned as method groups, not called here, so the property and
            // constructor shapes for bool are created only when something invokes these delegates.
            PropertiesFactory = __CreateProperties_Boolean,
            ConstructorFactory = __CreateConstructor_Boolean,
            Provider = this,
        };

        /// <summary>Gets a configured <see cref="global::PolyType.Abstractions.ITypeShape{T}"/> instance for the type <see cref="global::System.DateTime"/>. </summary>
        public global::PolyType.Abstractions.ITypeShape<global::System.DateTime> DateTime => field ??= new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::System.DateTime>
        {
            // Same lazy pattern as Boolean: the ??= on the property's hidden field means a later
            // read returns the stored shape instead of a new one.
            PropertiesFactory = __CreateProperties_DateTime,
            ConstructorFactory = __CreateConstructor_DateTime,
            Provider = this,
        };

        /// <summary>Gets a configured <see cref="global::PolyType.Abstractions.ITypeShape{T}"/> instance for the type <see cref="global::System.Guid"/>. </summary>
        public global::PolyType.Abstractions.ITypeShape<global::System.Guid> Guid => field ??= new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::System.Guid>
        {
            // This Guid shape is also reused as the element type of Nullable_Guid, so both
            // describe the same Guid instance rather than separate copies.
            PropertiesFactory = __CreateProperties_Guid,
            ConstructorFactory = __CreateConstructor_Guid,
            Provider = this,
        };

        /// <summary>Gets a configured <see cref="global::PolyType.Abstractions.ITypeShape{T}"/> instance for the type <see cref="global::System.Nullable{T}"/> where <c>T</c> is <see cref="global::System.Guid"/>. </summary>
        public global::PolyType.Abstractions.ITypeShape<global::System.Guid?> Nullable_Guid => field ??= new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<global::System.Guid?, global::System.Guid>
        {
            // Some returns its argument as is; any change between Guid and Guid? comes from the
            // language's implicit conversion. ElementType reads the Guid property, so building
            // this shape also builds or fetches the Guid shape.
            Some = static (ref value) => value,
            ElementType = Guid,
            Provider = this
        };

        /// <summary>Gets a configured <see cref="global::PolyType.Abstractions.ITypeShape{T}"/> instance for the type <see cref="string"/>. </summary>
        public global::PolyType.Abstractions.ITypeShape<string> String => field ??= new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<string>
        {
            // String is the property type of both Name and Code on TerminalType, so the first read
            // of either property shape builds this one if it is not cached yet.
            PropertiesFactory = __CreateProperties_String,
            ConstructorFactory = __CreateConstructor_String,
            Provider = this,
        };

        /// <summary>Gets a configured <see cref="global::PolyType.Abstractions.ITypeShape{T}"/> instance for the type <see cref="global::Shared.Common.Entities.TerminalTemplateScreen"/>. </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TerminalTemplateScreen> TerminalTemplateScreen => field ??= new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalTemplateScreen>
        {
            // Wired like the other object shapes; its constructor shape is the parameterless one
            // built by __CreateConstructor_TerminalTemplateScreen below.
            PropertiesFactory = __CreateProperties_TerminalTemplateScreen,
            ConstructorFactory = __CreateConstructor_TerminalTemplateScreen,
            Provider = this,
        };

        /// <summary>
        /// EmptyArgumentState as the argument-state type marks a constructor that takes no
        /// arguments, so consumers create instances through DefaultConstructor alone.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalTemplateScreen() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalTemplateScreen, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            // Reads the cached TerminalTemplateScreen shape, so the constructor shape points back
            // at the same instance that produced it.
            DeclaringType = TerminalTemplateScreen,
            DefaultConstructor = static () => new global::Shared.Common.Entities.TerminalTemplateScreen(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalTemplateScreen).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

        /// <summary>Gets a configured <see cref="global::PolyType.Abstractions.ITypeShape{T}"/> instance for the type <see cref="global::Shared.Common.Entities.TerminalType"/>. </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TerminalType> TerminalType => __TerminalType ?? __Init_Singleton(ref __TerminalType, __Create_TerminalType());

        /// <summary>
        /// Called only from the TerminalType property, and only when __TerminalType is still null;
        /// the result is handed to __Init_Singleton together with a ref to that field.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TerminalType> __Create_TerminalType() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalType>
        {
            // Neither factory runs here; each is stored as a delegate for the library to call
            // later.
            PropertiesFactory = __CreateProperties_TerminalType,
            ConstructorFactory = __CreateConstructor_TerminalType,
            Provider = this,
        };

        /// <summary>
        /// Builds eight property shapes with Position 0 to 7: Name and Code declared on
        /// TerminalType first, then Id, CreatedByUserId, UpdatedByUserId, CreatedAt, UpdatedAt and
        /// IsDeleted, whose MemberInfoFactory looks them up on BaseDbEntity. A new array and new
        /// property shapes are made on every call.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalType() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, string>
            {
                // Getter and Setter take the object by ref and touch the property directly, so
                // reading or writing Name needs no reflection; MemberInfoFactory reflects only
                // when a consumer asks for the PropertyInfo.
                Position = 0,
                Name = "Name",
                DeclaringType = TerminalType,
                PropertyType = String,
                Getter = static (ref obj) => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalType).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, string>
            {
                // Both nullability flags are set for Code, as for Name, marking its string getter
                // and setter as non-nullable.
                Position = 1,
                Name = "Code",
                DeclaringType = TerminalType,
                PropertyType = String,
                Getter = static (ref obj) => obj.Code,
                Setter = static (ref obj, value) => obj.Code = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalType).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.Guid?>
            {
                // Id is typed Guid?, so it uses Nullable_Guid and leaves IsGetterNonNullable and
                // IsSetterNonNullable unset, unlike Name and Code. The reflection lookup is made
                // on BaseDbEntity because the property is found on that type.
                Position = 2,
                Name = "Id",
                DeclaringType = TerminalType,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.Guid?>
            {
                // Same shape as Id: a nullable Guid looked up on BaseDbEntity, with no
                // non-nullable flags set.
                Position = 3,
                Name = "CreatedByUserId",
                DeclaringType = TerminalType,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.Guid?>
            {
                // Same form as CreatedByUserId, differing only in name and Position 4.
                Position = 4,
                Name = "UpdatedByUserId",
                DeclaringType = TerminalType,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.DateTime>
            {
                // DateTime is a value type, so both non-nullable flags are set even though the
                // property comes from BaseDbEntity.
                Position = 5,
                Name = "CreatedAt",
                DeclaringType = TerminalType,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, global::System.DateTime>
            {
                // Same form as CreatedAt, at Position 6.
                Position = 6,
                Name = "UpdatedAt",
                DeclaringType = TerminalType,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalType, bool>
            {
                // Last entry, Position 7; its type shape is Boolean, a bool value, so both
                // non-nullable flags are set.
                Position = 7,
                Name = "IsDeleted",
                DeclaringType = TerminalType,
                PropertyType = Boolean,
                Getter = static (ref obj) => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];

        /// <summary>
        /// Makes a new constructor shape on each call; DefaultConstructor calls new TerminalType()
        /// directly, while MethodBaseFactory finds the matching parameterless constructor through
        /// reflection only if a consumer asks for it.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalType() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalType, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            // Reads the TerminalType property, which returns the cached shape when one is stored.
            DeclaringType = TerminalType,
            DefaultConstructor = static () => new global::Shared.Common.Entities.TerminalType(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalType).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

        /// <summary>Gets a configured <see cref="global::PolyType.Abstractions.ITypeShape{T}"/> instance for the type <see cref="global::System.TimeSpan"/>. </summary>
        public global::PolyType.Abstractions.ITypeShape<global::System.TimeSpan> TimeSpan => __TimeSpan ?? __Init_Singleton(ref __TimeSpan, __Create_TimeSpan());

        /// <summary>
        /// Only Provider is set, so this TimeSpan shape has neither a properties factory nor a
        /// constructor factory.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::System.TimeSpan> __Create_TimeSpan() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::System.TimeSpan>
        {
            // Provider ties the shape back to this instance so consumers can look up related
            // shapes through it.
            Provider = this,
        };

        /// <summary>Gets a configured <see cref="global::PolyType.Abstractions.ITypeShape{T}"/> instance for the type <see cref="global::Shared.Common.Entities.TradeLot"/>. </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TradeLot> TradeLot => __TradeLot ?? __Init_Singleton(ref __TradeLot, __Create_TradeLot());

        /// <summary>
        /// Built on the same pattern as __Create_TerminalType, and called only from the TradeLot
        /// property while __TradeLot is still null.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Entities.TradeLot> __Create_TradeLot() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TradeLot>
        {
            // These factories hold the TradeLot property and constructor shapes; like the others,
            // they run only when the library calls them.
            PropertiesFactory = __CreateProperties_TradeLot,
            ConstructorFactory = __CreateConstructor_TradeLot,
            Provider = this,
        };
    }
}
