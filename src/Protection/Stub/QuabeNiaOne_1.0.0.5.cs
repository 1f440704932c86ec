namespace Protection.Stub {
    using System;

    internal partial class StubInitializer {
        private static bool initialized = false;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize() {
            return;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StubInitializer() : base() => InitializeInstance(this);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static StubInitializer() => ProtectionRuntime.Bootstrap.Initialize();
    }
}

namespace Protection.Tokens {
    using System;

    internal partial class MetadataTokens {
        internal static System.ModuleHandle moduleHandle;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle GetTypeHandle(int token) => moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeFieldHandle GetFieldHandle(int token) => moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MetadataTokens() : base() => InitializeInstance(this);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static MetadataTokens() => moduleHandle = GetModuleHandle(((object[])GetModules(GetTypeFromHandle(typeof(MetadataTokens).TypeHandle).Assembly))[0]);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle) {
            return System.Type.GetTypeFromHandle(handle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetModules(object assembly) => ((System.Reflection.Assembly)assembly).GetModules();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.ModuleHandle GetModuleHandle(object module) => ((System.Reflection.Module)module).ModuleHandle;
    }
}

namespace Protection.Resolving {
    using System;

    internal partial class EmbeddedAssemblyResolver {
        private static System.Collections.Hashtable cache = null;
        private static bool registered = false;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Register() {
            if (registered == false) {
                registered = true;
                AddResolveHandler(((System.AppDomain)GetCurrentDomain()), new System.ResolveEventHandler(OnAssemblyResolve));
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static System.Reflection.Assembly OnAssemblyResolve(object sender, object args) {
            // The locked object is kept in its own variable so the finally block releases exactly
            // the object that was entered.
            System.Collections.Hashtable lockedCache = default(System.Collections.Hashtable);
            bool lockTaken = false;
            try {
                object lockObject = cache;
                lockedCache = ((System.Collections.Hashtable)lockObject);
                // Lookup, loading and caching all happen under this lock. Concurrent resolves
                // therefore cannot both load the same name or both add it to the Hashtable.
                System.Threading.Monitor.Enter(lockObject, ref lockTaken);
                // The key is the full requested name, trimmed. Two requests that differ only in
                // version or culture get separate cache entries.
                string name = (string)(TrimString(GetRequestedName(args)));
                object cached = (object)(GetCached(cache, name));
                // Before reading any resource, an assembly already loaded in the domain is reused
                // if its simple name matches, ignoring case. A hit here is returned without being
                // cached.
                if (cached == null) {
                    try {
                        string shortName = (string)(ShortName(name));
                        System.Reflection.Assembly[] assemblies = (System.Reflection.Assembly[])(GetLoadedAssemblies(GetCurrentDomain()));
                        for (int index = 0; index < assemblies.Length; index++) {
                            System.Reflection.Assembly assembly = (System.Reflection.Assembly)(assemblies[index]);
                            // Upper-casing both sides and comparing with == gives a
                            // case-insensitive match on the simple name, for example
                            // "regent.generic" matching "Regent.Generic".
                            if (StringEquals(ToUpperString(GetSimpleName(GetAssemblyName(assembly))), ToUpperString(shortName))) return assembly;
                        }
                    } catch {
                    }
                }
                if (cached == null) {
                    try {
                        // This is a process-wide static setting, and it stays switched on after
                        // the handler returns.
                        SetUseMachineKeyStore(true);
                        string resourceBaseName = (string)(ShortName(name));
                        // The resource name is a fixed prefix plus the Base64 form of a hash of
                        // the short name's UTF-16 bytes. Renaming an assembly changes its resource
                        // name.
                        byte[] nameBytes = (byte[])(GetBytes(GetUnicodeEncoding(), resourceBaseName));
                        string resourceName = (string)(ConcatStrings(ProtectionRuntime.Bootstrap.GetString(76018), ToBase64(HashBytes(nameBytes))));
                        // The resources are read from the assembly that owns the type resolved
                        // from this token. The token only stays valid if the module's metadata
                        // does not change.
                        System.IO.Stream stream = (System.IO.Stream)(GetResourceStream(GetTypeFromHandle(ResolveTypeHandle(33554565)).Assembly, resourceName));
                        // A null stream means nothing is embedded under that name, and the handler
                        // falls through to return null.
                        if (stream != null) {
                            try {
                                System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
                                SetPosition(GetBaseStream(reader), 0L);
                                // The buffer is sized from the stream length. This assumes a
                                // seekable stream whose length fits in an int.
                                byte[] data = new byte[GetLength(stream)];
                                ReadBytes(reader, data, 0, data.Length);
                                // Closing the reader also closes the underlying resource stream.
                                CloseReader(reader);
                                bool loadFailed = false;
                                System.Reflection.Assembly loaded = null;
                                // Only FileLoadException and BadImageFormatException switch to the
                                // file fallback. Any other load error leaves the outer catch to
                                // return null.
                                try {
                                    loaded = (System.Reflection.Assembly)(LoadFromBytes(data));
                                } catch (System.IO.FileLoadException) {
                                    loadFailed = true;
                                } catch (System.BadImageFormatException) {
                                    loadFailed = true;
                                }
                                if (loadFailed) {
                                    // The temp folder is named after the resource name, so each
                                    // embedded assembly gets its own directory under the user's
                                    // temp path.
                                    string tempDir = (string)(CombinePath(GetTempPath(), resourceName));
                                    string tempFile = (string)(CombinePath(tempDir, ConcatStrings(resourceBaseName, ProtectionRuntime.Bootstrap.GetString(76050))));
                                    // An existing file is reused as is and is not rewritten. Stale
                                    // content at that path would be loaded instead of the embedded
                                    // bytes.
                                    if (!(FileExists(tempFile))) {
                                        CreateDirectory(GetDirectoryName(tempFile));
                                        System.IO.FileStream fileStream = new System.IO.FileStream(tempFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                        WriteBytes(fileStream, data, 0, data.Length);
                                        CloseStream(fileStream);
                                    }
                                    // LoadFile loads from the written path. This fallback is taken
                                    // only when the byte-array load fails.
                                    loaded = (System.Reflection.Assembly)(LoadFromFile(tempFile));
                                    // Hashtable.Add throws on a duplicate key. That exception
                                    // would be swallowed, and null returned even though the
                                    // assembly was loaded.
                                    AddToCache(cache, name, loaded);
                                } else AddToCache(cache, name, loaded);
                                return (System.Reflection.Assembly)(loaded);
                            } catch {
                            }
                        }
                    } catch {
                    }
                } else return (System.Reflection.Assembly)(cached);
            } finally {
                // The lock is released only if Monitor.Enter actually took it, so an exception
                // before entry does not cause an invalid exit.
                if (lockTaken) ExitLock(lockedCache);
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetShortName(object fullName) {
            string result = (string)TrimString(fullName);
            int commaIndex = IndexOfChar(result, ',');
            if (commaIndex >= 0) result = (string)SubstringOf(result, 0, commaIndex);
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EmbeddedAssemblyResolver() : base() => InitializeInstance(this);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static EmbeddedAssemblyResolver() {
            ProtectionRuntime.Bootstrap.Initialize();
            cache = new System.Collections.Hashtable();
            registered = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentDomain() {
            return System.AppDomain.CurrentDomain;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddResolveHandler(object domain, object handler) => ((System.AppDomain)domain).AssemblyResolve += (System.ResolveEventHandler)handler;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRequestedName(object args) => ((System.ResolveEventArgs)args).Name;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimString(object text) => (( 
        string
)text).Trim();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCached(object table, object key) => ((System.Collections.Hashtable)table)[key];
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ShortName(object fullName) {
            return GetShortName(fullName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLoadedAssemblies(object domain) => ((System.AppDomain)domain).GetAssemblies();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAssemblyName(object assembly) => ((System.Reflection.Assembly)assembly).GetName();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSimpleName(object assemblyName) => ((System.Reflection.AssemblyName)assemblyName).Name;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToUpperString(object text) => ((
        string
)text).ToUpper();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right) {
            // This uses string ==, which is an ordinal comparison. Case folding is handled by the
            // callers.
            return (
            string)left == (
            string)right;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseMachineKeyStore(bool value) => System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore = value;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUnicodeEncoding() {
            return System.Text.Encoding.Unicode;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBytes(object encoding, object text) => ((System.Text.Encoding)encoding).GetBytes((
        string
)text);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object HashBytes(object data) {
            return ProtectionRuntime.Bootstrap.Hash(data);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToBase64(object data) {
            return System.Convert.ToBase64String((byte[])data);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second) {
            return string.Concat((string)first, (string)second);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token) {
            return Protection.Tokens.MetadataTokens.GetTypeHandle(token);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle) {
            return System.Type.GetTypeFromHandle(handle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceStream(object assembly, object resourceName) => ((System.Reflection.Assembly)assembly).GetManifestResourceStream((
        string
)resourceName);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseStream(object reader) => ((System.IO.BinaryReader)reader).BaseStream;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPosition(object stream, long position) => ((System.IO.Stream)stream).Position = position;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetLength(object stream) => ((System.IO.Stream)stream).Length;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadBytes(object reader, object buffer, int offset, int count) => ((System.IO.BinaryReader)reader).Read((byte[])buffer, 
        offset, count);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseReader(object reader) => ((System.IO.BinaryReader)reader).Close();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadFromBytes(object data) => System.Reflection.Assembly.Load((byte[])data);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTempPath() {
            return System.IO.Path.GetTempPath();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CombinePath(object first, object second) => System.IO.Path.Combine((
        string
)first, (
        string
)second);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path) {
            return System.IO.File.Exists((
            string)path);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDirectoryName(object path) => System.IO.Path.GetDirectoryName((
        string
)path);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDirectory(object path) => System.IO.Directory.CreateDirectory((
        string
)path);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteBytes(object stream, object buffer, int offset, int count) => ((System.IO.Stream)stream).Write((byte[])buffer, offset, count);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream) => ((System.IO.Stream)stream).Close();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadFromFile(object path) => System.Reflection.Assembly.LoadFile((
        string
)path);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToCache(object table, object key, object value) => ((System.Collections.Hashtable)table).Add(key, value);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExitLock(object lockObject) => System.Threading.Monitor.Exit(lockObject);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char value) => ((
        string
)text).IndexOf(value);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object text, int start, int length) => ((
        string
)text).Substring(start, length);
    }
}

internal class ModuleBootstrap {
    /// <summary>
    /// Touching this type runs the shared bootstrap before any code in the module that depends on
    /// it.
    /// </summary>
    static ModuleBootstrap() => ProtectionRuntime.Bootstrap.Initialize();
}
