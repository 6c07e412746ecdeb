using System;
using Shared.Common.Exceptions;

namespace Shared.Common.Dtos;

/// <summary>
/// Serialisable mirror of <see cref="System.Exception"/>, including its chain of
/// inner exceptions, that can be turned back into a
/// <see cref="Exceptions.SerializedException"/>.
/// </summary>
public sealed class ExceptionDto
{
	/// <summary>
	/// FullName can be null, for example on some generic type parameters, so the short Name is used
	/// instead.
	/// </summary>
	public string Type {get;init;} = "";
	public string Message {get;init;} = "";
	public string? StackTrace {get;init;}
	/// <summary>
	/// Holds ex.ToString(), which already includes the inner exceptions and stack traces that are
	/// also copied into the nested chain.
	/// </summary>
	public string FullText {get;init;} = "";
	public string? Source {get;init;}
	public int HResult {get;init;}
	public ExceptionDto? InnerException {get;init;}

	/// <summary>
	/// Only the single InnerException chain is followed. The other inner exceptions of an
	/// AggregateException survive only inside FullText.
	/// </summary>
	public static ExceptionDto FromException(Exception ex) => new()
	{
		Type = ex.GetType().FullName ?? ex.GetType().Name,
		Message = ex.Message,
		StackTrace = ex.StackTrace,
		Source = ex.Source,
		HResult = ex.HResult,
		FullText = ex.ToString(),
		InnerException = ex.InnerException == null ? null : FromException(ex.InnerException)
	};

	public SerializedException ToException() => new(this);
}
