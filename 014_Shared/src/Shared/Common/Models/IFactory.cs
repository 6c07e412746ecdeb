namespace Shared.Common.Models;

/// <summary>
/// A factory interface for creating instances of a class.
/// TDerived is the type of the derived class (see: The curiously recursive template pattern.).
/// </summary>
public interface IFactory<TSelf, TDerived> where TSelf : class where TDerived : class, IFactory<TSelf, TDerived>
{
    static abstract TDerived New(TSelf self);
}
