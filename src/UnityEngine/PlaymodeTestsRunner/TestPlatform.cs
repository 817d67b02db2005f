/*
 * Test platform flags; All sets every bit, covering EditMode (2) and PlayMode (4).
 */
using System;


#pragma warning disable 649
namespace UnityEngine.PlaymodeTestsRunner
{
    [Flags]
    public enum TestPlatform : ulong
    {
        All = ulong.MaxValue,
        EditMode = 1 << 1,
        PlayMode = 1 << 2,
    }
}
#pragma warning restore 649
