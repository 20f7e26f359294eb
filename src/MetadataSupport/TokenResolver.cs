/*
 * Caches the handle of the assembly's first module in the static constructor, then turns integer
 * metadata tokens into runtime type and field handles against that module. C# runs the static
 * constructor before any static member is first used, so both resolvers see the cached handle.
 */
using System;
using System.Runtime.CompilerServices;

namespace MetadataSupport
{

  internal class TokenResolver
  {
    internal static System.ModuleHandle moduleHandle;

    internal static RuntimeTypeHandle ResolveTypeHandle(int token)
    {
      return moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
    }
    
    internal static RuntimeFieldHandle ResolveFieldHandle(int token)
    {
      return moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
    }

    public TokenResolver()
    {
      RuntimeSupport.ModuleInitializer.Initialize();
    }

    static TokenResolver() {
      RuntimeSupport.ModuleInitializer.Initialize();
      MetadataSupport.TokenResolver.moduleHandle = typeof(MetadataSupport.TokenResolver).Assembly.GetModules()[0].ModuleHandle;
    }
  }
}
