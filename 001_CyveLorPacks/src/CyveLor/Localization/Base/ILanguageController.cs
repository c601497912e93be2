namespace CyveLor.Localization.Base;

/// <summary>
/// Получатель смены языка от LanguageProvider
/// </summary>
public interface ILanguageController
{
    void ChangeLanguage(string culture);
}
