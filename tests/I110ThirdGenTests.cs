/*
 * Tests I110ThirdGen against the in-memory PanelHardware fields. Each test gets a fresh instance,
 * and its constructor clears Fault and initializes that instance. The tests check that calls are
 * refused before initialization, that they are logged only while logging is on, and that faults
 * surface as SdkException. They also check that setters write straight through to the shared
 * fields.
 */
namespace Briteza.I110ThirdGenAccessories.Tests {
    using System.Diagnostics;
    using System.IO;
    using Xunit;

    public class I110ThirdGenTests
    {
        private readonly I110ThirdGen panel = new I110ThirdGen();

        public I110ThirdGenTests()
        {
            // A Fault left set by another test would make Initialize return false, so it is
            // cleared first.
            PanelHardware.Fault = null;
            this.panel.Initialize();
        }

        [Fact]
        public void ChecksLoggingFaultsAndInitialization()
        {
            var log = new StringWriter();
            // Captures Trace output so the test can see which member names Check writes.
            Trace.Listeners.Add(new TextWriterTraceListener(log));
            this.panel.EnableLogging(true);
            this.panel.GetBatteryCriticalLevel();
            this.panel.EnableLogging(false);
            this.panel.IsVolumeButtonEnabled();
            // Only the call made while logging was on appears; IsVolumeButtonEnabled after
            // disabling writes nothing.
            Assert.Equal("GetBatteryCriticalLevel", log.ToString().Trim());

            PanelHardware.Fault = I110ThirdGenError.Unavailable;
            // Setting Fault after a successful Initialize makes the next call throw SdkException
            // carrying that code.
            Assert.Equal(I110ThirdGenError.Unavailable, Assert.Throws<SdkException>(() => this.panel.GetBatteryInfo()).ErrorCode);
            this.panel.Uninitialize();
            Assert.Throws<NotInitializedException>(() => this.panel.IsVolumeButtonEnabled());
            // With Fault still set, Initialize returns false.
            Assert.False(this.panel.Initialize());
        }

        [Fact]
        public void ReadsInfoFromTheController()
        {
            // Assert.Same shows the shared instances themselves are returned.
            Assert.Same(PanelHardware.Info, this.panel.GetHardwareInfo());
            Assert.Same(PanelHardware.Battery, this.panel.GetBatteryInfo());
        }

        [Fact]
        public void WritesEachSettingAndReadsItBack()
        {
            this.panel.SetBatteryMode(I110ThirdGenBatteryMode.AfterShutdown);
            Assert.Equal(I110ThirdGenBatteryMode.AfterShutdown, PanelHardware.BatteryMode);
            this.panel.SetBatteryCriticalLevel(7);
            Assert.Equal(7, this.panel.GetBatteryCriticalLevel());
            this.panel.SetAudioDeviceEnabled(I110ThirdGenAudioDevice.Headphone, true);
            // Enabling the headphone leaves the speaker entry false, so each device has its own
            // array slot.
            Assert.False(this.panel.IsAudioDeviceEnabled(I110ThirdGenAudioDevice.Speaker));
            Assert.True(this.panel.IsAudioDeviceEnabled(I110ThirdGenAudioDevice.Headphone));
            this.panel.SetVolumeButtonEnabled(true);
            Assert.True(this.panel.IsVolumeButtonEnabled());
            this.panel.SetSwitchPowerControlEnabled(I110ThirdGenSwitch.Switch2, true);
            Assert.True(this.panel.IsSwitchPowerControlEnabled(I110ThirdGenSwitch.Switch2));
            this.panel.SetForceRestartEnabled(true, 30);
            Assert.True(this.panel.IsForceRestartEnabled(out ushort delay));
            Assert.Equal(30, delay);
            this.panel.FlashLed(I110ThirdGenLed.Blue, 3);
            // The whole array is compared, so Blue must land in the third slot while the other two
            // stay zero.
            Assert.Equal(new[] { 0, 0, 3 }, PanelHardware.LedFlashes);
        }

        [Fact]
        public void ConvertsTheCpuTemperature()
        {
            PanelHardware.CpuTemperature = 40;
            Assert.Equal(104, this.panel.GetCpuTemperature(I110ThirdGenTemperatureUnit.Fahrenheit));
            // The Kelvin value is compared to two decimal places to allow for float rounding.
            Assert.Equal(313.15f, this.panel.GetCpuTemperature(I110ThirdGenTemperatureUnit.Kelvin), 2);
        }
    }
}
