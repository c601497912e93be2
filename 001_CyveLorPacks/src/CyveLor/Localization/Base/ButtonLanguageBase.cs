/*
 * Abstract serializable base type for the group kept in LanguageBase.Buttons; it adds no members.
 */
namespace CyveLor.Localization.Base;

public abstract class ButtonLanguageBase : SerializableSelfClass
{
    protected ButtonLanguageBase() : base() { }
}
