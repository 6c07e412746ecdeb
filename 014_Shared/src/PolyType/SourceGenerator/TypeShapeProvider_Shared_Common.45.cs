/*
 * Builds the ordered array of property shapes that describes the Product entity for this
 * source-generated shape provider: one SourceGenPropertyShape per member, 55 in all. Each entry
 * ties a position and a name to the Product object shape, which it gets by casting the provider's
 * Product member to IObjectTypeShape<Product>. It also ties the entry to the shape of the
 * property's own type, taken from provider members such as String, Nullable_Guid or UOM, and to
 * static getter and setter delegates that read and write the property directly. Reflection is
 * deferred: MemberInfoFactory resolves the PropertyInfo only when invoked. Positions run 0 to 54
 * in array order. Five computed booleans carry an attribute factory but no setter, and the last
 * six entries are looked up on BaseDbEntity.
 */
namespace PolyType.SourceGenerator
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Immutable;
	using System.Diagnostics.CodeAnalysis;
	using PolyType.Abstractions;
	using PolyType.SourceGenModel;

	/// <summary>
	/// A type shape provider that uses source generation.
	/// </summary>
	internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
	{
		// Property factory for type Shared.Common.Entities.Product
		private IPropertyShape[] __CreateProperties_Product()
		{
			// Each call allocates a new array and 55 new shape objects, and nothing in this method
			// caches them. The initializers run in array order, and each one evaluates the Product
			// member and casts it to IObjectTypeShape<Product>. If that member ever yields another
			// kind of shape, the whole call fails with InvalidCastException before an array is
			// returned. Element index and Position are kept equal throughout, so Position can
			// serve as an index back into this array.
			return new IPropertyShape[]
			{
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
				{
					// This is the first entry, so Position 0 and array index 0 coincide. The
					// getter's cast to Product is an identity cast, because obj already has that
					// static type. The setter's value! only silences nullable-flow warnings and
					// does no runtime check. A null string handed to the delegate therefore still
					// reaches the property, even though this entry sets IsSetterNonNullable to
					// true.
					Position = 0,
					Name = @"Reference",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = String,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).Reference,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).Reference = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("Reference", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
				{
					// The reflection lookup asks for an instance property called Name of type
					// string, searching both public and non-public members. The empty Type array
					// restricts the match to a property with no index parameters, so an indexer
					// cannot be picked. Static properties are excluded because BindingFlags.Static
					// is not passed. The search runs only when MemberInfoFactory is invoked, and
					// Type.GetProperty returns null rather than throwing when nothing matches.
					Position = 1,
					Name = @"Name",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = String,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).Name,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).Name = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("Name", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
				{
					// The property name appears as text twice, in the verbatim Name literal and in
					// the GetProperty string, and as a member access in the getter and setter.
					// Renaming the entity property breaks the delegates at compile time. The two
					// strings, however, would keep the old name, and the mismatch would show only
					// at runtime, when MemberInfoFactory returns null. The @ prefix changes
					// nothing for a name made only of letters.
					Position = 2,
					Name = @"GTIN",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = String,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).GTIN,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).GTIN = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("GTIN", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, int>
				{
					// This is the only int member, and it uses the Int32 shape. For a value type
					// both non-nullable flags hold trivially, and value! on an int is accepted but
					// does nothing. Changing the entity property's type breaks the getter and
					// setter at compile time. The typeof(int) passed to the lookup, by contrast,
					// is not checked against the property by the compiler and has to be edited by
					// hand.
					Position = 3,
					Name = @"ExpirationDays",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Int32,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).ExpirationDays,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).ExpirationDays = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ExpirationDays", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// This is the first of 13 entries typed Guid? that name the Nullable_Guid
					// shape. No non-nullable flag is set, which matches a property that can hold
					// null. value! does not unwrap the Nullable. A null passed to the setter is
					// stored as an empty Guid? rather than raising InvalidOperationException, and
					// the getter hands it back as null in the same form.
					Position = 4,
					Name = @"ProductTypeId",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).ProductTypeId,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).ProductTypeId = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductTypeId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// This follows the same pattern as the previous Guid? entry; only the name,
					// the member access and the lookup string differ. Every Guid? entry in the
					// array names the same Nullable_Guid member. Whatever that member yields
					// therefore decides the property type shape for all thirteen of them at once.
					Position = 5,
					Name = @"UOMId",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).UOMId,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).UOMId = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("UOMId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// Position 6. The setter takes obj by ref and assigns through it, so it writes
					// to the variable the caller holds rather than to a copy of the argument. The
					// getter also takes ref and reads the caller's variable directly. The static
					// modifier on both lambdas makes the compiler reject any capture of this or of
					// locals, so each delegate depends only on its parameters.
					Position = 6,
					Name = @"EggGradeId",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).EggGradeId,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).EggGradeId = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggGradeId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// Position 7. Only IsGetterPublic and IsSetterPublic are set here, and the two
					// non-nullable flags are left at the shape type's own default. That omission
					// is what sets every Guid?, entity-reference and list entry in this array
					// apart from the string, int, bool, enum and DateTime entries.
					Position = 7,
					Name = @"EggProductionSystemId",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).EggProductionSystemId,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).EggProductionSystemId = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggProductionSystemId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// Position 8. IsGetterPublic and IsSetterPublic record that both accessors are
					// public, while the lookup's binding flags still include NonPublic. If the
					// entity's setter stopped being public, the setter lambda here would stop
					// compiling, because it assigns the property from outside the entity.
					Position = 8,
					Name = @"EggDefectId",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).EggDefectId,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).EggDefectId = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggDefectId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// Position 9 ends the first run of Guid? entries, positions 4 to 9; the next
					// Guid? entries start again at 14, after four booleans. Position follows array
					// order rather than grouping by type. Inserting an entry anywhere before the
					// end therefore shifts every later slot by one, and each later Position has to
					// be renumbered to stay equal to its index.
					Position = 9,
					Name = @"StockTrackingTypeId",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).StockTrackingTypeId,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).StockTrackingTypeId = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("StockTrackingTypeId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
				{
					// This is the first of ten bool entries naming the Boolean shape, at positions
					// 10 to 13, 44 to 48 and 54. A bool cannot be null, so both non-nullable flags
					// are set, and value! on a bool is accepted with no effect.
					Position = 10,
					Name = @"IsActive",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Boolean,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).IsActive,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).IsActive = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("IsActive", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
				{
					// This is a stored bool with both a getter and a setter, unlike the Has
					// entries at 44 to 48, which expose a getter only. Both kinds name the Boolean
					// shape. A consumer therefore tells them apart by whether Setter is present,
					// not by PropertyType.
					Position = 11,
					Name = @"HasQualityControl",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Boolean,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).HasQualityControl,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).HasQualityControl = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasQualityControl", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
				{
					// Position 12. The generic arguments Product and bool fix the delegate
					// signatures: the getter must produce a bool and the setter receives one. A
					// mismatch between the entity property and these arguments is a compile error
					// here rather than a runtime failure.
					Position = 12,
					Name = @"CanBePurchased",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Boolean,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).CanBePurchased,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).CanBePurchased = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("CanBePurchased", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
				{
					// Position 13 ends the stored bool run at 10 to 13. The name literal, both
					// member accesses and the lookup string all have to name the same property. If
					// only the lookup string drifted, MemberInfoFactory would return null while
					// the delegates kept working, so reads and writes through this shape would not
					// reveal it.
					Position = 13,
					Name = @"CanBeSold",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Boolean,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).CanBeSold,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).CanBeSold = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("CanBeSold", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// This entry resumes the Guid? entries at position 14, after the bool run. The
					// lookup passes a null binder and null modifiers, which selects the default
					// binder. With an empty parameter-type array, that leaves the name, the
					// binding flags and the return type to pick the property.
					Position = 14,
					Name = @"DefaultPurchaseUOMId",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).DefaultPurchaseUOMId,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).DefaultPurchaseUOMId = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("DefaultPurchaseUOMId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// Position 15. The getter returns a Guid?, which is a struct. The caller
					// therefore receives its own copy, and changing that copy does not alter the
					// value stored on the entity.
					Position = 15,
					Name = @"DefaultSalesUOMId",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).DefaultSalesUOMId,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).DefaultSalesUOMId = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("DefaultSalesUOMId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// Position 16 is the third of the four Guid? entries at 14 to 17, whose names
					// reappear without the Id suffix at 31 to 34. The two groups are separate
					// entries with separate delegates, and nothing in this method keeps their
					// values in step.
					Position = 16,
					Name = @"OperationalUOMId",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).OperationalUOMId,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).OperationalUOMId = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("OperationalUOMId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// Position 17 closes the Guid? run that began at 14. MemberInfoFactory is a
					// static lambda rather than a stored PropertyInfo, so building this array
					// costs no reflection. Each invocation of the factory repeats the GetProperty
					// search, and any caching is left to whoever calls it.
					Position = 17,
					Name = @"PackagingMaterialTypeId",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).PackagingMaterialTypeId,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).PackagingMaterialTypeId = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("PackagingMaterialTypeId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
				{
					// This string entry at position 18 is one of five string members. The
					// non-nullable flags are metadata on the entry, not a property of the value.
					// The getter returns whatever the property holds, null included, and the flags
					// matter to code that inspects this shape.
					Position = 18,
					Name = @"Barcode",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = String,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).Barcode,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).Barcode = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("Barcode", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
				{
					// Position 19 is the last string entry. The setter's value! lets a string?
					// coming from generic code be assigned into the non-nullable string property
					// without a warning. It changes nothing at runtime.
					Position = 19,
					Name = @"AltReference",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = String,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).AltReference,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).AltReference = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("AltReference", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
				{
					// This is the first of five entries typed with the PropertyRequirement enum,
					// at positions 20 to 24, all naming the PropertyRequirement shape. An enum is
					// a value type, so both non-nullable flags hold. The variable can still
					// contain an integer outside the named members, and nothing in these delegates
					// checks for that.
					Position = 20,
					Name = @"EggProductionSystemRequirement",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = PropertyRequirement,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).EggProductionSystemRequirement,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).EggProductionSystemRequirement = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggProductionSystemRequirement", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.PropertyRequirement), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
				{
					// Position 21. The enum is written fully qualified both in the generic
					// argument and in the lookup's typeof. Moving it to another namespace
					// therefore means updating both written forms, while the getter and setter
					// pick up the new type through the entity property.
					Position = 21,
					Name = @"EggProducerCodeRequirement",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = PropertyRequirement,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).EggProducerCodeRequirement,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).EggProducerCodeRequirement = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggProducerCodeRequirement", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.PropertyRequirement), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
				{
					// Position 22. A get-only bool named HasLayDate appears later at position 46.
					// This entry, by contrast, has both accessors, so writing through the shape
					// changes the stored requirement.
					Position = 22,
					Name = @"LayDateRequirement",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = PropertyRequirement,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).LayDateRequirement,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).LayDateRequirement = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("LayDateRequirement", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.PropertyRequirement), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
				{
					// Position 23. The cast in the getter and setter targets Product even though
					// the lambda parameter is already Product, so it has no runtime effect. It
					// keeps every entry in the same form, including the inherited members at 49 to
					// 54, whose lookup targets a different type.
					Position = 23,
					Name = @"ProductionDateRequirement",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = PropertyRequirement,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).ProductionDateRequirement,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).ProductionDateRequirement = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductionDateRequirement", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.PropertyRequirement), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
				{
					// Position 24 ends the enum run. These five requirement entries and the five
					// get-only bools at 44 to 48 share name stems but are independent entries.
					// Nothing in this method links a requirement to its Has value.
					Position = 24,
					Name = @"BestBeforeDateRequirement",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = PropertyRequirement,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).BestBeforeDateRequirement,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).BestBeforeDateRequirement = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("BestBeforeDateRequirement", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.PropertyRequirement), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductType>
				{
					// This is the first of ten entity-reference entries, at positions 25 to 34,
					// each naming the object shape of the referenced entity type. No non-nullable
					// flag is set, so readers and writers of this shape have to accept a null
					// reference as a possible value.
					Position = 25,
					Name = @"ProductType",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = ProductType,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).ProductType,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).ProductType = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductType", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductType), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM>
				{
					// Position 26. The UOM shape is named by four entries, 26 and 31 to 33,
					// because all four properties are typed UOM. The position and name, not the
					// type, tell them apart.
					Position = 26,
					Name = @"UOM",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = UOM,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).UOM,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).UOM = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("UOM", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.EggGrade>
				{
					// Position 27. PropertyType is read from a provider member rather than built
					// here. This method therefore never descends into EggGrade's own properties;
					// describing those belongs to whatever the EggGrade member yields.
					Position = 27,
					Name = @"EggGrade",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = EggGrade,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).EggGrade,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).EggGrade = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggGrade", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.EggGrade), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.EggProductionSystem>
				{
					// Position 28. Related names are spread across the array by member kind:
					// EggProductionSystemId is at 7, EggProductionSystemRequirement at 20 and
					// HasEggProductionSystem at 44. Finding an entry by Name is therefore more
					// dependable than relying on adjacency.
					Position = 28,
					Name = @"EggProductionSystem",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = EggProductionSystem,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).EggProductionSystem,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).EggProductionSystem = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggProductionSystem", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.EggProductionSystem), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.EggDefect>
				{
					// Position 29. Passing null to this setter assigns a null reference without a
					// warning because of value!, and no flag on this entry states otherwise.
					Position = 29,
					Name = @"EggDefect",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = EggDefect,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).EggDefect,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).EggDefect = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggDefect", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.EggDefect), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.StockTrackingType>
				{
					// Position 30. The setter returns nothing and catches nothing, so an exception
					// thrown by the entity's own property setter surfaces directly from the
					// delegate to its caller.
					Position = 30,
					Name = @"StockTrackingType",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = StockTrackingType,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).StockTrackingType,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).StockTrackingType = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("StockTrackingType", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.StockTrackingType), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM>
				{
					// Position 31 is the second of the four UOM-typed entries. Its getter and
					// setter read and write DefaultPurchaseUOM only, not the UOM property at 26,
					// even though both name the same UOM shape.
					Position = 31,
					Name = @"DefaultPurchaseUOM",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = UOM,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).DefaultPurchaseUOM,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).DefaultPurchaseUOM = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("DefaultPurchaseUOM", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM>
				{
					// Position 32. The getter and setter do not use reflection. If
					// MemberInfoFactory returned null for this entry, the property could still be
					// read and written through these delegates.
					Position = 32,
					Name = @"DefaultSalesUOM",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = UOM,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).DefaultSalesUOM,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).DefaultSalesUOM = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("DefaultSalesUOM", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM>
				{
					// Position 33 is the last UOM-typed entry; positions 26, 31, 32 and 33 make up
					// the four uses of the UOM shape.
					Position = 33,
					Name = @"OperationalUOM",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = UOM,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).OperationalUOM,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).OperationalUOM = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("OperationalUOM", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.PackagingMaterialType>
				{
					// Position 34 closes the single-entity references. All ten entries from 25 to
					// 34 are typed with an entity class, and all of them omit the non-nullable
					// flags.
					Position = 34,
					Name = @"PackagingMaterialType",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = PackagingMaterialType,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).PackagingMaterialType,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).PackagingMaterialType = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("PackagingMaterialType", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.PackagingMaterialType), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>>
				{
					// This is the first of nine list entries, at positions 35 to 43, each typed
					// List<T> with its own List_ shape member. The setter replaces the whole list
					// reference with the value given, null included. Adding or removing items does
					// not go through this setter; it goes through the list the getter returns.
					Position = 35,
					Name = @"BOMs",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = List_BOM,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).BOMs,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).BOMs = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("BOMs", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>>
				{
					// Position 36. The lookup passes the closed generic
					// List<ProductEggSizeMapping> as its return type. Changing the property to
					// another collection type means changing the generic argument, the typeof and
					// the List_ shape member together.
					Position = 36,
					Name = @"ProductEggSizeMappings",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = List_ProductEggSizeMapping,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).ProductEggSizeMappings,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).ProductEggSizeMappings = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductEggSizeMappings", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging>>
				{
					// Position 37. Each list entry names a different shape member because the
					// element type differs. List_ProductPackaging here is a separate member from
					// the shapes of the other eight lists.
					Position = 37,
					Name = @"ProductPackagings",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = List_ProductPackaging,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).ProductPackagings,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).ProductPackagings = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductPackagings", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier>>
				{
					// Position 38. The non-nullable flags are absent, so a consumer of this shape
					// has to allow the getter to return null and may pass null to the setter.
					Position = 38,
					Name = @"ProductSuppliers",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = List_ProductSupplier,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).ProductSuppliers,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).ProductSuppliers = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductSuppliers", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>>
				{
					// Position 39. This name is spelled Uoms, unlike the UOM spelling in other
					// members. The lookup string has to match that casing exactly, because
					// GetProperty compares names case-sensitively when BindingFlags.IgnoreCase is
					// not passed.
					Position = 39,
					Name = @"ProductUoms",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = List_ProductUom,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).ProductUoms,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).ProductUoms = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductUoms", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>
				{
					// Position 40. The verbatim Name and the lookup string are the only places a
					// typo in this long name could hide, since the member accesses in the lambdas
					// are checked by the compiler.
					Position = 40,
					Name = @"ProductHandlingUnitTypeMappings",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = List_ProductHandlingUnitTypeMapping,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).ProductHandlingUnitTypeMappings,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).ProductHandlingUnitTypeMappings = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductHandlingUnitTypeMappings", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>>
				{
					// Position 41. The getter, setter and lookup all work against the Product
					// passed in, and none of them allocates a list. Whether the property starts
					// out null or empty is decided entirely by the entity.
					Position = 41,
					Name = @"PackSpecProducts",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = List_PackSpecProduct,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).PackSpecProducts,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).PackSpecProducts = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("PackSpecProducts", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>>
				{
					// Position 42. The DeclaringType expression is evaluated again for this
					// initializer, as it is for every other entry. The Product member is therefore
					// read 55 times per call of this method.
					Position = 42,
					Name = @"EggGraderProductMappings",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = List_EggGraderProductMapping,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).EggGraderProductMappings,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).EggGraderProductMappings = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggGraderProductMappings", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductLocationStockSetting>>
				{
					// Position 43 is the last list entry. It is followed by the get-only computed
					// bools at 44 to 48 and then by the inherited members from 49.
					Position = 43,
					Name = @"ProductLocationStockSettings",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = List_ProductLocationStockSetting,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).ProductLocationStockSettings,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).ProductLocationStockSettings = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductLocationStockSettings", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductLocationStockSetting>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
				{
					// This is the first of five get-only bools, at positions 44 to 48. There is no
					// Setter, IsSetterPublic or IsSetterNonNullable, so the shape describes a
					// value that can be read but not assigned through it. These five are also the
					// only entries in the array that carry an AttributeFactory.
					Position = 44,
					Name = @"HasEggProductionSystem",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Boolean,
					AttributeFactory = __AttributeFactory_Product_HasEggProductionSystem,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).HasEggProductionSystem,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasEggProductionSystem", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), new Type[]{}, null),
					IsGetterPublic = true,
					IsGetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
				{
					// Position 45. IsGetterNonNullable is set because the value is a bool. Since
					// there is no setter, the setter-side flags are left out entirely rather than
					// set to false.
					Position = 45,
					Name = @"HasEggProducerCode",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Boolean,
					AttributeFactory = __AttributeFactory_Product_HasEggProducerCode,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).HasEggProducerCode,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasEggProducerCode", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), new Type[]{}, null),
					IsGetterPublic = true,
					IsGetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
				{
					// Position 46. The shape stores no value of its own; every call of the getter
					// reads the property afresh from the instance passed in.
					Position = 46,
					Name = @"HasLayDate",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Boolean,
					AttributeFactory = __AttributeFactory_Product_HasLayDate,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).HasLayDate,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasLayDate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), new Type[]{}, null),
					IsGetterPublic = true,
					IsGetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
				{
					// Position 47. The lookup again asks for a bool-typed instance property with
					// no index parameters. GetProperty finds a property whether or not it has a
					// setter, so the missing Setter here does not affect the reflection result.
					Position = 47,
					Name = @"HasProductionDate",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Boolean,
					AttributeFactory = __AttributeFactory_Product_HasProductionDate,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).HasProductionDate,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasProductionDate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), new Type[]{}, null),
					IsGetterPublic = true,
					IsGetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
				{
					// Position 48 ends the get-only run. The remaining six entries return to
					// getter-and-setter pairs.
					Position = 48,
					Name = @"HasBestBeforeDate",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Boolean,
					AttributeFactory = __AttributeFactory_Product_HasBestBeforeDate,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).HasBestBeforeDate,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasBestBeforeDate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), new Type[]{}, null),
					IsGetterPublic = true,
					IsGetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// This is the first of six entries, at positions 49 to 54, whose
					// MemberInfoFactory searches BaseDbEntity instead of Product. The getter and
					// setter still reach the member through a Product reference; only the
					// reflection lookup starts from the other type.
					Position = 49,
					Name = @"Id",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).Id,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).Id = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// Position 50. Because the lookup starts from BaseDbEntity, renaming or moving
					// this member there means updating both the typeof and the name string. The
					// compiler checks neither of them.
					Position = 50,
					Name = @"CreatedByUserId",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).CreatedByUserId,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).CreatedByUserId = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
				{
					// Position 51 is the last Guid? entry, which brings the Nullable_Guid count to
					// thirteen: positions 4 to 9, 14 to 17 and 49 to 51.
					Position = 51,
					Name = @"UpdatedByUserId",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Nullable_Guid,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).UpdatedByUserId,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).UpdatedByUserId = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.DateTime>
				{
					// This is the first of two DateTime entries. DateTime is a value type, so both
					// non-nullable flags hold, and default(DateTime) is still a value the getter
					// can return. Nothing in these delegates tells an unset timestamp apart from a
					// set one.
					Position = 52,
					Name = @"CreatedAt",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = DateTime,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).CreatedAt,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).CreatedAt = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.DateTime>
				{
					// Position 53. The setter assigns the DateTime exactly as given, Kind
					// included; the delegate performs no time-zone conversion.
					Position = 53,
					Name = @"UpdatedAt",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = DateTime,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).UpdatedAt,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).UpdatedAt = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
				new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
				{
					// This is the last entry, at position 54, so the array has 55 elements and
					// Position never reaches 55. Like the stored flags at 10 to 13, it names the
					// Boolean shape and has a setter, unlike the get-only bools at 44 to 48.
					Position = 54,
					Name = @"IsDeleted",
					DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Product>)Product,
					PropertyType = Boolean,
					Getter = static (ref obj) => ((global::Shared.Common.Entities.Product)obj).IsDeleted,
					Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Product)obj).IsDeleted = value!,
					MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), new Type[]{}, null),
					IsGetterPublic = true,
					IsSetterPublic = true,
					IsGetterNonNullable = true,
					IsSetterNonNullable = true,
				},
			};
		}
	}
}
