/*
 * Declares an empty view model that inherits change notification from ObservableObject and adds no
 * members of its own.
 */
using System.Windows;
using System.Windows.Threading;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Services;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public class DocumentIntegrationVM : ObservableObject;
