using System.Collections.ObjectModel;
using System.Windows;


using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Microsoft.Extensions.Logging;

using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Gere a vista que apresenta os detalhes dos estabelicimentos de postura de ovos.
/// </summary>
public partial class EggProducerSiteDetailVM : ObservableObject
{
  private readonly IEggProducerSiteService _eggProducerSiteService;
  private readonly IEggProductionSystemService _eggProductionSystemService;

  private readonly ILogger<EggProducerSiteDetailVM> _logger;
  private readonly IMessageDialogService _messageDialogService;
  private readonly IToastManager _toastManager;
  private readonly IUIThreadHelper _uiThreadHelper;
  private readonly EggProducerSiteValidator _eggProducerSiteValidator = new();

  /// <summary>
  /// When this is true, a successful save closes the window and returns the new id through
  /// RequestClose.
  /// </summary>
  private readonly bool _fast;

  private readonly EggProducerTypeCode? _eggProducerTypeCode;

  public Window Window { get; set; }

  /// <summary>
  /// The flag tells whether a save completed, and the Guid carries the saved id. The Guid is null
  /// on cancel or failure.
  /// </summary>
  public event Action<bool, Guid?>? RequestClose;

  /// <summary>
  /// Replacing the model re-evaluates Delete, Duplicate and Save, whose CanExecute all read the
  /// current model.
  /// </summary>
  [ObservableProperty, NotifyCanExecuteChangedFor(nameof(DeleteCommand), nameof(DuplicateCommand), nameof(SaveCommand))]
  private EggProducerSiteModel _eggProducerSiteModel = new();

  public ObservableCollection<EggProductionSystem> EggProductionSystems { get; } = [];

  public ObservableCollection<EggProducerType> EggProducerTypes { get; } = [];

  [ObservableProperty]
  private bool _canChangeEggProducerType = true;

  /// <summary>
  /// The constructor does not await InitializeAsync, so it returns before the lookups and the
  /// record are loaded. Load errors are handled inside InitializeAsync, which reports them and
  /// requests a close.
  /// </summary>
  public EggProducerSiteDetailVM(Guid? eggProducerSiteId = null, EggProducerTypeCode? eggProducerTypeCode = null, bool fast = false)
  {
    // Injecção de serviços e recursos
    this._uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
    this._eggProducerSiteService = ServiceLocator.GetRequiredService<IEggProducerSiteService>();
    this._eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();

    this._logger = ServiceLocator.GetRequiredService<ILogger<EggProducerSiteDetailVM>>();
    this._messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    this._toastManager = ServiceLocator.GetRequiredService<IToastManager>();

    this._fast = fast;
    this._eggProducerTypeCode = eggProducerTypeCode;

    // Inicialização Assincrona
    this.InitializeAsync(eggProducerSiteId, eggProducerTypeCode);
  }

  /// <summary>
  /// Executa a inicialização do viewModel.
  /// </summary>
  private async Task InitializeAsync(Guid? eggProducerSiteId, EggProducerTypeCode? eggProducerTypeCode)
  {
    try
    {
      // Load lookup tables
      await this.RefreshDataAsync();

      if (eggProducerSiteId == null)
      {
        // Preparar novo estabelecimento de postura
        this.PrepareNewEggProducerSite();

        if (eggProducerTypeCode != null)
        {
          // Caso o tipo de produtor tenha sido indicado, o novo estabelecimento de postura já pode ser configurado aqui
          this.CanChangeEggProducerType = false;
          // This is set after PrepareNewEggProducerSite because that call replaces the model,
          // which would drop any value set earlier.
          this.EggProducerSiteModel.EggProducerTypeCode = eggProducerTypeCode.Value;
        }
      }
      else
      {
        // Carregar estabelecimento de postura existente
        await this.LoadEggProducerSiteAsync(eggProducerSiteId.Value);
      }
    }
    catch (Exception ex)
    {
      this._logger.LogError(ex, "Erro ao carregar cliente");
      this._messageDialogService.ShowError($"Erro ao carregar cliente: {ex.Message}", "Erro");
      // The window closes with no id after any load failure, including a site id that is not
      // found.
      this.RequestClose?.Invoke(false, null);
    }
  }

  /// <summary>
  /// Atualiza os sistemas de produção de ovos.
  /// </summary>
  private async Task RefreshDataAsync()
  {
    // Both lookups load concurrently. Each one updates its collection on the UI thread because the
    // collections are bound to the view.
    var tasks = new Task[]
    {
            this.RefreshEggProductionSystems(),
            this.RefreshEggProducerTypes()
    };

    // This must finish before a model is loaded, because LoadModelFromEntity resolves the
    // production system from EggProductionSystems. With an empty list the system stays null.
    await Task.WhenAll(tasks);
  }

