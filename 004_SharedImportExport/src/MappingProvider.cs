/*
 * Holds one mapping configuration per entity type, looked up by the generic type argument during
 * export and import.
 */
using System;
using System.Collections.Generic;

namespace Shared.ImportExport;

public class MappingProvider
{
    private readonly Dictionary<Type, object> _mappings = [];

    public void RegisterMappingConfiguration<T>(MappingConfiguration<T> configuration)
    {
        // Registering the same type again replaces the earlier configuration.
        _mappings[typeof(T)] = configuration;
    }

    public MappingConfiguration<T> GetMappingConfiguration<T>()
    {
        if (_mappings.TryGetValue(typeof(T), out var config) && config is MappingConfiguration<T> typedConfig)
        {
            return typedConfig;
        }

        // An unregistered type throws instead of returning null; HasMappingConfiguration allows
        // checking first.
        throw new KeyNotFoundException($"Mapping configuration for type {typeof(T).Name} not found.");
    }

    public bool HasMappingConfiguration<T>()
    {
        return _mappings.ContainsKey(typeof(T));
    }
}
