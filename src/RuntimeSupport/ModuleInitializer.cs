/*
 * Provides the Initialize and Notify hooks that other types call from their constructors; every
 * body here is empty, so those calls have no effect.
 */
using System;

namespace RuntimeSupport
{
  internal class ModuleInitializer
  {
    private static Boolean initialized;

    internal static void Initialize()
    {
    }

    internal static void Notify(string value)
    {
    }

    public ModuleInitializer()
    {
    }

    static ModuleInitializer()
    {
    }
  }
}
