using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Models;

/// <summary>
/// Observable wrapper around an entity. Properties read and write the wrapped entity directly;
/// every entity property that really changes marks the model as changed (<see cref="IsChanged"/>).
/// </summary>
public abstract class BaseEntityModel<TEntity> : ObservableObject, IDisposable where TEntity : class
{
    protected readonly TEntity _entity;

    /// <summary>Subscriptions that end with the model.</summary>
    protected readonly CompositeDisposable _disposables = new();

    private bool _isChanged;

    protected BaseEntityModel(TEntity entity)
    {
        ArgumentNullException.ThrowIfNull(entity);
        _entity = entity;
    }

    /// <summary>True once an entity property or one of the synced collections has changed.</summary>
    public bool IsChanged
    {
        get => _isChanged;
        set => SetProperty(ref _isChanged, value);
    }

    /// <summary>The wrapped entity (the same instance, with every change made through the model).</summary>
    public TEntity GetEntity() => _entity;

    /// <summary>
    /// Sets an entity property through <paramref name="callback"/>, raises PropertyChanged and marks
    /// the model changed when the value differs.
    /// </summary>
    protected new bool SetProperty<TModel, T>(T oldValue, T newValue, TModel model, Action<TModel, T> callback,
        [CallerMemberName] string? propertyName = null) where TModel : class
    {
        if (!base.SetProperty(oldValue, newValue, model, callback, propertyName))
        {
            return false;
        }

        IsChanged = true;
        return true;
    }

    /// <summary>
    /// Fills <paramref name="target"/> with the items of <paramref name="source"/> and keeps the
    /// source in step with every later add/remove on the target.
    /// </summary>
    protected void SyncCollection<T>(ICollection<T> source, ObservableCollection<T> target,
        PropertyChangedEventHandler? itemPropertyChanged = null)
    {
        SyncCollectionCore(source, target, item => item, item => item, itemPropertyChanged, null);
    }

    /// <summary>
    /// Fills <paramref name="target"/> with a model for each entity of <paramref name="source"/>
    /// (made by the model's <c>New</c>) and keeps the source in step with the target.
    /// </summary>
    protected void SyncCollection<TItemEntity, TItemModel>(ICollection<TItemEntity> source,
        ObservableCollection<TItemModel> target, PropertyChangedEventHandler? itemPropertyChanged = null)
        where TItemEntity : class
        where TItemModel : BaseEntityModel<TItemEntity>, IFactory<TItemEntity, TItemModel>
    {
        SyncCollection(source, target, TItemModel.New, itemPropertyChanged);
    }

    /// <summary>
    /// Fills <paramref name="target"/> with a model for each entity of <paramref name="source"/>
    /// made by <paramref name="factory"/> (by the model's constructor taking the entity when null)
    /// and keeps the source in step with the target.
    /// </summary>
    protected void SyncCollection<TItemEntity, TItemModel>(ICollection<TItemEntity> source,
        ObservableCollection<TItemModel> target, Func<TItemEntity, TItemModel>? factory,
        PropertyChangedEventHandler? itemPropertyChanged = null)
        where TItemEntity : class
        where TItemModel : BaseEntityModel<TItemEntity>
    {
        factory ??= e => (TItemModel)Activator.CreateInstance(typeof(TItemModel), e)!;
        SyncCollectionCore(source, target, factory, m => m.GetEntity(), itemPropertyChanged,
            (sender, e) =>
            {
                // A changed item makes its owner changed too.
                if (e.PropertyName == nameof(IsChanged) && sender is BaseEntityModel<TItemEntity> { IsChanged: true })
                {
                    IsChanged = true;
                }
            });
    }

    private void SyncCollectionCore<TSource, TTarget>(ICollection<TSource> source, ObservableCollection<TTarget> target,
        Func<TSource, TTarget> toTarget, Func<TTarget, TSource> toSource,
        PropertyChangedEventHandler? itemPropertyChanged, PropertyChangedEventHandler? ownHandler)
    {
        var attached = new List<INotifyPropertyChanged>();

        void Attach(TTarget item)
        {
            if (item is not INotifyPropertyChanged npc)
            {
                return;
            }
            if (itemPropertyChanged != null)
            {
                npc.PropertyChanged += itemPropertyChanged;
            }
            if (ownHandler != null)
            {
                npc.PropertyChanged += ownHandler;
            }
            attached.Add(npc);
        }

        void Detach(TTarget item)
        {
            if (item is not INotifyPropertyChanged npc)
            {
                return;
            }
            if (itemPropertyChanged != null)
            {
                npc.PropertyChanged -= itemPropertyChanged;
            }
            if (ownHandler != null)
            {
                npc.PropertyChanged -= ownHandler;
            }
            attached.Remove(npc);
        }

        void DetachAll()
        {
            foreach (var npc in attached.ToList())
            {
                if (itemPropertyChanged != null)
                {
                    npc.PropertyChanged -= itemPropertyChanged;
                }
                if (ownHandler != null)
                {
                    npc.PropertyChanged -= ownHandler;
                }
            }
            attached.Clear();
        }

        target.Clear();
        foreach (var sourceItem in source)
        {
            var item = toTarget(sourceItem);
            target.Add(item);
            Attach(item);
        }

        void OnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // Clear() gives no old items: the source is rebuilt from what the target holds now.
                DetachAll();
                source.Clear();
                foreach (var item in target)
                {
                    source.Add(toSource(item));
                    Attach(item);
                }
            }
            else if (e.Action != NotifyCollectionChangedAction.Move)
            {
                if (e.OldItems != null)
                {
                    foreach (TTarget item in e.OldItems)
                    {
                        source.Remove(toSource(item));
                        Detach(item);
                    }
                }
                if (e.NewItems != null)
                {
                    foreach (TTarget item in e.NewItems)
                    {
                        source.Add(toSource(item));
                        Attach(item);
                    }
                }
            }

            IsChanged = true;
        }

        target.CollectionChanged += OnCollectionChanged;
        _disposables.Add(Disposable.Create(() =>
        {
            target.CollectionChanged -= OnCollectionChanged;
            DetachAll();
        }));
    }

    public virtual void Dispose()
    {
        _disposables.Dispose();
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Entity model whose concrete type is known (<typeparamref name="TModel"/>), so collections of it
/// can be built with <see cref="IFactory{TSelf, TDerived}.New"/>.
/// </summary>
public abstract class BaseEntityModel<TEntity, TModel> : BaseEntityModel<TEntity>
    where TEntity : class
    where TModel : BaseEntityModel<TEntity, TModel>
{
    protected BaseEntityModel(TEntity entity) : base(entity)
    {
    }
}
