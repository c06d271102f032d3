// Stand-ins for H3VR and its mods BepInEx, Stratum and OtherLoader; OtherLoader prints each bundle that it is given.
#pragma warning disable CS9113
using System;
using System.Collections;
using System.Collections.Generic;

// Steps the plugin's runtime coroutine until it finishes.
var stage = new TordaLio.Bizon.Plugin().OnRuntime(new OtherLoader());
while (stage.MoveNext()) ;

class OtherLoader : Stratum.IStageContext<IEnumerator>
{
    public IEnumerator Load(string guid, string loader, string path)
    {
        Console.WriteLine($"{guid}:{loader} {path}");
        return null;
    }
}

namespace BepInEx
{
    /// <summary>
    /// Constructor arguments are discarded here, whereas BepInEx keeps them as GUID, Name and
    /// Version.
    /// </summary>
    public class BepInPlugin(string guid, string name, string version) : Attribute;

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency(string guid, BepInDependency.DependencyFlags flags = 0) : Attribute
    {
        public enum DependencyFlags { SoftDependency = 2 }
    }
}

namespace Stratum
{
    public struct Empty;

    public interface IStageContext<TRet>
    {
        TRet Load(string guid, string loader, string path);
    }

    public abstract class StratumPlugin
    {
        public abstract void OnSetup(IStageContext<Empty> ctx);
        public abstract IEnumerator OnRuntime(IStageContext<IEnumerator> ctx);
    }
}

namespace Stratum.Jobs
{
    public class AssetPipeline<TRet>(IStageContext<TRet> ctx) : List<TRet>
    {
        public void AddAsset(string guid, string loader, string path) => Add(ctx.Load(guid, loader, path));
    }
}