  /// <summary>
  /// Atualiza os sistemas de produção de ovos.
  /// </summary>
  private async Task RefreshEggProductionSystems()
  {
    var eggProductionSystems = await this._eggProductionSystemService.GetAllAsync();
    await this._uiThreadHelper.RunOnUIThreadAsync(() =>
    {
      this.EggProductionSystems.Clear();
      foreach (var p in eggProductionSystems)
        this.EggProductionSystems.Add(p);
    });
  }

  /// <summary>
  /// Atualiza os tipos de produtor de ovos.
  /// </summary>
  private async Task RefreshEggProducerTypes()
  {
    var types = EggProducerType.List();
    await this._uiThreadHelper.RunOnUIThreadAsync(() =>
    {
      this.EggProducerTypes.Clear();
      foreach (var p in types)
        this.EggProducerTypes.Add(p);
    });
  }

  /// <summary>
  /// Prepara um novo estabelecimento.
  /// </summary>
  private void PrepareNewEggProducerSite()
  {
    var eggProducerSite = new EggProducerSite()
    {
      IsActive = true,
    };
    this.LoadModelFromEntity(eggProducerSite);
    if (!this.CanChangeEggProducerType && this._eggProducerTypeCode != null)
      this.EggProducerSiteModel.EggProducerTypeCode = this._eggProducerTypeCode.Value;
  }

  /// <summary>
  /// Duplica o estabelicimento de postura atual.
  /// </summary>
  private void DuplicateEggProducerSite()
  {
    var entity = this.EggProducerSiteModel.GetEntity();
    // A null Id makes Save treat the copy as a new record and disables Delete and Duplicate.
    entity.Id = null;
    // The code is cleared because codes must be unique, so the copy needs a new one before it can
    // be saved.
    entity.Code = string.Empty;

    this.EggProducerSiteModel = new EggProducerSiteModel(entity);
  }

  /// <summary>
  /// Carrega o estabelicimento de postura.
  /// </summary>
  private async Task LoadEggProducerSiteAsync(Guid eggProducerSiteId)
  {
    var eggProducerSite = await this._eggProducerSiteService.FindByIdAsync(eggProducerSiteId, EggProducerSiteUtil.EditIncludes)
      ?? throw new Exception("Estabelecimento de postura não encontrado");

    this.LoadModelFromEntity(eggProducerSite);
  }

  /// <summary>
  /// Carrega a viewModel a partir da entidade.
  /// </summary>
  /// <param name="eggProducerSite">Dados da base de dados.</param>
  protected void LoadModelFromEntity(EggProducerSite eggProducerSite)
  {
    // Converter os dados para o modelo usado na UI.
    var eggProducerSiteModel = new EggProducerSiteModel(eggProducerSite);
    // The entity only holds the id, so the bound object is taken from the loaded list so the view
    // can select it.
    if (eggProducerSiteModel.EggProductionSystemId != null)
    {
      eggProducerSiteModel.EggProductionSystem = this.EggProductionSystems
        .FirstOrDefault(e => e.Id == eggProducerSiteModel.EggProductionSystemId);
    }

    // Limpar estado
    eggProducerSiteModel.IsChanged = false;

    // Re-atribuir ao modelo usado na UI.
    this.EggProducerSiteModel = eggProducerSiteModel;
  }

  /// <summary>
  /// Troca a subscrição de alterações quando o modelo é substituído.
  /// </summary>
  partial void OnEggProducerSiteModelChanged(EggProducerSiteModel? oldValue, EggProducerSiteModel newValue)
  {
    // The old model is unsubscribed so a replaced instance can no longer drive the save state or
    // the production system of the current one.
    if (oldValue != null)
    {
      oldValue.PropertyChanged -= this.EggProducerSiteModel_PropertyChanged;
      (oldValue as IDisposable)?.Dispose();
    }

    if (newValue != null)
      newValue.PropertyChanged += this.EggProducerSiteModel_PropertyChanged;
  }

  /// <summary>
  /// Reage ao alterar do valor das propriedades do modelo.
  /// </summary>
  private void EggProducerSiteModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
  {
    switch (e.PropertyName)
    {
      // CanSave reads IsChanged, so the Save button has to be re-queried whenever IsChanged flips.
      case nameof(this.EggProducerSiteModel.IsChanged):
        this.SaveCommand.NotifyCanExecuteChanged();
        break;
      case nameof(this.EggProducerSiteModel.Code):
        this.UpdateEggProductionSystemFromCode();
        break;
    }
  }

