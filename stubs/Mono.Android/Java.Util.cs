// Stand-in for the Android runtime: the java.util, java.time, javax.crypto and kotlin peers that the
// binding names (their Java-side objects are .NET values: a UUID is a Guid, an Instant a
// DateTimeOffset), and the app's Application.Context with its FilesDir.
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/UUID", DoNotGenerateAcw = true)]
    public sealed class UUID : Java.Lang.Object
    {
        internal UUID(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public static UUID RandomUUID() => new(Java.Interop.JavaVm.NewHandle(Guid.NewGuid()), JniHandleOwnership.TransferLocalRef);
    }
}

namespace Java.Util.Functions
{
    [Register("java/util/function/LongFunction", "", "Java.Util.Functions.ILongFunctionInvoker")]
    public interface ILongFunction : IJavaObject { }

    [Register("java/util/function/LongConsumer", "", "Java.Util.Functions.ILongConsumerInvoker")]
    public interface ILongConsumer : IJavaObject { }
}

namespace Java.Time
{
    [Register("java/time/Instant", DoNotGenerateAcw = true)]
    public sealed class Instant : Java.Lang.Object
    {
        internal Instant(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public static Instant Now() => new(Java.Interop.JavaVm.NewHandle(DateTimeOffset.UtcNow), JniHandleOwnership.TransferLocalRef);
    }
}

namespace Javax.Crypto.Spec
{
    [Register("javax/crypto/spec/SecretKeySpec", DoNotGenerateAcw = true)]
    public class SecretKeySpec : Java.Lang.Object
    {
        protected SecretKeySpec(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Kotlin.Enums
{
    [Register("kotlin/enums/EnumEntries", "", "Kotlin.Enums.IEnumEntriesInvoker")]
    public interface IEnumEntries : IJavaObject { }
}

namespace Android.App
{
    /// <summary>The app's context: FilesDir is a folder on this machine (ANDROID_FILES_DIR, else a
    /// folder under the user's local data).</summary>
    public static class Application
    {
        public static ApplicationContext Context { get; } = new();

        public sealed class ApplicationContext
        {
            public Java.IO.File? FilesDir { get; } = new(Environment.GetEnvironmentVariable("ANDROID_FILES_DIR")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ChatClientAndroid", "files"));
        }
    }
}

namespace Java.IO
{
    public sealed class File(string path)
    {
        public string AbsolutePath { get; } = Path.GetFullPath(path);
    }
}

namespace Java.Util
{
    [Register("java/util/Optional", DoNotGenerateAcw = true)]
    public sealed class Optional : Java.Lang.Object
    {
        internal Optional(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
