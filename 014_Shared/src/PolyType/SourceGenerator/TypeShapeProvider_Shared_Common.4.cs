/*
 * Supplies type shapes for DateTime, DateTimeOffset, decimal, five dictionary types keyed by Guid
 * or string, and the Document entity, plus the property and constructor shapes of CustomerFilter.
 * Each public shape property returns its backing field when it is already set; otherwise it builds
 * a shape with the matching __Create method and passes that shape, with a ref to the field, to
 * __Init_Singleton, so later reads reuse the stored instance. Shapes refer to one another through
 * lambdas that read these properties, so a dictionary's key and value shapes are resolved only
 * when asked for. Every shape records this provider in Provider.
 */
namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::Shared.Common.Entities;
    using global::Shared.Common.Enums;
    using global::Shared.Common.Filters;
    using global::Shared.Common.ValueObjects;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// The ?? test is the fast path. On first access __Create_DateTime runs before
        /// __Init_Singleton is called, so two threads reading at once can each build a shape. Which
        /// of those shapes ends up stored and returned is decided by __Init_Singleton.
        /// </summary>
        public ITypeShape<global::System.DateTime> DateTime =>
            this.__DateTime ?? this.__Init_Singleton(ref this.__DateTime, __Create_DateTime());

        /// <summary>
        /// Builds an object shape with no property or constructor factory assigned; only Provider
        /// is set.
        /// </summary>
        private ITypeShape<global::System.DateTime> __Create_DateTime()
        {
            var result = new SourceGenObjectTypeShape<global::System.DateTime>
            {
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Same lazy caching as DateTime, backed by __DateTimeOffset.
        /// </summary>
        public ITypeShape<global::System.DateTimeOffset> DateTimeOffset =>
            this.__DateTimeOffset ?? this.__Init_Singleton(ref this.__DateTimeOffset, __Create_DateTimeOffset());

        /// <summary>
        /// Like __Create_DateTime, this sets only Provider and leaves properties and constructor
        /// unassigned.
        /// </summary>
        private ITypeShape<global::System.DateTimeOffset> __Create_DateTimeOffset()
        {
            var result = new SourceGenObjectTypeShape<global::System.DateTimeOffset>
            {
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Same lazy caching pattern, backed by __Decimal; this is the value shape used by
        /// Dictionary_Guid_Decimal.
        /// </summary>
        public ITypeShape<decimal> Decimal =>
            this.__Decimal ?? this.__Init_Singleton(ref this.__Decimal, __Create_Decimal());

        private ITypeShape<decimal> __Create_Decimal()
        {
            var result = new SourceGenObjectTypeShape<decimal>
            {
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Shape for Dictionary&lt;Guid, decimal&gt;, cached in __Dictionary_Guid_Decimal the same
        /// way as the scalar shapes.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, decimal>> Dictionary_Guid_Decimal =>
            this.__Dictionary_Guid_Decimal ?? this.__Init_Singleton(ref this.__Dictionary_Guid_Decimal, __Create_Dictionary_Guid_Decimal());

        private ITypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, decimal>> __Create_Dictionary_Guid_Decimal()
        {
            // Mutable construction: DefaultConstructor creates an empty dictionary, passing
            // options.EqualityComparer to the Dictionary constructor, which uses the default
            // comparer when that is null. The dictionary is then filled one pair at a time by
            // handing it by ref to one of the three inserters. GetDictionary returns the instance
            // unchanged.
            var result = new SourceGenDictionaryTypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, decimal>, global::System.Guid, decimal>
            {
                // Key and value shapes are read through lambdas rather than stored directly, so
                // building this shape does not force the Guid or Decimal shapes to exist first.
                // The inserters differ only on a repeated key: for pairs (k, 1) then (k, 2), the
                // indexer leaves 2, TryAdd keeps 1 and returns false, and Add throws an
                // ArgumentException on the second pair.
                KeyTypeFactory = () => Guid,
                ValueTypeFactory = () => Decimal,
                GetDictionary = static obj => obj,
                SupportedComparer = CollectionComparerOptions.EqualityComparer,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new(options.EqualityComparer),
                OverwritingInserter = static (ref state, key, value) => state[key] = value,
                DiscardingInserter = static (ref state, key, value) => state.TryAdd(key, value),
                ThrowingInserter = static (ref state, key, value) => state.Add(key, value),
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Shape for Dictionary&lt;Guid, FulfillmentStateCode&gt;, cached in its own field like the
        /// others.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, global::Shared.Common.Enums.FulfillmentStateCode>> Dictionary_Guid_FulfillmentStateCode =>
            this.__Dictionary_Guid_FulfillmentStateCode ?? this.__Init_Singleton(ref this.__Dictionary_Guid_FulfillmentStateCode, __Create_Dictionary_Guid_FulfillmentStateCode());

        private ITypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, global::Shared.Common.Enums.FulfillmentStateCode>> __Create_Dictionary_Guid_FulfillmentStateCode()
        {
            var result = new SourceGenDictionaryTypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, global::Shared.Common.Enums.FulfillmentStateCode>, global::System.Guid, global::Shared.Common.Enums.FulfillmentStateCode>
            {
                // Configured the same way as the Guid-to-decimal shape; only the value shape, read
                // from the FulfillmentStateCode property, differs.
                KeyTypeFactory = () => Guid,
                ValueTypeFactory = () => FulfillmentStateCode,
                GetDictionary = static obj => obj,
                SupportedComparer = CollectionComparerOptions.EqualityComparer,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new(options.EqualityComparer),
                OverwritingInserter = static (ref state, key, value) => state[key] = value,
                DiscardingInserter = static (ref state, key, value) => state.TryAdd(key, value),
                ThrowingInserter = static (ref state, key, value) => state.Add(key, value),
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Shape for Dictionary&lt;Guid, FulfillmentSummary&gt;, cached in
        /// __Dictionary_Guid_FulfillmentSummary.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, global::Shared.Common.ValueObjects.FulfillmentSummary>> Dictionary_Guid_FulfillmentSummary =>
            this.__Dictionary_Guid_FulfillmentSummary ?? this.__Init_Singleton(ref this.__Dictionary_Guid_FulfillmentSummary, __Create_Dictionary_Guid_FulfillmentSummary());

        private ITypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, global::Shared.Common.ValueObjects.FulfillmentSummary>> __Create_Dictionary_Guid_FulfillmentSummary()
        {
            var result = new SourceGenDictionaryTypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, global::Shared.Common.ValueObjects.FulfillmentSummary>, global::System.Guid, global::Shared.Common.ValueObjects.FulfillmentSummary>
            {
                // The value shape is fetched lazily from the FulfillmentSummary property, so that
                // shape is not created while this dictionary shape is being built.
                KeyTypeFactory = () => Guid,
                ValueTypeFactory = () => FulfillmentSummary,
                GetDictionary = static obj => obj,
                SupportedComparer = CollectionComparerOptions.EqualityComparer,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new(options.EqualityComparer),
                OverwritingInserter = static (ref state, key, value) => state[key] = value,
                DiscardingInserter = static (ref state, key, value) => state.TryAdd(key, value),
                ThrowingInserter = static (ref state, key, value) => state.Add(key, value),
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Shape for a Guid-to-Guid map, cached in __Dictionary_Guid_Guid.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Guid>> Dictionary_Guid_Guid =>
            this.__Dictionary_Guid_Guid ?? this.__Init_Singleton(ref this.__Dictionary_Guid_Guid, __Create_Dictionary_Guid_Guid());

        private ITypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Guid>> __Create_Dictionary_Guid_Guid()
        {
            var result = new SourceGenDictionaryTypeShape<global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Guid>, global::System.Guid, global::System.Guid>
            {
                // Both factories return the same Guid shape instance, so key and value are
                // described identically.
                KeyTypeFactory = () => Guid,
                ValueTypeFactory = () => Guid,
                GetDictionary = static obj => obj,
                SupportedComparer = CollectionComparerOptions.EqualityComparer,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new(options.EqualityComparer),
                OverwritingInserter = static (ref state, key, value) => state[key] = value,
                DiscardingInserter = static (ref state, key, value) => state.TryAdd(key, value),
                ThrowingInserter = static (ref state, key, value) => state.Add(key, value),
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Shape for Dictionary&lt;string, string&gt;, cached in __Dictionary_String_String.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.Dictionary<string, string>> Dictionary_String_String =>
            this.__Dictionary_String_String ?? this.__Init_Singleton(ref this.__Dictionary_String_String, __Create_Dictionary_String_String());

        private ITypeShape<global::System.Collections.Generic.Dictionary<string, string>> __Create_Dictionary_String_String()
        {
            var result = new SourceGenDictionaryTypeShape<global::System.Collections.Generic.Dictionary<string, string>, string, string>
            {
                // Keys are compared with options.EqualityComparer when one is supplied; otherwise
                // Dictionary falls back to ordinal, case-sensitive string equality. A null key
                // makes any of the three inserters throw ArgumentNullException, while null values
                // are stored as given.
                KeyTypeFactory = () => String,
                ValueTypeFactory = () => String,
                GetDictionary = static obj => obj,
                SupportedComparer = CollectionComparerOptions.EqualityComparer,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new(options.EqualityComparer),
                OverwritingInserter = static (ref state, key, value) => state[key] = value,
                DiscardingInserter = static (ref state, key, value) => state.TryAdd(key, value),
                ThrowingInserter = static (ref state, key, value) => state.Add(key, value),
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Document shape, cached in __Document with the same first-access rules as the other
        /// properties.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.Document> Document =>
            this.__Document ?? this.__Init_Singleton(ref this.__Document, __Create_Document());

        private ITypeShape<global::Shared.Common.Entities.Document> __Create_Document()
        {
            var result = new SourceGenObjectTypeShape<global::Shared.Common.Entities.Document>
            {
                // Unlike the scalar shapes, Document gets property and constructor factories. They
                // are assigned as method groups, so neither __CreateProperties_Document nor
                // __CreateConstructor_Document runs while this shape is being built.
                PropertiesFactory = __CreateProperties_Document,
                ConstructorFactory = __CreateConstructor_Document,
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Returns the two CustomerFilter property shapes in declaration order, with Position equal
        /// to the array index: 0 for IsActive and 1 for HasPendingOrders.
        /// </summary>
        private IPropertyShape[] __CreateProperties_CustomerFilter()
        {
            return
            [
                new SourceGenPropertyShape<global::Shared.Common.Filters.CustomerFilter, global::System.Nullable<bool>>
                {
                    // DeclaringType casts the CustomerFilter shape to an object shape, which
                    // throws InvalidCastException if that property yields another kind of shape.
                    // Getter and Setter take the instance by ref and access IsActive directly.
                    // MemberInfoFactory reflects only when called, matching on the name, public or
                    // non-public instance binding, a bool? return type and no index parameters;
                    // GetProperty returns null if nothing matches.
                    Position = 0,
                    Name = "IsActive",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.CustomerFilter>)CustomerFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref obj) => obj.IsActive,
                    Setter = static (ref obj, value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.CustomerFilter).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Filters.CustomerFilter, global::System.Nullable<bool>>
                {
                    // Follows the IsActive pattern at the second position; both properties share
                    // the Nullable_Boolean shape and have public getters and setters.
                    Position = 1,
                    Name = "HasPendingOrders",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.CustomerFilter>)CustomerFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref obj) => obj.HasPendingOrders,
                    Setter = static (ref obj, value) => obj.HasPendingOrders = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.CustomerFilter).GetProperty("HasPendingOrders", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            ];
        }

        /// <summary>
        /// Describes construction through the parameterless constructor; the EmptyArgumentState
        /// type argument means no constructor arguments are collected.
        /// </summary>
        private IConstructorShape __CreateConstructor_CustomerFilter()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Filters.CustomerFilter, EmptyArgumentState>
            {
                // The same object-shape cast as the properties applies here. MethodBaseFactory
                // looks up the parameterless constructor by reflection using Type.EmptyTypes and
                // returns null if none matches, while DefaultConstructor calls it directly without
                // reflection.
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.CustomerFilter>)CustomerFilter,
                DefaultConstructor = static () => new global::Shared.Common.Filters.CustomerFilter(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.CustomerFilter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
