using CyveLor.Localization.Base;

namespace CyveLor.Localization;

public class Language : LanguageBase
{
    /// <summary>
    /// Hides the base Enums with the concrete type, so the DeclaredOnly lookup in GetNameOfEnum
    /// finds it here.
    /// </summary>
    public EnumsLanguage Enums { get; set; }

    
    /// <summary>
    /// Создает новую сущность класса локализации
    /// </summary>
    public Language() { Enums = new EnumsLanguage(); CultureName = "rus"; }

    /// <summary>
    /// Создает экземпляр класса, заполненного ранее записанными данными
    /// </summary>
    /// <param name="reader">Поток чтения данных</param>
    public Language(System.Xml.XmlTextReader reader)
    {
        ReadXml(reader);
        // Keeps Enums non-null when the XML had no Enums section.
        if (Enums == null)
            Enums = new EnumsLanguage();
    }
}
