/*
 * Implements the panel accessory API as a thin layer over the static PanelHardware fields. Every
 * public operation except Initialize, Uninitialize and EnableLogging first calls Check, then reads
 * or writes the matching field directly. Initialize must succeed before any other call, and it
 * succeeds only while no Fault is set. Settings live in static fields, so all I110ThirdGen
 * instances share them; only the initialized and logging flags belong to each instance.
 */
namespace Briteza.I110ThirdGenAccessories {
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using static PanelHardware;

    public class I110ThirdGenInfo : II110ThirdGenInfo
    {
        public string ProductName { get; set; }
        public string BiosVersion { get; set; }
        /// <summary>
        /// Read from the version of the assembly that contains this class, so it cannot be set.
        /// </summary>
        public string SdkVersion => typeof(I110ThirdGenInfo).Assembly.GetName().Version.ToString();
        public string EcVersion { get; set; }
    }

    public class I110ThirdGenBatteryInfo : II110ThirdGenBatteryInfo
    {
        public string SerialNumber { get; set; }
        public uint CycleCount { get; set; }
        public uint DesignCapacity { get; set; }
        public uint FullChargeCapacity { get; set; }
        public uint RemainingPercentage { get; set; }
    }

    public class I110ThirdGen : II110ThirdGen
    {
        private bool initialized;
        private bool logging;

        /// <summary>
        /// Stores and returns whether Fault is null; with a Fault set, later calls throw
        /// NotInitializedException rather than SdkException.
        /// </summary>
        public bool Initialize() => this.initialized = Fault == null;
        public void Uninitialize() => this.initialized = false;

        public void EnableLogging(bool enable) => this.logging = enable;

        public II110ThirdGenInfo GetHardwareInfo() { this.Check(); return Info; }
        public II110ThirdGenBatteryInfo GetBatteryInfo() { this.Check(); return Battery; }

        public void SetBatteryMode(I110ThirdGenBatteryMode mode) { this.Check(); BatteryMode = mode; }
        public void SetBatteryCriticalLevel(ushort level) { this.Check(); BatteryCriticalLevel = level; }
        public ushort GetBatteryCriticalLevel() { this.Check(); return BatteryCriticalLevel; }

        /// <summary>
        /// The enum is cast to an index into a two-element array, so any value outside 0 to 1
        /// throws IndexOutOfRangeException.
        /// </summary>
        public void SetAudioDeviceEnabled(I110ThirdGenAudioDevice device, bool enabled) { this.Check(); AudioDeviceEnabled[(int)device] = enabled; }
        public bool IsAudioDeviceEnabled(I110ThirdGenAudioDevice device) { this.Check(); return AudioDeviceEnabled[(int)device]; }

        public void SetVolumeButtonEnabled(bool enabled) { this.Check(); VolumeButtonEnabled = enabled; }
        public bool IsVolumeButtonEnabled() { this.Check(); return VolumeButtonEnabled; }

        public void SetSwitchPowerControlEnabled(I110ThirdGenSwitch sswitch, bool enabled) { this.Check(); SwitchPowerControlEnabled[(int)sswitch] = enabled; }
        public bool IsSwitchPowerControlEnabled(I110ThirdGenSwitch sswitch) { this.Check(); return SwitchPowerControlEnabled[(int)sswitch]; }

        /// <summary>
        /// The delay is stored even when enabled is false, and IsForceRestartEnabled hands it back
        /// either way.
        /// </summary>
        public void SetForceRestartEnabled(bool enabled, ushort delay) { this.Check(); ForceRestartEnabled = enabled; ForceRestartDelay = delay; }
        public bool IsForceRestartEnabled(out ushort delay) { this.Check(); delay = ForceRestartDelay; return ForceRestartEnabled; }

        /// <summary>
        /// Only records the count; a later call for the same LED overwrites it rather than adding.
        /// </summary>
        public void FlashLed(I110ThirdGenLed led, int count) { this.Check(); LedFlashes[(int)led] = count; }

        public float GetCpuTemperature(I110ThirdGenTemperatureUnit unit)
        {
            this.Check();
            float c = CpuTemperature;
            // For 40 °C this gives 40 * 9 / 5 + 32 = 104 °F or 313.15 K; any other unit returns
            // the Celsius value unchanged.
            return unit == I110ThirdGenTemperatureUnit.Fahrenheit ? c * 9 / 5 + 32 : unit == I110ThirdGenTemperatureUnit.Kelvin ? c + 273.15f : c;
        }

        /// <summary>
        /// The initialization test comes first, then logging, then the fault test, so a call that
        /// fails on Fault is still logged. CallerMemberName supplies the public method's name, such
        /// as GetBatteryCriticalLevel.
        /// </summary>
        private void Check([CallerMemberName] string member = null)
        {
            if (!this.initialized) throw new NotInitializedException();
            if (this.logging) Trace.WriteLine(member);
            // Fault is checked on every call because it can be set after Initialize has succeeded.
            if (Fault != null) throw new SdkException(Fault.Value, member + " failed");
        }
    }
}
