using System;

namespace OmApSvcBroker.CS
{
    /// <summary>
    /// Retrieves and sets the status of radio modules for Airplane Mode like behaviour.
    /// </summary>
    public class RadioManager
    {
        /// <summary>
        /// Call methods to iterate though all radio modules and set the new power state (Switch between "Off" & "On").
        /// </summary>
        /// <param name="_IMediaRadioManager"></param>
        /// <param name="RadioState"></param>
        /// <returns></returns>
        public static Int32 SetRadioStatus(IMediaRadioManager _IMediaRadioManager, DEVICE_RADIO_STATE RadioState)
        {
            // Returns 0 on success, the first nonzero HRESULT from a radio call, or -1 if an
            // exception is thrown. Radios switched before a failure keep their new state.
            Int32 hr = 0;
            try
            {
                UInt32 cRadioInstances = 0;
                IRadioInstanceCollection pRadioInstances;

                // With zero radio instances the loop never runs and the result is 0.
                hr = _IMediaRadioManager.GetRadioInstances(out pRadioInstances);
                if (hr != 0)
                {
                    return hr;
                }

                hr = pRadioInstances.GetCount(out cRadioInstances);
                if (hr != 0)
                {
                    return hr;
                }

                for (UInt32 i = 0; i < cRadioInstances; ++i)
                {
                    IRadioInstance pRadioInstance;

                    hr = pRadioInstances.GetAt(i, out pRadioInstance);
                    if (hr != 0)
                    {
                        return hr;
                    }

                    // The second argument is passed as 5 to every radio; this call stops at the
                    // first radio that refuses the change.
                    hr = pRadioInstance.SetRadioState(RadioState, 5);
                    if (hr != 0)
                    {
                        return hr;
                    }
                }
            }
            catch
            {
                hr = -1;
            }

            return hr;
        }

        /// <summary>
        /// Call methods to iterate though all radio modules and retrieve whether each radio module is able to control a physical radio in the system.
        /// </summary>
        /// <param name="_IMediaRadioManager"></param>
        /// <param name="RadioState"></param>
        /// <returns></returns>
        public static Int32 GetRadioStatus(IMediaRadioManager _IMediaRadioManager, out DEVICE_RADIO_STATE RadioState)
        {
            // Same return convention as SetRadioStatus: 0, the first failing HRESULT, or -1 on an
            // exception.
            Int32 hr = 0;
            UInt32 cRadioInstances = 0;

            // This default is what the caller receives when there are no radios or an early call
            // fails.
            RadioState = DEVICE_RADIO_STATE.DRS_RADIO_ON;
            try
            {
                IRadioInstanceCollection pRadioInstances;

                hr = _IMediaRadioManager.GetRadioInstances(out pRadioInstances);
                if (hr != 0)
                {
                    return hr;
                }

                hr = pRadioInstances.GetCount(out cRadioInstances);
                if (hr != 0)
                {
                    return hr;
                }

                // Each iteration overwrites RadioState, so on success the result is the state of
                // the last radio enumerated, not a combined state.
                for (UInt32 i = 0; i < cRadioInstances; ++i)
                {
                    IRadioInstance pRadioInstance;

                    hr = pRadioInstances.GetAt(i, out pRadioInstance);
                    if (hr != 0)
                    {
                        return hr;
                    }

                    hr = pRadioInstance.GetRadioState(out RadioState);
                    if (hr != 0)
                    {
                        return hr;
                    }
                }
            }
            catch
            {
                hr = -1;
            }

            return hr;
        }
    }
}
