/*
 * Abstract serializable base type for the group kept in LanguageBase.Lables; it adds no members.
 */
namespace CyveLor.Localization.Base;

public abstract class LableLanguageBase : SerializableSelfClass
{
    protected LableLanguageBase() : base() { }
}
