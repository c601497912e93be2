namespace CyveLor.Localization.Base;

/// <summary>
/// Abstract type of LanguageBase.Messages; derived classes declare the actual entries.
/// </summary>
public abstract class MessageLanguageBase : SerializableSelfClass
{
    protected MessageLanguageBase() : base() { }
}
