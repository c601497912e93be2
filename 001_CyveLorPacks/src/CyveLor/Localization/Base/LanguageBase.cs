/*
 * Holds one culture's localized groups as a serializable object, resolves enum values to localized
 * names by reflection, and writes itself to an XML file in the application's Languages folder. The
 * file name joins a project name and CultureName, the same pair ToString joins. A static provider
 * keeps registered controllers and, on a culture change, calls each before raising one
 * LanguageChanged event.
 */
using System.Xml;
using System.Reflection;
using System;
using System.IO;
using System.Collections.Generic;

namespace CyveLor.Localization.Base;

public abstract class LanguageBase : SerializableSelfClass
{
    /// <summary>
    /// This is the name of the assembly holding this code, not necessarily the running application.
    /// SaveMe and ToString fall back to it, and it is empty when the name is null.
    /// </summary>
    public static string AssemblyName = Assembly.GetExecutingAssembly().GetName().Name ?? "";

    public static string DefaultName = "None";

    /// <summary>
    /// Recomputed on each access: the Languages subfolder of the application base directory, which
    /// SaveMe creates when needed.
    /// </summary>
    public static string FilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");

    public ButtonLanguageBase Buttons { get; set; }

    /// <summary>
    /// Получить локализацию из Xml для определенного значения перечислителя
    /// </summary>
    /// <param name="enumVal">Значение перечислителя</param>
    /// <returns>Локализованное имя перечислителя</returns>
    public virtual string GetNameOfEnum(Enum enumVal)
    {
        // The branches differ only in reading Enums and its entries as fields or as properties,
        // following the serialization mode. The entry name is the enum's full type name with '.'
        // and '+' turned into '_', e.g. CyveLor.Packs.PackV7+ClassPackType becomes
        // CyveLor_Packs_PackV7_ClassPackType, and the dictionary is keyed by the member name.
        if(CurMode == SerializableMode.AsFields)
        {
            var FullName = enumVal.GetType().FullName;
            var enumVar = enumVal.ToString();

            var fiEnumPair = GetType().GetField("Enums");

            if (FullName == null || fiEnumPair == null)
                return Convert.ToInt64(enumVal).ToString("X4");

            FullName = FullName.Replace(".", "_").Replace("+", "_");

            var fiEnum = fiEnumPair.FieldType.GetField(FullName);
            var MyEnums = fiEnumPair.GetValue(this);

            if (fiEnum != null && fiEnum.GetValue(MyEnums) is SerializableStringDictionary Dict && Dict.ContainsKey(enumVar))
                return Dict[enumVar];

            return Convert.ToInt64(enumVal).ToString("X4");
        }
        else
        {
            var FullName = enumVal.GetType().FullName;
            var enumVar = enumVal.ToString();

            // DeclaredOnly matches only an Enums property declared on the runtime type itself,
            // such as the one Language redeclares, so the hidden base property doesn't also match.
            // A class deriving from Language without redeclaring it gets the hex fallback.
            var fiEnumPair = GetType().GetProperty("Enums", BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance);

            if (FullName == null || fiEnumPair == null)
                return Convert.ToInt64(enumVal).ToString("X4");

            FullName = FullName.Replace(".", "_").Replace("+", "_");

            var fiEnum = fiEnumPair.PropertyType.GetProperty(FullName);
            var MyEnums = fiEnumPair.GetValue(this);

            if (fiEnum != null && fiEnum.GetValue(MyEnums) is SerializableStringDictionary Dict && Dict.ContainsKey(enumVar))
                return Dict[enumVar];

            return Convert.ToInt64(enumVal).ToString("X4");
        }
    }

    public virtual EnumsLanguageBase Enums { get; set; }

    public LableLanguageBase Lables { get; set; }

    public JournalLanguageBase Journal { get; set; }

    public MessageLanguageBase Messages { get; set; }

    public string CultureName { get; set; } = DefaultName;

    public override string ToString()
    {
        return AssemblyName + "_" + CultureName;
    }

    /// <summary>
    /// Сохранение локаализации в файл
    /// </summary>
    /// <param name="ProjectName">Системное имя текущей сборки/проекта, если текущая сборка библиотека, можно указать это имя</param>
    /// <returns>Возвращает истину, если удалось сохранить файл локализации в каталоге с приложением.</returns>
    public bool SaveMe(string ProjectName)
    {
        // A null or empty name falls back to AssemblyName, giving
        // {AssemblyName}_{CultureName}.xml.
        if (string.IsNullOrEmpty(ProjectName))
            ProjectName = AssemblyName;

        string fn = $"{ProjectName}_{CultureName}.xml";

        string FullName = Path.Combine(FilePath, fn );
        // Any failure is swallowed and reported as false. This includes one from disposing the
        // writer at the end of this try block, which closes the file.
        try
        {
            Directory.CreateDirectory(FilePath);
            
            // To write to a file, create a StreamWriter object.
            using XmlTextWriter myWriter = new(File.CreateText(FullName));
            myWriter.WriteStartDocument();
            myWriter.WriteStartElement("Language");
            WriteXml(myWriter);
            myWriter.WriteEndElement();
            return true;
        }
        catch { }
        return false;
    }
}

/// <summary>
/// Controllers are called in registration order. The same controller can be added twice and is then
/// called twice. If one throws, later controllers and the LanguageChanged event are skipped.
/// </summary>
public static class LanguageProvider
{ // Register controllers here, in the example in your application entry point
    static readonly List<ILanguageController> controllers = new();

    public static event Action LanguageChanged;

    public static void Register(ILanguageController controller)
    {
        controllers.Add(controller);
    }

    // Change current language
    public static void ChangeLanguage(string culture)
    {
        foreach (var controller in controllers)
        {
            controller.ChangeLanguage(culture);
        }

        LanguageChanged?.Invoke();
    }
}
