using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on an empty engine and keeps what it prints.
/// </summary>
public abstract class EngineTest
{
    protected readonly StringWriter Printed = new StringWriter();

    protected EngineTest()
    {
        Engine.Reset();
        Console.SetOut(Printed);
    }

    protected string[] Sounds()
    {
        return Printed.ToString().Split('\n').Where(line => line.StartsWith("[sound]")).ToArray();
    }
}
