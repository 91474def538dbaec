/*
 * Declares a binder-backed service interface for verifying and reversing transactions by refNum
 * and resNum, and for printing by refNum, bitmap or text; each call returns an int.
 */
using System;

namespace Ir.Sep.Android.Service
{
    public interface IProxy : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        int VerifyTransaction(int appId, string refNum, string resNum);

        int ReverseTransaction(int appId, string refNum, string resNum);

        int PrintByRefNum(string refNum);

        int PrintByBitmap(global::Android.Graphics.Bitmap bitmap);

        int PrintByString(string @string);
    }
}