  /// <summary>
  /// Atualiza o sistema de produção de ovos a partir do código do estabelecimento de postura.
  /// </summary>
  protected void UpdateEggProductionSystemFromCode()
  {
    if (string.IsNullOrWhiteSpace(this.EggProducerSiteModel.Code))
    {
      this.EggProducerSiteModel.EggProductionSystem = null;
      return;
    }

    // Only the first character of the code identifies the system. For example, the code "X01"
    // looks up "X". The whitespace check above guarantees at least one character.
    var eggProductionSystemId = EggProductionSystem.TryIdFromCode(this.EggProducerSiteModel.Code[..1]);
    // When the prefix maps to no system, the selection is cleared instead of keeping a stale one.
    if (eggProductionSystemId == null)
    {
      this.EggProducerSiteModel.EggProductionSystem = null;
      return;
    }

    // Verifica se o sistema de produção actual corresponde ao do código
    if (eggProductionSystemId == this.EggProducerSiteModel.EggProductionSystem?.Id)
      return;

    // Verificar se o sistema de produção escolhido existe na lista carregada anteriormente.
    if (this.EggProductionSystems.FirstOrDefault(s => s.Id == eggProductionSystemId) is not EggProductionSystem eggProductionSystem)
    {
      // An id from the code that is missing from the loaded list also clears the selection.
      this.EggProducerSiteModel.EggProductionSystem = null;
      return;
    }

    // Atualizar propriedade com o sistema de produção
    this.EggProducerSiteModel.EggProductionSystem = eggProductionSystem;
  }

  /// <summary>
  /// Valida os dados da UI verificando consitência.
  /// </summary>
  protected bool ValidateInputs(EggProducerSite eggProducerSite)
  {
    // Validar o estabelecimento de postura antes de guardar
    var res = this._eggProducerSiteValidator.Validate(eggProducerSite);
    if (!res.IsValid)
    {
      // The validator supplies Reason whenever IsValid is false.
      this._messageDialogService.ShowError(res.Reason!, "Erro Validação");
      return false;
    }
    return true;
  }

  /// <summary>
  /// Valida os dados da UI verificando dados persistidos.
  /// </summary>
  protected async Task<bool> ValidateDatabase(EggProducerSite eggProducerSite)
  {
    // Verificar se já existe outro estabelecimento de postura com este código
    var other = await this._eggProducerSiteService.FindByCodeAsync(eggProducerSite.Code);
    // Matching its own Id lets an existing record keep its code. A new record has a null Id, so
    // any match is a conflict.
    if (other != null && other.Id != eggProducerSite.Id)
    {
      this._messageDialogService.ShowError("Código já existe", "Erro Validação");
      return false;
    }

    return true;
  }

  /// <summary>
  /// Guarda os dados da UI na base de dados.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanSave))]
  public async Task Save()
  {
    // Obter entidade a partir do modelo da UI
    var eggProducerSite = this.EggProducerSiteModel.GetEntity();

    // Validar dados de entrada
    if (!this.ValidateInputs(eggProducerSite))
      return;

    // Validar dados na base de dados
    if (!await this.ValidateDatabase(eggProducerSite))
      return;

    // Atualizar mensagem se for um novo estabelecimento de postura
    string message = eggProducerSite.Id == null ? "Registo Criado!" : "Registo Atualizado!";

    // The success message was chosen from Id before saving: null means the record is created,
    // otherwise it is updated.
    try
    {
      // Guardar estabelecimento de postura e obter id (Novo ou Alterado)
      var id = await this._eggProducerSiteService.SaveAsync(eggProducerSite);

      // Verificar se deve guardar apenas o essencial e retornar (Fast)
      if (this._fast)
      {
        // Fast mode hands the saved id to the caller and closes, with no reload and no toast.
        this.RequestClose?.Invoke(true, id);
        return;
      }

      // Carregar novamente os dados persistidos do estabelecimento de postura
      await this.LoadEggProducerSiteAsync(id);

      // Mostrar aviso para o utilizador
      this._toastManager.Show(message, "Successo", "WindowArea");
    }
    catch (Exception ex)
    {
      // Construir a mensagem de erro de acordo com a cadeia de excepções. 
      var sb = new System.Text.StringBuilder();
      // Every exception in the InnerException chain adds one line, so the root cause is shown as
      // well as the wrapper's message.
      while (ex != null)
      {
        sb.AppendLine(ex.Message);
        ex = ex.InnerException;
      }
      this._messageDialogService.ShowError($"Erro: {sb}", "Erro");
    }
  }

