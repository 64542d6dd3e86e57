/*
 * Declares an interface for audio jack providers that requires no members.
 */
namespace Briteza.CommonAccessories {
    public interface IAudioJackProvider
    {
    }
}
