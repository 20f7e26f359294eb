/*
 * Holds a shared string-to-integer map and four private structs with explicit layout and no
 * declared fields, sized 32, 16, 18 and 15 bytes. Each struct's static constructor runs once,
 * before the struct is first used. That constructor resolves a type from its own metadata token,
 * Base64-encodes the public key token of that type's assembly, and compares a helper's result with
 * a fixed string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal class PrivateData
{
  /// <summary>
  /// Starts as null, since nothing in this class assigns it.
  /// </summary>
  internal static Dictionary<string, int> switchMap;

  /// <summary>
  /// Size fixes the struct at 32 bytes even though it declares no fields, and Pack = 1 leaves no
  /// padding.
  /// </summary>
  [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 32)]
  private struct StaticData32
  {
    
    static StaticData32()
    {
      // If the helper's result differs from the expected string, the loop below repeats its call
      // with no exit, so this struct never finishes initializing unless that call throws.
      if (eOtPxjkx7eOpN6OWNT.eN2eA6MAS88uLNn29r.ehW1jpG4h(Convert.ToBase64String(System.Type.GetTypeFromHandle(MetadataSupport.TokenResolver.ResolveTypeHandle(33554530)).Assembly.GetName().GetPublicKeyToken()), "eB6BEAaMV6") != "sanJR+eH2ZXo7Z2S/pmIiyc/qIQl7jYoqIKWd4rWmVc=")
      {
        while (true)
        {
          eOtPxjkx7eOpN6OWNT.eN2eA6MAS88uLNn29r.ce4DmfsmSrOT856tDgfrkMb();
        }
      }
    }
  }
  [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 16)]
  private struct StaticData16
  {
    
    static StaticData16()
    {
      // This check works like the one in StaticData32 but uses its own token, key string and
      // expected value.
      if (eOtPxjkx7eOpN6OWNT.eN2eA6MAS88uLNn29r.ehW1jpG4h(Convert.ToBase64String(System.Type.GetTypeFromHandle(MetadataSupport.TokenResolver.ResolveTypeHandle(33554531)).Assembly.GetName().GetPublicKeyToken()), "e49BFU4G7m") != "raKJoID3Qt/AlcybYYyD0cBg6q3s6cBYZpF4Ys0XKG4=")
      {
        while (true)
        {
          eOtPxjkx7eOpN6OWNT.eN2eA6MAS88uLNn29r.ce4DmfsmSrOT856tDgfrkMb();
        }
      }
    }
  }
  [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 18)]
  private struct StaticData18
  {
    
    static StaticData18()
    {
      // This check works like the one in StaticData32 but uses its own token, key string and
      // expected value.
      if (eOtPxjkx7eOpN6OWNT.eN2eA6MAS88uLNn29r.ehW1jpG4h(Convert.ToBase64String(System.Type.GetTypeFromHandle(MetadataSupport.TokenResolver.ResolveTypeHandle(33554532)).Assembly.GetName().GetPublicKeyToken()), "eDNBGmPyrp") != "m5Ela5TgvYTf2Ofv/YDJwFn0fli+iY47gK3cm60PwAI=")
      {
        while (true)
        {
          eOtPxjkx7eOpN6OWNT.eN2eA6MAS88uLNn29r.ce4DmfsmSrOT856tDgfrkMb();
        }
      }
    }
  }
  [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 15)]
  private struct StaticData15
  {
    
    static StaticData15()
    {
      // This check works like the one in StaticData32 but uses its own token, key string and
      // expected value.
      if (eOtPxjkx7eOpN6OWNT.eN2eA6MAS88uLNn29r.ehW1jpG4h(Convert.ToBase64String(System.Type.GetTypeFromHandle(MetadataSupport.TokenResolver.ResolveTypeHandle(33554533)).Assembly.GetName().GetPublicKeyToken()), "ephBHc79ed") != "F8IlrN8GpkBEfrxfTXYkR8VBCHq0XOekD5S7k0j7nlg=")
      {
        while (true)
        {
          eOtPxjkx7eOpN6OWNT.eN2eA6MAS88uLNn29r.ce4DmfsmSrOT856tDgfrkMb();
        }
      }
    }
  }
}
