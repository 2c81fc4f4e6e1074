/*
 * Exception whose message contains the unrecognised GUID string; GetEventGuidName throws it for
 * any GUID outside its switch.
 */
using System;

namespace MvaAppApiShared.Exceptions
{
    public class UnknownKeywordActivationModelException : Exception
    {
        public UnknownKeywordActivationModelException(string guid) : base($"Uknown GUID: {guid}") { }
    }
}
