/*
 * Defines an attribute that may be placed on an assembly or on most kinds of member, may be
 * repeated and is not inherited, and stores three flags through paired getter and setter methods.
 * Each constructor call first invokes the module initializer hook and then sets all three flags to
 * true, so turning one off needs its setter. The static constructor runs once before the type is
 * first used, and it checks the public key token of an assembly before any instance can be built.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace AttributeSupport
{
  [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = true, Inherited = false)]
  [
    ComVisible(true)
  ]
  internal sealed class ObfuscationSettingsAttribute : Attribute
  {

    private Boolean stripAfterObfuscation;

    private Boolean exclude;

    private Boolean applyToMembers;

    [SpecialName]
    public Boolean GetStripAfterObfuscation()
    {
      return stripAfterObfuscation;
    }

    [SpecialName]
    public void SetStripAfterObfuscation(Boolean value)
    {
      this.stripAfterObfuscation = value;
    }

    [SpecialName]
    public Boolean GetExclude()
    {
      return exclude;
    }

    [SpecialName]
    public void SetExclude(Boolean value)
    {
      this.exclude = value;
    }

    [SpecialName]
    public Boolean GetApplyToMembers()
    {
      return applyToMembers;
    }

    [SpecialName]
    public void SetApplyToMembers(Boolean value)
    {
      this.applyToMembers = value;
    }

    public ObfuscationSettingsAttribute()
    {
      RuntimeSupport.ModuleInitializer.Initialize();
      stripAfterObfuscation = true;
      exclude = true;
      applyToMembers = true;
    }

    static ObfuscationSettingsAttribute()
    {
      // The public key token of the assembly that holds the type resolved from this metadata token
      // is Base64-encoded and passed, with a fixed string, to a helper; the result is compared
      // with a fixed string. On a mismatch the loop below repeats its call with no exit, so
      // initialization of this type only ends if that call throws or ends the process.
      if (eOtPxjkx7eOpN6OWNT.eN2eA6MAS88uLNn29r.ehW1jpG4h(Convert.ToBase64String(System.Type.GetTypeFromHandle(MetadataSupport.TokenResolver.ResolveTypeHandle(33554528)).Assembly.GetName().GetPublicKeyToken()), "eHaBDnPnR8") != "9ZMicjaFlC9TskTxoA033BsYp947KQTEA4PCyd5ziZ8=")
      {
        while (true)
        {
          eOtPxjkx7eOpN6OWNT.eN2eA6MAS88uLNn29r.ce4DmfsmSrOT856tDgfrkMb();
        }
      }
    }
  }
}
