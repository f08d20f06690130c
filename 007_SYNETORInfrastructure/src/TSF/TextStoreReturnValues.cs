/*
 * Int32 result codes: the negative ones have the HRESULT failure bit set, and TS_S_ASYNC, the only
 * positive one, is a success code.
 */
using System;

namespace SYNETOR.Infrastructure.TSF
{
    public enum TextStoreReturnValues : Int32
    {
        TS_E_FORMAT = -2147220982,
        TS_E_INVALIDPOINT = -2147220985,
        TS_E_INVALIDPOS = -2147220992,
        TS_E_NOINTERFACE = -2147220988,
        TS_E_NOLAYOUT = -2147220986,
        TS_E_NOLOCK = -2147220991,
        TS_E_NOOBJECT = -2147220990,
        TS_E_NOSELECTION = -2147220987,
        TS_E_NOSERVICE = -2147220989,
        TS_E_READONLY = -2147220983,
        TS_E_SYNCHRONOUS = -2147220984,
        TS_S_ASYNC = 262912,
    }
}
