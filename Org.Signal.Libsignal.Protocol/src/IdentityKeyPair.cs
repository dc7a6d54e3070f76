/*
 * Wraps the Java class org/signal/libsignal/protocol/IdentityKeyPair for C# callers through JNI,
 * following the same pattern as IdentityKey. One constructor rebuilds a pair from a byte[], and
 * the other combines an IdentityKey wrapper with an ECPrivateKey wrapper; both allocate the Java
 * object, bind it to this instance and then construct it. Getters and instance methods forward to
 * Java through the shared _members table and wrap or copy what comes back, and Generate is the
 * only static call. The n_ callbacks and their cached handler delegates let Java reach managed
 * overrides of PrivateKey, PublicKey, Serialize and SignAlternateIdentity.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Signal.Libsignal.Protocol
{
    [global::Android.Runtime.Register("org/signal/libsignal/protocol/IdentityKeyPair", DoNotGenerateAcw = true)]
    public class IdentityKeyPair : global::Java.Lang.Object
    {
        /// <summary>
        /// Caches the Java class and method IDs for IdentityKeyPair. Every call below looks up its
        /// method here, so the JNI class name must match the Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/signal/libsignal/protocol/IdentityKeyPair", typeof(IdentityKeyPair));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the cached peer type.
        /// </summary>
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Reports the Java class and the managed type this wrapper stands for. The runtime
        /// compares an instance's actual type against them when it chooses how to dispatch a
        /// virtual call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used to wrap an existing Java object. transfer decides whether the wrapper takes over
        /// the reference or leaves it with the caller.
        /// </summary>
        protected IdentityKeyPair(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKeyPair']/constructor[@name='IdentityKeyPair' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register(".ctor", "([B)V", "")]
        public unsafe IdentityKeyPair(byte[] serialized) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java object is bound to this instance, so
            // construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            // Copies serialized into a new Java byte[] for the "([B)V" constructor.
            IntPtr native_serialized = JNIEnv.NewArray(serialized);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_serialized);
                // The handle is set between StartCreateInstance and FinishCreateInstance, so the
                // peer is registered before the Java constructor body runs.
                var __r = _members.InstanceMethods.StartCreateInstance("([B)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("([B)V", this, __args);
            }
            finally
            {
                // Runs even when construction throws. It copies the Java array back into
                // serialized and frees the local reference, and it is skipped for a null array.
                if (serialized != null)
                {
                    JNIEnv.CopyArray(native_serialized, serialized);
                    JNIEnv.DeleteLocalRef(native_serialized);
                }
                GC.KeepAlive(serialized);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKeyPair']/constructor[@name='IdentityKeyPair' and count(parameter)=2 and parameter[1][@type='org.signal.libsignal.protocol.IdentityKey'] and parameter[2][@type='org.signal.libsignal.protocol.ecc.ECPrivateKey']]"
        [Register(".ctor", "(Lorg/signal/libsignal/protocol/IdentityKey;Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;)V", "")]
        public unsafe IdentityKeyPair(global::Org.Signal.Libsignal.Protocol.IdentityKey publicKey, global::Org.Signal.Libsignal.Protocol.Ecc.ECPrivateKey privateKey) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // Each key is passed by the Java reference of its wrapper, or as Java null when
                // the wrapper is null. The two slots follow the order of the signature:
                // IdentityKey first, then ECPrivateKey.
                __args[0] = new JniArgumentValue((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object)publicKey).Handle);
                __args[1] = new JniArgumentValue((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object)privateKey).Handle);
                // The long signature string must match the Java constructor exactly. It appears in
                // both the start and the finish call.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lorg/signal/libsignal/protocol/IdentityKey;Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lorg/signal/libsignal/protocol/IdentityKey;Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;)V", this, __args);
            }
            finally
            {
                // Keeps both wrappers reachable until the Java constructor has returned, so their
                // references stay valid.
                GC.KeepAlive(publicKey);
                GC.KeepAlive(privateKey);
            }
        }

        /// <summary>
        /// Holds the delegate for Java's getPrivateKey. It is created on first request and then
        /// reused.
        /// </summary>
        static Delegate? cb_getPrivateKey_GetPrivateKey_Lorg_signal_libsignal_protocol_ecc_ECPrivateKey_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the PrivateKey getter's Register attribute. It builds the delegate
        /// around n_GetPrivateKey once.
        /// </summary>
        static Delegate GetGetPrivateKeyHandler()
        {
            if (cb_getPrivateKey_GetPrivateKey_Lorg_signal_libsignal_protocol_ecc_ECPrivateKey_ == null)
                cb_getPrivateKey_GetPrivateKey_Lorg_signal_libsignal_protocol_ecc_ECPrivateKey_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPrivateKey);
            return cb_getPrivateKey_GetPrivateKey_Lorg_signal_libsignal_protocol_ecc_ECPrivateKey_;
        }

        /// <summary>
        /// Java-to-managed path for getPrivateKey. It finds the managed peer without taking over
        /// the reference and returns a new local reference to the managed PrivateKey's Java object.
        /// </summary>
        static IntPtr n_GetPrivateKey(IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Signal.Libsignal.Protocol.IdentityKeyPair __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKeyPair>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.PrivateKey);
        }
#pragma warning restore 0169

        public virtual unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECPrivateKey PrivateKey
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKeyPair']/method[@name='getPrivateKey' and count(parameter)=0]"
            [Register("getPrivateKey", "()Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;", "GetGetPrivateKeyHandler")]
            get
            {
                const string __id = "getPrivateKey.()Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Wraps the returned Java object as an ECPrivateKey, reusing an already registered
                // managed peer if there is one, and takes over the local reference.
                return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECPrivateKey>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for Java's getPublicKey on a key pair. It is separate from IdentityKey's
        /// delegate of the same role.
        /// </summary>
        static Delegate? cb_getPublicKey_GetPublicKey_Lorg_signal_libsignal_protocol_IdentityKey_;
#pragma warning disable 0169
        static Delegate GetGetPublicKeyHandler()
        {
            if (cb_getPublicKey_GetPublicKey_Lorg_signal_libsignal_protocol_IdentityKey_ == null)
                cb_getPublicKey_GetPublicKey_Lorg_signal_libsignal_protocol_IdentityKey_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPublicKey);
            return cb_getPublicKey_GetPublicKey_Lorg_signal_libsignal_protocol_IdentityKey_;
        }

        /// <summary>
        /// Java-to-managed path for getPublicKey. The managed IdentityKey is returned to Java as a
        /// new local reference.
        /// </summary>
        static IntPtr n_GetPublicKey(IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Signal.Libsignal.Protocol.IdentityKeyPair __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKeyPair>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.PublicKey);
        }
#pragma warning restore 0169

        public virtual unsafe global::Org.Signal.Libsignal.Protocol.IdentityKey PublicKey
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKeyPair']/method[@name='getPublicKey' and count(parameter)=0]"
            [Register("getPublicKey", "()Lorg/signal/libsignal/protocol/IdentityKey;", "GetGetPublicKeyHandler")]
            get
            {
                const string __id = "getPublicKey.()Lorg/signal/libsignal/protocol/IdentityKey;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // The result is an IdentityKey wrapper, so the IdentityKey members apply to it,
                // such as Serialize and VerifyAlternateIdentity.
                return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKeyPair']/method[@name='generate' and count(parameter)=0]"
        [Register("generate", "()Lorg/signal/libsignal/protocol/IdentityKeyPair;", "")]
        public static unsafe global::Org.Signal.Libsignal.Protocol.IdentityKeyPair Generate()
        {
            const string __id = "generate.()Lorg/signal/libsignal/protocol/IdentityKeyPair;";
            // Static call on the Java class, so no instance or arguments are passed.
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            // Wraps the new Java pair and takes over its local reference.
            return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKeyPair>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        /// <summary>
        /// Cached delegate for Java's serialize on a key pair. It is built once by
        /// GetSerializeHandler.
        /// </summary>
        static Delegate? cb_serialize_Serialize_arrayB;
#pragma warning disable 0169
        static Delegate GetSerializeHandler()
        {
            if (cb_serialize_Serialize_arrayB == null)
                cb_serialize_Serialize_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_Serialize);
            return cb_serialize_Serialize_arrayB;
        }

        /// <summary>
        /// Copies the managed Serialize result into a new Java byte array for the Java caller.
        /// </summary>
        static IntPtr n_Serialize(IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Signal.Libsignal.Protocol.IdentityKeyPair __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKeyPair>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray(__this.Serialize());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKeyPair']/method[@name='serialize' and count(parameter)=0]"
        [Register("serialize", "()[B", "GetSerializeHandler")]
        public virtual unsafe byte[] Serialize()
        {
            const string __id = "serialize.()[B";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // Copies the Java byte[] into a new managed array and frees the local reference. Later
            // changes to the returned array do not reach Java.
            return (byte[]?)JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        /// <summary>
        /// Cached delegate for Java's signAlternateIdentity. It is created once, around
        /// n_SignAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_.
        /// </summary>
        static Delegate? cb_signAlternateIdentity_SignAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey__arrayB;
#pragma warning disable 0169
        static Delegate GetSignAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_Handler()
        {
            if (cb_signAlternateIdentity_SignAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey__arrayB == null)
                cb_signAlternateIdentity_SignAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey__arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_SignAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_);
            return cb_signAlternateIdentity_SignAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey__arrayB;
        }

        /// <summary>
        /// Java-to-managed path for signAlternateIdentity. It wraps both Java references without
        /// taking them over, calls the managed method and returns its bytes as a new Java array.
        /// </summary>
        static IntPtr n_SignAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_(IntPtr jnienv, IntPtr native__this, IntPtr native_other)
        {
            global::Org.Signal.Libsignal.Protocol.IdentityKeyPair __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKeyPair>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Signal.Libsignal.Protocol.IdentityKey? other = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey>(native_other, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray(__this.SignAlternateIdentity(other!));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKeyPair']/method[@name='signAlternateIdentity' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.IdentityKey']]"
        [Register("signAlternateIdentity", "(Lorg/signal/libsignal/protocol/IdentityKey;)[B", "GetSignAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_Handler")]
        public virtual unsafe byte[] SignAlternateIdentity(global::Org.Signal.Libsignal.Protocol.IdentityKey other)
        {
            const string __id = "signAlternateIdentity.(Lorg/signal/libsignal/protocol/IdentityKey;)[B";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // other is passed by its Java reference, or as Java null when other is null.
                __args[0] = new JniArgumentValue((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object)other).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // Copies the returned Java byte[] into a new managed array and frees the local
                // reference before returning.
                return (byte[]?)JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte))!;
            }
            finally
            {
                // Keeps other reachable until the Java call has returned, so its Java reference
                // stayed valid throughout.
                GC.KeepAlive(other);
            }
        }
    }
}
