/*
 * Abstract serializable base type for the group kept in LanguageBase.Journal; it adds no members.
 */
namespace CyveLor.Localization.Base;

public abstract class JournalLanguageBase : SerializableSelfClass
{
    protected JournalLanguageBase() : base() { }
}
