/*
 * Callback delegate that receives a native exception's message as a single string.
 */
using UnityEngine;
using System;

namespace SponsorPay
{
    public delegate void NativeExceptionHandler(String message);
}
