// Stand-in for the Android runtime: java.lang's managed peers. A peer holds the handle of its
// Java-side object in the in-process JavaVm; GetObject picks the binding type whose Register names
// the object's Java class (or a base of it), else the asked-for type, else its Invoker.
using System.Collections.Concurrent;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang;

[Register("java/lang/Object", DoNotGenerateAcw = true)]
public class Object : IJavaObject, IJavaPeerable
{
    private static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
    private static readonly ConcurrentDictionary<IntPtr, WeakReference<Object>> Peers = new();
    private static readonly Dictionary<string, Type> BindingTypes = new();
    private static int _scannedAssemblies;

    public Object() { }

    public Object(IntPtr handle, JniHandleOwnership transfer) => SetHandle(handle, transfer);

    public IntPtr Handle { get; private set; }

    public JniObjectReference PeerReference => new(Handle);

    public virtual JniPeerMembers JniPeerMembers => _members;

    protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    protected virtual Type ThresholdType => typeof(Object);

    /// <summary>
    /// transfer is ignored and the handle is kept as given, where the real method uses it to decide
    /// whether to take a global reference and release the passed one.
    /// </summary>
    protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
    {
        Handle = value;
        if (value != IntPtr.Zero) Peers[value] = new WeakReference<Object>(this);
    }

    /// <summary>
    /// transfer is ignored here too, so the returned peer never takes ownership of the handle.
    /// </summary>
    public static T? GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
        (T?)GetObject(handle, typeof(T));

    public static T? GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
        (T?)GetObject(handle, typeof(T));

    internal static object? GetObject(IntPtr handle, Type target)
    {
        if (handle == IntPtr.Zero) return null;
        var value = JavaVm.Get(handle)!;
        if (target == typeof(string)) return value;
        if (Peers.TryGetValue(handle, out var weak) && weak.TryGetTarget(out var peer) && target.IsInstanceOfType(peer)) return peer;

        Type? peerType = null;
        for (var javaType = value.GetType(); javaType is not null && peerType is null; javaType = javaType.BaseType)
            if (BindingType(JavaVm.JavaClassName(javaType)) is { IsAbstract: false } found && target.IsAssignableFrom(found))
                peerType = found;
        peerType ??= target.IsAbstract || target.IsInterface
            ? target.Assembly.GetType(target.FullName + "Invoker") ?? throw new InvalidCastException($"No Invoker for {target}.")
            : target;
        return Activator.CreateInstance(peerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
            [handle, JniHandleOwnership.DoNotTransfer], null);
    }

    private static Type? BindingType(string javaClass)
    {
        lock (BindingTypes)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            if (assemblies.Length != _scannedAssemblies)
            {
                _scannedAssemblies = assemblies.Length;
                foreach (var type in assemblies.SelectMany(LoadableTypes))
                    if (type is { IsInterface: false } && !type.Name.EndsWith("Invoker") && type.GetCustomAttribute<RegisterAttribute>(false) is { } register)
                        BindingTypes.TryAdd(register.Name, type);
            }
            return BindingTypes.GetValueOrDefault(javaClass);
        }
    }

    private static IEnumerable<Type> LoadableTypes(Assembly assembly)
    {
        try { return assembly.GetTypes(); }
        catch (ReflectionTypeLoadException e) { return e.Types.OfType<Type>(); }
    }

    public override bool Equals(object? obj) =>
        obj is Object other && (Handle == other.Handle || Equals(JavaVm.Get(Handle), JavaVm.Get(other.Handle)));

    public override int GetHashCode() => JavaVm.Get(Handle)?.GetHashCode() ?? 0;

    public override string? ToString() => JavaVm.Get(Handle)?.ToString();

    /// <summary>
    /// Does nothing here, unlike the real Dispose, which releases the Java reference; the handle
    /// stays usable afterwards.
    /// </summary>
    public void Dispose() { }
}

[Register("java/lang/Enum", DoNotGenerateAcw = true)]
public abstract class Enum : Object
{
    protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
}

[Register("java/lang/Integer", DoNotGenerateAcw = true)]
public sealed class Integer : Object
{
    internal Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

    public int IntValue() => (int)JavaVm.Get(Handle)!;
}

[Register("java/lang/Class", DoNotGenerateAcw = true)]
public sealed class Class : Object
{
    internal Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
}
