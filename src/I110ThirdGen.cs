/*
 * Declares the contract for controlling the device: option enums, read-only info interfaces for
 * hardware and battery data, and II110ThirdGen, which adds lifecycle, logging, battery, audio,
 * switch, restart, LED and temperature calls to IAudioJackProvider. Most setters have a matching
 * getter that takes the same selector argument.
 */
namespace Briteza.I110ThirdGenAccessories {
    using Briteza.CommonAccessories;

    public enum I110ThirdGenError
    {
        /// <summary>
        /// Zero is the default value of any enum field, so an unset I110ThirdGenError reads as
        /// Unknown.
        /// </summary>
        Unknown = 0,
        Failed = 1,
        ProductNotSupported = 2,
        FunctionNotSupported = 3,
        Unavailable = 4
    }
    
    public enum I110ThirdGenBatteryMode
    {
        Disabled,
        Immediately,
        AfterShutdown
    }

    public enum I110ThirdGenAudioDevice
    {
        Speaker,
        Headphone
    }

    public enum I110ThirdGenTemperatureUnit
    {
        Celcius,
        Fahrenheit,
        Kelvin
    }

    public enum I110ThirdGenSwitch
    {
        Switch1,
        Switch2
    }

    public enum I110ThirdGenLed
    {
        Red,
        Green,
        Blue
    }

    public interface II110ThirdGenInfo
    {
        string ProductName { get; }
        string BiosVersion { get; }
        string SdkVersion { get; }
        string EcVersion { get; }
    }

    public interface II110ThirdGenBatteryInfo
    {
        string SerialNumber { get; }
        uint CycleCount { get; }
        uint DesignCapacity { get; }
        uint FullChargeCapacity { get; }
        uint RemainingPercentage { get; }
    }

    public interface II110ThirdGen : IAudioJackProvider
    {
        bool Initialize();
        void Uninitialize();

        void EnableLogging(bool enable);

        II110ThirdGenInfo GetHardwareInfo();
        II110ThirdGenBatteryInfo GetBatteryInfo();

        void SetBatteryMode(I110ThirdGenBatteryMode mode);
        void SetBatteryCriticalLevel(ushort level);
        ushort GetBatteryCriticalLevel();

        void SetAudioDeviceEnabled(I110ThirdGenAudioDevice device, bool enabled);
        bool IsAudioDeviceEnabled(I110ThirdGenAudioDevice device);

        void SetVolumeButtonEnabled(bool enabled);
        bool IsVolumeButtonEnabled();

        void SetSwitchPowerControlEnabled(I110ThirdGenSwitch sswitch, bool enabled);
        bool IsSwitchPowerControlEnabled(I110ThirdGenSwitch sswitch);

        void SetForceRestartEnabled(bool enabled, ushort delay);
        /// <summary>
        /// Mirrors the two arguments of SetForceRestartEnabled: the enabled flag is returned and
        /// the delay comes back through the out parameter.
        /// </summary>
        bool IsForceRestartEnabled(out ushort delay);

        void FlashLed(I110ThirdGenLed led, int count);

        /// <summary>
        /// The unit argument picks the scale of the returned float.
        /// </summary>
        float GetCpuTemperature(I110ThirdGenTemperatureUnit unit);
    }
}
