// Stand-in for ABP's virtual file system (Volo.Abp.VirtualFileSystem), which no registry serves: the
// embedded files of an assembly, at their paths, served as static files by AbpAspNetCoreMvcModule.
using Microsoft.Extensions.FileProviders;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public List<IFileProvider> FileSets { get; } = new();
}

public static class VirtualFileSetListExtensions
{
    /// <summary>
    /// The embedded files of T's assembly, whose root namespace is T's namespace.
    /// </summary>
    public static void AddEmbedded<T>(this List<IFileProvider> fileSets)
    {
        fileSets.Add(new EmbeddedFileProvider(typeof(T).Assembly, typeof(T).Namespace));
    }
}
