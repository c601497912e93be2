namespace CyveLor.Models;

/// <summary>
/// Потокобезопасная коллекция объектов модели
/// </summary>
public interface IBaseCollection<T>
{
    delegate void OnChangeDelegate(T item);
    event OnChangeDelegate? OnChange;
    /// <summary>
    /// Копия элементов, снятая под блокировкой
    /// </summary>
    T[] ItemsSafe { get; }
    int Count { get; }
    int Add(T param);
    bool Upd(T param);
    bool Del(T param);
    T[] FindAllByParam(T param);
    T? FindFirstByParam(T param);
    void Clear();
    void Clone(IBaseCollection<T> param);
}
