/*
 * Tests RadioManager's SetRadioStatus and GetRadioStatus against a fake manager that also serves
 * as its own instance collection. Each fake radio holds a link back to that manager and reads from
 * it whether the current call should fail. The tests check the HRESULT returned and the state each
 * radio is left in, including how far a switch gets before the first failure and that an exception
 * comes back as -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OmApSvcBroker.CS;
using Xunit;

namespace OmApSvcBroker.Tests
{
    public class RadioManagerTests
    {
        /// <summary>
        /// 0x80004005 is above int.MaxValue, so the cast needs unchecked; the result is the
        /// negative int that HRESULT comparisons use.
        /// </summary>
        private const int E_FAIL = unchecked((int)0x80004005);

        /// <summary>
        /// Test double of the radio manager; Fail names the one call that returns E_FAIL.
        /// </summary>
        private class FakeRadioManager : IMediaRadioManager, IRadioInstanceCollection
        {
            /// <summary>
            /// One radio for each state passed to the constructor, in the same order, which is also
            /// the order GetAt uses.
            /// </summary>
            public readonly List<FakeRadio> Radios;
            /// <summary>
            /// An empty string means no call fails; otherwise the string is matched against a
            /// method name.
            /// </summary>
            public string Fail = "";
            /// <summary>
            /// Only GetAt, GetRadioState and SetRadioState compare against this index;
            /// GetRadioInstances and GetCount fail whatever it holds.
            /// </summary>
            public uint FailIndex;

            public FakeRadioManager(params DEVICE_RADIO_STATE[] states)
            {
                // The back link lets each radio read Fail and FailIndex, which are set after
                // construction by the object initializer.
                Radios = states.Select(state => new FakeRadio { State = state, Manager = this }).ToList();
            }

            public int GetRadioInstances(out IRadioInstanceCollection ppCollection)
            {
                // The manager hands itself out as the collection, so the counts and indexes refer
                // to the same Radios list.
                ppCollection = this;
                return Fail == "GetRadioInstances" ? E_FAIL : 0;
            }

            public int GetCount(out uint pcInstance)
            {
                // The count is filled in even when failure is reported, so only the return value
                // signals the failure.
                pcInstance = (uint)Radios.Count;
                return Fail == "GetCount" ? E_FAIL : 0;
            }

            public int GetAt(uint uIndex, out IRadioInstance ppRadioInstance)
            {
                // The radio is handed out even on the failing index, so a caller that ignores the
                // result could still reach it.
                ppRadioInstance = Radios[(int)uIndex];
                return Fail == "GetAt" && uIndex == FailIndex ? E_FAIL : 0;
            }
        }

        private class FakeRadio : IRadioInstance
        {
            public DEVICE_RADIO_STATE State;
            public FakeRadioManager Manager;

            /// <summary>
            /// These three throw if they are called; since an exception comes back as -1, the tests
            /// expecting 0 would fail if RadioManager called any of them.
            /// </summary>
            public int GetRadioManagerSignature(out Guid pguidSignature) => throw new NotSupportedException();
            public int GetInstanceSignature(out string pbstrId) => throw new NotSupportedException();
            public int GetFriendlyName(uint lcid, out string pbstrName) => throw new NotSupportedException();

            public int GetRadioState(out DEVICE_RADIO_STATE pRadioState)
            {
                pRadioState = State;
                // IndexOf gives this radio's position, so the failure hits only the radio at
                // FailIndex.
                return Manager.Fail == "GetRadioState" && Manager.Radios.IndexOf(this) == Manager.FailIndex ? E_FAIL : 0;
            }

            public int SetRadioState(DEVICE_RADIO_STATE radioState, uint uTimeoutSec)
            {
                // On failure the state is left as it was, which is what the later checks rely on
                // to count switched radios.
                if (Manager.Fail == "SetRadioState" && Manager.Radios.IndexOf(this) == Manager.FailIndex)
                {
                    return E_FAIL;
                }
                State = radioState;
                return 0;
            }
        }

        [Fact]
        public void SwitchesEveryRadioAndReadsBackTheState()
        {
            var manager = new FakeRadioManager(DEVICE_RADIO_STATE.DRS_RADIO_ON, DEVICE_RADIO_STATE.DRS_RADIO_ON, DEVICE_RADIO_STATE.DRS_RADIO_ON);

            // All three radios must end up off, and a read afterwards must give that same off
            // state.
            Assert.Equal(0, RadioManager.SetRadioStatus(manager, DEVICE_RADIO_STATE.DRS_SW_RADIO_OFF));
            Assert.All(manager.Radios, radio => Assert.Equal(DEVICE_RADIO_STATE.DRS_SW_RADIO_OFF, radio.State));

            Assert.Equal(0, RadioManager.GetRadioStatus(manager, out var state));
            Assert.Equal(DEVICE_RADIO_STATE.DRS_SW_RADIO_OFF, state);
        }

        /// <summary>
        /// The last parameter is how many radios should end up switched. With GetAt failing at 1,
        /// radio 0 is fetched and switched, then fetching radio 1 fails, so 1 is switched. With
        /// SetRadioState failing at 1, radio 0 switches, radio 1 refuses and radio 2 is never
        /// reached, so again 1 is switched.
        /// </summary>
        [Theory]
        [InlineData("GetRadioInstances", 0, 0)]
        [InlineData("GetCount", 0, 0)]
        [InlineData("GetAt", 1, 1)]
        [InlineData("SetRadioState", 1, 1)]
        public void SettingReturnsTheFirstFailureAndLeavesLaterRadiosAlone(string fail, uint failIndex, int switched)
        {
            var manager = new FakeRadioManager(DEVICE_RADIO_STATE.DRS_RADIO_ON, DEVICE_RADIO_STATE.DRS_RADIO_ON, DEVICE_RADIO_STATE.DRS_RADIO_ON)
            {
                Fail = fail,
                FailIndex = failIndex,
            };

            Assert.Equal(E_FAIL, RadioManager.SetRadioStatus(manager, DEVICE_RADIO_STATE.DRS_SW_RADIO_OFF));
            Assert.Equal(switched, manager.Radios.Count(radio => radio.State == DEVICE_RADIO_STATE.DRS_SW_RADIO_OFF));
            // Skip(switched) checks that every radio after the switched ones is still on, so the
            // loop stopped at the first failure.
            Assert.All(manager.Radios.Skip(switched), radio => Assert.Equal(DEVICE_RADIO_STATE.DRS_RADIO_ON, radio.State));
        }

        [Theory]
        [InlineData("GetRadioInstances")]
        [InlineData("GetCount")]
        [InlineData("GetAt")]
        [InlineData("GetRadioState")]
        public void ReadingReturnsTheFirstFailure(string fail)
        {
            // FailIndex keeps its default of 0, so GetAt and GetRadioState fail on the first
            // radio.
            var manager = new FakeRadioManager(DEVICE_RADIO_STATE.DRS_SW_RADIO_OFF, DEVICE_RADIO_STATE.DRS_HW_RADIO_OFF) { Fail = fail };

            Assert.Equal(E_FAIL, RadioManager.GetRadioStatus(manager, out _));
        }

        [Fact]
        public void AnExceptionGivesMinusOne()
        {
            // A null manager throws as soon as it is used; the test expects that exception to come
            // back as -1 from both methods.
            Assert.Equal(-1, RadioManager.SetRadioStatus(null, DEVICE_RADIO_STATE.DRS_RADIO_ON));
            Assert.Equal(-1, RadioManager.GetRadioStatus(null, out _));

            var manager = new FakeRadioManager(DEVICE_RADIO_STATE.DRS_RADIO_ON);
            // Without its back link the radio throws inside SetRadioState when it reads
            // Manager.Fail, and the test expects this to come back as -1 too.
            manager.Radios[0].Manager = null;
            Assert.Equal(-1, RadioManager.SetRadioStatus(manager, DEVICE_RADIO_STATE.DRS_SW_RADIO_OFF));
        }
    }
}
