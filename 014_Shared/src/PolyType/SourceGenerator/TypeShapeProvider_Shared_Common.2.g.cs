namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_BomPatch()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid BomId, string? JalmeRelPackagingTemplateCode, bool JalmeRelUseAltPackingCenterCode)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "BomId",
                    ParameterType = this.Guid,
                    Kind = PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.BomId,
                    Setter = static (ref arg, value) => { arg.Arguments.BomId = value; arg.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch).GetProperty("BomId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid BomId, string? JalmeRelPackagingTemplateCode, bool JalmeRelUseAltPackingCenterCode)>, string?>
                {
                    Position = 1,
                    Name = "JalmeRelPackagingTemplateCode",
                    ParameterType = this.String,
                    Kind = PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = false,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => arg.Arguments.JalmeRelPackagingTemplateCode,
                    Setter = static (ref arg, value) => { arg.Arguments.JalmeRelPackagingTemplateCode = value; arg.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch).GetProperty("JalmeRelPackagingTemplateCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid BomId, string? JalmeRelPackagingTemplateCode, bool JalmeRelUseAltPackingCenterCode)>, bool>
                {
                    Position = 2,
                    Name = "JalmeRelUseAltPackingCenterCode",
                    ParameterType = this.Boolean,
                    Kind = PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.JalmeRelUseAltPackingCenterCode,
                    Setter = static (ref arg, value) => { arg.Arguments.JalmeRelUseAltPackingCenterCode = value; arg.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch).GetProperty("JalmeRelUseAltPackingCenterCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                },
            };
        }

        public global::PolyType.ITypeShape<bool> Boolean => __Boolean ?? __Init_Singleton(ref __Boolean, __Create_Boolean());
        private global::PolyType.ITypeShape<bool> __Create_Boolean()
        {
            var shape = new PolyType.SourceGenModel.SourceGenObjectTypeShape<bool>()
            {
                Provider = this,
            };

            return shape;
        }

        public global::PolyType.ITypeShape<byte> Byte => __Byte ?? __Init_Singleton(ref __Byte, __Create_Byte());
        private global::PolyType.ITypeShape<byte> __Create_Byte()
        {
            var shape = new PolyType.SourceGenModel.SourceGenObjectTypeShape<byte>()
            {
                Provider = this,
            };

            return shape;
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Carrier> Carrier => __Carrier ?? __Init_Singleton(ref __Carrier, __Create_Carrier());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.Carrier> __Create_Carrier()
        {
            var shape = new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Carrier>()
            {
                PropertiesFactory = __CreateProperties_Carrier,
                ConstructorFactory = __CreateConstructor_Carrier,
                Provider = this,
            };

            return shape;
        }
    }
}
