using System.Data.SqlClient;

namespace CyveLor.Models;

/// <summary>
/// Объект модели, который умеет создавать себя, копировать, сравнивать и читать из БД
/// </summary>
public interface IBaseObject
{
    /// <summary>
    /// Новый пустой экземпляр того же типа
    /// </summary>
    IBaseObject Instanse { get; }
    /// <summary>
    /// Копирование параметров из другого объекта
    /// </summary>
    void CloneLight(IBaseObject obj);
    /// <summary>
    /// Сравнение по параметрам
    /// </summary>
    bool EqualsByParam(IBaseObject other);
    /// <summary>
    /// Чтение из строки БД
    /// </summary>
    IBaseObject FromDB(SqlDataReader data);
}
