// Stand-in for Weikio.PluginFramework, which NuGet does not serve here.
namespace Weikio.PluginFramework.Abstractions
{
    public interface IPluginCatalog { }
}
