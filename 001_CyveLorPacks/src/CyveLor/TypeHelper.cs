using System.ComponentModel;
using System.Reflection;

namespace CyveLor;

/// <summary>
/// Общие помощники для типов, событий и перечислений
/// </summary>
public static class TypeHelper
{
    /// <summary>
    /// Each handler runs on a thread-pool task, and the caller does not wait for it.
    /// </summary>
    public static Task SendAllAsync(this Delegate? handlers, params object?[] args)
    {
        if (handlers == null) return Task.CompletedTask;
        return Task.Run(() =>
        {
            foreach (var handler in handlers.GetInvocationList())
                handler.DynamicInvoke(args);
        });
    }

    /// <summary>
    /// Один экземпляр каждого неабстрактного наследника T из сборки T (нужен конструктор без параметров)
    /// </summary>
    public static T[] GetChildClasses<T>() where T : class =>
        typeof(T).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(T)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
            .Select(t => (T)Activator.CreateInstance(t)!)
            .ToArray();

    /// <summary>
    /// Поэлементная копия массива
    /// </summary>
    public static T[] Clone<T>(T[] items) where T : ICloneable => items.Select(i => (T)i.Clone()).ToArray();

    /// <summary>
    /// Установлен ли бит с номером bit (бит 0 - младший бит байта 0)
    /// </summary>
    public static bool isSetBitInArray(byte[] data, byte bit) => bit / 8 < data.Length && (data[bit / 8] & (1 << (bit % 8))) != 0;

    /// <summary>
    /// Текст атрибута [Description] значения, иначе его имя
    /// </summary>
    public static string GetNameOfEnum(this Enum value) =>
        value.GetType().GetField(value.ToString())?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
}

/// <summary>
/// Общий генератор случайных чисел
/// </summary>
public static class RandomStatic
{
    private static readonly Random random = new();

    public static int Get(int max)
    {
        lock (random) return random.Next(max);
    }
}
