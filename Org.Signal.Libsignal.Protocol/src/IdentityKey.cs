/*
 * Wraps the Java class org/signal/libsignal/protocol/IdentityKey so C# code can create and use it
 * through JNI. Each constructor marshals its arguments, has the peer machinery allocate the Java
 * object, binds the returned reference to this managed instance and then runs the Java
 * constructor. Each property and method forwards to the Java method named in its Register
 * attribute through the shared _members table, then turns the returned JNI reference into a
 * managed string, byte array or wrapper. The static n_ callbacks work in the other direction: when
 * Java calls one of these methods on an object whose managed type overrides it, the cached handler
 * delegate finds the managed peer and calls the managed member.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Signal.Libsignal.Protocol
{
    [global::Android.Runtime.Register("org/signal/libsignal/protocol/IdentityKey", DoNotGenerateAcw = true)]
    public class IdentityKey : global::Java.Lang.Object
    {
        /// <summary>
        /// Caches the Java class and its method IDs for this type. Every constructor, property and
        /// method below goes through it, so the JNI class name here must match the Java class
        /// exactly or every lookup fails.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/signal/libsignal/protocol/IdentityKey", typeof(IdentityKey));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the same cached peer type; `new` hides the
        /// base class's class_ref.
        /// </summary>
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Hands the cached member table to the base class's peer machinery, which uses it for
        /// lookups on this instance.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType give the Java class and the managed type this wrapper
        /// stands for. The runtime compares an instance's actual type against them when it chooses
        /// how to dispatch a virtual call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one. transfer says whether
        /// the wrapper takes over the given reference (TransferLocalRef) or leaves it with the
        /// caller (DoNotTransfer).
        /// </summary>
        protected IdentityKey(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKey']/constructor[@name='IdentityKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register(".ctor", "([B)V", "")]
        public unsafe IdentityKey(byte[] serialized) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this instance, so creating
            // and binding a second one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed bytes into a new Java byte[], which is the constructor argument.
            IntPtr native_serialized = JNIEnv.NewArray(serialized);
            try
            {
                // One argument slot on the stack, matching the single [B parameter of "([B)V". The
                // slot count and the signature string must stay in step.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_serialized);
                // StartCreateInstance yields the new Java object reference. SetHandle binds it to
                // this instance and takes over the local reference, and only then does
                // FinishCreateInstance run the Java constructor. With this order the peer is
                // already registered if the constructor calls back into managed code.
                var __r = _members.InstanceMethods.StartCreateInstance("([B)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("([B)V", this, __args);
            }
            finally
            {
                // Runs even if the Java constructor throws. It copies the Java array's contents
                // back into serialized and frees the local reference made above, and it is skipped
                // when serialized is null.
                if (serialized != null)
                {
                    JNIEnv.CopyArray(native_serialized, serialized);
                    JNIEnv.DeleteLocalRef(native_serialized);
                }
                // Keeps serialized reachable until the Java call and the copy-back have finished.
                GC.KeepAlive(serialized);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKey']/constructor[@name='IdentityKey' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
        [Register(".ctor", "([BI)V", "")]
        public unsafe IdentityKey(byte[] serialized, int offset) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early return as in the one-argument byte[] constructor.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_serialized = JNIEnv.NewArray(serialized);
            try
            {
                // Two slots for "([BI)V": the Java byte array, then offset as a Java int. For
                // example, (bytes, 1) sends the array and the value 1 unchanged.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_serialized);
                __args[1] = new JniArgumentValue(offset);
                var __r = _members.InstanceMethods.StartCreateInstance("([BI)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("([BI)V", this, __args);
            }
            finally
            {
                // Same copy-back and release of the Java array as in the one-argument constructor.
                if (serialized != null)
                {
                    JNIEnv.CopyArray(native_serialized, serialized);
                    JNIEnv.DeleteLocalRef(native_serialized);
                }
                GC.KeepAlive(serialized);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKey']/constructor[@name='IdentityKey' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register(".ctor", "(J)V", "")]
        public unsafe IdentityKey(long token) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The long goes straight into a slot as a Java long (J), so there is no array to
            // marshal and no cleanup block.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(token);
            var __r = _members.InstanceMethods.StartCreateInstance("(J)V", GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(J)V", this, __args);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKey']/constructor[@name='IdentityKey' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.ecc.ECPublicKey']]"
        [Register(".ctor", "(Lorg/signal/libsignal/protocol/ecc/ECPublicKey;)V", "")]
        public unsafe IdentityKey(global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey publicKey) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null publicKey is sent as a null Java reference. Otherwise the Java object
                // that publicKey wraps is passed by reference.
                __args[0] = new JniArgumentValue((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object)publicKey).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance("(Lorg/signal/libsignal/protocol/ecc/ECPublicKey;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lorg/signal/libsignal/protocol/ecc/ECPublicKey;)V", this, __args);
            }
            finally
            {
                // Keeps the publicKey wrapper alive until the Java constructor returns, so its
                // Java reference stays valid for the whole call.
                GC.KeepAlive(publicKey);
            }
        }

        /// <summary>
        /// Holds the delegate for Java's getFingerprint. It is built on first request and then
        /// reused.
        /// </summary>
        static Delegate? cb_getFingerprint_GetFingerprint_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in the Fingerprint getter's Register attribute. It wraps
        /// n_GetFingerprint in a delegate the first time and returns the cached one after that.
        /// </summary>
        static Delegate GetGetFingerprintHandler()
        {
            if (cb_getFingerprint_GetFingerprint_Ljava_lang_String_ == null)
                cb_getFingerprint_GetFingerprint_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetFingerprint);
            return cb_getFingerprint_GetFingerprint_Ljava_lang_String_;
        }

        /// <summary>
        /// Runs when Java calls getFingerprint on an object whose managed type overrides
        /// Fingerprint. It finds the managed peer for native__this without taking over the
        /// reference, reads the property and returns the value as a new Java string.
        /// </summary>
        static IntPtr n_GetFingerprint(IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Signal.Libsignal.Protocol.IdentityKey __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.Fingerprint);
        }
#pragma warning restore 0169

        public virtual unsafe string? Fingerprint
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKey']/method[@name='getFingerprint' and count(parameter)=0]"
            [Register("getFingerprint", "()Ljava/lang/String;", "GetGetFingerprintHandler")]
            get
            {
                // The id joins the Java method name and its JNI signature with a dot, and _members
                // uses it to find and cache the method ID.
                const string __id = "getFingerprint.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Copies the Java string into a managed string and frees the local reference the
                // call returned.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getPublicKey_GetPublicKey_Lorg_signal_libsignal_protocol_ecc_ECPublicKey_;
#pragma warning disable 0169
        static Delegate GetGetPublicKeyHandler()
        {
            if (cb_getPublicKey_GetPublicKey_Lorg_signal_libsignal_protocol_ecc_ECPublicKey_ == null)
                cb_getPublicKey_GetPublicKey_Lorg_signal_libsignal_protocol_ecc_ECPublicKey_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPublicKey);
            return cb_getPublicKey_GetPublicKey_Lorg_signal_libsignal_protocol_ecc_ECPublicKey_;
        }

        /// <summary>
        /// Java-to-managed path for getPublicKey. It returns a new local JNI reference to the Java
        /// object behind the managed PublicKey value.
        /// </summary>
        static IntPtr n_GetPublicKey(IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Signal.Libsignal.Protocol.IdentityKey __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.PublicKey);
        }
#pragma warning restore 0169

        public virtual unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey PublicKey
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKey']/method[@name='getPublicKey' and count(parameter)=0]"
            [Register("getPublicKey", "()Lorg/signal/libsignal/protocol/ecc/ECPublicKey;", "GetGetPublicKeyHandler")]
            get
            {
                const string __id = "getPublicKey.()Lorg/signal/libsignal/protocol/ecc/ECPublicKey;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Wraps the returned Java object as an ECPublicKey and takes over the local
                // reference. If a managed peer is already registered for that object, GetObject
                // reuses it.
                return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_serialize_Serialize_arrayB;
#pragma warning disable 0169
        static Delegate GetSerializeHandler()
        {
            if (cb_serialize_Serialize_arrayB == null)
                cb_serialize_Serialize_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_Serialize);
            return cb_serialize_Serialize_arrayB;
        }

        /// <summary>
        /// The managed Serialize result is copied into a new Java byte array for the Java caller.
        /// </summary>
        static IntPtr n_Serialize(IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Signal.Libsignal.Protocol.IdentityKey __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray(__this.Serialize());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKey']/method[@name='serialize' and count(parameter)=0]"
        [Register("serialize", "()[B", "GetSerializeHandler")]
        public virtual unsafe byte[] Serialize()
        {
            const string __id = "serialize.()[B";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // GetArray copies the Java byte[] into a new managed byte[] and frees the local
            // reference. Changing the returned array therefore does not touch the Java object.
            return (byte[]?)JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        static Delegate? cb_verifyAlternateIdentity_VerifyAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_arrayB_Z;
#pragma warning disable 0169
        static Delegate GetVerifyAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_arrayBHandler()
        {
            if (cb_verifyAlternateIdentity_VerifyAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_arrayB_Z == null)
                cb_verifyAlternateIdentity_VerifyAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_arrayB_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_Z)n_VerifyAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_arrayB);
            return cb_verifyAlternateIdentity_VerifyAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_arrayB_Z;
        }

        /// <summary>
        /// Java-to-managed path for verifyAlternateIdentity. It wraps the Java IdentityKey and
        /// copies the Java byte array into a managed one before calling the managed method.
        /// </summary>
        static bool n_VerifyAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_other, IntPtr native_signature)
        {
            global::Org.Signal.Libsignal.Protocol.IdentityKey __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Org.Signal.Libsignal.Protocol.IdentityKey? other = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey>(native_other, JniHandleOwnership.DoNotTransfer)!;
            byte[]? signature = (byte[]?)JNIEnv.GetArray(native_signature, JniHandleOwnership.DoNotTransfer, typeof(byte));
            bool __ret = __this.VerifyAlternateIdentity(other!, signature!);
            // Copies the managed array back into the Java array after the call, so changes made by
            // a managed override reach the Java caller.
            if (signature != null)
                JNIEnv.CopyArray(signature, native_signature);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='IdentityKey']/method[@name='verifyAlternateIdentity' and count(parameter)=2 and parameter[1][@type='org.signal.libsignal.protocol.IdentityKey'] and parameter[2][@type='byte[]']]"
        [Register("verifyAlternateIdentity", "(Lorg/signal/libsignal/protocol/IdentityKey;[B)Z", "GetVerifyAlternateIdentity_Lorg_signal_libsignal_protocol_IdentityKey_arrayBHandler")]
        public virtual unsafe bool VerifyAlternateIdentity(global::Org.Signal.Libsignal.Protocol.IdentityKey other, byte[] signature)
        {
            const string __id = "verifyAlternateIdentity.(Lorg/signal/libsignal/protocol/IdentityKey;[B)Z";
            // Copies the signature bytes into a new Java array before the call.
            IntPtr native_signature = JNIEnv.NewArray(signature);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // other is passed by its Java reference, or as Java null when other is null.
                __args[0] = new JniArgumentValue((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object)other).Handle);
                __args[1] = new JniArgumentValue(native_signature);
                // The Java boolean comes back directly, but the finally block still runs before
                // the value is returned.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, __args);
                return __rm;
            }
            finally
            {
                // Copies the Java array back into signature and frees its local reference. Both
                // arguments are then kept reachable up to this point, so their Java references
                // stayed valid for the whole call.
                if (signature != null)
                {
                    JNIEnv.CopyArray(native_signature, signature);
                    JNIEnv.DeleteLocalRef(native_signature);
                }
                GC.KeepAlive(other);
                GC.KeepAlive(signature);
            }
        }
    }
}
