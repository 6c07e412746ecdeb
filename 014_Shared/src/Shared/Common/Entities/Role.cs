using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.ExceptionServices;
using Shared.Common.Common;

namespace Shared.Common.Entities;

public partial class Role
{

}
