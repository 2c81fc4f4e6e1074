/*
 * Declares the radio states and three COM interfaces: the manager returns a collection, the
 * collection returns radio instances by index, and each instance reads or sets its own state.
 * Every method carries PreserveSig, so a failure comes back as an HRESULT int instead of being
 * thrown as an exception.
 */
using System;
using System.Runtime.InteropServices;

namespace OmApSvcBroker.CS
{
    /// <summary>
    /// The Windows radio-management COM interfaces that RadioManager calls. Each interface lists
    /// its slots in Windows' order, up to the last one used here.
    /// </summary>
    public enum DEVICE_RADIO_STATE
    {
        /// <summary>
        /// DRS_RADIO_ON is the only value meaning the radio is on and switchable; all the others
        /// are some form of off, uncontrollable or invalid.
        /// </summary>
        DRS_RADIO_ON = 0,
        DRS_SW_RADIO_OFF = 1,
        DRS_HW_RADIO_OFF = 2,
        DRS_SW_HW_RADIO_OFF = 3,
        DRS_HW_RADIO_ON_UNCONTROLLABLE = 4,
        DRS_RADIO_INVALID = 5,
        DRS_HW_RADIO_OFF_UNCONTROLLABLE = 6,
    }

    [ComImport, Guid("6CFDCAB5-FC47-42A5-9241-074B58830E73"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMediaRadioManager
    {
        [PreserveSig]
        int GetRadioInstances(out IRadioInstanceCollection ppCollection);
    }

    [ComImport, Guid("E5791FAE-5665-4E0C-95BE-5FDE31644185"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRadioInstanceCollection
    {
        [PreserveSig]
        int GetCount(out uint pcInstance);

        /// <summary>
        /// Valid indexes run from 0 to one less than the count that GetCount gives.
        /// </summary>
        [PreserveSig]
        int GetAt(uint uIndex, out IRadioInstance ppRadioInstance);
    }

    [ComImport, Guid("70AA1C9E-F2B4-4C61-86D3-6B9FB75FD1A2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRadioInstance
    {
        [PreserveSig]
        int GetRadioManagerSignature(out Guid pguidSignature);

        [PreserveSig]
        int GetInstanceSignature([MarshalAs(UnmanagedType.BStr)] out string pbstrId);

        [PreserveSig]
        int GetFriendlyName(uint lcid, [MarshalAs(UnmanagedType.BStr)] out string pbstrName);

        [PreserveSig]
        int GetRadioState(out DEVICE_RADIO_STATE pRadioState);

        /// <summary>
        /// uTimeoutSec is passed to Windows along with the new state, in seconds.
        /// </summary>
        [PreserveSig]
        int SetRadioState(DEVICE_RADIO_STATE radioState, uint uTimeoutSec);
    }
}
