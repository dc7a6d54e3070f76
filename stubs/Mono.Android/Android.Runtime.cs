// Stand-in for the Android runtime: the Android.Runtime types that the binding's generated code
// uses. Arrays, strings and lists cross to the Java side through the in-process JavaVm.
using Java.Interop;

namespace Android.Runtime;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor
                | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
public sealed class RegisterAttribute : Attribute
{
    public RegisterAttribute(string name) => Name = name;

    public RegisterAttribute(string name, string signature, string connector)
    {
        Name = name;
        Signature = signature;
        Connector = connector;
    }

    public string Name { get; }
    public string? Signature { get; set; }
    public string? Connector { get; set; }
    public bool DoNotGenerateAcw { get; set; }
}

public class XAPeerMembers : JniPeerMembers
{
    public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }

    public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface) : base(jniPeerTypeName, managedPeerType) { }
}

public enum JniHandleOwnership
{
    DoNotTransfer = 0,
    TransferLocalRef = 1,
    TransferGlobalRef = 2,
}

public interface IJavaObject : IDisposable
{
    IntPtr Handle { get; }
}

public static class JNINativeWrapper
{
    /// <summary>
    /// Returns the delegate unchanged, while Mono.Android wraps it so that managed exceptions are
    /// passed back to Java.
    /// </summary>
    public static Delegate CreateDelegate(Delegate dlg) => dlg;
}

public static class JNIEnv
{
    public static IntPtr NewString(string? text) => JavaVm.NewHandle(text);

    public static string? GetString(IntPtr handle, JniHandleOwnership transfer) => (string?)JavaVm.Get(handle);

    public static IntPtr NewArray(byte[]? array) => JavaVm.NewHandle(array?.Clone());

    /// <summary>
    /// The transfer argument is ignored here, while Mono.Android releases the reference when
    /// ownership is transferred.
    /// </summary>
    public static Array? GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
    {
        if (JavaVm.Get(handle) is not Array source) return null;
        if (elementType == typeof(byte)) return (Array)source.Clone();
        var result = Array.CreateInstance(elementType, source.Length);
        for (var i = 0; i < source.Length; i++)
            result.SetValue(Java.Lang.Object.GetObject(JavaVm.NewHandle(source.GetValue(i)), elementType), i);
        return result;
    }

    public static void CopyArray(IntPtr source, byte[] destination) => ((byte[])JavaVm.Get(source)!).CopyTo(destination, 0);

    public static void CopyArray(byte[] source, IntPtr destination) => source.CopyTo((byte[])JavaVm.Get(destination)!, 0);

    /// <summary>
    /// Does nothing in this stub, while Mono.Android deletes the JNI local reference.
    /// </summary>
    public static void DeleteLocalRef(IntPtr handle) { }

    public static IntPtr ToLocalJniHandle(IJavaObject? value) => value?.Handle ?? IntPtr.Zero;
}

/// <summary>A java.util.List seen from managed code, copied element by element.</summary>
public class JavaList<T> : List<T>
{
    public JavaList(IEnumerable<T> items) : base(items) { }

    /// <summary>
    /// Makes a copy, unlike Mono.Android's JavaList&lt;T&gt;, which wraps the Java list itself.
    /// </summary>
    public static IList<T>? FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
        JavaVm.Get(handle) is System.Collections.IEnumerable items
            ? new JavaList<T>(items.Cast<object?>().Select(item => (T)Java.Lang.Object.GetObject(JavaVm.NewHandle(item), typeof(T))!))
            : null;

    public static IntPtr ToLocalJniHandle(IList<T>? items) => JavaCollection<T>.ToLocalJniHandle(items);
}

public static class JavaCollection<T>
{
    public static IntPtr ToLocalJniHandle(ICollection<T>? items) =>
        items is null ? IntPtr.Zero : JavaVm.NewHandle(items.Select(item => JavaVm.Get(item is IJavaObject peer ? peer.Handle : JavaVm.NewHandle(item))).ToList());
}
