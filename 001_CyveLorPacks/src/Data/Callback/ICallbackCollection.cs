using CyveLor.Models;

namespace CyveLor.Packs.Data.Callback;

/// <summary>
/// Callback store; CleanCallbacks also clears CallbacksPacksV7.CallBacks, while ResetCallBacks
/// clears only this collection.
/// </summary>
public interface ICallbackCollection : IBaseCollection<CallbackOptions>
{
	///<summary>Очищает коллекцию коллбэков<para /> и CallbacksPacksV7.CallBacks</summary>
	void CleanCallbacks();
	///<summary>Очищает только коллекцию коллбэков</summary>
	void ResetCallBacks();
	/// <summary>Возвращает пакеты для отправки с данного коллбэка в отсортированном списке.<para />Будут возвращены: 
	/// активные пакеты с PackState.CallbackRewrite или PackState.New<para />
	/// другие пакеты - неактивные(в случае паузы в отправке)</summary>
	/// <param name="_ServerIdent">IDENT получателя</param>
	/// <param name="CANID">CAN-адрес устройства</param>
	PackV7CallbacksSetAsk[] GetPacks(Union32 _ServerIdent, byte CANID);
}
