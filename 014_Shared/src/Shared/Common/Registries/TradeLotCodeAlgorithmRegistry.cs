using System.Reflection;
using Shared.Common.Interfaces;

namespace Shared.Common.Registries;

/// <summary>
/// The trade lot code algorithms a terminal can be set to use: every ITradeLotCodeAlgorithm the loaded
/// assemblies hold (with a parameterless constructor), by key.
/// </summary>
public class TradeLotCodeAlgorithmRegistry
{
    public List<ITradeLotCodeAlgorithm> GetAll()
    {
        return AppDomain.CurrentDomain.GetAssemblies()
            .SelectMany(GetLoadableTypes)
            .Where(type => type is { IsClass: true, IsAbstract: false }
                           && typeof(ITradeLotCodeAlgorithm).IsAssignableFrom(type)
                           && type.GetConstructor(Type.EmptyTypes) != null)
            .Select(type => (ITradeLotCodeAlgorithm)Activator.CreateInstance(type)!)
            .GroupBy(algorithm => algorithm.Key)
            .Select(group => group.First())
            .OrderBy(algorithm => algorithm.Name)
            .ToList();
    }

    private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
    {
        try
        {
            return assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException ex)
        {
            return ex.Types.Where(type => type != null)!;
        }
    }
}
