namespace Backoffice.UI.ViewModels;

using System.Collections.ObjectModel;

using Backoffice.UI.Views;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Shared.Client.Services;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

/// <summary>
/// ViewModel para a pagina de lista de terminais.
/// </summary>
public partial class TerminalIndexVM : BaseEntityPaginatedIndexVM<Terminal>, IEntityIndexVM<Terminal>
{
    private readonly ApiHubService _apiHubService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ITerminalService _terminalService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Colecao de itens exibidos na listagem.
    /// </summary>
    public ObservableCollection<TerminalModel> Items { get; }

    /// <summary>
    /// Colecao de definicoes de colunas da listagem.
    /// </summary>
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    /// <summary>
    /// Texto atual da pesquisa.
    /// </summary>
    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    /// <summary>
    /// Item selecionado na listagem.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    public partial TerminalModel? SelectedItem { get; set; }

    /// <summary>
    /// Inicializa uma nova instancia.
    /// </summary>
    public TerminalIndexVM(
        ApiHubService apiHubService,
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        ITerminalService terminalService,
        IUIThreadHelper uiThreadHelper)
    {
        Items = [];

        _apiHubService = apiHubService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _terminalService = terminalService;
        _uiThreadHelper = uiThreadHelper;

        ColumnDefinitions =
        [
            new TextDataGridColumnModel
            {
                Header = "Código",
                Width = "50",
                Binding = nameof(TerminalModel.Code),
            },
            new TextDataGridColumnModel
            {
                Header = "Nome",
                Width = "2*",
                Binding = nameof(TerminalModel.Name),
            },
            new TextDataGridColumnModel
            {
                Header = "Tipo",
                Width = "*",
                Binding = $"{nameof(TerminalModel.TerminalType)}.{nameof(TerminalModel.TerminalType.Name)}",
            },
            new TextDataGridColumnModel
            {
                Header = "Local",
                Width = "*",
                Binding = $"{nameof(TerminalModel.Location)}.{nameof(TerminalModel.Location.Name)}",
            },
            new BoolSymbolDataGridColumnModel
            {
                Header = "Ativo",
                Width = "50",
                Binding = nameof(TerminalModel.IsActive),
                HorizontalAlignment = ColumnHorizontalAlignment.Center,
            },
            new StatusIndicatorDataGridColumnModel
            {
                Header = "",
                Width = "25",
                Binding = nameof(TerminalModel.IsConnected),
            },
        ];

        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Terminal, Guid>>(evt =>
        {
            _ = LoadDataWithErrorHandlingAsync();
        });

        _entityEventStore.RegisterHandler<TerminalConnectedEvent>(evt =>
        {
            // Encontra o terminal na lista e actualiza o estado.
            TerminalModel? terminal = Items.FirstOrDefault(x => x.Id == evt.Terminal.Id);

            if (terminal is null)
            {
                return;
            }

            terminal.IsConnected = true;
        });

        _entityEventStore.RegisterHandler<TerminalDisconnectedEvent>(evt =>
        {
            // Encontra o terminal na lista e actualiza o estado.
            TerminalModel? terminal = Items.FirstOrDefault(x => x.Id == evt.Terminal.Id);

            if (terminal is null)
            {
                return;
            }

            terminal.IsConnected = false;
        });

        // Inicia o carregamento sem bloquear a inicializacao da view.
        _ = LoadDataWithErrorHandlingAsync();
    }

    /// <summary>
    /// Carrega os dados da listagem.
    /// </summary>
    private async Task LoadDataAsync()
    {
        // Operacao UI-bound: devolve a execucao ao thread UI no regresso do await,
        // para evitar 'cross-thread operation not valid' quando o caller corre em background.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Inclusoes necessarias para evitar N+1 ao aceder a propriedades de navegacao na UI.
            string[] includes =
            [
                nameof(Terminal.Location),
                nameof(Terminal.TerminalType),
            ];

            // Obtem os identificadores dos terminais actualmente ligados.
            List<Guid> connectedTerminalIds = await _apiHubService.GetConnectedTerminalIdsAsync();

            // Obtem a pagina atual.
            PaginatedResult<Terminal> result = await _terminalService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, null, includes);

            // Limpa os itens existentes.
            Items.Clear();

            // Define os dados de paginacao.
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;

            // Adiciona os itens a colecao.
            foreach (Terminal item in result.Items)
            {
                Items.Add(new TerminalModel(item)
                {
                    IsConnected = connectedTerminalIds.Contains(item.Id!.Value),
                });
            }
        });
    }

    /// <summary>
    /// Carrega os dados da listagem e informa o utilizador em caso de erro.
    /// </summary>
    private async Task LoadDataWithErrorHandlingAsync()
    {
        try
        {
            await LoadDataAsync();
        }
        catch (Exception ex)
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                _messageDialogService.Show(
                    $"Erro ao carregar os terminais: {ex.Message}",
                    "Erro",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Error);
                return Task.CompletedTask;
            });
        }
    }

    /// <summary>
    /// Comando para adicionar uma entidade.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        TerminalDetailWindow window = new(null)
        {
            Owner = Window,
        };

        window.ShowDialog();

        await Task.CompletedTask;
    }

    /// <summary>
    /// Verifica se o comando pode ser executado.
    /// </summary>
    protected static bool CanAdd()
    {
        return true;
    }

    /// <summary>
    /// Comando para editar a entidade selecionada.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null)
        {
            return;
        }

        TerminalDetailWindow window = new(SelectedItem.Id)
        {
            Owner = Window,
        };

        window.ShowDialog();

        await Task.CompletedTask;
    }

    /// <summary>
    /// Verifica se o comando pode ser executado.
    /// </summary>
    protected bool CanEdit()
    {
        return SelectedItem is not null;
    }

    /// <summary>
    /// Comando para apagar a entidade selecionada.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null)
        {
            return;
        }

        MessageDialogResult result = _messageDialogService.Show(
            $"Tem a certeza que quer apagar este terminal?",
            "Confirmação",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Question);

        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        await _terminalService.DeleteAsync(SelectedItem.GetEntity());

        await LoadDataAsync();
    }

    /// <summary>
    /// Verifica se o comando pode ser executado.
    /// </summary>
    protected bool CanDelete()
    {
        return SelectedItem is not null;
    }

    /// <summary>
    /// Comando para actualizar a lista.
    /// </summary>
    [RelayCommand]
    public override async Task Refresh()
    {
        await LoadDataAsync();
    }

    /// <summary>
    /// Comando para editar a entidade selecionada com clique duplo na linha.
    /// </summary>
    [RelayCommand]
    public async Task GridDoubleClick()
    {
        await Edit();
    }

    /// <summary>
    /// Comando para pesquisar.
    /// </summary>
    [RelayCommand]
    public async Task Search()
    {
        // Recarrega os dados com o texto de pesquisa atual.
        CurrentPage = 1;
        await LoadDataAsync();
    }

    /// <summary>
    /// Comando para limpar a pesquisa.
    /// </summary>
    [RelayCommand]
    public async Task ClearSearch()
    {
        // Limpa o texto de pesquisa e recarrega os dados.
        SearchQuery = string.Empty;
        CurrentPage = 1;
        await LoadDataAsync();
    }
}
