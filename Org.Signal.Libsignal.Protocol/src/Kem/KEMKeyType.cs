/*
 * Mirrors the Java enum KEMKeyType, whose only constant exposed here is KYBER_1024. Constants are
 * read from Java static fields on each access. Entries, ValueOf and Values call the enum's static
 * members and turn the returned Java references into managed peers. Type reads the integer carried
 * by a constant.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.Kem {


	// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMKeyType']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/kem/KEMKeyType", DoNotGenerateAcw=true)]
	public sealed class KEMKeyType : global::Java.Lang.Enum {
		/// <summary>
		/// Peer table for the Java enum class. The static field and method lookups below all go
		/// through it using name-plus-signature keys.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/kem/KEMKeyType", typeof (KEMKeyType));

		// Metadata.xml XPath field reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMKeyType']/field[@name='KYBER_1024']"
		[global::Android.Runtime.Register ("KYBER_1024")]
		public static global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyType Kyber1024 {
			get {
				const string __id = "KYBER_1024.Lorg/signal/libsignal/protocol/kem/KEMKeyType;";
				// Reads the static field on every access and wraps the local reference it returns,
				// so nothing is cached on the managed side.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyType> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle of the enum, hiding the base-class member of the same name.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java enum reference. The transfer value says whether this peer takes
		/// over that reference.
		/// </summary>
		internal KEMKeyType (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMKeyType']/method[@name='getEntries' and count(parameter)=0]"
		public static unsafe global::Kotlin.Enums.IEnumEntries Entries {
			[global::Android.Runtime.Register ("getEntries", "()Lkotlin/enums/EnumEntries;", "")]
			get {
				const string __id = "getEntries.()Lkotlin/enums/EnumEntries;";
				// Calls the static getEntries with no arguments and exposes the result through the
				// Kotlin enum-entries interface.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Kotlin.Enums.IEnumEntries> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMKeyType']/method[@name='getType' and count(parameter)=0]"
		public unsafe int Type {
			[global::Android.Runtime.Register ("getType", "()I", "")]
			get {
				const string __id = "getType.()I";
				// Calls getType without virtual dispatch, so the Java class's own implementation
				// answers.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMKeyType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lorg/signal/libsignal/protocol/kem/KEMKeyType;", "")]
		public static unsafe global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyType ValueOf (string? a0)
		{
			// Copies the managed string into a new Java string local reference. The finally block
			// deletes that reference whether valueOf returns or throws.
			IntPtr native_a0 = JNIEnv.NewString (a0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_a0);
				const string __id = "valueOf.(Ljava/lang/String;)Lorg/signal/libsignal/protocol/kem/KEMKeyType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The matching constant comes back as a local reference owned by the returned
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_a0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMKeyType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lorg/signal/libsignal/protocol/kem/KEMKeyType;", "")]
		public static unsafe global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyType[] Values ()
		{
			// Copies the Java array returned by values() into a managed array of KEMKeyType peers
			// and releases the Java local reference.
			return (global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyType[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lorg/signal/libsignal/protocol/kem/KEMKeyType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyType));
		}

	}
}
