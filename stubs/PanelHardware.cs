// Stands in for the panel's embedded controller: keeps each setting in memory and reports what a caller stores.
namespace Briteza.I110ThirdGenAccessories {
    public static class PanelHardware
    {
        public static I110ThirdGenError? Fault;
        public static I110ThirdGenInfo Info = new I110ThirdGenInfo();
        public static I110ThirdGenBatteryInfo Battery = new I110ThirdGenBatteryInfo();
        public static I110ThirdGenBatteryMode BatteryMode;
        public static ushort BatteryCriticalLevel;
        public static bool[] AudioDeviceEnabled = new bool[2];
        public static bool VolumeButtonEnabled;
        public static bool[] SwitchPowerControlEnabled = new bool[2];
        public static bool ForceRestartEnabled;
        public static ushort ForceRestartDelay;
        public static int[] LedFlashes = new int[3];
        public static float CpuTemperature;
    }
}
