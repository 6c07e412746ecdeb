using Shared.Common.Dtos;

namespace Shared.Common.Exceptions
{
    /// <summary>
    /// Exceção reconstituída a partir de um <see cref="ExceptionDto"/>.
    /// Preserva o tipo original em <see cref="OriginalType"/> e a mensagem em <see cref="Exception.Message"/>.
    /// </summary>
    public sealed class SerializedException : Exception
    {
        private readonly string? _stackTrace;
        private readonly string _fullText;

        public string OriginalType { get; }

        public SerializedException(ExceptionDto dto)
            : base(dto.Message, dto.InnerException?.ToException())
        {
            OriginalType = dto.Type;
            HResult = dto.HResult;
            Source = dto.Source;
            _stackTrace = dto.StackTrace;
            _fullText = dto.FullText;
        }

        /// <summary>
        /// Reports the captured trace, not the point where this instance is thrown.
        /// </summary>
        public override string? StackTrace => _stackTrace;

        /// <summary>
        /// Returns the captured full text as it was received. It is not rebuilt from the local
        /// message and trace.
        /// </summary>
        public override string ToString() => _fullText;
    }
}
