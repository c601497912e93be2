/*
 * Declares synchronous and asynchronous callback sending, plus a state-change event and an
 * assembly-internal method for raising it.
 */
using CyveLor.Packs.Data.Callback;

namespace CyveLor.Packs;

public interface ICallbackActions
{
    event CallbackOptions.OnChangeCallbackDelegate OnChangeCallbackState;
    UInt64 SendCallback(CallbackOptions call);
    Task SendCallbackAsync(CallbackOptions pack);
    internal void RiseOnChangeCallbackState(CallbackOptions call);
}
