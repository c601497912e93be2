/*
 * Declares synchronous and asynchronous pack sending, with receive and state-change events whose
 * raise methods are assembly-internal.
 */
namespace CyveLor.Packs;

public interface IPackActions
{
	event PackV7.OnReceivePackDelegate OnReceive;
	event PackV7.OnReceivePackDelegate OnChangePackState;
	UInt64 SendPack(PackV7 pack);
	Task SendPackAsync(PackV7 pack);
	internal void RiseOnPackChange(PackV7 pack);
	internal void RiseOnReceive(PackV7 pack);
}