  /// <summary>
  /// Verifica se o comando guardar pode ser executado.
  /// </summary>
  /// <returns><c>true</c> deve ativar; caso contrario <c>false</c></returns>
  private bool CanSave() => this.EggProducerSiteModel.IsChanged;

  /// <summary>
  /// Fecha a janela.
  /// </summary>
  [RelayCommand]
  public void Cancel()
  {
    this.RequestClose?.Invoke(false, null);
  }

  /// <summary>
  /// Prepara a janela para um novo estabelicimento de postura.
  /// </summary>
  [RelayCommand]
  private void New()
  {
    this.PrepareNewEggProducerSite();
  }

  /// <summary>
  /// Determina se o botão de duplicar pode executar o seu comando.
  /// </summary>
  private bool CanDuplicate() => this.EggProducerSiteModel.Id != null;

  /// <summary>
  /// Duplica o estabelicimento de postura atual.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanDuplicate))]
  private void Duplicate()
  {
    this.DuplicateEggProducerSite();
  }

  /// <summary>
  /// Determina se o botão de eliminar pode executar o seu comando.
  /// </summary>
  private bool CanDelete() => this.EggProducerSiteModel.Id != null;

  /// <summary>
  /// Apaga o estabelicimento de postura atual após confirmação do utilizador.
  /// </summary>
  [RelayCommand(CanExecute = nameof(CanDelete))]
  private async Task Delete()
  {
    // Confirmação do utilizador
    var result = this._messageDialogService.Show("Confirmação", "Tem a certeza que quer apagar este estabelecimento de postura?",
      MessageDialogButton.YesNo, MessageDialogIcon.Question);
    if (result != MessageDialogResult.Yes)
      return;

    // After a successful delete, the form resets to a blank new site, which disables Delete and
    // Duplicate again.
    try
    {
      // Apagar estabelecimento de postura na base de dados
      await this._eggProducerSiteService.DeleteAsync(this.EggProducerSiteModel.GetEntity());

      // Atualizar UI
      this.PrepareNewEggProducerSite();
    }
    catch (Exception ex)
    {
      this._messageDialogService.Show("Apagar Cliente", $"Erro ao apagar cliente: {ex.Message}", MessageDialogButton.OK, MessageDialogIcon.Error);
    }
  }

  /// <summary>
  /// Carrega o primeiro estabelicimento de postura.
  /// </summary>
  [RelayCommand]
  private async Task First()
  {
    var eggProducerSite = await this._eggProducerSiteService.GetFirstAsync();
    // Nothing is reloaded when the target is already displayed. When the form holds a new site,
    // any stored site differs and is loaded.
    if (eggProducerSite == null || eggProducerSite.Id == this.EggProducerSiteModel.Id)
      return;

    // Loading replaces the current model, so any edits not yet saved are replaced without a
    // prompt.
    await this.LoadEggProducerSiteAsync((Guid)eggProducerSite.Id!);
  }

  /// <summary>
  /// Carrega o próximo estabelicimento de postura.
  /// </summary>
  [RelayCommand]
  private async Task Next()
  {
    // Next and Previous need a stored record as their reference point, so they do nothing while a
    // new site is being edited.
    if (this.EggProducerSiteModel.Id is not Guid id)
      return;

    var eggProducerSite = await this._eggProducerSiteService.GetNextAsync(id);
    if (eggProducerSite == null || eggProducerSite.Id == this.EggProducerSiteModel.Id)
      return;

    await this.LoadEggProducerSiteAsync((Guid)eggProducerSite.Id!);
  }

  /// <summary>
  /// Carrega o estabelicimento de postura anterior.
  /// </summary>
  [RelayCommand]
  private async Task Previous()
  {
    if (this.EggProducerSiteModel.Id is not Guid id)
      return;

    var eggProducerSite = await this._eggProducerSiteService.GetPreviousAsync(id);
    if (eggProducerSite == null || eggProducerSite.Id == this.EggProducerSiteModel.Id)
      return;

    await this.LoadEggProducerSiteAsync((Guid)eggProducerSite.Id!);
  }

  /// <summary>
  /// Carrega o ultimo estabelicimento de postura.
  /// </summary>
  [RelayCommand]
  private async Task Last()
  {
    var eggProducerSite = await this._eggProducerSiteService.GetLastAsync();
    if (eggProducerSite == null || eggProducerSite.Id == this.EggProducerSiteModel.Id)
      return;

    await this.LoadEggProducerSiteAsync((Guid)eggProducerSite.Id!);
  }
}
