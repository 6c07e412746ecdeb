/*
 * Keeps one shared instance of each migration hook, keyed by its class name, so callers can look
 * up a hook by its string key. Keys are case-sensitive. An unknown key throws instead of returning
 * null.
 */
using System;
using System.Collections.Generic;
using Data.Context.Interfaces;
using Data.Context.MigrationHooks;

namespace Data.Context.Registries;

public static class MigrationHookRegistry
{
    /// <summary>
    /// Each hook is built once here, so every lookup with the same key gets that same instance
    /// back.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, IMigrationHook> _byKey =
        new Dictionary<string, IMigrationHook>(StringComparer.Ordinal)
        {
            [nameof(ConvertEggSizeIdToMappingsHook)] = new ConvertEggSizeIdToMappingsHook(),
            [nameof(RestoreEggSizeIdFromMappingsHook)] = new RestoreEggSizeIdFromMappingsHook(),
            [nameof(BackfillEggProducerSitesHook)] = new BackfillEggProducerSitesHook()
        };

    public static IMigrationHook FromKey(string key) =>
        _byKey.TryGetValue(key, out var hook)
            ? hook
            : throw new KeyNotFoundException($"No migration hook found with key '{key}'.");
}
