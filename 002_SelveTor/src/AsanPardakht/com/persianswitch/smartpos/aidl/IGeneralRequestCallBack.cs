/*
 * Defines a four-method callback contract and the Android Binder plumbing that carries it between
 * processes. The nested Stub receives incoming parcels and dispatches them by transaction code to
 * abstract handlers that a subclass implements. The nested Proxy does the reverse: it packs each
 * call into a parcel and sends it through a held IBinder. Both sides depend on the shared
 * Descriptor token and the codes in InterfaceConsts. Each parcel carries the token first and then
 * the arguments in declaration order, and the Stub reads them back in that same order.
 */
using System;

using Android.Runtime;
using Java.Interop;
using Android.OS;

namespace SelveTor.AsanPardakht.com.persianswitch.smartpos.aidl
{
    public interface IGeneralRequestCallBack : IInterface
    {
        void OnPreLaunch(string hostRequest);

        void CoreServiceIsNotReady();

        void OnResponseReceived(string hostResponse, string hostResponseSign);

        void OnError(int errorCode, string message);

        public abstract class Stub : Binder, IGeneralRequestCallBack
        {
            /// <summary>
            /// Interface token that Proxy writes and Stub checks with EnforceInterface; it must
            /// match the peer's string exactly, or the check fails.
            /// </summary>
            public const string Descriptor = "com.persianswitch.smartpos.aidl.IGeneralRequestCallBack";

            public Stub()
            {
                // Registers this object under Descriptor so that QueryLocalInterface in
                // AsInterface can find it within the same process.
                AttachInterface(this, Descriptor);
            }

            public static IGeneralRequestCallBack AsInterface(IBinder obj)
            {
                if (obj == null)
                    return null;

                // Yields the in-process object registered under Descriptor; if none is registered,
                // QueryLocalInterface gives null and that null is returned.
                IInterface localInterface = obj.QueryLocalInterface(Descriptor);
                return (IGeneralRequestCallBack)localInterface;
            }

            public abstract IBinder AsBinder();

            public abstract void CoreServiceIsNotReady();

            public abstract void OnError(int errorCode, string message);

            public abstract void OnPreLaunch(string hostRequest);

            public abstract void OnResponseReceived(string hostResponse, string hostResponseSign);

            protected override bool OnTransact(int code, Parcel data, Parcel reply, TransactionFlags flags)
            {
                // Casts the flags enum to int and forwards to the public overload, so all dispatch
                // lives in one method.
                return OnTransact(code, data, reply, (int)flags);
            }

            public bool OnTransact(int code, Parcel data, Parcel reply, int flags)
            {
                string __id = Descriptor;
                // Every handled case first verifies the token, then reads arguments in the order
                // the matching Proxy method wrote them, calls the handler, writes a no-exception
                // reply and returns true.
                switch (code)
                {
                    case InterfaceConsts.TransactionOnPreLaunch:
                        {
                            data.EnforceInterface(__id);
                            var hostRequest = data.ReadString();
                            OnPreLaunch(hostRequest);
                            reply.WriteNoException();
                            return true;
                        }
                    case InterfaceConsts.TransactionCoreServiceIsNotReady:
                        {
                            data.EnforceInterface(__id);
                            CoreServiceIsNotReady();
                            reply.WriteNoException();
                            return true;
                        }
                    case InterfaceConsts.TransactionOnResponseReceived:
                        {
                            data.EnforceInterface(__id);
                            var hostResponse = data.ReadString();
                            // Response is read before its signature, mirroring the write order in
                            // Proxy.OnResponseReceived; swapping either side would swap the two
                            // values.
                            var hostResponseSign = data.ReadString();
                            OnResponseReceived(hostResponse, hostResponseSign);
                            reply.WriteNoException();
                            return true;
                        }
                    case InterfaceConsts.TransactionOnError:
                        {
                            data.EnforceInterface(__id);
                            // The int is read before the string because Proxy.OnError writes them
                            // in that order.
                            var errorCode = data.ReadInt();
                            var message = data.ReadString();
                            OnError(errorCode, message);
                            reply.WriteNoException();
                            return true;
                        }
                }
                // Codes outside the four handled here fall through to the base Binder
                // implementation.
                return base.OnTransact(code, data, reply, (TransactionFlags)flags);
            }
            public class Proxy : Java.Lang.Object, IGeneralRequestCallBack
            {
                /// <summary>
                /// Binder that every call is sent through; it is set once by the protected
                /// constructor, so instances come only from subclasses.
                /// </summary>
                private readonly IBinder mRemote;

                protected Proxy(IBinder remote)
                {
                    mRemote = remote;
                }

                public IBinder AsBinder() => mRemote;

                public string GetInterfaceDescriptor() => Descriptor;

                public void OnPreLaunch(string hostRequest)
                {
                    using (Parcel data = Parcel.Obtain())
                    {
                        // The token goes first so the receiving Stub's EnforceInterface succeeds
                        // before any argument is read.
                        data.WriteInterfaceToken(Descriptor);
                        data.WriteString(hostRequest);
                        // No reply parcel is passed, so nothing the receiver writes back is read.
                        // Flags None makes this a blocking two-way call rather than one-way.
                        mRemote.Transact(InterfaceConsts.TransactionOnPreLaunch, data, null, TransactionFlags.None);
                    }
                }

                public void CoreServiceIsNotReady()
                {
                    using (Parcel data = Parcel.Obtain())
                    {
                        data.WriteInterfaceToken(Descriptor);
                        mRemote.Transact(InterfaceConsts.TransactionCoreServiceIsNotReady, data, null, TransactionFlags.None);
                    }
                }

                public void OnResponseReceived(string hostResponse, string hostResponseSign)
                {
                    using (Parcel data = Parcel.Obtain())
                    {
                        data.WriteInterfaceToken(Descriptor);
                        data.WriteString(hostResponse);
                        data.WriteString(hostResponseSign);
                        mRemote.Transact(InterfaceConsts.TransactionOnResponseReceived, data, null, TransactionFlags.None);
                    }
                }

                public void OnError(int errorCode, string message)
                {
                    using (Parcel data = Parcel.Obtain())
                    {
                        data.WriteInterfaceToken(Descriptor);
                        data.WriteInt(errorCode);
                        data.WriteString(message);
                        mRemote.Transact(InterfaceConsts.TransactionOnError, data, null, TransactionFlags.None);
                    }
                }
            }
        }

        public static class InterfaceConsts
        {
            /// <summary>
            /// Transaction codes shared by Stub and Proxy. Each number must equal the peer's code
            /// for the same method, or calls reach the wrong handler.
            /// </summary>
            public const int TransactionOnPreLaunch = 1;
            public const int TransactionCoreServiceIsNotReady = 2;
            public const int TransactionOnResponseReceived = 3;
            public const int TransactionOnError = 4;
        }
    }
}
