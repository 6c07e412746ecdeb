// Stands in for the CloneExtensions package: the source.CloneFactory() form of the deep copy that the web client
// (011 DocumentEdit) calls; same copy as CloneFactory.GetClone.
using Force.DeepCloner;

namespace CloneExtensions;

public static class CloneFactoryExtensions
{
    public static T CloneFactory<T>(this T source) => source.DeepClone();
}
