/*
 * Abstract serializable base type for the group kept in LanguageBase.Enums; it adds no members.
 */
namespace CyveLor.Localization.Base;

public abstract class EnumsLanguageBase : SerializableSelfClass
{
    protected EnumsLanguageBase() : base() { }
}
