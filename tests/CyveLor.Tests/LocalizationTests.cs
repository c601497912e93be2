/*
 * Exercises Language in three ways: saving to an XML file under LanguageBase.FilePath and reading
 * it back, reading a partial document, and falling back to a four-digit hex code when no table
 * names an enum value. The last test registers a controller with the static LanguageProvider. It
 * checks that ChangeLanguage reaches that controller and raises LanguageChanged once.
 * LanguageProvider is shared across the process, so the test removes its handler right after the
 * call.
 */
using System.Xml;
using CyveLor.Localization;
using CyveLor.Localization.Base;
using CyveLor.Packs;
using CyveLor.Packs.Data.Lift.Messages;

namespace CyveLor.Tests;

/// <summary>
/// L11: Language saved to and read from XML, GetNameOfEnum, LanguageProvider.
/// </summary>
public class LocalizationTests
{
    [Fact]
    public void Language_SavedAndReadBack_GivesTheChangedText()
    {
        var language = new Language { CultureName = "tst" };
        language.Enums.CyveLor_Packs_Data_Lift_Messages_MsgGlobalLiftState_DoorStateType["Open"] = "Doors open";
        // SaveMe takes a name prefix, and the file read next is named prefix_culture.xml.
        Assert.True(language.SaveMe("LocalizationTests"));

        using var reader = new XmlTextReader(Path.Combine(LanguageBase.FilePath, "LocalizationTests_tst.xml"));
        var read = new Language(reader);

        Assert.Equal("tst", read.CultureName);
        Assert.Equal("Doors open", read.GetNameOfEnum(MsgGlobalLiftState.DoorStateType.Open));
        // An entry that was not changed keeps the text a new Language gives it.
        Assert.Equal(new Language().GetNameOfEnum(MsgGlobalLiftState.DoorStateType.Close), read.GetNameOfEnum(MsgGlobalLiftState.DoorStateType.Close));
    }

    [Fact]
    public void Language_ReadFromAPartialFile_KeepsTheRestAtItsDefaults()
    {
        const string xml = "<Language><Enums><CyveLor_Packs_Data_Lift_Messages_MsgGlobalLiftState_MoveStateType>"
            + "<Item Key=\"Up\">going up</Item></CyveLor_Packs_Data_Lift_Messages_MsgGlobalLiftState_MoveStateType></Enums></Language>";
        // Only the MoveStateType table appears in the document.
        var read = new Language(new XmlTextReader(new StringReader(xml)));

        Assert.Equal("going up", read.GetNameOfEnum(MsgGlobalLiftState.MoveStateType.Up));
        // The table read replaces the default one whole; the other tables stay as they were.
        Assert.Equal("0004", read.GetNameOfEnum(MsgGlobalLiftState.MoveStateType.Stay));
        Assert.Equal(new Language().GetNameOfEnum(MsgGlobalLiftState.DoorStateType.Open), read.GetNameOfEnum(MsgGlobalLiftState.DoorStateType.Open));
    }

    [Fact]
    public void GetNameOfEnum_GivesTheHexCode_WhereNoTableNamesTheValue()
    {
        var language = new Language();
        // 0x33 has no name in the table, so it shows as four hex digits.
        Assert.Equal("0033", language.GetNameOfEnum((MsgGlobalLiftState.DoorStateType)0x33));
        // StatePackType has no table here, so Sended shows as its value, 0002.
        Assert.Equal("0002", language.GetNameOfEnum(PackV7.StatePackType.Sended));
    }

    /// <summary>
    /// Records the last culture it was told to use.
    /// </summary>
    private class Controller : ILanguageController
    {
        public string? Culture;
        public void ChangeLanguage(string culture) => Culture = culture;
    }

    [Fact]
    public void LanguageProvider_ReachesItsControllers_AndTellsOfTheChange()
    {
        var controller = new Controller();
        var changed = 0;
        Action onChanged = () => changed++;
        // Register and LanguageChanged are static, so the handler is removed after the call to
        // keep later tests from counting it.
        LanguageProvider.Register(controller);
        LanguageProvider.LanguageChanged += onChanged;

        LanguageProvider.ChangeLanguage("rus");
        LanguageProvider.LanguageChanged -= onChanged;

        // One ChangeLanguage call passes the culture to the controller unchanged and raises
        // LanguageChanged exactly once.
        Assert.Equal(("rus", 1), (controller.Culture, changed));
    }
}
