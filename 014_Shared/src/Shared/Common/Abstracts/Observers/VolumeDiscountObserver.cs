/*
 * Order view model observer holding an optional list of allowed names, empty by default.
 */
using Shared.Common.Interface;

namespace Shared.Common.Abstracts.Observers;

public class VolumeDiscountObserver : BaseObserver<IOrderViewModel>
{
    public List<string>? AllowedNames { get; set; } =
    [
    ];
}
