using System;
using PolyType;

namespace Shared.Common.MessagePack;

/// <summary>
/// Type-shape provider.
/// </summary>
[GenerateShape<Interfaces.IApiHub>]
[GenerateShape(typeof(object))]
[GenerateShape(typeof(object[]))]
public partial class MessagePackWitness;
