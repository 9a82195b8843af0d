/*
 * Defines the callback signature for handlers given the DisposableBase that raised them.
 */
namespace alleBex
{
	internal delegate void SenderHandler(DisposableBase sender);
}
