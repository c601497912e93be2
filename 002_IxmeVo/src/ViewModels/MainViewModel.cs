using System.Xml;
using CommunityToolkit.Mvvm.ComponentModel;
using CyveLor.Localization.Base;
using IxmeVo.Models;

namespace IxmeVo.ViewModels;

/// <summary>
/// Язык программы; при смене языка через LanguageProvider заменяется целиком.
/// </summary>
public partial class MainViewModel : ViewModelBase, ILanguageController
{
    [ObservableProperty]
    private IxmeVoLanguage _lang = new();

    public MainViewModel()
    {
        LanguageProvider.Register(this);
    }

    /// <summary>
    /// "rus" - язык по умолчанию; другой - файл Languages/IxmeVo_&lt;culture&gt;.xml поверх него.
    /// </summary>
    public void ChangeLanguage(string culture)
    {
        var lang = new IxmeVoLanguage();
        if (culture != lang.CultureName)
        {
            using var reader = new XmlTextReader(Path.Combine(LanguageBase.FilePath, $"IxmeVo_{culture}.xml"));
            lang.ReadXml(reader);
        }
        Lang = lang;
    }
}
