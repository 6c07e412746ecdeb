// Stands in for the CloneExtensions package (CloneFactory.GetClone): a deep copy of an object graph,
// here done by DeepCloner.
using Force.DeepCloner;

namespace CloneExtensions;

public static class CloneFactory
{
    public static T GetClone<T>(this T source) => source.DeepClone();
}
