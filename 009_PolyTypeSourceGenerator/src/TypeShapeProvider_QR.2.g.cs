namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>> List_ProductUom
        {
            get => this.__List_ProductUom ?? this.__Init_Singleton(ref this.__List_ProductUom, __Create_List_ProductUom());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>> __Create_List_ProductUom() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>, global::Shared.Common.Entities.ProductUom>
        {
            ElementTypeFactory = () => ProductUom,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.ProductUom, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>>(static () => new global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>()),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom> obj) => obj,
            Appender = new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>, global::Shared.Common.Entities.ProductUom>(static (ref collection, item) => collection.Add(item)),
            Rank = 1,
            Provider = this,
        };

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Role>> List_Role
        {
            get => this.__List_Role ?? this.__Init_Singleton(ref this.__List_Role, __Create_List_Role());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Role>> __Create_List_Role() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Role>, global::Shared.Common.Entities.Role>
        {
            ElementTypeFactory = () => Role,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.Role, global::System.Collections.Generic.List<global::Shared.Common.Entities.Role>>(static () => new global::System.Collections.Generic.List<global::Shared.Common.Entities.Role>()),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.Role> obj) => obj,
            Appender = new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.Role>, global::Shared.Common.Entities.Role>(static (ref collection, item) => collection.Add(item)),
            Rank = 1,
            Provider = this,
        };

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission>> List_RolePermission
        {
            get => this.__List_RolePermission ?? this.__Init_Singleton(ref this.__List_RolePermission, __Create_List_RolePermission());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission>> __Create_List_RolePermission() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission>, global::Shared.Common.Entities.RolePermission>
        {
            ElementTypeFactory = () => RolePermission,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.RolePermission, global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission>>(static () => new global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission>()),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission> obj) => obj,
            Appender = new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission>, global::Shared.Common.Entities.RolePermission>(static (ref collection, item) => collection.Add(item)),
            Rank = 1,
            Provider = this,
        };

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType>> List_SupplierProductType
        {
            get => this.__List_SupplierProductType ?? this.__Init_Singleton(ref this.__List_SupplierProductType, __Create_List_SupplierProductType());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType>> __Create_List_SupplierProductType() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType>, global::Shared.Common.Entities.SupplierProductType>
        {
            ElementTypeFactory = () => SupplierProductType,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.SupplierProductType, global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType>>(static () => new global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType>()),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType> obj) => obj,
            Appender = new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType>, global::Shared.Common.Entities.SupplierProductType>(static (ref collection, item) => collection.Add(item)),
            Rank = 1,
            Provider = this,
        };

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>> List_Terminal
        {
            get => this.__List_Terminal ?? this.__Init_Singleton(ref this.__List_Terminal, __Create_List_Terminal());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>> __Create_List_Terminal() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>, global::Shared.Common.Entities.Terminal>
        {
            ElementTypeFactory = () => Terminal,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.Terminal, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>(static () => new global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>()),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> obj) => obj,
            Appender = new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>, global::Shared.Common.Entities.Terminal>(static (ref collection, item) => collection.Add(item)),
            Rank = 1,
            Provider = this,
        };

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>> List_TerminalDocumentTemplateRule
        {
            get => this.__List_TerminalDocumentTemplateRule ?? this.__Init_Singleton(ref this.__List_TerminalDocumentTemplateRule, __Create_List_TerminalDocumentTemplateRule());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>> __Create_List_TerminalDocumentTemplateRule() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>, global::Shared.Common.Entities.TerminalDocumentTemplateRule>
        {
            ElementTypeFactory = () => TerminalDocumentTemplateRule,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>>(static () => new global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>()),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule> obj) => obj,
            Appender = new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>, global::Shared.Common.Entities.TerminalDocumentTemplateRule>(static (ref collection, item) => collection.Add(item)),
            Rank = 1,
            Provider = this,
        };

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>> List_TerminalPrinter
        {
            get => this.__List_TerminalPrinter ?? this.__Init_Singleton(ref this.__List_TerminalPrinter, __Create_List_TerminalPrinter());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>> __Create_List_TerminalPrinter() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>, global::Shared.Common.Entities.TerminalPrinter>
        {
            ElementTypeFactory = () => TerminalPrinter,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.TerminalPrinter, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>>(static () => new global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>()),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter> obj) => obj,
            Appender = new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>, global::Shared.Common.Entities.TerminalPrinter>(static (ref collection, item) => collection.Add(item)),
            Rank = 1,
            Provider = this,
        };

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalQuickLocation>> List_TerminalQuickLocation
        {
            get => this.__List_TerminalQuickLocation ?? this.__Init_Singleton(ref this.__List_TerminalQuickLocation, __Create_List_TerminalQuickLocation());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalQuickLocation>> __Create_List_TerminalQuickLocation() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalQuickLocation>, global::Shared.Common.Entities.TerminalQuickLocation>
        {
            ElementTypeFactory = () => TerminalQuickLocation,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.TerminalQuickLocation, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalQuickLocation>>(static () => new global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalQuickLocation>()),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalQuickLocation> obj) => obj,
            Appender = new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalQuickLocation>, global::Shared.Common.Entities.TerminalQuickLocation>(static (ref collection, item) => collection.Add(item)),
            Rank = 1,
            Provider = this,
        };

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>> List_TerminalTemplateScreen
        {
            get => this.__List_TerminalTemplateScreen ?? this.__Init_Singleton(ref this.__List_TerminalTemplateScreen, __Create_List_TerminalTemplateScreen());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>> __Create_List_TerminalTemplateScreen() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>, global::Shared.Common.Entities.TerminalTemplateScreen>
        {
            ElementTypeFactory = () => TerminalTemplateScreen,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.TerminalTemplateScreen, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>>(static () => new global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>()),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen> obj) => obj,
            Appender = new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>, global::Shared.Common.Entities.TerminalTemplateScreen>(static (ref collection, item) => collection.Add(item)),
            Rank = 1,
            Provider = this,
        };

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>> List_UOM
        {
            get => this.__List_UOM ?? this.__Init_Singleton(ref this.__List_UOM, __Create_List_UOM());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>> __Create_List_UOM() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, global::Shared.Common.Entities.UOM>
        {
            ElementTypeFactory = () => UOM,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.UOM, global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>(static () => new global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>()),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM> obj) => obj,
            Appender = new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>, global::Shared.Common.Entities.UOM>(static (ref collection, item) => collection.Add(item)),
            Rank = 1,
            Provider = this,
        };

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.User>> List_User
        {
            get => this.__List_User ?? this.__Init_Singleton(ref this.__List_User, __Create_List_User());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.User>> __Create_List_User() => new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.User>, global::Shared.Common.Entities.User>
        {
            ElementTypeFactory = () => User,
            ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            DefaultConstructor = new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.User, global::System.Collections.Generic.List<global::Shared.Common.Entities.User>>(static () => new global::System.Collections.Generic.List<global::Shared.Common.Entities.User>()),
            SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
            GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.User> obj) => obj,
            Appender = new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.User>, global::Shared.Common.Entities.User>(static (ref collection, item) => collection.Add(item)),
            Rank = 1,
            Provider = this,
        };

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.UserRole>> List_UserRole
        {
            get => this.__List_UserRole ?? this.__Init_Singleton(ref this.__List_UserRole, __Create_List_UserRole());
        }
    }
}
