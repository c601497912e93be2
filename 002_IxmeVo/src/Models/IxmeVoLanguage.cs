using CyveLor.Localization.Base;

namespace IxmeVo.Models;

/// <summary>
/// Тексты программы; по умолчанию русские.
/// </summary>
public class IxmeVoLanguage : LanguageBase
{
    public new IxmeVoButtons Buttons { get; set; } = new();
    public new IxmeVoLables Lables { get; set; } = new();
    public new IxmeVoMessages Messages { get; set; } = new();

    public IxmeVoLanguage()
    {
        CultureName = "rus";
    }
}

public class IxmeVoButtons : ButtonLanguageBase
{
    public string Apply { get; set; } = "Применить";
}

public class IxmeVoLables : LableLanguageBase
{
    public string Columns { get; set; } = "Столбцы:";
    public string SimpleMode { get; set; } = "Простой режим";
    public string Delete { get; set; } = "Удалить";
}

public class IxmeVoMessages : MessageLanguageBase
{
    public string FileAccessError { get; set; } = "Не удалось прочитать файл приборов";
    public string DeviceNotFindError { get; set; } = "Приборы не найдены";
    public string TooManyDevicesError { get; set; } = "Слишком много приборов (не более 70)";
}
