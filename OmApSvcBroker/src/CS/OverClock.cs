/*
 * Applies a performance mode by counting a status level down to zero and handling each level on
 * the way. Level 3 does nothing itself, level 2 picks a GPU core and VRAM pair by Mode and passes
 * it to controlGPU, and level 1 calls controlCPU. controlGPU starts gpuControl.exe from the
 * startup folder with the pair as its two arguments. Two static fields hold the last pair it
 * started, so a repeated request is skipped. For example, setOC(3, "5") reads the User_ values
 * from the registry, starts the tool with them, and then reaches controlCPU.
 */
using System.Diagnostics;
using Microsoft.Win32;
using System.Windows.Forms;
using OmApSvcBroker.CS;

namespace OmApSvcBroker.CS
{
    public static  class OverClock
    {
        /// <summary>
        /// These hold the last pair handed to the tool. Both start null, and setOC passes only
        /// non-null strings, so the first request always gets past the repeat check, even an empty
        /// pair.
        /// </summary>
        private static string oldGPU_OC_Value = null;
        private static string oldGPU_Memory_Value = null;
        public static void setOC(int setStatus,string Mode) {
            if (setStatus <= 0) return;
            switch (setStatus)
            {
                case 1: controlCPU(); setStatus -= 1; setOC(setStatus, Mode); break;
                case 2:
                    switch (Mode)
                    {
                        // Registry.GetValue returns null when the key is missing; that reads as the
                        // empty default, as a missing value does.
                        case "1": string HighGPUValue = Registry.GetValue(MainWindow.str__Scenario_registry, "High_GPU_Core", "")?.ToString() ?? "";
                            string HighGPUVramValue = Registry.GetValue(MainWindow.str__Scenario_registry, "High_GPU_VRAM", "")?.ToString() ?? "";
                            controlGPU(HighGPUValue, HighGPUVramValue); break;
                        case "2":controlGPU("0", "0");break;
                        case "3":controlGPU("0", "0");break;
                        case "4":controlGPU("0", "0");break;
                        case "5": string UserGPUVramValue = Registry.GetValue(MainWindow.str__Scenario_registry, "User_GPU_VRAM", "")?.ToString() ?? "";
                            string UserGPUValue = Registry.GetValue(MainWindow.str__Scenario_registry, "User_GPU_Core", "")?.ToString() ?? "";
                            controlGPU(UserGPUValue, UserGPUVramValue); break;
                    }
                    // A Mode outside "1" to "5" matches no case, so no GPU call is made, but the
                    // count still goes down to level 1.
                    setStatus--;setOC(setStatus, Mode);break;
                case 3: setStatus -= 1; setOC(setStatus, Mode); break;
                default:return;
            }
        }
        private static void controlCPU() {
        }
        private static void controlGPU(string GPUOC,string MemoryOC)
        {
            if (GPUOC == oldGPU_OC_Value && MemoryOC == oldGPU_Memory_Value)
                return;

            // Any exception, such as a missing gpuControl.exe, is swallowed, and setOC carries on
            // to the lower levels.
            try
            {
                Process process = new Process();
                process.StartInfo = new ProcessStartInfo()
                {
                    CreateNoWindow = true,
                    FileName = Application.StartupPath + "\\gpuControl.exe",
                    Arguments = (GPUOC + " " + MemoryOC),
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                };

                process.Start();
                // Close releases this component's handle without waiting for the tool to exit, so
                // the method returns while the tool may still be running.
                process.Close();
                // The cache is updated only once the tool has started, so a failed Start is
                // retried with the same pair.
                oldGPU_Memory_Value =MemoryOC;
                oldGPU_OC_Value = GPUOC;
            }
            catch
            {
            }
        }
    }
}
