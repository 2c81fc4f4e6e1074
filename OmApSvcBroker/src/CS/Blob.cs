/*
 * Pairs an integer length with a raw pointer to describe one data block.
 */
using System;

namespace OmApSvcBroker.CS
{
    public struct Blob
    {
        public int Length;
        public IntPtr Data;

        private void FixCS0649()
        {
            Length = 0;
            Data = IntPtr.Zero;
        }
    }
}
