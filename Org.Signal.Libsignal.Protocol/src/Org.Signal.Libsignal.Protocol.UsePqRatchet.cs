/*
 * Wraps a Java enum with two constants, NO and YES, for use from managed code. Each constant
 * property reads the Java static field over JNI on every access and wraps the reference it gets
 * back. ValueOf and Values forward to the Java enum's static methods of the same names. Every
 * lookup goes through the single static _members table, which is keyed by the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='UsePqRatchet']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/UsePqRatchet", DoNotGenerateAcw=true)]
	public sealed class UsePqRatchet : global::Java.Lang.Enum {

		/// <summary>
		/// Caches JNI lookups for this Java class. Member keys elsewhere join a member name to its
		/// JNI descriptor with a dot, as in the NO field key below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/UsePqRatchet", typeof (UsePqRatchet));

		[global::Android.Runtime.Register ("NO")]
		public static global::Org.Signal.Libsignal.Protocol.UsePqRatchet No {
			get {
				// TransferLocalRef hands the local reference from the field read to the wrapper,
				// which then releases it, so repeated reads do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.UsePqRatchet> (_members.StaticFields.GetObjectValue ("NO.Lorg/signal/libsignal/protocol/UsePqRatchet;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("YES")]
		public static global::Org.Signal.Libsignal.Protocol.UsePqRatchet Yes {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.UsePqRatchet> (_members.StaticFields.GetObjectValue ("YES.Lorg/signal/libsignal/protocol/UsePqRatchet;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java constant; transfer tells the
		/// wrapper whether it takes over the reference.
		/// </summary>
		internal UsePqRatchet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='UsePqRatchet']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lorg/signal/libsignal/protocol/UsePqRatchet;", "")]
		public static unsafe global::Org.Signal.Libsignal.Protocol.UsePqRatchet ValueOf (string p0)
		{
			// The Java string is a local reference owned here. The finally deletes it even when
			// valueOf throws, as Java's valueOf does for a name matching neither NO nor YES.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/signal/libsignal/protocol/UsePqRatchet;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.UsePqRatchet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='UsePqRatchet']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lorg/signal/libsignal/protocol/UsePqRatchet;", "")]
		public static unsafe global::Org.Signal.Libsignal.Protocol.UsePqRatchet[] Values ()
		{
			// values() returns a Java array, which GetArray turns into a managed UsePqRatchet[];
			// TransferLocalRef releases the array's local reference afterward.
			return (global::Org.Signal.Libsignal.Protocol.UsePqRatchet[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lorg/signal/libsignal/protocol/UsePqRatchet;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Signal.Libsignal.Protocol.UsePqRatchet));
		}
	}
}
